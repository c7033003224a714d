#!/usr/bin/env bash
# Builds the SBX620w.dll stand-in into the folder $1 under the name the code loads ("SBX620w.dll").
set -e
mkdir -p "$1"
gcc -shared -fPIC -O2 -o "$1/SBX620w.dll" "$(dirname "$0")/sbx620w.c" -lm
