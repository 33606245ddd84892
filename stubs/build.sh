#!/bin/bash
# Builds the stand-ins under stubs/: the drive's pty shim and responder, and libkernel32.so.
# Outputs (untracked): stubs/drive/ptyshim.so, stubs/drive/bin/drive.exe, stubs/kernel32/libkernel32.so
set -e
cd "$(dirname "$0")"
gcc -shared -fPIC -O2 -Wall -o drive/ptyshim.so drive/ptyshim.c -ldl
gcc -shared -fPIC -O2 -Wall -o kernel32/libkernel32.so kernel32/kernel32.c
dotnet build drive/drive.csproj -nologo -v q -o drive/bin
