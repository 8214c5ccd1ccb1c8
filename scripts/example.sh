#!/usr/bin/env bash
# Builds the example and runs it in the 32-bit runtime.
set -euo pipefail
cd "$(dirname "$0")/.."
dotnet build example/Example.csproj -c Release -nologo -v q -clp:ErrorsOnly
bash scripts/mono32.sh example/bin/Release/net48/Example.exe
