#!/usr/bin/env bash
# Builds everything and runs the tests under Mono and Xvfb, installing them where missing.
set -eo pipefail
cd "$(dirname "$0")"
if ! command -v mono >/dev/null || ! command -v xvfb-run >/dev/null || ! ls /usr/lib/libgdiplus.so* >/dev/null 2>&1 || ! command -v gcc >/dev/null || ! command -v python3 >/dev/null; then
    apt-get update
    DEBIAN_FRONTEND=noninteractive apt-get install -y mono-complete xvfb xauth libgdiplus gcc libc6-dev python3
fi
# The depth gauge tests talk to a pty stand-in, which Mono's SerialPort opens only with this preload.
gcc -shared -fPIC -o stubs/ptyserial.so stubs/ptyserial.c -ldl
LD_PRELOAD=$PWD/stubs/ptyserial.so xvfb-run -a -s "-screen 0 1280x1024x24" dotnet test NORRORIX-ARM.slnx | tee /tmp/arm-test.log
# The summary again as a plain "N passed, N failed" line.
sed -n 's/.*Failed: *\([0-9]*\), Passed: *\([0-9]*\).*/\2 passed, \1 failed/p' /tmp/arm-test.log
