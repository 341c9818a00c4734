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

# --- build and test ----------------------------------------------------------------------------
dotnet build Enterprise.sln
dotnet test tests/DatabaseLayer.Tests --no-build

# --- BrareFen tests (net48) under Mono ---------------------------------------------------------
