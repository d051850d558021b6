#!/bin/sh
# Starts Debian's prosody for BririDor's chat (see prosody.cfg.lua) in the foreground, as the
# prosody user (it refuses root), with the users teacher and student (password = user name).
# Usage: stubs/prosody/start.sh [DIR]   DIR keeps its data, certificate and log (default: a new
# temporary folder). Stop it with Ctrl-C.
set -e
here="$(cd "$(dirname "$0")" && pwd)"
dir="${1:-$(mktemp -d)}"
mkdir -p "$dir/data"
openssl req -x509 -newkey rsa:2048 -nodes -days 30 -subj /CN=localhost \
    -keyout "$dir/localhost.key" -out "$dir/localhost.crt" 2>/dev/null
sed "s|@DIR@|$dir|g" "$here/prosody.cfg.lua" > "$dir/prosody.cfg.lua"
cp "$here/groups.txt" "$dir/groups.txt"
chown -R prosody:prosody "$dir"
chmod 755 "$dir"
for user in teacher student; do
    runuser -u prosody -- prosodyctl --config "$dir/prosody.cfg.lua" register "$user" localhost "$user"
done
echo "prosody on localhost:5223, folder $dir"
exec runuser -u prosody -- prosody -F --config "$dir/prosody.cfg.lua"
