#!/usr/bin/env bash
# Builds PeltaRio and starts it against the samdb database, setting up the database and its DSN
# (src/odbc.ini) first. Without a display it runs under Xvfb.
set -euo pipefail
here=$(cd "$(dirname "$0")" && pwd)
"$here/src/setup-samdb.sh"
dotnet build "$here/src/PeltaRio.csproj" -nologo -v q
export ODBCINI=$here/src/odbc.ini
if [ -n "${DISPLAY:-}" ]; then
  exec mono "$here/src/bin/Debug/net48/PeltaRio.exe"
fi
exec xvfb-run -a mono "$here/src/bin/Debug/net48/PeltaRio.exe"
