#!/bin/sh
# Builds everything (program, stand-ins, tests) and runs every test under Mono and Xvfb.
# The tests start the service stand-in (bin/server/server.exe) themselves on 127.0.0.1.
cd "$(dirname "$0")"
dotnet build velveTo.slnx -nologo -v q || exit 1
if [ -z "$DISPLAY" ]; then
    N=97
    while [ -e /tmp/.X$N-lock ]; do N=$((N+1)); done
    Xvfb :$N -screen 0 1280x1024x24 -nolisten tcp >/dev/null 2>&1 &
    XVFB=$!
    export DISPLAY=:$N
    sleep 2
fi
export MONO_IOMAP=all
mono bin/tests/xunit.console.exe bin/tests/velveTo.Tests.dll -noshadow -parallel none -xml bin/tests/results.xml "$@"
rc=$?
# A runner that crashed leaves the tests' service stand-in behind.
pkill -f "$(pwd)/bin/server/server.exe" 2>/dev/null
[ -n "$XVFB" ] && kill $XVFB
exit $rc
