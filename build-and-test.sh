#!/usr/bin/env bash
# Builds everything (the stand-ins in stubs/ and the solution) and runs all tests under Xvfb,
# with the stand-in drive as the only serial port.
set -euo pipefail
cd "$(dirname "$0")"
export MONO_IOMAP=all
bash stubs/build.sh
dotnet build Belvovan.sln -nologo -v q
out=tests/Belvovan.Tests/bin/Debug/net48
# The INI calls (DllImport "kernel32") find the stand-in next to the assemblies.
cp stubs/kernel32/libkernel32.so Belvovan/bin/Debug/net48/
cp stubs/kernel32/libkernel32.so "$out/"
# The runner runs from the test folder without its own AppDomain, so the program finds its data
# files in AppDomain.CurrentDomain.BaseDirectory as it does when started.
cp "${NUGET_PACKAGES:-$HOME/.nuget/packages}"/xunit.runner.console/2.9.3/tools/net48/* "$out/"
log=$(mktemp)
# Mono's file dialogs keep their last folder in ~/.mono; a folder since removed makes them stop on
# a message box that no test answers, so the tests run with a home of their own.
home=$(mktemp -d)
set +e
HOME="$home" stubs/drive/run xvfb-run -a -s "-screen 0 1280x1024x24" mono "$out/xunit.console.exe" "$out/Belvovan.Tests.dll" -noappdomain "$@" 2>&1 | tee "$log"
status=${PIPESTATUS[0]}
set -e
# The summary as "N passed, N failed, N skipped".
grep -ao 'Total: [0-9]*, Errors: [0-9]*, Failed: [0-9]*, Skipped: [0-9]*' "$log" | tail -1 |
  awk -F'[:,] *' '{ printf "%d passed, %d failed, %d skipped\n", $2-$6-$8, $6+$4, $8 }'
exit "$status"
