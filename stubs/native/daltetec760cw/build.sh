#!/usr/bin/env bash
# Builds the ISAM file-handler stand-in into the folder given as $1, under the file name the
# DllImport uses, and copies its table dictionary beside it.
set -e
out="${1:?output folder}"
here="$(cd "$(dirname "$0")" && pwd)"
mkdir -p "$out"
gcc -shared -fPIC -O2 -o "$out/DALTETEC760CW.DLL" "$here/daltetec760cw.c" -ldl
cp "$here/sbt-tables.txt" "$out/sbt-tables.txt"
