#!/usr/bin/env bash
# Builds the whole solution, then runs the tests under Mono and Xvfb inside ../shared/isolated (a network
# namespace with only loopback: the tests send the program's UDP broadcasts). Last line: "N passed, N failed".
set -uo pipefail
cd "$(dirname "$0")/.."
dotnet build IP_Installer.sln -nologo -v:q -clp:ErrorsOnly || exit 1
runner="$(dotnet nuget locals global-packages -l | sed 's/^global-packages: //')xunit.runner.console/2.9.3/tools/net48/xunit.console.exe"
result=$(mktemp --suffix=.xml)
timeout 1800 ../shared/isolated xvfb-run -a env MONO_IOMAP=all mono "$runner" tests/IP_Installer.Tests/bin/Debug/IP_Installer.Tests.dll -noshadow -xml "$result"
status=$?
passed=$(grep -o ' passed="[0-9]*"' "$result" | head -1 | grep -o '[0-9]*')
failed=$(grep -o ' failed="[0-9]*"' "$result" | head -1 | grep -o '[0-9]*')
echo "${passed:-0} passed, ${failed:-0} failed" | tee tests/last-result.txt
exit $status
