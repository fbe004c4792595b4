#!/usr/bin/env bash
# Builds and opens the Settings dialog as the program named by the argument: Desktop (the default)
# or Hl7Utility.
set -euo pipefail
cd "$(dirname "$0")"
scripts/setup.sh
dotnet build -v q -nologo example/SettingsExample.csproj
if [ -n "${DISPLAY:-}" ]; then
    mono example/bin/Debug/net48/SettingsExample.exe "$@"
else
    xvfb-run -a mono example/bin/Debug/net48/SettingsExample.exe "$@"
fi
