#!/usr/bin/env bash
# Sets up the samdb database: starts MariaDB when it is not running, creates the database
# (named by the first argument, samdb by default) and its user when missing, and loads the schema.
# Running it again does no harm.
set -euo pipefail
db=${1:-samdb}
if ! mariadb-admin ping --silent 2>/dev/null; then
  service mariadb start >/dev/null
fi
mariadb -e "CREATE DATABASE IF NOT EXISTS \`$db\`;
  CREATE USER IF NOT EXISTS 'peltario'@'localhost' IDENTIFIED BY 'peltario';
  GRANT ALL ON \`$db\`.* TO 'peltario'@'localhost';"
mariadb "$db" < "$(dirname "$0")/samdb.sql"
