#!/usr/bin/env bash
# Builds the library and its tests, then runs every test in the 32-bit runtime. Exits non-zero on
# a failure. Extra arguments go to the xunit console runner (for example: -class CameraTests).
set -euo pipefail
cd "$(dirname "$0")/.."
dotnet build tests/Game.Tests.csproj -c Release -nologo -v q -clp:ErrorsOnly
runner=$(ls -d "${NUGET_PACKAGES:-$HOME/.nuget/packages}"/xunit.runner.console/2.9.3/tools/net48 2>/dev/null || ls -d "${NUGET_PACKAGES:-$HOME/.nuget/packages}"/xunit.runner.console/2.9.3/tools/net4*| tail -1)
bash scripts/mono32.sh "$runner/xunit.console.exe" tests/bin/Release/net48/Game.Tests.dll -noshadow -parallel none "$@"
