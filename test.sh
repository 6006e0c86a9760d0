#!/usr/bin/env bash
# Builds all that is in the solution's build and runs the tests under Mono and Xvfb.
set -euo pipefail
cd "$(dirname "$0")"
dotnet build iGrid.sln -nologo -v q
runner="${NUGET_PACKAGES:-$HOME/.nuget/packages}/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe"
xvfb-run -a mono "$runner" tests/bin/Debug/net48/Tests.dll -xml tests/bin/results.xml
python3 - <<'PY'
import xml.etree.ElementTree as ET
a = ET.parse("tests/bin/results.xml").getroot().find("assembly")
g = lambda k: a.get(k) or '0'
print(f"{g('passed')} passed, {g('failed')} failed, {g('skipped')} skipped")
PY
