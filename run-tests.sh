#!/usr/bin/env bash
# Builds the whole solution and runs every test.
# On a Debian machine, as root, it first installs from Debian's packages what the tests need.
set -euo pipefail
cd "$(dirname "$0")"

# --- Debian packages the tests use -----------------------------------------------------------
packages=(mono-devel mariadb-server unixodbc odbc-mariadb python3-pyftpdlib)
missing=()
for p in "${packages[@]}"; do dpkg -s "$p" >/dev/null 2>&1 || missing+=("$p"); done
if [ ${#missing[@]} -gt 0 ]; then
    apt-get update -q
    DEBIAN_FRONTEND=noninteractive apt-get install -y -q --no-install-recommends "${missing[@]}"
fi

# --- services for the DatabaseLayer tests: MariaDB and FTP on 127.0.0.1 ------------------------
# MariaDB runs by hand from a temporary data folder on a free port, with database hedge and the
# user and password that ConnectionManager.set_dbms_info_mariadb names. Its DSN Hedge goes into a
# temporary ODBC user file (ODBCINI). The ETL tests start and stop their own FTP server.
services=$(mktemp -d)
port=$(/usr/bin/python3 -c 'import socket; s = socket.socket(); s.bind(("127.0.0.1", 0)); print(s.getsockname()[1])')
mariadb-install-db --datadir="$services/data" --user=root --auth-root-authentication-method=normal >"$services/install.log"
mariadbd --no-defaults --datadir="$services/data" --user=root --bind-address=127.0.0.1 --port="$port" \
    --skip-name-resolve --socket="$services/mysqld.sock" --pid-file="$services/mariadbd.pid" >"$services/mariadbd.log" 2>&1 &
mariadbd_pid=$!
trap 'kill "$mariadbd_pid" || true; wait "$mariadbd_pid" || true; rm -rf "$services"' EXIT
for i in $(seq 100); do
    mariadb-admin --socket="$services/mysqld.sock" -uroot ping >/dev/null 2>&1 && break
    [ "$i" -lt 100 ] || { cat "$services/mariadbd.log"; exit 1; }
    sleep 0.2
done
mariadb --socket="$services/mysqld.sock" -uroot -e "CREATE DATABASE hedge;
    CREATE USER 'sa'@'127.0.0.1' IDENTIFIED BY 'YOUR_PASSWORD'; GRANT ALL ON hedge.* TO 'sa'@'127.0.0.1';"
printf '[Hedge]\nDriver   = MariaDB Unicode\nServer   = 127.0.0.1\nPort     = %s\nDatabase = hedge\n' "$port" >"$services/odbc.ini"
export ODBCINI="$services/odbc.ini"

# --- build and test ----------------------------------------------------------------------------
dotnet build Enterprise.sln
dotnet test tests/DatabaseLayer.Tests --no-build

# --- BrareFen tests (net48) under Mono ---------------------------------------------------------
