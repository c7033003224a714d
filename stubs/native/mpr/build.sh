#!/usr/bin/env bash
# Builds the mpr.dll stand-in into the folder $1 (Mono loads it by the DllImport name "mpr.dll").
set -e
mkdir -p "$1"
gcc -shared -fPIC -O2 -o "$1/mpr.dll" "$(dirname "$0")/mpr.c"
