#!/usr/bin/env bash
# Builds the whole solution, then runs the tests under Mono and Xvfb inside ../shared/isolated (a network
# namespace with only loopback: the tests send the program's UDP broadcasts). Last line: "N passed, N failed".
set -uo pipefail
cd "$(dirname "$0")/.."
dotnet build IP_Installer.sln -nologo -v:q -clp:ErrorsOnly || exit 1
runner="$(dotnet nuget locals global-packages -l | sed 's/^global-packages: //')xunit.runner.console/2.9.3/tools/net48/xunit.console.exe"
# Mono can hang while xunit unloads the tests' AppDomain after the last test (a timer thread aborted in the
# middle of a sort raises an exception, and xunit's exit then waits on the unload); the results are written
# only after that. So a run that has printed "Finished:" and not ended two minutes later is stopped, and
# the tests are run once more.
for try in 1 2; do
  result=$(mktemp --suffix=.xml); log=$(mktemp)
  timeout 1800 ../shared/isolated xvfb-run -a env MONO_IOMAP=all mono "$runner" tests/IP_Installer.Tests/bin/Debug/IP_Installer.Tests.dll -noshadow -xml "$result" >"$log" 2>&1 &
  pid=$! finished=
  while kill -0 $pid 2>/dev/null; do
    [ -z "$finished" ] && grep -q '^  Finished: ' "$log" && finished=$SECONDS
    [ -n "$finished" ] && [ $((SECONDS - finished)) -gt 120 ] && { kill -- -$pid; sleep 10; kill -9 -- -$pid 2>/dev/null; }
    sleep 2
  done
  wait $pid
  status=$?
  cat "$log"
  [ -s "$result" ] && break
  echo "the test run did not end after its last test; running it again"
done
passed=$(grep -o ' passed="[0-9]*"' "$result" | head -1 | grep -o '[0-9]*')
failed=$(grep -o ' failed="[0-9]*"' "$result" | head -1 | grep -o '[0-9]*')
echo "${passed:-0} passed, ${failed:-0} failed" | tee tests/last-result.txt
exit $status
