#!/usr/bin/env bash
# Builds the solution and runs the xunit tests under Mono and Xvfb.
set -euo pipefail
cd "$(dirname "$0")"
dotnet build TORMENEX.sln
runner="${NUGET_PACKAGES:-$HOME/.nuget/packages}/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe"
# -noshadow: the tests run from their output folder, where Mono finds native stand-ins (libbdbshim.so).
MONO_IOMAP=all xvfb-run -a mono "$runner" tests/TORMENEX.Tests/bin/Debug/net48/TORMENEX.Tests.dll -parallel none -noshadow
