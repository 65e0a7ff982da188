#!/usr/bin/env bash
# Builds jalmeDor.sln and runs the tests under Mono, with the database up and a display from Xvfb.
# Prints one closing line: N passed, N failed.
set -euo pipefail
cd "$(dirname "$0")/.."
bash db/start.sh
dotnet build jalmeDor.sln -nologo -v q -clp:ErrorsOnly
runner=$(ls -d ~/.nuget/packages/xunit.runner.console/2.9.3/tools/net48)
cp -u "$runner"/xunit.* bin/
export MONO_IOMAP=all LANG=zh_CN.UTF-8
run=(mono bin/xunit.console.exe bin/jalmeDor.Tests.dll -xml bin/TestResults.xml -noshadow -parallel none)
if [ -z "${DISPLAY:-}" ]; then run=(xvfb-run -a "${run[@]}"); fi
set +e; "${run[@]}"; rc=$?; set -e
total=$(grep -o 'total="[0-9]*"' bin/TestResults.xml | head -1 | grep -o '[0-9]*' || echo 0)
failed=$(grep -o 'failed="[0-9]*"' bin/TestResults.xml | head -1 | grep -o '[0-9]*' || echo 0)
errors=$(grep -o 'errors="[0-9]*"' bin/TestResults.xml | head -1 | grep -o '[0-9]*' || echo 0)
skipped=$(grep -o 'skipped="[0-9]*"' bin/TestResults.xml | head -1 | grep -o '[0-9]*' || echo 0)
echo "$((total - failed - skipped)) passed, $((failed + errors)) failed"
exit $rc
