#!/usr/bin/env bash
# Builds the library and its tests, then runs every test in the 32-bit runtime. Exits non-zero on
# a failure. Extra arguments go to the xunit console runner (for example: -class CameraTests).
set -euo pipefail
cd "$(dirname "$0")/.."
dotnet build tests/Game.Tests.csproj -c Release -nologo -v q -clp:ErrorsOnly
runner="${NUGET_PACKAGES:-$HOME/.nuget/packages}/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe"
result=$(mktemp)
status=0
bash scripts/mono32.sh "$runner" tests/bin/Release/net48/Game.Tests.dll -noshadow -parallel none -xml "$result" "$@" || status=$?
python3 - "$result" <<'PY'
import sys, xml.etree.ElementTree as ET
a = ET.parse(sys.argv[1]).getroot().find('assembly')
print("%d passed, %d failed, %d skipped" % (int(a.get('passed')), int(a.get('failed')) + int(a.get('errors')), int(a.get('skipped'))))
PY
rm -f "$result"
exit $status
