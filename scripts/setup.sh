#!/usr/bin/env bash
# Installs what FendeZo needs on Debian (as root), starts MariaDB and loads the license database.
# Safe to run again.
set -euo pipefail
cd "$(dirname "$0")/.."

need=()
for pkg in mono-complete xvfb xauth mariadb-server; do
    dpkg -s "$pkg" >/dev/null 2>&1 || need+=("$pkg")
done
if [ ${#need[@]} -gt 0 ]; then
    apt-get update
    DEBIAN_FRONTEND=noninteractive apt-get install -y --no-install-recommends "${need[@]}"
fi

if ! mysqladmin ping >/dev/null 2>&1; then
    mkdir -p /run/mysqld && chown mysql:mysql /run/mysqld
    (mysqld_safe >/dev/null 2>&1 &)
    for _ in $(seq 1 60); do
        mysqladmin ping >/dev/null 2>&1 && break
        sleep 1
    done
fi
mysqladmin ping >/dev/null

mysql <<'SQL'
CREATE DATABASE IF NOT EXISTS config_db;
CREATE USER IF NOT EXISTS 'CONFIG_DB_USER'@'%' IDENTIFIED BY 'CONFIG_DB_PASSWORD';
CREATE USER IF NOT EXISTS 'CONFIG_DB_USER'@'localhost' IDENTIFIED BY 'CONFIG_DB_PASSWORD';
GRANT ALL PRIVILEGES ON config_db.* TO 'CONFIG_DB_USER'@'%';
GRANT ALL PRIVILEGES ON config_db.* TO 'CONFIG_DB_USER'@'localhost';
FLUSH PRIVILEGES;
SQL
mysql config_db < db/config_db.sql

grep -qE '^[^#]*[[:space:]]config-db\.example([[:space:]]|$)' /etc/hosts || echo '127.0.0.1 config-db.example' >> /etc/hosts
