#!/usr/bin/env bash
# Builds the whole solution, the native stand-ins, and runs the xunit tests under Mono.
set -uo pipefail
cd "$(dirname "$0")"
export MONO_IOMAP=all
CONFIG=Debug
OUT="$PWD/tests/bin/$CONFIG/net48"

dotnet build Lohn.sln -c "$CONFIG" -nologo -v q || { echo "build failed"; exit 1; }

# native stand-ins: each stubs/native/<name>/build.sh builds its library into the folder it is given
for script in stubs/native/*/build.sh; do
  [ -f "$script" ] || continue
  bash "$script" "$OUT" || { echo "native stand-in $script failed"; exit 1; }
done

RUNNER="$(ls -d ~/.nuget/packages/xunit.runner.console/2.9.3/tools/net48 2>/dev/null || true)"
[ -n "$RUNNER" ] || { echo "xunit.runner.console 2.9.3 not restored"; exit 1; }
LOG="$(mktemp)"
mono "$RUNNER/xunit.console.exe" "$OUT/Daltetec.Lohn.Tests.dll" -noshadow "$@" 2>&1 | tee "$LOG"
rc=${PIPESTATUS[0]}
totals="$(grep -E '=== TEST EXECUTION SUMMARY ===' -A20 "$LOG" | grep -E 'Total: *[0-9]+' | tail -1)"
total=$(echo "$totals" | sed -E 's/.*Total: *([0-9]+).*/\1/')
failed=$(echo "$totals" | sed -E 's/.*Failed: *([0-9]+).*/\1/')
skipped=$(echo "$totals" | sed -E 's/.*Skipped: *([0-9]+).*/\1/')
if [ -z "$total" ]; then total=0; failed=0; skipped=0; rc=1; fi
echo "$((total - failed - skipped)) passed, $failed failed"
exit $rc
