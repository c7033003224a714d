#!/usr/bin/env bash
# Builds the SBSFKTW.dll stand-in into the folder $1 under the name the code loads ("SBSFKTW.dll").
set -e
mkdir -p "$1"
gcc -shared -fPIC -O2 -o "$1/SBSFKTW.dll" "$(dirname "$0")/sbsfktw.c"
