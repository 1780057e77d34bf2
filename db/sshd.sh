#!/bin/bash
# Starts an sshd (SFTP) for winIneDB on 127.0.0.1, separate from any system sshd.
# Run as root:  db/sshd.sh [port] [user] [password]
# Defaults (as in App.config): 2222 ineweb ineweb; env SFTP_PORT, SFTP_USER, SFTP_PASSWORD too.
# Creates the account if missing, sets its password, makes the folders the program
# writes under (PgConnect.getPicturePath(), getKouhaihosokuPath()) and starts sshd
# with its own config, host key and pid file in $SFTP_DIR. Runs again fine.
set -e
PORT=${1:-${SFTP_PORT:-2222}}
SUSER=${2:-${SFTP_USER:-ineweb}}
SPASS=${3:-${SFTP_PASSWORD:-ineweb}}
DIR=${SFTP_DIR:-/var/tmp/winIneDB-sshd-$PORT}

id "$SUSER" >/dev/null 2>&1 || useradd -m -s /bin/bash "$SUSER"
echo "$SUSER:$SPASS" | chpasswd

for d in /home/vendor/public_html/images/picture /home/vendor/public_html/images/kouhaihosoku; do
	mkdir -p "$d"
	chown "$SUSER": "$d"
done

mkdir -p -m 700 "$DIR"
mkdir -p -m 755 /run/sshd
[ -f "$DIR/host_ed25519" ] || ssh-keygen -q -t ed25519 -N '' -f "$DIR/host_ed25519"
cat > "$DIR/sshd_config" <<EOF
ListenAddress 127.0.0.1
Port $PORT
HostKey $DIR/host_ed25519
PidFile $DIR/sshd.pid
AllowUsers $SUSER
PasswordAuthentication yes
KbdInteractiveAuthentication no
UsePAM no
Subsystem sftp internal-sftp
EOF

# Already running: reload the config; else start.
if [ -f "$DIR/sshd.pid" ] && kill -0 "$(cat "$DIR/sshd.pid")" 2>/dev/null; then
	kill -HUP "$(cat "$DIR/sshd.pid")"
else
	/usr/sbin/sshd -f "$DIR/sshd_config"
fi
for i in $(seq 50); do
	(exec 3<>/dev/tcp/127.0.0.1/$PORT) 2>/dev/null && exit 0
	sleep 0.1
done
echo "sshd did not start on 127.0.0.1:$PORT" >&2
exit 1
