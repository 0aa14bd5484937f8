#!/bin/bash
# Builds and starts the program under Mono (in Xvfb when no display is set).
set -e
cd "$(dirname "$0")"
dotnet build 003_LanmeRel/LanmeRel.csproj -nologo -v q -clp:NoSummary
export MONO_IOMAP=all
cd 003_LanmeRel/bin/Debug
if [ -n "$DISPLAY" ]; then exec mono LanmeRel.exe "$@"; else exec xvfb-run -a mono LanmeRel.exe "$@"; fi
