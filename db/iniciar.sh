#!/usr/bin/env bash
# Starts MariaDB when it is not running, creates the database and its user, and loads db/ (idempotent).
set -e
cd "$(dirname "$0")"
BANCO="${BPOCONSIG_BANCO:-bpoconsig}"

if ! mariadb-admin ping --silent >/dev/null 2>&1; then
    mkdir -p /run/mysqld && chown mysql:mysql /run/mysqld 2>/dev/null || true
    service mariadb start >/dev/null 2>&1 || (mysqld_safe --user=mysql >/dev/null 2>&1 &)
    for _ in $(seq 1 60); do mariadb-admin ping --silent >/dev/null 2>&1 && break; sleep 1; done
    mariadb-admin ping --silent >/dev/null
fi

mariadb <<SQL
CREATE DATABASE IF NOT EXISTS \`$BANCO\` CHARACTER SET utf8mb4;
CREATE USER IF NOT EXISTS 'bpoconsig'@'localhost' IDENTIFIED BY 'bpoconsig';
GRANT ALL PRIVILEGES ON \`$BANCO\`.* TO 'bpoconsig'@'localhost';
SQL

mariadb "$BANCO" < tabelas.sql
for arquivo in procedures/*.sql; do
    mariadb "$BANCO" < "$arquivo"
done
echo "Banco $BANCO carregado."
