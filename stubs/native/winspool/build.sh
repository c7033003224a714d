#!/usr/bin/env bash
# Builds the winspool.drv stand-in into the folder $1 (Mono loads it by the DllImport name "winspool.drv").
set -e
mkdir -p "$1"
gcc -shared -fPIC -O2 -o "$1/winspool.drv" "$(dirname "$0")/winspool.c" -ldl
