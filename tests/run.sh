#!/usr/bin/env bash
# Builds the program and its tests, then runs the tests with xunit's console runner under Mono,
# in a virtual X display.
set -euo pipefail
cd "$(dirname "$0")/.."
dotnet build tests/Temcurve.Tests.csproj -nologo -v q
runner="${NUGET_PACKAGES:-$HOME/.nuget/packages}/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe"
xvfb-run -a mono "$runner" tests/bin/Debug/net48/Temcurve.Tests.dll -parallel none "$@"
