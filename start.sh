#!/bin/sh
# Starts the program the way a user runs it: builds it if needed, starts the service stand-in
# (stubs/server) on 127.0.0.1, points dorbevo.conf's [Advanced] serverUrl at it, runs velveTo.exe.
cd "$(dirname "$0")"
PORT=${PORT:-8766}
[ -f bin/velveTo.exe ] && [ -f bin/server/server.exe ] || dotnet build velveTo.slnx -nologo -v q || exit 1
mono bin/server/server.exe "$PORT" &
SERVER=$!
trap 'kill $SERVER 2>/dev/null' EXIT INT TERM
URL="http://127.0.0.1:$PORT/"
CONF=bin/dorbevo.conf
if grep -qi '^serverUrl=' "$CONF" 2>/dev/null; then
    sed -i "s#^[sS][eE][rR][vV][eE][rR][uU][rR][lL]=.*#serverUrl=$URL#" "$CONF"
else
    printf '[Advanced]\nserverUrl=%s\n' "$URL" >> "$CONF"
fi
sleep 1
cd bin && MONO_IOMAP=all mono velveTo.exe
