#!/usr/bin/env bash
# Builds every project and runs the tests under Mono (a WinForms control needs a display: xvfb-run).
set -eu
cd "$(dirname "$0")"
dotnet build tests/Tests.csproj -nologo -v q
dotnet build example/Host.csproj -nologo -v q
runner="${NUGET_PACKAGES:-$HOME/.nuget/packages}/xunit.runner.console/2.9.3/tools/net472/xunit.console.exe"
set +e
xvfb-run -a mono "$runner" tests/bin/Debug/net48/SelvoFen.UIProcessDesigner.Tests.dll -noshadow -parallel none | tee /tmp/uip-tests.log
status=${PIPESTATUS[0]}
set -e
summary=$(grep -oE 'Total: [0-9]+, Errors: [0-9]+, Failed: [0-9]+, Skipped: [0-9]+' /tmp/uip-tests.log | tail -n 1)
total=$(echo "$summary" | sed -E 's/Total: ([0-9]+).*/\1/')
failed=$(echo "$summary" | sed -E 's/.*Failed: ([0-9]+).*/\1/')
skipped=$(echo "$summary" | sed -E 's/.*Skipped: ([0-9]+)/\1/')
echo "tests: $((total - failed - skipped)) passed, $failed failed, $skipped skipped"
exit $status
