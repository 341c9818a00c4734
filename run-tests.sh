#!/usr/bin/env bash
# Builds the whole solution and runs every test.
# On a Debian machine, as root, it first installs from Debian's packages what the tests need.
set -euo pipefail
cd "$(dirname "$0")"

# --- Debian packages the tests use -----------------------------------------------------------
packages=()
missing=()
for p in "${packages[@]}"; do dpkg -s "$p" >/dev/null 2>&1 || missing+=("$p"); done
if [ ${#missing[@]} -gt 0 ]; then
    apt-get update -q
    DEBIAN_FRONTEND=noninteractive apt-get install -y -q --no-install-recommends "${missing[@]}"
fi

# --- build and test ----------------------------------------------------------------------------
dotnet build Enterprise.sln
dotnet test tests/DatabaseLayer.Tests --no-build
