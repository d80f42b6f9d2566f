#!/usr/bin/env bash
# Builds and runs the program, its tests and the controls example with the stand-ins in stubs/.
# Usage, as root (ping and network namespaces need it):
#   bash run.sh test             build everything and run all tests under Xvfb on the test network
#   bash run.sh app [ARGS...]    start the program on the current DISPLAY, with the test network
#                                and the update server (publishing $UPDATE_VERSION, default 1.0.0.0)
#   bash run.sh example          start the controls example on the current DISPLAY
set -euo pipefail
cd "$(dirname "$0")"
export PATH="$PWD/stubs:$PATH"
export LD_LIBRARY_PATH="$PWD/stubs/bin${LD_LIBRARY_PATH:+:$LD_LIBRARY_PATH}"
mkdir -p stubs/bin
gcc -shared -fPIC -o stubs/bin/libuser32.so stubs/user32.c

case "${1:-}" in
test)
    dotnet build Aero.Controls.Example
    dotnet build tests
    stubs/testnet.sh up
    home=$(mktemp -d)
    trap 'stubs/testnet.sh down; rm -rf "$home"' EXIT
    # The tests keep their settings and whitelist apart, and reach no update server but their own.
    XDG_CONFIG_HOME="$home" XDG_DATA_HOME="$home" http_proxy=http://127.0.0.1:9 xvfb-run -a dotnet test tests --no-build
    ;;
app)
    dotnet build WifiCop
    stubs/testnet.sh up
    python3 stubs/update-server.py 8471 "${UPDATE_VERSION:-1.0.0.0}" &
    trap "kill $!; stubs/testnet.sh down" EXIT
    http_proxy=http://127.0.0.1:8471 mono WifiCop/bin/Debug/net48/WifiCop.exe "${@:2}"
    ;;
example)
    dotnet build Aero.Controls.Example
    mono Aero.Controls.Example/bin/Debug/net48/AeroControlsExample.exe
    ;;
*)
    echo "usage: bash run.sh test|app|example" >&2
    exit 2
    ;;
esac
