#!/bin/bash
# Builds every part and runs every test under Mono (in Xvfb when no display is set).
set -e
cd "$(dirname "$0")"
dotnet build LanmeRel.sln -nologo -v q -clp:NoSummary
export MONO_IOMAP=all
run() { if [ -n "$DISPLAY" ]; then "$@"; else xvfb-run -a "$@"; fi; }
log=$(mktemp)
# A home of its own: Mono keeps file-dialog state (last folder, recent files) there, which must not leak between runs.
export HOME=$(mktemp -d)
set +e
run mono tests/LanmeRel.Tests/bin/Debug/xunit.console.exe tests/LanmeRel.Tests/bin/Debug/LanmeRel.Tests.dll -noappdomain -noshadow | tee "$log"
rc=${PIPESTATUS[0]}
set -e
awk '/Total: [0-9]+, Errors/ { gsub(",", ""); t=$3; e=$5; f=$7; s=$9;
     printf "tests: %d passed, %d failed, %d skipped\n", t-e-f-s, e+f, s }' "$log"
exit $rc
