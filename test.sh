#!/usr/bin/env bash
# Builds the program, the stand-ins and the tests, then runs all tests under Mono (inside Xvfb).
set -e
cd "$(dirname "$0")"
dotnet build stubs/Layer7Plugin/Layer7Plugin.csproj -nologo -v q
dotnet build stubs/RegistryServer/RegistryServer.csproj -nologo -v q
dotnet build stubs/LogImporter/LogImporter.csproj -nologo -v q
dotnet build tests/Reconciler.Tests/Reconciler.Tests.csproj -nologo -v q
runner=$(find "${NUGET_PACKAGES:-$HOME/.nuget/packages}/xunit.runner.console/2.9.3/tools/net472" -name xunit.console.exe | head -1)
export MONO_IOMAP=all
log=$(mktemp)
set +e
xvfb-run -a mono "$runner" tests/Reconciler.Tests/bin/Debug/net48/Reconciler.Tests.dll -noshadow -parallel none 2>&1 | tee "$log"
status=${PIPESTATUS[0]}
set -e
summary=$(grep -E "Total: [0-9]+" "$log" | tail -1)
if [ -z "$summary" ]; then echo "0 passed, 1 failed"; exit 1; fi
total=$(echo "$summary" | sed -E 's/.*Total: ([0-9]+).*/\1/')
errors=$(echo "$summary" | sed -E 's/.*Errors: ([0-9]+).*/\1/')
failed=$(echo "$summary" | sed -E 's/.*Failed: ([0-9]+).*/\1/')
skipped=$(echo "$summary" | sed -E 's/.*Skipped: ([0-9]+).*/\1/')
echo "$((total - failed - errors - skipped)) passed, $((failed + errors)) failed"
exit $status
