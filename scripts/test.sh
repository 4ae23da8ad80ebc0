#!/usr/bin/env bash
# Builds everything and runs all the tests from a clean checkout: installs the Debian packages,
# starts PostgreSQL, the server stand-in and the PDF printer, then runs the xunit tests under Mono and Xvfb.
set -e
cd "$(dirname "$0")/.."
bash scripts/install.sh
bash scripts/services.sh
export MONO_IOMAP=all
set +e
xvfb-run -a dotnet test tests/Tests.csproj 2>&1 | tee /tmp/selvatec-test.log
rc=${PIPESTATUS[0]}
set -e
sed -n 's/.*Failed: *\([0-9]*\), Passed: *\([0-9]*\),.*/Tests: \2 passed, \1 failed/p' /tmp/selvatec-test.log | tail -1
exit $rc
