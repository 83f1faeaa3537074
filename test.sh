#!/usr/bin/env bash
# Builds update.exe and runs it under Mono, one case per branch of Program.cs.
cd "$(dirname "$0")"
dotnet build src/update -c Release -v q -nologo || exit 1
exe=$PWD/src/update/bin/Release/net48/update.exe
log=$(dirname "$exe")/log.txt
pass=0 fail=0
check() { if eval "$2"; then pass=$((pass + 1)); else fail=$((fail + 1)); echo "FAIL: $1"; fi; }
run() { MONO_IOMAP=all mono "$exe" "$@"; rc=$?; }
cd "$(mktemp -d)"

echo new > n; echo old > o; rm -f "$log"
run n o
check "OLD exists: copied over, NEW deleted, logged" '[ $rc = 0 ] && [ "$(cat o)" = new ] && [ ! -e n ] && grep -q "all done" "$log"'
rm -f o; echo new > n
run n o
check "OLD missing: NEW moved" '[ $rc = 0 ] && [ "$(cat o)" = new ] && [ ! -e n ]'
echo old > o
run missing o
check "NEW missing: exit 1, OLD untouched" '[ $rc = 1 ] && [ "$(cat o)" = old ]'
run o
check "one argument: exit 1" '[ $rc = 1 ]'

echo "$pass passed, $fail failed"
[ $fail = 0 ]
