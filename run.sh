#!/usr/bin/env bash
# Starts Radio as its users run it, with the stand-ins of stubs/: in Radio.exe's folder, socat
# joins the port COM1 to the radio's stand-in (answering from radio.img there), and Mono runs the
# program with the modem-signal stand-in preloaded. Needs a display: on a machine without one,
# run it as `xvfb-run -a bash run.sh`.
set -eu
root=$(cd "$(dirname "$0")" && pwd)
dotnet build "$root/Radio.sln" -nologo -v q
gcc -shared -fPIC -O2 -o "$root/stubs/modem/modemsignals.so" "$root/stubs/modem/modemsignals.c" -ldl
cd "$root/src/bin/Debug/net48"
rm -f COM1 radio
socat pty,raw,echo=0,link=COM1 pty,raw,echo=0,link=radio &
socat_pid=$!
trap 'kill $socat_pid ${radio_pid:-} 2>/dev/null || true' EXIT
while [ ! -e radio ]; do sleep 0.1; done
mono "$root/stubs/RadioStandIn/bin/Debug/net48/RadioStandIn.exe" radio radio.img &
radio_pid=$!
LD_PRELOAD="$root/stubs/modem/modemsignals.so" mono Radio.exe
