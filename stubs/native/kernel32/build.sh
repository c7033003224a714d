#!/usr/bin/env bash
# Builds the kernel32 stand-in into the folder $1 under the name Kernel32Extension's DllImport uses
# ("kernel32"; Mono tries that file name in the assembly's folder first).
set -e
mkdir -p "$1"
gcc -shared -fPIC -O2 -o "$1/kernel32" "$(dirname "$0")/kernel32.c" -ldl
