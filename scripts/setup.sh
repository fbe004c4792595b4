#!/usr/bin/env bash
# Installs what is missing (Mono, Xvfb, MariaDB), starts MariaDB, and creates the database named by
# the argument (lanratec when none) with the tables of database/schema.sql, for the user lanratec
# with the password lanratec.
set -euo pipefail
database=${1:-lanratec}
root=$(cd "$(dirname "$0")/.." && pwd)
missing=()
command -v mono >/dev/null || missing+=(mono-devel)
command -v xvfb-run >/dev/null || missing+=(xvfb)
command -v mariadbd >/dev/null || missing+=(mariadb-server)
if [ ${#missing[@]} -gt 0 ]; then
    apt-get update -qq
    DEBIAN_FRONTEND=noninteractive apt-get install -y -qq "${missing[@]}" >/dev/null
fi
mysqladmin ping >/dev/null 2>&1 || service mariadb start >/dev/null
mysql -e "CREATE DATABASE IF NOT EXISTS \`$database\`;
    CREATE USER IF NOT EXISTS 'lanratec'@'%' IDENTIFIED BY 'lanratec';
    GRANT ALL ON \`$database\`.* TO 'lanratec'@'%';"
mysql "$database" < "$root/database/schema.sql"
