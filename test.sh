#!/usr/bin/env bash
# Builds the solution and runs the xunit tests under Mono and Xvfb.
set -euo pipefail
cd "$(dirname "$0")"
dotnet build TORMENEX.sln
runner="${NUGET_PACKAGES:-$HOME/.nuget/packages}/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe"
# -noshadow: the tests run from their output folder, where Mono finds native stand-ins (libbdbshim.so).
# Mono 6.8 now and then aborts in its own runtime (a jit-info or threads assertion, a libgdiplus
# double free while the test domain unloads) and then hangs in its crash dumper: such a run, cut
# off by the timeout, is run once more. A test that fails is reported as it is.
log=$(mktemp)
for attempt in 1 2; do
    status=0
    MONO_IOMAP=all xvfb-run -a timeout -k 10 300 mono "$runner" tests/TORMENEX.Tests/bin/Debug/net48/TORMENEX.Tests.dll -parallel none -noshadow 2>&1 | tee "$log" || status=$?
    grep -q "Native Crash Reporting" "$log" || [ "$status" -eq 124 ] || [ "$status" -eq 137 ] || break
done
exit "$status"
