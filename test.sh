#!/usr/bin/env bash
# Builds Radio and runs its tests under Mono on a virtual display, with the modem-signal
# stand-in preloaded so that Serial1 can open the socat pseudo-terminal of the clone tests.
set -eu
root=$(cd "$(dirname "$0")" && pwd)
gcc -shared -fPIC -O2 -o "$root/stubs/modem/modemsignals.so" "$root/stubs/modem/modemsignals.c" -ldl
LD_PRELOAD="$root/stubs/modem/modemsignals.so" xvfb-run -a dotnet test "$root/Radio.sln"
