#!/usr/bin/env bash
# Installs from Debian what the build, the tests and the program need and is missing: Mono, Xvfb,
# MariaDB, CUPS with cups-pdf, and wkhtmltopdf.
set -euo pipefail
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
