#!/bin/sh
cd "$(dirname "$0")/.." || exit 2
dotnet build src -v q || exit 2
mkdir -p stubs/bin
mcs -out:stubs/bin/setup.exe stubs/setup.cs || exit 2
mcs -out:stubs/bin/SQLEXPR_x86_ENU.exe stubs/SQLEXPR_x86_ENU.cs || exit 2
exe=$PWD/src/bin/Debug/net48/SQL2014.exe
export TMPDIR=$(mktemp -d)
cd stubs/bin
passed=0 failed=0
check() { if eval "$2"; then passed=$((passed + 1)); else failed=$((failed + 1)); echo "FAIL: $1"; fi; }

params="/ACTION=Install /QS /IACCEPTSQLSERVERLICENSETERMS /INSTANCENAME=SQLEXPRESS"
out=$(mono "$exe" $params); code=$?
check "install exits 0, setup extracted and given the parameters" \
  '[ $code = 0 ] && [ -f "$TMPDIR/SQLEXPRESS/setup.exe" ] && [ "$(echo $out)" = "$params" ]'
dir='/INSTANCEDIR=D:\SQL Data\'
out=$(mono "$exe" "$dir" /IACCEPTSQLSERVERLICENSETERMS)
check "a value with a space reaches setup whole" '[ "${out%%
*}" = "$dir" ]'
mono "$exe" /ACTION=Install /QS >/dev/null; code=$?
check "without the licence terms it exits with setup's 1" '[ $code = 1 ]'

echo "$passed passed, $failed failed"
[ $failed = 0 ]
