#!/usr/bin/env bash
# Builds, then runs each test class in a test host of its own: the program has one main window and one
# command station per process, and so has each class. Ends with the line "N passed, N failed".
set -uo pipefail
cd "$(dirname "$0")/.."
dotnet build tests/SolriRo.Tests -c Release -nologo -v q || exit 1
passed=0
failed=0
for class in $(grep -ho "public class [A-Za-z]*Tests\b" tests/SolriRo.Tests/*.cs | awk '{print $3}'); do
    # A class that runs too long is stopped, its test host with it (timeout signals its whole process group).
    out=$(timeout -k 10 240 dotnet test tests/SolriRo.Tests -c Release --no-build --filter "FullyQualifiedName~SolriRo.Tests.$class" 2>&1)
    rc=$?
    summary=$(echo "$out" | grep -E "^(Passed|Failed)!")
    if [ $rc -eq 124 ] || [ $rc -eq 137 ]; then summary="stopped after 240 s"; fi
    echo "$class: ${summary:-no result}"
    echo "$out" | grep -A20 "\[FAIL\]" | grep -vE "^\s+at (System|Xunit|ReflectionAbstraction|\(wrapper)" | head -40
    p=$(echo "$summary" | sed -n 's/.*Passed: *\([0-9]*\).*/\1/p')
    f=$(echo "$summary" | sed -n 's/.*Failed: *\([0-9]*\),.*/\1/p')
    passed=$((passed + ${p:-0}))
    failed=$((failed + ${f:-1}))
done
echo "$passed passed, $failed failed"
[ "$failed" -eq 0 ]
