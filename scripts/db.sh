#!/usr/bin/env bash
# Installs MariaDB when absent, starts it, creates the database and its login and loads src/SQL.
# OBDETRA_DB names the database (default obdetra).
set -euo pipefail
cd "$(dirname "$0")/.."
DB="${OBDETRA_DB:-obdetra}"
if ! command -v mariadbd >/dev/null 2>&1; then
    export DEBIAN_FRONTEND=noninteractive
    apt-get update -qq && apt-get install -y -qq mariadb-server >/dev/null
fi
mysqladmin ping >/dev/null 2>&1 || service mariadb start >/dev/null
for i in $(seq 30); do mysqladmin ping >/dev/null 2>&1 && break; sleep 1; done
mysql <<SQL
DROP DATABASE IF EXISTS \`$DB\`;
CREATE DATABASE \`$DB\` CHARACTER SET utf8mb4;
CREATE USER IF NOT EXISTS 'obdetra'@'localhost' IDENTIFIED BY 'obdetra';
CREATE USER IF NOT EXISTS 'obdetra'@'127.0.0.1' IDENTIFIED BY 'obdetra';
GRANT ALL ON \`$DB\`.* TO 'obdetra'@'localhost';
GRANT ALL ON \`$DB\`.* TO 'obdetra'@'127.0.0.1';
SQL
for f in src/SQL/*.sql; do mysql "$DB" < "$f"; done
