#!/usr/bin/env bash
# One command for a clean checkout: installs what is missing (Mono, Xvfb, MariaDB, CUPS with
# cups-pdf and wkhtmltopdf from Debian), starts MariaDB and CUPS (printer "PDF"), loads the
# schema, restores NuGet packages, builds and runs the tests.
set -euo pipefail
cd "$(dirname "$0")"
faltan=()
command -v mono >/dev/null || faltan+=(mono-devel)
command -v xvfb-run >/dev/null || faltan+=(xvfb xauth)
command -v mariadbd >/dev/null || command -v mysqld >/dev/null || faltan+=(mariadb-server)
command -v cupsd >/dev/null || faltan+=(cups)
[ -e /usr/lib/cups/backend/cups-pdf ] || faltan+=(printer-driver-cups-pdf)
command -v wkhtmltopdf >/dev/null || faltan+=(wkhtmltopdf)
if [ ${#faltan[@]} -gt 0 ]; then
  apt-get update -qq
  DEBIAN_FRONTEND=noninteractive apt-get install -y -qq "${faltan[@]}" >/dev/null
fi
bash db/preparar.sh sucursal central
bash stubs/impresora.sh
export MONO_IOMAP=all
dotnet test tests/Tests.csproj
