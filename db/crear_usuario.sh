#!/usr/bin/env bash
# Creates a user of the program (or replaces the one with that username) in a database of the
# local MariaDB, with the same password hash the program checks: lower-case hex SHA-256 of
# salt + password, with a random salt for the user.
#   bash db/crear_usuario.sh [-b BASE] [-s ID_SUCURSAL] USUARIO PASSWORD [CODIGO_PERMISO...]
# BASE defaults to "sucursal", ID_SUCURSAL to App.config's idSucursal. With no permission codes
# the user gets every code the program checks (the MNU_/VEN_ codes in the source and the Tag
# codes of frmPrincipal's menu buttons).
set -euo pipefail
cd "$(dirname "$0")/.."
base=sucursal
# The user's branch defaults to this machine's (idSucursal in App.config); its sucursal row is made
# when missing, since signing in reads the branch from it, with the printed header (impresionsucursal)
# and the configuracionsucursal keys the prints read, where missing.
idSucursal=$(grep -oP 'key="idSucursal" value="\K[0-9]+' Presentation/App.config || echo 0)
while [ $# -gt 0 ]; do
  case "$1" in
    -b) base=$2; shift 2 ;;
    -s) idSucursal=$2; shift 2 ;;
    *) break ;;
  esac
done
if [ $# -lt 2 ]; then
  echo "uso: bash db/crear_usuario.sh [-b BASE] [-s ID_SUCURSAL] USUARIO PASSWORD [CODIGO_PERMISO...]" >&2
  exit 1
fi
usuario=$1; password=$2; shift 2
if [ $# -gt 0 ]; then
  codigos=("$@")
else
  mapfile -t codigos < <({
    grep -rhoE '"(MNU|VEN)_[A-Z0-9_]+"' --include=*.cs Presentation Common || true
    grep -hoE 'Tag = "[A-Za-z0-9_]+"' Presentation/Formularios/frmPrincipal*.cs 2>/dev/null | sed 's/^Tag = //' || true
    grep -hoE '^ +[A-Z_]+ = [0-9]+' Common/ValueObjects/Permiso.cs | sed 's/^ *//; s/ = .*//' || true
  } | tr -d '"' | sort -u)
fi
[[ "$idSucursal" =~ ^[0-9]+$ ]] || { echo "ID_SUCURSAL no es un número: $idSucursal" >&2; exit 1; }
hex() { printf '%s' "$1" | od -An -tx1 | tr -d ' \n'; }
valores=""
for codigo in "${codigos[@]}"; do
  [[ "$codigo" =~ ^[A-Za-z0-9_]+$ ]] || { echo "código de permiso no válido: $codigo" >&2; exit 1; }
  valores+="${valores:+,}(@id,'$codigo')"
done
mysql -uroot "$base" <<SQL
SET @u := CONVERT(UNHEX('$(hex "$usuario")') USING utf8mb4);
SET @p := CONVERT(UNHEX('$(hex "$password")') USING utf8mb4);
SET @salt := LEFT(SHA2(CONCAT(RAND(), NOW(6)), 256), 32);
SET @id := COALESCE((SELECT idUsuario FROM usuario WHERE username = @u),
                    CAST(CONCAT('14', LEFT(DATE_FORMAT(NOW(3), '%Y%m%d%H%i%s%f'), 16)) AS UNSIGNED));
DELETE FROM usuario WHERE idUsuario = @id;
INSERT INTO usuario (idUsuario, username, password, salt, nombre, atiende, idSucursal, estatus, usuarioCreacion, fechaCreacion)
  VALUES (@id, @u, SHA2(CONCAT(@salt, @p), 256), @salt, @u, @u, $idSucursal, 1, 'crear_usuario.sh', NOW());
DELETE FROM permisousuario WHERE idUsuario = @id;
INSERT IGNORE INTO sucursal (idSucursal, abreviatura, descripcion) VALUES ($idSucursal, 'SUC$idSucursal', 'Sucursal $idSucursal');
INSERT IGNORE INTO impresionsucursal (idSucursal, titulo, subTitulo, direccion, municipio, rfc) VALUES ($idSucursal, 'Sucursal $idSucursal', '', '', '', '');
INSERT IGNORE INTO configuracionsucursal (idSucursal, codigo, valor) VALUES
  ($idSucursal, 'textoImpresionTitulo', 'Sucursal $idSucursal'), ($idSucursal, 'textoImpresionRfc', ''),
  ($idSucursal, 'textoImpresionCalleNumero', ''), ($idSucursal, 'textoImpresionColoniaCp', ''),
  ($idSucursal, 'textoImpresionMunicipio', ''), ($idSucursal, 'textoImpresionTelefonos', ''),
  ($idSucursal, 'textoImpresionUrlPedidoEnLinea', ''), ($idSucursal, 'textoImpresionFacebook', ''),
  ($idSucursal, 'textoImpresionSucursal', 'Sucursal $idSucursal'), ($idSucursal, 'impresionTicket1', 'Sucursal $idSucursal'),
  ($idSucursal, 'impresionTicket2', ''), ($idSucursal, 'impresionTicket3', ''), ($idSucursal, 'impresionTicket4', ''),
  ($idSucursal, 'impresionTicket5', ''), ($idSucursal, 'impresionTicket6', ''), ($idSucursal, 'impresionTicket7', '');
$( [ -n "$valores" ] && echo "INSERT INTO permisousuario (idUsuario, codigo) VALUES $valores;" )
SQL
echo "usuario $usuario creado en $base con ${#codigos[@]} permisos"
