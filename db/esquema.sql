-- Schema of a branch database and of the central ("internet") database: both have the same tables.
-- Loaded by db/preparar.sh and by the tests. Plainest working form of what the program's SQL uses.

CREATE TABLE parametrogeneral (
  id int NOT NULL AUTO_INCREMENT,
  codigo varchar(20) NOT NULL,
  descripcion varchar(200) NOT NULL DEFAULT '',
  estatus tinyint(1) NOT NULL DEFAULT 0,
  PRIMARY KEY (id)
);

-- Counters of obtenerSecuencia, one a code and branch.
CREATE TABLE secuencia (
  codigo varchar(10) NOT NULL,
  idSucursal bigint NOT NULL,
  valor bigint NOT NULL DEFAULT 0,
  PRIMARY KEY (codigo, idSucursal)
);

DELIMITER ;;
-- Next value of a branch's counter (1 remission, 17 quotation, 25 voucher, 26 promotion).
CREATE FUNCTION obtenerSecuencia(pCodigo varchar(10), pIdSucursal bigint) RETURNS bigint
MODIFIES SQL DATA
BEGIN
  INSERT INTO secuencia (codigo, idSucursal, valor) VALUES (pCodigo, pIdSucursal, 1)
    ON DUPLICATE KEY UPDATE valor = valor + 1;
  RETURN (SELECT valor FROM secuencia WHERE codigo = pCodigo AND idSucursal = pIdSucursal);
END;;
DELIMITER ;
