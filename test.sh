#!/usr/bin/env bash
# Builds EVVOLIN and its tests, then runs the tests under mono and Xvfb.
set -euo pipefail
cd "$(dirname "$0")"
dotnet build tests/EVVOLIN.Tests/EVVOLIN.Tests.csproj -nologo -v q
export MONO_IOMAP=all
out=$(mktemp)
status=0
xvfb-run -a -s "-screen 0 1280x1024x24" mono "$HOME/.nuget/packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe" \
  tests/EVVOLIN.Tests/bin/Debug/net48/EVVOLIN.Tests.dll -noappdomain -parallel none 2>&1 | tee "$out" || status=$?
# The runner's summary as one plain line: "N passed, N failed".
sed -nE 's/.*Total: ([0-9]+), Errors: ([0-9]+), Failed: ([0-9]+), Skipped: ([0-9]+).*/\1 \2 \3 \4/p' "$out" |
  while read -r t e f s; do echo "$((t - e - f - s)) passed, $((f + e)) failed"; done
rm -f "$out"
exit $status
