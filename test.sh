#!/bin/bash
# Builds the whole suite, starts the sample site and runs the tests under Mono (in Xvfb).
set -e
cd "$(dirname "$0")"
export MONO_IOMAP=all
dotnet build NorroRa.sln -nologo -v q
samples/WebSite/serve.sh
trap 'samples/WebSite/serve.sh stop' EXIT
RUNNER="$(find "${NUGET_PACKAGES:-$HOME/.nuget/packages}/xunit.runner.console/2.9.3/tools/net472" -name xunit.console.exe)"
set +e
xvfb-run -a mono --optimize=-inline "$RUNNER" tests/NorroRa.Tests/bin/Debug/NorroRa.Tests.dll -noshadow -parallel none -xml tests/NorroRa.Tests/bin/results.xml "$@"
rc=$?
set -e
python3 - <<'PY'
import xml.etree.ElementTree as ET
a = ET.parse("tests/NorroRa.Tests/bin/results.xml").getroot().find("assembly")
print("%s passed, %s failed, %s skipped" % (a.get("passed"), a.get("failed"), a.get("skipped")))
PY
exit $rc
