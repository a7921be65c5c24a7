#!/usr/bin/env bash
# Builds the program and its tests, then runs the tests with xunit's console runner under Mono,
# in a virtual X display.
set -euo pipefail
cd "$(dirname "$0")/.."
dotnet build tests/Temcurve.Tests.csproj -nologo -v q
runner="${NUGET_PACKAGES:-$HOME/.nuget/packages}/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe"
# A dialog left open by a failing test must not hang the run.
timeout 1200 xvfb-run -a mono "$runner" tests/bin/Debug/net48/Temcurve.Tests.dll -parallel none "$@"
