#!/usr/bin/env bash
# Runs both jobs from src/UppercuTSettingsSorter, as the README starts them.
cd "$(dirname "$0")/../src/UppercuTSettingsSorter" && dotnet build -v q || exit 1
pass=0 fail=0 t=$(mktemp -d)
check() { if [ "$2" = "$3" ]; then pass=$((pass+1)); else fail=$((fail+1)); echo "FAIL: $1"; fi; }
printf '<project name="DEV"><property name="b" value="2"/><!--x--><property name="a" value="1"/></project>' > $t/A
printf '<project name="LOCAL"><property name="z" value="1"/><property name="y" value="2"/></project>' > $t/B
printf '\357\273\277<?xml version="1.0" encoding="utf-8"?>\n<project name="DEV">\n  <!--x-->\n  <property name="a" value="1" />\n  <property name="b" value="2" />\n</project>' > $t/want
dotnet run --no-build -- $t/A $t/B
check "sorts every file given" "$(cmp $t/A $t/want && grep -o '"[yz]"' $t/B | tr -d '\n')" '"y""z"'
out=$(dotnet run --no-build); rc=$?
check "usage without a file" "$out $rc" " filename moeten als param gegeven worden 1"
echo "$pass passed, $fail failed"
[ $fail = 0 ]
