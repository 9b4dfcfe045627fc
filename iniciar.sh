#!/usr/bin/env bash
# Starts the program on this machine: installs what is missing, starts MariaDB (creating the
# databases sucursal and central from the schema when they don't exist), CUPS with the "PDF"
# printer and the stand-in servers on 127.0.0.1 (stamping 8081, CONTPAQi web service 8082, SMTP
# sink 2525, their files under /tmp/servidores), builds, and opens the main window: on $DISPLAY
# when there is one, else under Xvfb; in the Mexican Spanish culture (es_MX) the program is written for.
set -euo pipefail
cd "$(dirname "$0")"
bash instalar.sh
bash db/preparar.sh --si-falta sucursal central
bash stubs/impresora.sh
dotnet build -v q -nologo Presentation.csproj
dotnet build -v q -nologo stubs/Servidores/Servidores.csproj
servidores=stubs/Servidores/bin/Debug/net48/Servidores.exe
for servicio in "timbrado 8081" "contpaqi 8082" "correo 2525"; do
  read -r nombre puerto <<<"$servicio"
  if ! pgrep -f "Servidores.exe $nombre " >/dev/null; then
    mkdir -p /tmp/servidores/$nombre
    nohup mono "$servidores" $nombre $puerto /tmp/servidores/$nombre >/tmp/servidores/$nombre.log 2>&1 &
  fi
done
# The stand-ins' addresses where the code reads them.
for base in sucursal central; do
  mysql -uroot "$base" -e "update cfdiemisor set urlServicio='http://127.0.0.1:8081'; update contpaqiconfiguracion set url='http://127.0.0.1:8082';"
done
export MONO_IOMAP=all LANG=es_MX.UTF-8
cd bin/Debug/net48
if [ -n "${DISPLAY:-}" ]; then
  exec mono Presentation.exe "$@"
else
  exec xvfb-run -a -s "-screen 0 1366x768x24" mono Presentation.exe "$@"
fi
