#!/usr/bin/env bash
# Starts MariaDB with the settings the program's SQL needs, creates the program's user and,
# for each database named as an argument, creates it anew from db/esquema.sql (with --si-falta,
# only the databases that don't exist yet, keeping the others' data).
set -euo pipefail
cd "$(dirname "$0")"
cat > /etc/mysql/mariadb.conf.d/99-programa.cnf <<'CNF'
[mysqld]
sql_mode = NO_ENGINE_SUBSTITUTION
bind-address = 127.0.0.1
CNF
service mariadb start >/dev/null || service mariadb restart >/dev/null
for i in $(seq 30); do mysqladmin ping >/dev/null 2>&1 && break; sleep 1; done
mysql -uroot <<'SQL'
CREATE USER IF NOT EXISTS 'programa'@'localhost' IDENTIFIED BY 'programa';
CREATE USER IF NOT EXISTS 'programa'@'127.0.0.1' IDENTIFIED BY 'programa';
GRANT ALL PRIVILEGES ON *.* TO 'programa'@'localhost';
GRANT ALL PRIVILEGES ON *.* TO 'programa'@'127.0.0.1';
SQL
siFalta=0
if [ "${1:-}" = "--si-falta" ]; then siFalta=1; shift; fi
for base in "$@"; do
  if [ $siFalta = 1 ] && [ -n "$(mysql -uroot -N -e "SHOW DATABASES LIKE '$base'")" ]; then continue; fi
  mysql -uroot -e "DROP DATABASE IF EXISTS \`$base\`; CREATE DATABASE \`$base\` CHARACTER SET utf8mb4;"
  mysql -uroot "$base" < esquema.sql
done
