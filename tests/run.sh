#!/usr/bin/env bash
# Builds the client, the stand-ins and the tests, runs the tests under a virtual display
# and ends with the plain line "N passed, N failed".
set -u
cd "$(dirname "$0")/.."
dotnet build stubs/Updater/Updater.csproj -v q -nologo || exit 1
dotnet build tests/memberClient.Tests/memberClient.Tests.csproj -v q -nologo || exit 1
runner="${NUGET_PACKAGES:-$HOME/.nuget/packages}/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe"
out=$(mktemp)
(cd tests/memberClient.Tests/bin/Debug/net48 && MONO_IOMAP=all xvfb-run -a timeout -s KILL 1500 mono "$runner" memberClient.Tests.dll -noshadow -parallel none "$@") 2>&1 | tee "$out"
summary=$(grep -E "Total: [0-9]+, Errors: [0-9]+, Failed: [0-9]+" "$out" | tail -1)
rm -f "$out"
total=$(echo "$summary" | sed -E 's/.*Total: ([0-9]+).*/\1/')
errors=$(echo "$summary" | sed -E 's/.*Errors: ([0-9]+).*/\1/')
failed=$(echo "$summary" | sed -E 's/.*Failed: ([0-9]+).*/\1/')
skipped=$(echo "$summary" | sed -E 's/.*Skipped: ([0-9]+).*/\1/')
[ -n "$summary" ] || { echo "0 passed, 1 failed"; exit 1; }
echo "$((total - failed - skipped)) passed, $((failed + errors)) failed"
[ "$((failed + errors))" -eq 0 ] && [ "$total" -gt 0 ]
