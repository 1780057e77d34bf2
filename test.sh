#!/usr/bin/env bash
# Sets up the machine (setup.sh), builds winIneDB and its tests, and runs the tests under Mono on an X display.
set -euo pipefail
cd "$(dirname "$0")"
bash setup.sh
dotnet build tests/winIneDB.Tests -c Release -nologo -v q
export MONO_IOMAP=all
xvfb-run -a mono "$HOME/.nuget/packages/xunit.runner.console/2.9.3/tools/net472/xunit.console.exe" \
  tests/winIneDB.Tests/bin/Release/net48/winIneDB.Tests.dll -parallel none -noshadow "$@" | tee tests/winIneDB.Tests/bin/tests.log
sed -n 's/.*Total: \([0-9]*\), Errors: \([0-9]*\), Failed: \([0-9]*\), Skipped: \([0-9]*\).*/\1 \2 \3 \4/p' tests/winIneDB.Tests/bin/tests.log |
  awk '{print "tests: " $1-$2-$3-$4 " passed, " $2+$3 " failed, " $4 " skipped"; exit ($2+$3 > 0)}'
