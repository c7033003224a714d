#!/usr/bin/env bash
# Builds the DALTETECFktw.dll stand-in into the folder $1 under the name the code looks up ("DALTETECFktw.dll").
set -e
mkdir -p "$1"
gcc -shared -fPIC -O2 -o "$1/DALTETECFktw.dll" "$(dirname "$0")/daltetecfktw.c"
