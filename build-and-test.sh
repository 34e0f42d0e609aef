#!/usr/bin/env bash
# Builds the program and its tests, and runs every test under Xvfb against the tests' own
# database, samdb_test (tests/odbc.ini).
set -euo pipefail
cd "$(dirname "$0")"
src/setup-samdb.sh samdb_test
dotnet build tests/PeltaRio.Tests.csproj
runner=${NUGET_PACKAGES:-$HOME/.nuget/packages}/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe
ODBCINI=$PWD/tests/odbc.ini xvfb-run -a mono "$runner" tests/bin/Debug/net48/PeltaRio.Tests.dll -parallel none -noshadow
