#!/usr/bin/env bash
# Builds everything and runs all tests under Mono (and Xvfb when there is no display);
# the last line reads "N passed, N failed".
set -euo pipefail
cd "$(dirname "$0")/.."
dotnet build WTToolExport.slnx -nologo -v q -clp:ErrorsOnly
rm -f out/test-results.xml
run=(timeout -s KILL 900 mono out/tests/runner/xunit.console.exe out/tests/WTToolExport.Tests.dll -noshadow -xml out/test-results.xml)
if [ -z "${DISPLAY:-}" ]; then run=(xvfb-run -a "${run[@]}"); fi
export MONO_IOMAP=all FONTCONFIG_FILE="$PWD/out/fonts.conf"
"${run[@]}" || true
# Mono's libgdiplus has once aborted in a font finalizer (a native double free) and then hung in its crash
# reporter; a run that ends without results is run once more.
if [ ! -f out/test-results.xml ]; then
  echo "The test runner ended without results; running it once more."
  "${run[@]}" || true
fi
python3 - <<'PY'
import sys, xml.etree.ElementTree as ET
try:
    tests = ET.parse("out/test-results.xml").getroot().iter("test")
except (OSError, ET.ParseError):
    print("0 passed, 1 failed"); sys.exit(1)
results = [t.get("result") for t in tests]
passed, failed = results.count("Pass"), len(results) - results.count("Pass") - results.count("Skip")
print(f"{passed} passed, {failed} failed")
sys.exit(1 if failed or not passed else 0)
PY
