#!/bin/bash
# Start command (stand-in set-up, not part of the program): builds the program and the pty shim if
# needed, starts the instrument stand-in on ./COM20 .. ./COM26 and the display stand-in on ./COM27
# (socat pty pairs; the same ports are linked as /dev/ttyUSB20 .. /dev/ttyUSB27 for Add Device and
# Configure Display), runs the program under Mono in the repo root, and ends the stand-ins and
# removes the links when the program ends. Display texts: stdout and logs/display.log.
# Usage: DISPLAY=:NN stubs/start.sh
cd "$(dirname "$0")/.." || exit 1
exe=bin/Debug/net48/LasMk2Explorer.exe
if [ ! -f $exe ] || [ -n "$(find src stubs/Charting -name '*.cs' -newer $exe 2>/dev/null | head -1)" ]; then
    dotnet build LasMk2Explorer.csproj || exit 1
fi
[ -f stubs/ptyshim.so ] || gcc -shared -fPIC -o stubs/ptyshim.so stubs/ptyshim.c -ldl || exit 1
mkdir -p logs
pids=()
cleanup() {
    for i in $(seq 20 27); do
        [ -L /dev/ttyUSB$i ] && [ "$(readlink /dev/ttyUSB$i)" = "$(readlink COM$i)" ] && rm -f /dev/ttyUSB$i
    done
    kill "${pids[@]}" 2>/dev/null
    rm -f COM2[0-7] logs/pty2[0-7]
}
trap cleanup EXIT
trap 'exit 1' INT TERM
for i in $(seq 20 27); do
    socat pty,link=COM$i,raw,echo=0 pty,link=logs/pty$i,raw,echo=0 & pids+=($!)
done
for t in $(seq 50); do [ "$(ls COM2[0-7] logs/pty2[0-7] 2>/dev/null | wc -l)" = 16 ] && break; sleep 0.1; done
for i in $(seq 20 27); do ln -sfn "$(readlink COM$i)" /dev/ttyUSB$i; done
/usr/bin/python3 stubs/instrument.py logs/pty2[0-6] & pids+=($!)
/usr/bin/python3 stubs/display.py logs/pty27 > >(tee logs/display.log) & pids+=($!)
LD_PRELOAD=$PWD/stubs/ptyshim.so MONO_IOMAP=all mono $exe & pids+=($!)
wait $!
