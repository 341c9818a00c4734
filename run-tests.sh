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
# Mono lacks WPF: these tests stay on the program's model code. The native SQLite library is not
# found by Mono by itself, so it goes next to the test assemblies (run unshadowed). Settings and
# keys go to a temporary application-data folder, not the user's.
nuget_packages="${NUGET_PACKAGES:-$HOME/.nuget/packages}"
brarefen_tests=tests/BrareFen.Tests/bin/Debug/net48
case "$(uname -m)" in aarch64|arm64) rid=linux-arm64 ;; *) rid=linux-x64 ;; esac
cp "$nuget_packages/sqlitepclraw.lib.e_sqlite3/2.1.11/runtimes/$rid/native/libe_sqlite3.so" "$brarefen_tests/"
# The program's view models implement IView, whose view() returns a WPF Control: Mono must
# resolve that signature to load any of them. It gets the metadata from the net48 reference
# assemblies of PresentationFramework and PresentationCore, whose ReferenceAssemblyAttribute is
# renamed so that Mono loads them (their method bodies are empty; the tests call none of them).
refasm="$nuget_packages/microsoft.netframework.referenceassemblies.net48/1.0.3/build/.NETFramework/v4.8"
for asm in PresentationFramework PresentationCore; do
    python3 -c 'import sys; b = open(sys.argv[1], "rb").read(); open(sys.argv[2], "wb").write(b.replace(b"ReferenceAssemblyAttribute\0", b"ReferenceAssemblyAttributX\0"))' \
        "$refasm/$asm.dll" "$brarefen_tests/$asm.dll"
done
appdata="$services/appdata"
XDG_CONFIG_HOME="$appdata" mono "$nuget_packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe" \
    "$brarefen_tests/BrareFen.Tests.dll" -noshadow
