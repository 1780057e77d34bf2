#!/usr/bin/env bash
# Sets up this machine for winIneDB (run as root): installs the Debian packages, starts a throwaway PostgreSQL
# cluster on 127.0.0.1 loaded from db/schema.sql, and the local sshd for pictures, files and pedigree images.
# Ports, names and passwords come from App.config.
set -euo pipefail
cd "$(dirname "$0")"
setting() { sed -n "s/.*key=\"$1\" value=\"\([^\"]*\)\".*/\1/p" App.config; }

pkgs="mono-complete xvfb xauth unixodbc odbc-postgresql postgresql fonts-ipafont-gothic openssh-server xdg-utils"
if ! dpkg -s $pkgs >/dev/null 2>&1; then
  apt-get update -q
  DEBIAN_FRONTEND=noninteractive apt-get install -y -q $pkgs
fi

# The forms ask for the font "ＭＳ ゴシック": IPA Gothic has its metrics, so the layout scales as designed.
if [ ! -f /etc/fonts/conf.d/60-winIneDB.conf ]; then
  cat > /etc/fonts/conf.d/60-winIneDB.conf <<'EOF'
<?xml version="1.0"?>
<!DOCTYPE fontconfig SYSTEM "fonts.dtd">
<fontconfig>
  <alias binding="same"><family>ＭＳ ゴシック</family><prefer><family>IPAGothic</family></prefer></alias>
</fontconfig>
EOF
  fc-cache -f >/dev/null
fi

pgbin=$(ls -d /usr/lib/postgresql/*/bin | sort -V | tail -1)
pgdata=/tmp/winIneDB-pg
port=$(setting DbPort); db=$(setting DbName); user=$(setting DbUser); pass=$(setting DbPassword)
if ! runuser -u postgres -- "$pgbin/pg_ctl" -D "$pgdata" status >/dev/null 2>&1; then
  rm -rf "$pgdata"; mkdir -p "$pgdata"; chown postgres "$pgdata"
  runuser -u postgres -- "$pgbin/initdb" -D "$pgdata" -A trust -E UTF8 --locale=C.UTF-8 >/dev/null
  runuser -u postgres -- "$pgbin/pg_ctl" -D "$pgdata" -l "$pgdata/log" -w \
    -o "-c listen_addresses=$(setting DbServer) -c port=$port -c unix_socket_directories=/tmp" start >/dev/null
fi
psql() { PGOPTIONS=--client-min-messages=warning runuser -u postgres -- "$pgbin/psql" -h /tmp -p "$port" -q -v ON_ERROR_STOP=1 "$@"; }
psql -d postgres -c "DROP DATABASE IF EXISTS $db" \
  -c "DO \$\$ BEGIN IF NOT EXISTS (SELECT FROM pg_roles WHERE rolname = '$user') THEN CREATE ROLE $user LOGIN PASSWORD '$pass'; END IF; END \$\$" \
  -c "CREATE DATABASE $db OWNER $user"
psql -d "$db" -c "SET ROLE $user" -f db/schema.sql

bash db/sshd.sh "$(setting SftpPort)" "$(setting SftpUser)" "$(setting SftpPassword)"
