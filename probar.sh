#!/usr/bin/env bash
# One command for a clean checkout: installs what is missing (instalar.sh), starts MariaDB and
# CUPS (printer "PDF"), loads the schema, restores NuGet packages, builds and runs the tests
# under Xvfb (the form tests need a display) in the Mexican Spanish culture the program is written for.
set -euo pipefail
cd "$(dirname "$0")"
bash instalar.sh
bash db/preparar.sh --si-falta sucursal central
bash stubs/impresora.sh
export MONO_IOMAP=all LANG=es_MX.UTF-8
xvfb-run -a dotnet test tests/Tests.csproj
