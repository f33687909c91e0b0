#!/usr/bin/env bash
# Builds the stand-ins of stubs/ with gcc and the program with the .NET SDK, then
#   ./run.sh test    runs the tests (under Xvfb: the device calls run Application.DoEvents)
#   ./run.sh start   opens the program (under Xvfb where there is no display)
# with kernel32 preloaded and SAT.dll found through LD_LIBRARY_PATH.
set -euo pipefail
cd "$(dirname "$0")"
mkdir -p stubs/bin
gcc -shared -fPIC -O2 -o stubs/bin/libkernel32.so stubs/kernel32.c -ldl
gcc -shared -fPIC -O2 -o stubs/bin/SAT.dll stubs/sat.c
export LD_LIBRARY_PATH="$PWD/stubs/bin${LD_LIBRARY_PATH:+:$LD_LIBRARY_PATH}"
export LD_PRELOAD="$PWD/stubs/bin/libkernel32.so"
case "${1:-}" in
    test)
        xvfb-run -a dotnet test tests
        ;;
    start)
        dotnet build src
        cd src/bin/Debug/net48
        if [ -n "${DISPLAY:-}" ]; then
            mono Ativação_SAT.exe
        else
            xvfb-run -a -s "-screen 0 1280x1024x24" mono Ativação_SAT.exe
        fi
        ;;
    *)
        echo "uso: ./run.sh test | ./run.sh start" >&2
        exit 2
        ;;
esac
