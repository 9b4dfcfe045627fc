#!/usr/bin/env bash
# One command for a clean checkout: installs what is missing (Mono, Xvfb, MariaDB from Debian),
# starts MariaDB, loads the schema, restores NuGet packages, builds and runs the tests.
set -euo pipefail
cd "$(dirname "$0")"
faltan=()
command -v mono >/dev/null || faltan+=(mono-devel)
command -v xvfb-run >/dev/null || faltan+=(xvfb xauth)
command -v mariadbd >/dev/null || command -v mysqld >/dev/null || faltan+=(mariadb-server)
if [ ${#faltan[@]} -gt 0 ]; then
  apt-get update -qq
  DEBIAN_FRONTEND=noninteractive apt-get install -y -qq "${faltan[@]}" >/dev/null
fi
bash db/preparar.sh sucursal central
export MONO_IOMAP=all
dotnet test tests/Tests.csproj
