#!/bin/bash
# The README's test command: builds the program and the tests, runs them under Mono (Xvfb for the forms).
# Extra arguments go to the xunit console runner (e.g. -class GE06Tests.StartTests).
cd "$(dirname "$0")/.."
mkdir -p obj
dotnet build -nologo -v q tests/tests.csproj > obj/build.log 2>&1 || { grep -E "error" obj/build.log | sort -u | head -50; echo "0 passed, 1 failed"; exit 1; }
runner="$(dotnet nuget locals global-packages -l | sed 's/^global-packages: //')/xunit.runner.console/2.9.3/tools/net48"
out=tests/bin/Debug/net48
# the runner runs from the test folder, so that Application.StartupPath is the program's folder (templateDB, .config)
cp "$runner"/xunit.console.exe* "$runner"/xunit.runner.*.dll "$out"/
export MONO_IOMAP=all
# Mono takes Encoding.Default from the locale: under en_US.ISO-8859-1 it is Windows-1252 without a byte-order mark,
# as on Windows. The locale is made from the system's locale data where it isn't installed.
if ! locale -a 2>/dev/null | grep -qix 'en_US.iso88591'; then
	[ -d obj/locale/en_US.ISO-8859-1 ] || { mkdir -p obj/locale && localedef -i en_US -f ISO-8859-1 obj/locale/en_US.ISO-8859-1; }
	export LOCPATH="$PWD/obj/locale"
fi
export LC_ALL=en_US.ISO-8859-1
xvfb-run -a mono "$out/xunit.console.exe" "$out/tests.dll" -noshadow -parallel none "$@" 2>&1 | tee obj/tests.log
line=$(grep -E "Total: [0-9]+" obj/tests.log | tail -1)
total=$(echo "$line" | sed -E 's/.*Total: ([0-9]+).*/\1/')
failed=$(echo "$line" | sed -E 's/.*Failed: ([0-9]+).*/\1/')
errors=$(echo "$line" | sed -E 's/.*Errors: ([0-9]+).*/\1/')
skipped=$(echo "$line" | sed -E 's/.*Skipped: ([0-9]+).*/\1/')
if [ -z "$line" ]; then echo "0 passed, 1 failed"; exit 1; fi
failed=$((failed + errors))
echo "$((total - failed - skipped)) passed, $failed failed"
[ "$failed" -eq 0 ] && [ "$total" -gt 0 ]
