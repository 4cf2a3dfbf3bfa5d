#!/usr/bin/env bash
# Starts the program under Mono; under Xvfb when no display is set.
set -eu
cd "$(dirname "$0")"
[ -f bin/Debug/net48/ArabicBible.exe ] || dotnet build ArabicBible.csproj -nologo -v q
export MONO_IOMAP=all MONO_BROWSER_ENGINE=webkit
if [ -n "${DISPLAY:-}" ]; then
    exec mono bin/Debug/net48/ArabicBible.exe
else
    exec xvfb-run -a -s "-screen 0 1280x1024x24" mono bin/Debug/net48/ArabicBible.exe
fi
