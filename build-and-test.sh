#!/usr/bin/env bash
# Builds every project of the solution and runs every test under Mono.
# The last line it prints is "N passed, N failed"; it fails when a test fails or none ran.
set -u
cd "$(dirname "$0")"
dotnet build geplus5.slnx -nologo -v q || exit 1
out=tests/bin/Debug/net48
export MONO_IOMAP=all
mono "$out/xunit.console.exe" "$out/Tests.dll" -noshadow -parallel none -xml "$out/results.xml" "$@"
passed=$(grep -o 'passed="[0-9]*"' "$out/results.xml" | head -1 | tr -dc 0-9)
failed=$(grep -o 'failed="[0-9]*"' "$out/results.xml" | head -1 | tr -dc 0-9)
echo "${passed:-0} passed, ${failed:-0} failed"
[ "${failed:-1}" = 0 ] && [ "${passed:-0}" -gt 0 ]
