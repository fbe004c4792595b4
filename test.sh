#!/usr/bin/env bash
# Installs what is missing, creates the test database, builds and runs the tests.
set -euo pipefail
cd "$(dirname "$0")"
scripts/setup.sh lanratec_test
xvfb-run -a dotnet test tests/LanraTec.Forms.Tests
