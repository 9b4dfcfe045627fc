-- Schema of a branch database and of the central ("internet") database: both have the same tables.
-- Loaded by db/preparar.sh and by the tests. Plainest working form of what the program's SQL uses.

-- A product's image, copied between the branch and the central base by the IMAGEN movements.
CREATE TABLE imagenproducto (
  idProducto bigint NOT NULL,
  imagen longblob,
  PRIMARY KEY (idProducto)
);

CREATE TABLE parametrogeneral (
  id int NOT NULL AUTO_INCREMENT,
  codigo varchar(100) NOT NULL,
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

CREATE TABLE adquisicionempleado (
  idAdquisicionEmpleado bigint NOT NULL,
  codigoConcepto varchar(255) DEFAULT '',
  comentarios text DEFAULT '',
  comentariosEstatus text DEFAULT '',
  consecutivo int DEFAULT 0,
  estatus int DEFAULT 0,
  fecha datetime DEFAULT '0001-01-01 00:00:00',
  fechaCreacion datetime DEFAULT '0001-01-01 00:00:00',
  idEmpleado bigint DEFAULT 0,
  idSucursal bigint DEFAULT 0,
  monto decimal(18,4) DEFAULT 0,
  periodos int DEFAULT 0,
  tipo int DEFAULT 0,
  usuarioCreacion varchar(255) DEFAULT '',
  PRIMARY KEY (idAdquisicionEmpleado)
);

CREATE TABLE area (
  idArea bigint NOT NULL,
  aplicaRequisicion tinyint(1) DEFAULT 0,
  descripcion varchar(255) DEFAULT '',
  estatus int DEFAULT 0,
  idEmpleado bigint DEFAULT 0,
  PRIMARY KEY (idArea)
);

-- Stock movements (ENTRADA 1 / SALIDA 2) of the movements report; a contrary movement reverses one.
CREATE TABLE ajustealmacen (
  idAjusteAlmacen int NOT NULL AUTO_INCREMENT,
  identificador int DEFAULT 0,
  consecutivo int DEFAULT 0,
  idSucursal bigint DEFAULT 0,
  idProducto bigint DEFAULT 0,
  productoReferenciado bigint DEFAULT 0,
  cantidad double DEFAULT 0,
  cantidadVenta double DEFAULT 0,
  descripcion varchar(255) DEFAULT '',
  idCatalogoMovimiento int DEFAULT 0,
  tipo int DEFAULT 0,
  origen int DEFAULT 0,
  idOrigen bigint DEFAULT 0,
  usuarioCreacion varchar(255) DEFAULT '',
  fechaCreacion datetime DEFAULT '0001-01-01 00:00:00',
  PRIMARY KEY (idAjusteAlmacen)
);

CREATE TABLE auditoria (
  idAuditoria bigint NOT NULL AUTO_INCREMENT,
  evento varchar(255) DEFAULT '',
  fechaCreacion datetime DEFAULT '0001-01-01 00:00:00',
  impresora varchar(255) DEFAULT '',
  maquina varchar(255) DEFAULT '',
  usuarioAutorizacion varchar(255) DEFAULT '',
  usuarioCreacion varchar(255) DEFAULT '',
  PRIMARY KEY (idAuditoria)
);

CREATE TABLE calendarioclasificacion (
  idCalendarioClasificacion bigint NOT NULL,
  fechaFinal datetime DEFAULT '0001-01-01 00:00:00',
  fechaInicial datetime DEFAULT '0001-01-01 00:00:00',
  PRIMARY KEY (idCalendarioClasificacion)
);

CREATE TABLE catalogomovimientos (
  idCatalogoMovimiento int NOT NULL AUTO_INCREMENT,
  descripcion varchar(255) DEFAULT '',
  tipo int DEFAULT 0,
  PRIMARY KEY (idCatalogoMovimiento)
);

CREATE TABLE camion (
  idCamion bigint NOT NULL,
  codigoInterno varchar(255) DEFAULT '',
  nombre varchar(255) DEFAULT '',
  descripcion varchar(255) DEFAULT '',
  placas varchar(255) DEFAULT '',
  numeroSerie varchar(255) DEFAULT '',
  capacidad varchar(255) DEFAULT '',
  tipo int DEFAULT 0,
  modelo int DEFAULT 0,
  adaptacion varchar(255) DEFAULT '',
  chofer bigint DEFAULT 0,
  combustible int DEFAULT 0,
  idSucursal bigint DEFAULT 0,
  estatus int DEFAULT 0,
  usuarioCreacion varchar(255) DEFAULT '',
  fechaCreacion datetime DEFAULT '0001-01-01 00:00:00',
  fechaModificacion datetime DEFAULT '0001-01-01 00:00:00',
  usuarioModificacion varchar(255) DEFAULT '',
  costoViaje decimal(18,4) DEFAULT 0,
  PRIMARY KEY (idCamion)
);

CREATE TABLE camionrefaccion (
  idCamionRefaccion int NOT NULL AUTO_INCREMENT,
  idCamion bigint DEFAULT 0,
  idRefaccion bigint DEFAULT 0,
  cantidad int DEFAULT 0,
  PRIMARY KEY (idCamionRefaccion)
);

CREATE TABLE catalogoadquisicion (
  codigo varchar(50) NOT NULL,
  descripcion varchar(255) DEFAULT '',
  PRIMARY KEY (codigo)
);

-- fecha is text: it is written and read back as the CFDI date string.
CREATE TABLE cfdicomprobante (
  idComprobante bigint NOT NULL,
  idRemision bigint DEFAULT 0,
  idEmisor int DEFAULT 0,
  version varchar(255) DEFAULT '',
  serie varchar(255) DEFAULT '',
  folio varchar(255) DEFAULT '',
  fecha varchar(30) DEFAULT '',
  formaPago varchar(255) DEFAULT '',
  subtotal decimal(18,4) DEFAULT 0,
  descuento decimal(18,4) DEFAULT 0,
  moneda varchar(255) DEFAULT '',
  tipoCambio decimal(18,4) DEFAULT 0,
  total decimal(18,4) DEFAULT 0,
  tipoDeComprobante varchar(255) DEFAULT '',
  metodoPago varchar(255) DEFAULT '',
  lugarExpedicion varchar(255) DEFAULT '',
  noCertificado varchar(255) DEFAULT '',
  confirmacion varchar(255) DEFAULT '',
  estatus int DEFAULT 0,
  usoCFDI varchar(255) DEFAULT '',
  fechaCreacion datetime DEFAULT '0001-01-01 00:00:00',
  exportacion varchar(255) DEFAULT '',
  regimenFiscalReceptor varchar(255) DEFAULT '',
  fechaModificacion datetime DEFAULT '0001-01-01 00:00:00',
  tipoElemento int DEFAULT 0,
  UUID varchar(255) DEFAULT '',
  PRIMARY KEY (idComprobante)
);

CREATE TABLE cfdicomprobantecancelacion (
  idComprobanteCancelacion int NOT NULL AUTO_INCREMENT,
  idComprobante bigint DEFAULT 0,
  claveMotivo varchar(255) DEFAULT '',
  comentariosCancelacion text DEFAULT '',
  usuarioCancelacion varchar(255) DEFAULT '',
  fechaCancelacion datetime DEFAULT '0001-01-01 00:00:00',
  PRIMARY KEY (idComprobanteCancelacion)
);

CREATE TABLE cfdicomprobanteconcepto (
  idComprobante bigint NOT NULL,
  consecutivo int NOT NULL,
  claveProdServ varchar(255) DEFAULT '',
  noIdentificacion varchar(255) DEFAULT '',
  cantidad decimal(18,4) DEFAULT 0,
  claveUnidad varchar(255) DEFAULT '',
  unidad varchar(255) DEFAULT '',
  valorUnitario decimal(18,4) DEFAULT 0,
  importe decimal(18,4) DEFAULT 0,
  descuento decimal(18,4) DEFAULT 0,
  PRIMARY KEY (idComprobante, consecutivo)
);

CREATE TABLE cfdicomprobanteemisor (
  idComprobante bigint NOT NULL,
  rfc varchar(255) DEFAULT '',
  nombre varchar(255) DEFAULT '',
  regimenFiscal varchar(255) DEFAULT '',
  PRIMARY KEY (idComprobante)
);

CREATE TABLE cfdicomprobanteimpuestotraslado (
  idComprobante bigint NOT NULL,
  consecutivo int NOT NULL,
  base decimal(18,4) DEFAULT 0,
  impuesto varchar(255) DEFAULT '',
  tipoFactor varchar(255) DEFAULT '',
  tasaCuota decimal(18,4) DEFAULT 0,
  importe decimal(18,4) DEFAULT 0,
  PRIMARY KEY (idComprobante, consecutivo)
);

CREATE TABLE cfdicomprobantereceptor (
  idComprobante bigint NOT NULL,
  rfc varchar(255) DEFAULT '',
  nombre varchar(255) DEFAULT '',
  residenciaFiscal varchar(255) DEFAULT '',
  numRegIdTrib varchar(255) DEFAULT '',
  usoCFDI varchar(255) DEFAULT '',
  PRIMARY KEY (idComprobante)
);

CREATE TABLE cfdielementofactura (
  idElementoFactura int NOT NULL AUTO_INCREMENT,
  idElementoConsolidado bigint DEFAULT 0,
  idElemento bigint DEFAULT 0,
  fechaElemento datetime DEFAULT '0001-01-01 00:00:00',
  tipoElemento int DEFAULT 0,
  esPrincipal int DEFAULT 0,
  PRIMARY KEY (idElementoFactura)
);

CREATE TABLE cfdiemisor (
  idEmisor int NOT NULL AUTO_INCREMENT,
  idSucursal bigint DEFAULT 0,
  rfc varchar(255) DEFAULT '',
  nombre varchar(255) DEFAULT '',
  regimen varchar(255) DEFAULT '',
  version varchar(255) DEFAULT '',
  monedaDefault varchar(255) DEFAULT '',
  lugarExpedicionCp varchar(255) DEFAULT '',
  lugarExpedicion varchar(255) DEFAULT '',
  serie varchar(255) DEFAULT '',
  rutaComprobantes varchar(255) DEFAULT '',
  rutaCsdCer varchar(255) DEFAULT '',
  rutaCsdKey varchar(255) DEFAULT '',
  clavePrivada varchar(255) DEFAULT '',
  apiKey varchar(255) DEFAULT '',
  urlServicio varchar(255) DEFAULT '',
  usuarioCreacion varchar(255) DEFAULT '',
  fechaCreacion datetime DEFAULT '0001-01-01 00:00:00',
  fechaModificacion datetime DEFAULT '0001-01-01 00:00:00',
  usuarioModificacion varchar(255) DEFAULT '',
  PRIMARY KEY (idEmisor)
);

CREATE TABLE cfdifoliocomprobante (
  idEmisor int NOT NULL,
  serie varchar(50) NOT NULL,
  folio int DEFAULT 0,
  PRIMARY KEY (idEmisor, serie)
);

-- idMensaje is added: the SQL names no key.
CREATE TABLE cfdimensajes (
  idMensaje int NOT NULL AUTO_INCREMENT,
  idComprobante bigint DEFAULT 0,
  idRemision bigint DEFAULT 0,
  serie varchar(255) DEFAULT '',
  folio int DEFAULT 0,
  codigoMensaje varchar(255) DEFAULT '',
  mensaje text DEFAULT '',
  fecha datetime DEFAULT '0001-01-01 00:00:00',
  usuario varchar(255) DEFAULT '',
  PRIMARY KEY (idMensaje)
);

-- claveUnidad (SAT unit key) is a guess: the missing ConsultaRemision.obtenerConceptosRemision returns ClaveUnidad.
-- The SAT catalogs the invoicing combos read, with the common codes.
CREATE TABLE cfditipocomprobante (
  tipoDeComprobante varchar(10) NOT NULL,
  descripcion varchar(255) DEFAULT '',
  PRIMARY KEY (tipoDeComprobante)
);

CREATE TABLE cfdiformapago (
  formaPago varchar(10) NOT NULL,
  descripcion varchar(255) DEFAULT '',
  PRIMARY KEY (formaPago)
);

CREATE TABLE cfdimetodopago (
  metodoPago varchar(10) NOT NULL,
  descripcion varchar(255) DEFAULT '',
  descripcionCorta varchar(255) DEFAULT '',
  PRIMARY KEY (metodoPago)
);

CREATE TABLE cfdimoneda (
  moneda varchar(10) NOT NULL,
  descripcion varchar(255) DEFAULT '',
  tipoCambioMXN decimal(18,4) DEFAULT 1,
  PRIMARY KEY (moneda)
);

CREATE TABLE cfdiregimenfiscal (
  regimenFiscal varchar(10) NOT NULL,
  descripcion varchar(255) DEFAULT '',
  PRIMARY KEY (regimenFiscal)
);

CREATE TABLE cfdiusocfdi (
  usoCfdi varchar(10) NOT NULL,
  descripcion varchar(255) DEFAULT '',
  PRIMARY KEY (usoCfdi)
);

CREATE TABLE cfdiexportacion (
  claveExportacion varchar(10) NOT NULL,
  descripcion varchar(255) DEFAULT '',
  PRIMARY KEY (claveExportacion)
);

-- One row per colonia of a postal code.
CREATE TABLE cfdicodigopostal (
  idCodigoPostal bigint NOT NULL,
  codigoPostal varchar(10) DEFAULT '',
  descripcion varchar(255) DEFAULT '',
  PRIMARY KEY (idCodigoPostal)
);

CREATE TABLE cfdiunidad (
  idUnidad bigint NOT NULL,
  claveUnidad varchar(255) DEFAULT '',
  unidad varchar(255) DEFAULT '',
  PRIMARY KEY (idUnidad)
);
INSERT INTO cfditipocomprobante (tipoDeComprobante, descripcion) VALUES ('I', 'I - INGRESO'), ('E', 'E - EGRESO'), ('T', 'T - TRASLADO'), ('P', 'P - PAGO');
INSERT INTO cfdiformapago (formaPago, descripcion) VALUES ('01', '01 - EFECTIVO'), ('02', '02 - CHEQUE NOMINATIVO'), ('03', '03 - TRANSFERENCIA ELECTRONICA DE FONDOS'), ('04', '04 - TARJETA DE CREDITO'), ('28', '28 - TARJETA DE DEBITO'), ('99', '99 - POR DEFINIR');
INSERT INTO cfdimetodopago (metodoPago, descripcion, descripcionCorta) VALUES ('PUE', 'PUE - PAGO EN UNA SOLA EXHIBICION', 'PUE'), ('PPD', 'PPD - PAGO EN PARCIALIDADES O DIFERIDO', 'PPD');
INSERT INTO cfdimoneda (moneda, descripcion, tipoCambioMXN) VALUES ('MXN', 'PESO MEXICANO', 1), ('USD', 'DOLAR AMERICANO', 17);
INSERT INTO cfdiregimenfiscal (regimenFiscal, descripcion) VALUES ('601', '601 - GENERAL DE LEY PERSONAS MORALES'), ('605', '605 - SUELDOS Y SALARIOS'), ('612', '612 - PERSONAS FISICAS CON ACTIVIDADES EMPRESARIALES Y PROFESIONALES'), ('616', '616 - SIN OBLIGACIONES FISCALES'), ('626', '626 - REGIMEN SIMPLIFICADO DE CONFIANZA');
INSERT INTO cfdiusocfdi (usoCfdi, descripcion) VALUES ('G01', 'G01 - ADQUISICION DE MERCANCIAS'), ('G03', 'G03 - GASTOS EN GENERAL'), ('S01', 'S01 - SIN EFECTOS FISCALES'), ('CP01', 'CP01 - PAGOS');
INSERT INTO cfdiexportacion (claveExportacion, descripcion) VALUES ('01', '01 - NO APLICA'), ('02', '02 - DEFINITIVA');
INSERT INTO cfdiunidad (idUnidad, claveUnidad, unidad) VALUES (1, 'H87', 'PIEZA'), (2, 'KGM', 'KILOGRAMO'), (3, 'LTR', 'LITRO'), (4, 'MTR', 'METRO'), (5, 'E48', 'UNIDAD DE SERVICIO');

CREATE TABLE ciudad (
  idCiudad int NOT NULL,
  descripcion varchar(255) DEFAULT '',
  idEstado int DEFAULT 0,
  PRIMARY KEY (idCiudad)
);

CREATE TABLE cliente (
  idCliente bigint NOT NULL,
  idPersona bigint DEFAULT 0,
  telefono varchar(255) DEFAULT '',
  celular varchar(255) DEFAULT '',
  recibe varchar(255) DEFAULT '',
  alerta text DEFAULT '',
  idSegmentoCliente int DEFAULT 0,
  correo varchar(255) DEFAULT '',
  estatus int DEFAULT 0,
  usuarioCreacion varchar(255) DEFAULT '',
  fechaCreacion datetime DEFAULT '0001-01-01 00:00:00',
  fechaModificacion datetime DEFAULT '0001-01-01 00:00:00',
  usuarioModificacion varchar(255) DEFAULT '',
  aplicaCredito tinyint(1) DEFAULT 0,
  creditoMaximo decimal(18,4) DEFAULT 0,
  PRIMARY KEY (idCliente)
);

CREATE TABLE codigofactura (
  idCodigoFactura int NOT NULL AUTO_INCREMENT,
  elemento int DEFAULT 0,
  idElemento bigint DEFAULT 0,
  codigoFacturacion varchar(255) DEFAULT '',
  idSucursal bigint DEFAULT 0,
  estatus int DEFAULT 0,
  PRIMARY KEY (idCodigoFactura)
);

CREATE TABLE colonia (
  idColonia bigint NOT NULL,
  codigoPostal varchar(255) DEFAULT '',
  descripcion varchar(255) DEFAULT '',
  flete decimal(18,4) DEFAULT 0,
  fleteDomingo tinyint(1) DEFAULT 0,
  idMunicipio int DEFAULT 0,
  parametro decimal(18,4) DEFAULT 0,
  PRIMARY KEY (idColonia)
);

-- Comments of a remision (ConsultaRemision.guardarComentarios/listaComentarios); not yet in Tablas.
CREATE TABLE comentarioremision (
  idComentarioRemision int NOT NULL AUTO_INCREMENT,
  idRemision bigint DEFAULT 0,
  comentarios text DEFAULT '',
  usuarioCreacion varchar(255) DEFAULT '',
  fechaCreacion datetime DEFAULT '0001-01-01 00:00:00',
  elemento int DEFAULT 0,
  PRIMARY KEY (idComentarioRemision)
);

CREATE TABLE conceptonomina (
  idConceptoNomina bigint NOT NULL,
  codigoConcepto varchar(255) DEFAULT '',
  descripcion varchar(255) DEFAULT '',
  descuentoSemanal decimal(18,4) DEFAULT 0,
  estatus int DEFAULT 0,
  modo int DEFAULT 0,
  PRIMARY KEY (idConceptoNomina),
  UNIQUE KEY (codigoConcepto)
);

-- Printers of each machine by role (elementoImpresion: impresoraTicket, impresoraRemision...).
CREATE TABLE configuracionimpresoras (
  maquina varchar(255) NOT NULL,
  elementoImpresion varchar(100) NOT NULL,
  nombreImpresora varchar(255) DEFAULT '',
  esTermica tinyint(1) DEFAULT 0,
  numeroCopias int DEFAULT 1,
  PRIMARY KEY (maquina, elementoImpresion)
);

-- Values of a branch by code (Sucursal.configuracion.valoresConfiguracion: impresionTicket1...).
CREATE TABLE configuracioncorreo (
  codigo varchar(100) NOT NULL,
  servidor varchar(255) DEFAULT '',
  puerto int DEFAULT 0,
  usuario varchar(255) DEFAULT '',
  contrasenia varchar(255) DEFAULT '',
  correoRemitente varchar(255) DEFAULT '',
  nombreRemitente varchar(255) DEFAULT '',
  habilitarSsl tinyint(1) DEFAULT 0,
  PRIMARY KEY (codigo)
);

CREATE TABLE configuracionsucursal (
  idConfiguracionSucursal int NOT NULL AUTO_INCREMENT,
  idSucursal bigint NOT NULL,
  codigo varchar(100) NOT NULL,
  descripcion varchar(255) DEFAULT '',
  valor text DEFAULT '',
  PRIMARY KEY (idConfiguracionSucursal),
  UNIQUE KEY (idSucursal, codigo)
);

CREATE TABLE contpaqiconfiguracion (
  idConfiguracionContpaq int NOT NULL AUTO_INCREMENT,
  SdkRutaEjecutables varchar(255) DEFAULT '',
  SdkSistema varchar(255) DEFAULT '',
  SdkUsuario varchar(255) DEFAULT '',
  SdkClave varchar(255) DEFAULT '',
  SdkRutaEmpresa varchar(255) DEFAULT '',
  SdkRutaReporte varchar(255) DEFAULT '',
  SdkRutaComprobantes varchar(255) DEFAULT '',
  sistemaOrigen int DEFAULT 0,
  codigoConcepto varchar(255) DEFAULT '',
  serie varchar(255) DEFAULT '',
  passwordEmisor varchar(255) DEFAULT '',
  maquina varchar(255) DEFAULT '',
  idSucursal bigint DEFAULT 0,
  tipo varchar(255) DEFAULT '',
  sistema varchar(255) DEFAULT '',
  url varchar(255) DEFAULT '',
  estatus tinyint(1) DEFAULT 0,
  idEmpresaContpaq int DEFAULT 0,
  PRIMARY KEY (idConfiguracionContpaq)
);

-- The generic name and mail stay NULL until set: the listing falls back to the fiscal data with ifnull.
CREATE TABLE contpaqidocumento (
  idDocumentoContpaqi bigint NOT NULL,
  elemento int DEFAULT 0,
  idElemento bigint DEFAULT 0,
  serie varchar(255) DEFAULT '',
  folio int DEFAULT 0,
  codigoConcepto varchar(255) DEFAULT '',
  idSucursal bigint DEFAULT 0,
  fechaCreacion datetime DEFAULT '0001-01-01 00:00:00',
  usuarioCreacion varchar(255) DEFAULT '',
  moneda int DEFAULT 0,
  formaPago varchar(255) DEFAULT '',
  metodoPago varchar(255) DEFAULT '',
  regimenFiscal varchar(255) DEFAULT '',
  usoCfdi varchar(255) DEFAULT '',
  idEmpresaContpaq int DEFAULT 0,
  rutaDocumentos varchar(255) DEFAULT '',
  idDatosFiscales bigint DEFAULT 0,
  consecutivoElemento int DEFAULT 0,
  correoGenerico varchar(255) DEFAULT NULL,
  documentosGenerados tinyint(1) DEFAULT 0,
  fechaModificacion datetime DEFAULT '0001-01-01 00:00:00',
  fechaTimbrado datetime DEFAULT '0001-01-01 00:00:00',
  idDocumento int DEFAULT 0,
  mensaje text DEFAULT '',
  razonSocialGenerica varchar(255) DEFAULT NULL,
  timbrado tinyint(1) DEFAULT 0,
  usuarioModificacion varchar(255) DEFAULT '',
  usuarioTimbrado varchar(255) DEFAULT '',
  PRIMARY KEY (idDocumentoContpaqi)
);

CREATE TABLE contpaqifolio (
  idSucursal bigint NOT NULL,
  serie varchar(50) NOT NULL,
  idEmpresaContpaq int NOT NULL,
  codigoConcepto varchar(50) NOT NULL,
  folio int DEFAULT 0,
  PRIMARY KEY (idSucursal, serie, idEmpresaContpaq, codigoConcepto)
);

CREATE TABLE credito (
  idCredito bigint NOT NULL,
  creditoActual decimal(18,4) DEFAULT 0,
  fechaCreacion datetime DEFAULT '0001-01-01 00:00:00',
  idCliente bigint DEFAULT 0,
  usuarioCreacion varchar(255) DEFAULT '',
  fechaModificacion datetime DEFAULT '0001-01-01 00:00:00',
  usuarioModificacion varchar(255) DEFAULT '',
  PRIMARY KEY (idCredito)
);

CREATE TABLE datosfiscales (
  idDatosFiscales bigint NOT NULL,
  idCliente bigint DEFAULT 0,
  nombreRazonSocial varchar(255) DEFAULT '',
  rfc varchar(255) DEFAULT '',
  idPais int DEFAULT 0,
  idEstado int DEFAULT 0,
  idMunicipio int DEFAULT 0,
  idCiudad int DEFAULT 0,
  colonia varchar(255) DEFAULT '',
  codigoPostal varchar(255) DEFAULT '',
  calle varchar(255) DEFAULT '',
  numeroExterior varchar(255) DEFAULT '',
  numeroInterior varchar(255) DEFAULT '',
  telefono varchar(255) DEFAULT '',
  correo varchar(255) DEFAULT '',
  usuarioCreacion varchar(255) DEFAULT '',
  fechaCreacion datetime DEFAULT '0001-01-01 00:00:00',
  fechaModificacion datetime DEFAULT '0001-01-01 00:00:00',
  usuarioModificacion varchar(255) DEFAULT '',
  regimenFiscal varchar(255) DEFAULT '',
  usoCfdi varchar(255) DEFAULT '',
  PRIMARY KEY (idDatosFiscales)
);

CREATE TABLE devolucion (
  idDevolucion bigint NOT NULL,
  atiende varchar(255) DEFAULT '',
  consecutivo int DEFAULT 0,
  consecutivoElemento int DEFAULT 0,
  elemento int DEFAULT 0,
  estatus int DEFAULT 0,
  fechaCreacion datetime DEFAULT '0001-01-01 00:00:00',
  fechaElemento datetime DEFAULT '0001-01-01 00:00:00',
  idElemento bigint DEFAULT 0,
  idSucursal bigint DEFAULT 0,
  monto decimal(18,4) DEFAULT 0,
  usuarioCreacion varchar(255) DEFAULT '',
  PRIMARY KEY (idDevolucion)
);

CREATE TABLE diaextra (
  idDiaExtra bigint NOT NULL,
  idEmpleado bigint DEFAULT 0,
  fechaDiaExtra datetime DEFAULT '0001-01-01 00:00:00',
  monto decimal(18,4) DEFAULT 0,
  idSucursal bigint DEFAULT 0,
  comentarios text DEFAULT '',
  estatus int DEFAULT 0,
  fechaNomina datetime DEFAULT '0001-01-01 00:00:00',
  usuarioCreacion varchar(255) DEFAULT '',
  fechaCreacion datetime DEFAULT '0001-01-01 00:00:00',
  fechaModificacion datetime DEFAULT '0001-01-01 00:00:00',
  usuarioModificacion varchar(255) DEFAULT '',
  usuarioCorte varchar(255) DEFAULT '',
  PRIMARY KEY (idDiaExtra)
);

CREATE TABLE domicilio (
  idDomicilio bigint NOT NULL,
  activa tinyint(1) DEFAULT 0,
  calle varchar(255) DEFAULT '',
  celular varchar(255) DEFAULT '',
  cliente varchar(255) DEFAULT '',
  entrecalles varchar(255) DEFAULT '',
  esEmpresa tinyint(1) DEFAULT 0,
  esPrincipal tinyint(1) DEFAULT 0,
  fechaCreacion datetime DEFAULT '0001-01-01 00:00:00',
  fechaModificacion datetime DEFAULT '0001-01-01 00:00:00',
  idColonia bigint DEFAULT 0,
  idEstado int DEFAULT 0,
  idMunicipio int DEFAULT 0,
  idPais int DEFAULT 0,
  idPersona bigint DEFAULT 0,
  numero varchar(255) DEFAULT '',
  origenDomicilio int DEFAULT 0,
  recibe varchar(255) DEFAULT '',
  referencias text DEFAULT '',
  telefono varchar(255) DEFAULT '',
  tipoDomicilio int DEFAULT 0,
  usuarioCreacion varchar(255) DEFAULT '',
  usuarioModificacion varchar(255) DEFAULT '',
  PRIMARY KEY (idDomicilio)
);

CREATE TABLE empleado (
  idEmpleado bigint NOT NULL,
  codigo varchar(255) DEFAULT '',
  idPersona bigint DEFAULT 0,
  idSucursal bigint DEFAULT 0,
  idPuesto int DEFAULT 0,
  estatus varchar(255) DEFAULT '',
  telefono varchar(255) DEFAULT '',
  celular varchar(255) DEFAULT '',
  montoFalta decimal(18,4) DEFAULT 0,
  montoFaltaJustificada decimal(18,4) DEFAULT 0,
  PRIMARY KEY (idEmpleado)
);

CREATE TABLE empleadoarea (
  idEmpleadoArea bigint NOT NULL AUTO_INCREMENT,
  idArea bigint DEFAULT 0,
  idEmpleado bigint DEFAULT 0,
  PRIMARY KEY (idEmpleadoArea)
);

CREATE TABLE empleadocliente (
  idEmpleadoCliente bigint NOT NULL AUTO_INCREMENT,
  idCliente bigint DEFAULT 0,
  idEmpleado bigint DEFAULT 0,
  PRIMARY KEY (idEmpleadoCliente)
);

-- Column order is used by the positional insert into envio select ... (ConsultaEnvios.replicarFlujo).
CREATE TABLE envio (
  idEnvio bigint NOT NULL AUTO_INCREMENT,
  idRemision bigint DEFAULT 0,
  consecutivo int DEFAULT 0,
  fechaEntrega datetime DEFAULT '0001-01-01 00:00:00',
  idSucursalOrigen bigint DEFAULT 0,
  tipo int DEFAULT 0,
  modoEnvio int DEFAULT 0,
  total decimal(18,4) DEFAULT 0,
  abono decimal(18,4) DEFAULT 0,
  restante decimal(18,4) DEFAULT 0,
  montosCeros tinyint(1) DEFAULT 0,
  idSucursalDestino bigint DEFAULT 0,
  envia varchar(255) DEFAULT '',
  comentarios text DEFAULT '',
  estatus int DEFAULT 0,
  numeroImpresion int DEFAULT 0,
  fechaCargado datetime DEFAULT '0001-01-01 00:00:00',
  fechaEnRuta datetime DEFAULT '0001-01-01 00:00:00',
  fechaEntregado datetime DEFAULT '0001-01-01 00:00:00',
  observacionesSalida text DEFAULT '',
  chofer bigint DEFAULT -1,
  checador bigint DEFAULT -1,
  observacionesEntrega text DEFAULT '',
  motivoCancelacion varchar(255) DEFAULT '',
  fechaCancelacion datetime DEFAULT '0001-01-01 00:00:00',
  usuarioCancelacion varchar(255) DEFAULT '',
  usuarioCreacion varchar(255) DEFAULT '',
  fechaCreacion datetime DEFAULT '0001-01-01 00:00:00',
  usuarioModificacion varchar(255) DEFAULT '',
  fechaModificacion datetime DEFAULT '0001-01-01 00:00:00',
  fechaProceso datetime DEFAULT '0001-01-01 00:00:00',
  fechaBloqueo datetime DEFAULT '0001-01-01 00:00:00',
  idCamion bigint DEFAULT -1,
  fechaPago datetime DEFAULT '0001-01-01 00:00:00',
  usuarioPago varchar(255) DEFAULT '',
  usuarioClienteLleva varchar(255) DEFAULT '',
  fechaClienteLleva datetime DEFAULT '0001-01-01 00:00:00',
  costoViaje decimal(18,4) DEFAULT 0,
  numeroViaje int NOT NULL DEFAULT 1,
  viajeCompleto int DEFAULT 0,
  PRIMARY KEY (idEnvio, numeroViaje)
);

-- Machine type of each computer (ConfiguracionModelo.obtenerTipoEquipo): idTipo of tipoequipo.
CREATE TABLE equipo (
  idEquipo int NOT NULL AUTO_INCREMENT,
  maquina varchar(255) NOT NULL,
  idSucursal bigint DEFAULT 0,
  idTipo int DEFAULT 0,
  PRIMARY KEY (idEquipo),
  UNIQUE KEY (maquina)
);

CREATE TABLE estado (
  idEstado int NOT NULL,
  descripcion varchar(255) DEFAULT '',
  idPais int DEFAULT 0,
  PRIMARY KEY (idEstado)
);

-- idFaltante is added: the SQL names no key.
CREATE TABLE faltante (
  idFaltante int NOT NULL AUTO_INCREMENT,
  estatus int DEFAULT 0,
  fechaAtencion datetime DEFAULT '0001-01-01 00:00:00',
  fechaCreacion datetime DEFAULT '0001-01-01 00:00:00',
  idProducto bigint DEFAULT 0,
  idSucursal bigint DEFAULT 0,
  reporta varchar(255) DEFAULT '',
  usuarioAtencion varchar(255) DEFAULT '',
  usuarioCreacion varchar(255) DEFAULT '',
  PRIMARY KEY (idFaltante)
);

-- Same column order as flujotraspaso (with idRemision), then the frente columns, for a positional copy of trip 1.
CREATE TABLE flujoremision (
  idRemision bigint NOT NULL,
  estatus int DEFAULT 0,
  fechaGuardado datetime DEFAULT '0001-01-01 00:00:00',
  fechaImpreso datetime DEFAULT '0001-01-01 00:00:00',
  maquinaImpresion varchar(255) DEFAULT '',
  impresora varchar(255) DEFAULT '',
  usuarioImpresion varchar(255) DEFAULT '',
  fechaProceso datetime DEFAULT '0001-01-01 00:00:00',
  usuarioProceso varchar(255) DEFAULT '',
  fechaCargando datetime DEFAULT '0001-01-01 00:00:00',
  usuarioCargando varchar(255) DEFAULT '',
  fechaRuta datetime DEFAULT '0001-01-01 00:00:00',
  usuarioRuta varchar(255) DEFAULT '',
  observacionSalida text DEFAULT '',
  chofer bigint DEFAULT -1,
  checador bigint DEFAULT -1,
  idCamion bigint DEFAULT -1,
  fechaEntregado datetime DEFAULT '0001-01-01 00:00:00',
  usuarioEntregado varchar(255) DEFAULT '',
  observacionEntrega text DEFAULT '',
  fechaCancelado datetime DEFAULT '0001-01-01 00:00:00',
  usuarioCancelado varchar(255) DEFAULT '',
  motivoCancelacion varchar(255) DEFAULT '',
  numeroViaje int NOT NULL DEFAULT 1,
  fechaClienteLleva datetime DEFAULT '0001-01-01 00:00:00',
  usuarioClienteLleva varchar(255) DEFAULT '',
  fechaNoEntregado datetime DEFAULT '0001-01-01 00:00:00',
  usuarioNoEntregado varchar(255) DEFAULT '',
  observacionNoEntregado text DEFAULT '',
  costoViaje decimal(18,4) DEFAULT 0,
  viajeCompleto int DEFAULT 0,
  fechaFrente datetime DEFAULT '0001-01-01 00:00:00',
  usuarioFrente varchar(255) DEFAULT '',
  idSucursalFrente bigint DEFAULT -1,
  PRIMARY KEY (idRemision, numeroViaje)
);

-- Column order is used by the positional insert into flujotraspaso select ... (ConsultaTraspaso.replicarFlujo).
CREATE TABLE flujotraspaso (
  idTraspaso bigint NOT NULL,
  estatus int DEFAULT 0,
  fechaGuardado datetime DEFAULT '0001-01-01 00:00:00',
  fechaImpreso datetime DEFAULT '0001-01-01 00:00:00',
  maquinaImpresion varchar(255) DEFAULT '',
  impresora varchar(255) DEFAULT '',
  usuarioImpresion varchar(255) DEFAULT '',
  fechaProceso datetime DEFAULT '0001-01-01 00:00:00',
  usuarioProceso varchar(255) DEFAULT '',
  fechaCargando datetime DEFAULT '0001-01-01 00:00:00',
  usuarioCargando varchar(255) DEFAULT '',
  fechaRuta datetime DEFAULT '0001-01-01 00:00:00',
  usuarioRuta varchar(255) DEFAULT '',
  observacionSalida text DEFAULT '',
  chofer bigint DEFAULT -1,
  checador bigint DEFAULT -1,
  idCamion bigint DEFAULT -1,
  fechaEntregado datetime DEFAULT '0001-01-01 00:00:00',
  usuarioEntregado varchar(255) DEFAULT '',
  observacionEntrega text DEFAULT '',
  fechaCancelado datetime DEFAULT '0001-01-01 00:00:00',
  usuarioCancelado varchar(255) DEFAULT '',
  motivoCancelacion varchar(255) DEFAULT '',
  numeroViaje int NOT NULL DEFAULT 1,
  fechaClienteLleva datetime DEFAULT '0001-01-01 00:00:00',
  usuarioClienteLleva varchar(255) DEFAULT '',
  fechaNoEntregado datetime DEFAULT '0001-01-01 00:00:00',
  usuarioNoEntregado varchar(255) DEFAULT '',
  observacionNoEntregado text DEFAULT '',
  costoViaje decimal(18,4) DEFAULT 0,
  viajeCompleto int DEFAULT 0,
  PRIMARY KEY (idTraspaso, numeroViaje)
);

CREATE TABLE foliorojo (
  idFolioRojo bigint NOT NULL AUTO_INCREMENT,
  abreviaturaSucursal varchar(255) DEFAULT '',
  comentarios text DEFAULT '',
  consecutivo int DEFAULT 0,
  consecutivoElemento int DEFAULT 0,
  elemento int DEFAULT 0,
  fechaCaptura datetime DEFAULT '0001-01-01 00:00:00',
  fechaCreacion datetime DEFAULT '0001-01-01 00:00:00',
  folioRojo int DEFAULT 0,
  idElemento bigint DEFAULT 0,
  usuarioCaptura varchar(255) DEFAULT '',
  usuarioCreacion varchar(255) DEFAULT '',
  PRIMARY KEY (idFolioRojo)
);

CREATE TABLE formapago (
  idFormaPago bigint NOT NULL,
  descripcion varchar(255) DEFAULT '',
  requiereReferencia tinyint(1) DEFAULT 0,
  PRIMARY KEY (idFormaPago)
);
INSERT INTO formapago (idFormaPago, descripcion, requiereReferencia) VALUES (1, 'EFECTIVO', 0), (2, 'TARJETA', 1), (3, 'TRANSFERENCIA', 1), (9, 'VALE', 1);

CREATE TABLE impresionsucursal (
  idSucursal bigint NOT NULL,
  direccion varchar(255) DEFAULT '',
  municipio varchar(255) DEFAULT '',
  titulo varchar(255) DEFAULT '',
  subTitulo varchar(255) DEFAULT '',
  rfc varchar(255) DEFAULT '',
  PRIMARY KEY (idSucursal)
);

CREATE TABLE incidenciacliente (
  idIncidenciaCliente bigint NOT NULL,
  idCliente bigint DEFAULT 0,
  estatus int DEFAULT 0,
  tipo int DEFAULT 0,
  consecutivoRemision int DEFAULT 0,
  monto decimal(18,4) DEFAULT 0,
  descripcion varchar(255) DEFAULT '',
  idSucursal bigint DEFAULT 0,
  fechaCreacion datetime DEFAULT '0001-01-01 00:00:00',
  usuarioCreacion varchar(255) DEFAULT '',
  fechaModificacion datetime DEFAULT '0001-01-01 00:00:00',
  usuarioModificacion varchar(255) DEFAULT '',
  comentarioEstatus text DEFAULT '',
  sucursalEstatus bigint DEFAULT 0,
  PRIMARY KEY (idIncidenciaCliente)
);

CREATE TABLE linea (
  idLinea bigint NOT NULL,
  descripcion varchar(255) DEFAULT '',
  PRIMARY KEY (idLinea)
);

-- idMaterialDaniado is added: the SQL names no key.
CREATE TABLE materialdaniado (
  idMaterialDaniado int NOT NULL AUTO_INCREMENT,
  cliente varchar(255) DEFAULT '',
  comentarios text DEFAULT '',
  consecutivo int DEFAULT 0,
  consecutivoOrigen int DEFAULT 0,
  estatus int DEFAULT 0,
  fechaCreacion datetime DEFAULT '0001-01-01 00:00:00',
  origen int DEFAULT 0,
  PRIMARY KEY (idMaterialDaniado)
);

CREATE TABLE movimientonomina (
  idMovimientoNomina bigint NOT NULL,
  idNomina bigint DEFAULT 0,
  idEmpleado bigint DEFAULT 0,
  codigoConcepto varchar(255) DEFAULT '',
  fechaMovimiento datetime DEFAULT '0001-01-01 00:00:00',
  monto decimal(18,4) DEFAULT 0,
  referencia varchar(255) DEFAULT '',
  periodoSemanas int DEFAULT 0,
  comentarios text DEFAULT '',
  codigoModelo int DEFAULT 0,
  idModelo bigint DEFAULT 0,
  ventanaMovimientos int DEFAULT 0,
  usuarioCreacion varchar(255) DEFAULT '',
  fechaCreacion datetime DEFAULT '0001-01-01 00:00:00',
  fechaModificacion datetime DEFAULT '0001-01-01 00:00:00',
  usuarioModificacion varchar(255) DEFAULT '',
  PRIMARY KEY (idMovimientoNomina)
);

CREATE TABLE movimientosucursal (
  idMovimientoSucursal bigint NOT NULL,
  idEntidad bigint DEFAULT 0,
  descripcion varchar(255) DEFAULT '',
  tipoMovimiento int DEFAULT 0,
  modoMovimiento int DEFAULT 0,
  codigoModelo int DEFAULT 0,
  identificador int DEFAULT 0,
  idSucursalOrigen bigint DEFAULT 0,
  estatus int DEFAULT 0,
  usuarioCreacion varchar(255) DEFAULT '',
  fechaCreacion datetime DEFAULT '0001-01-01 00:00:00',
  fechaModificacion datetime DEFAULT '0001-01-01 00:00:00',
  usuarioModificacion varchar(255) DEFAULT '',
  PRIMARY KEY (idMovimientoSucursal)
);

CREATE TABLE municipio (
  idMunicipio int NOT NULL,
  descripcion varchar(255) DEFAULT '',
  idEstado int DEFAULT 0,
  PRIMARY KEY (idMunicipio)
);

CREATE TABLE nomina (
  idNomina bigint NOT NULL AUTO_INCREMENT,
  estatus int DEFAULT 0,
  fechaBase datetime DEFAULT '0001-01-01 00:00:00',
  fechaCreacion datetime DEFAULT '0001-01-01 00:00:00',
  fechaFin datetime DEFAULT '0001-01-01 00:00:00',
  fechaInicio datetime DEFAULT '0001-01-01 00:00:00',
  fechaModificacion datetime DEFAULT '0001-01-01 00:00:00',
  identificador int DEFAULT 0,
  idSucursal bigint DEFAULT 0,
  semana varchar(255) DEFAULT '',
  usuarioCreacion varchar(255) DEFAULT '',
  usuarioModificacion varchar(255) DEFAULT '',
  PRIMARY KEY (idNomina)
);

-- Notices between branches and announcements (tipo: TipoNotificacion), valid from inicioVigencia to finVigencia.
CREATE TABLE notificacion (
  idNotificacion bigint NOT NULL AUTO_INCREMENT,
  tipo int DEFAULT 0,
  mensaje text DEFAULT '',
  estatus int DEFAULT 0,
  comentarioEstatus text DEFAULT '',
  idSucursalOrigen bigint DEFAULT 0,
  idSucursalDestino bigint DEFAULT 0,
  idRemision bigint DEFAULT 0,
  inicioVigencia datetime DEFAULT '0001-01-01 00:00:00',
  finVigencia datetime DEFAULT '0001-01-01 00:00:00',
  usuarioCreacion varchar(255) DEFAULT '',
  fechaCreacion datetime DEFAULT '0001-01-01 00:00:00',
  usuarioModificacion varchar(255) DEFAULT '',
  fechaModificacion datetime DEFAULT '0001-01-01 00:00:00',
  PRIMARY KEY (idNotificacion)
);

CREATE TABLE orden (
  idOrden bigint NOT NULL,
  comentarios text DEFAULT '',
  consecutivo int DEFAULT 0,
  estatus int DEFAULT 0,
  fechaCancelacion datetime DEFAULT '0001-01-01 00:00:00',
  fechaCreacion datetime DEFAULT '0001-01-01 00:00:00',
  fechaEntrega datetime DEFAULT '0001-01-01 00:00:00',
  fechaModificacion datetime DEFAULT '0001-01-01 00:00:00',
  fechaSurtido datetime DEFAULT '0001-01-01 00:00:00',
  idProveedor bigint DEFAULT 0,
  idSucursal bigint DEFAULT 0,
  maquina varchar(255) DEFAULT '',
  metodoSurtido int DEFAULT 0,
  motivoCancelacion varchar(255) DEFAULT '',
  referenciaOrden varchar(255) DEFAULT '',
  solicitante varchar(255) DEFAULT '',
  tipoOrden int DEFAULT 0,
  usuarioCancelacion varchar(255) DEFAULT '',
  usuarioCreacion varchar(255) DEFAULT '',
  usuarioModificacion varchar(255) DEFAULT '',
  usuarioSurtido varchar(255) DEFAULT '',
  PRIMARY KEY (idOrden)
);

-- idPago is added: the SQL names no key.
CREATE TABLE pago (
  idPago int NOT NULL AUTO_INCREMENT,
  cambio decimal(18,4) DEFAULT 0,
  elemento int DEFAULT 0,
  fecha datetime DEFAULT '0001-01-01 00:00:00',
  idElemento bigint DEFAULT 0,
  idFormaPago bigint DEFAULT 0,
  monto decimal(18,4) DEFAULT 0,
  referencia varchar(255) DEFAULT '',
  usuarioReportar varchar(255) DEFAULT '',
  comision decimal(18,4) DEFAULT 0,
  estatus int DEFAULT 0,
  usuario varchar(255) DEFAULT '',
  PRIMARY KEY (idPago)
);

CREATE TABLE pagoconsolidado (
  idPagoConsolidado bigint NOT NULL AUTO_INCREMENT,
  idElemento bigint NOT NULL DEFAULT 0,
  monto decimal(18,4) DEFAULT 0,
  usuarioReportar varchar(255) DEFAULT '',
  elemento int DEFAULT 0,
  tipoElemento int DEFAULT 0,
  consecutivoElemento int DEFAULT 0,
  idSucursalElemento bigint DEFAULT 0,
  fechaElemento datetime DEFAULT '0001-01-01 00:00:00',
  fecha datetime DEFAULT '0001-01-01 00:00:00',
  totalConsolidado decimal(18,4) DEFAULT 0,
  estatus int DEFAULT 0,
  esFrente tinyint(1) DEFAULT 0,
  referencia text DEFAULT '',
  PRIMARY KEY (idPagoConsolidado, idElemento)
);

CREATE TABLE pagoliquidacion (
  idPagoLiquidacion bigint NOT NULL,
  condicionesPago int DEFAULT 0,
  estatus int DEFAULT 0,
  estatusFactura int DEFAULT 0,
  factura varchar(255) DEFAULT '',
  fechaCreacion datetime DEFAULT '0001-01-01 00:00:00',
  fechaFactura datetime DEFAULT '0001-01-01 00:00:00',
  fechaModificacion datetime DEFAULT '0001-01-01 00:00:00',
  fechaPago datetime DEFAULT '0001-01-01 00:00:00',
  fechaRevision datetime DEFAULT '0001-01-01 00:00:00',
  fechaVencimiento datetime DEFAULT '0001-01-01 00:00:00',
  idProveedor bigint DEFAULT 0,
  idSucursal bigint DEFAULT 0,
  importe decimal(18,4) DEFAULT 0,
  observaciones text DEFAULT '',
  origen int DEFAULT 0,
  usuarioCreacion varchar(255) DEFAULT '',
  usuarioModificacion varchar(255) DEFAULT '',
  PRIMARY KEY (idPagoLiquidacion)
);

CREATE TABLE pais (
  idPais int NOT NULL,
  descripcion varchar(255) DEFAULT '',
  PRIMARY KEY (idPais)
);

CREATE TABLE paquete (
  idPaquete bigint NOT NULL,
  codigo varchar(255) DEFAULT '',
  descripcion varchar(255) DEFAULT '',
  PRIMARY KEY (idPaquete)
);

-- Permission codes of a user (the Tag codes of the menu buttons and the codes the forms check).
CREATE TABLE permisousuario (
  idUsuario bigint NOT NULL,
  codigo varchar(100) NOT NULL,
  PRIMARY KEY (idUsuario, codigo)
);

CREATE TABLE persona (
  idPersona bigint NOT NULL,
  apellidoMaterno varchar(255) DEFAULT '',
  apellidoPaterno varchar(255) DEFAULT '',
  curp varchar(255) DEFAULT '',
  fechaModificacion datetime DEFAULT '0001-01-01 00:00:00',
  fechaNacimiento datetime DEFAULT '0001-01-01 00:00:00',
  nombre varchar(255) DEFAULT '',
  rfc varchar(255) DEFAULT '',
  tipoPersona char(1) DEFAULT '',
  usuarioModificacion varchar(255) DEFAULT '',
  PRIMARY KEY (idPersona)
);

CREATE TABLE producto (
  idProducto bigint NOT NULL,
  codigoInterno varchar(255) DEFAULT '',
  codigoBarra varchar(255) DEFAULT '',
  descripcion varchar(255) DEFAULT '',
  descripcion2 varchar(255) DEFAULT '',
  precioVenta decimal(18,4) DEFAULT 0,
  precioCompra decimal(18,4) DEFAULT 0,
  cantidadVenta double DEFAULT 0,
  idLinea bigint DEFAULT 0,
  idSublinea bigint DEFAULT 0,
  idMarca bigint DEFAULT 0,
  idProveedor bigint DEFAULT 0,
  reorden double DEFAULT 0,
  existencia double DEFAULT 0,
  idUbicacion bigint DEFAULT 0,
  productoReferencia bigint DEFAULT 0,
  codigoCompuesto varchar(255) DEFAULT '',
  diasEntregaProveedor int DEFAULT 0,
  diasSeguridad int DEFAULT 0,
  cicloRevision int DEFAULT 0,
  minimo double DEFAULT 0,
  maximo double DEFAULT 0,
  clasificacion varchar(255) DEFAULT '',
  promedioVentaDiario double DEFAULT 0,
  restriccionCompra tinyint(1) DEFAULT 0,
  idUnidadCompra bigint DEFAULT 0,
  idDisponibilidadProducto bigint DEFAULT 0,
  codigoFiscal varchar(255) DEFAULT '',
  idUnidadMedida bigint DEFAULT 0,
  porcentajePrecio double DEFAULT 0,
  disponibleEnSucursal tinyint(1) DEFAULT 0,
  esPropio tinyint(1) DEFAULT 0,
  esEstacionario tinyint(1) DEFAULT 0,
  aplicaIva tinyint(1) DEFAULT 0,
  estatus int DEFAULT 0,
  usuarioCreacion varchar(255) DEFAULT '',
  fechaCreacion datetime DEFAULT '0001-01-01 00:00:00',
  fechaModificacion datetime DEFAULT '0001-01-01 00:00:00',
  usuarioModificacion varchar(255) DEFAULT '',
  idUnidad bigint DEFAULT 0,
  objImpuesto varchar(255) DEFAULT '',
  impuesto varchar(255) DEFAULT '',
  tipoFactor varchar(255) DEFAULT '',
  tasaCuota double DEFAULT 0,
  PRIMARY KEY (idProducto)
);

CREATE TABLE productoadquisicion (
  idProductoAdquisicion bigint NOT NULL,
  cantidad double DEFAULT 0,
  idAdquisicion bigint DEFAULT 0,
  idProducto bigint DEFAULT 0,
  importe decimal(18,4) DEFAULT 0,
  precio decimal(18,4) DEFAULT 0,
  PRIMARY KEY (idProductoAdquisicion)
);

CREATE TABLE productoclasificacion (
  idCalendarioClasificacion bigint NOT NULL,
  idSucursal bigint NOT NULL,
  idProducto bigint NOT NULL,
  cantidadVendida double DEFAULT 0,
  clasificacion varchar(255) DEFAULT '',
  montoVendido decimal(18,4) DEFAULT 0,
  porcentaje double DEFAULT 0,
  sumaPorcentaje double DEFAULT 0,
  PRIMARY KEY (idCalendarioClasificacion, idSucursal, idProducto)
);

-- idProductoDevolucion is added: the SQL names no key.
CREATE TABLE productodevolucion (
  idProductoDevolucion int NOT NULL AUTO_INCREMENT,
  Cantidad double DEFAULT 0,
  idDevolucion bigint DEFAULT 0,
  idProducto bigint DEFAULT 0,
  subtotal decimal(18,4) DEFAULT 0,
  total decimal(18,4) DEFAULT 0,
  PRIMARY KEY (idProductoDevolucion)
);

CREATE TABLE productoenvio (
  idProductoenvio bigint NOT NULL AUTO_INCREMENT,
  atipica tinyint(1) DEFAULT 0,
  cantidad double DEFAULT 0,
  cantidadEnviar double DEFAULT 0,
  consecutivoPromocion int DEFAULT 0,
  descuento decimal(18,4) DEFAULT 0,
  idEnvio bigint DEFAULT 0,
  idIncidenciaCliente bigint DEFAULT 0,
  idProducto bigint DEFAULT 0,
  importe decimal(18,4) DEFAULT 0,
  iva decimal(18,4) DEFAULT 0,
  precio decimal(18,4) DEFAULT 0,
  precioCompra decimal(18,4) DEFAULT 0,
  subtotal decimal(18,4) DEFAULT 0,
  total decimal(18,4) DEFAULT 0,
  PRIMARY KEY (idProductoenvio)
);

CREATE TABLE productoorden (
  idProductoOrden bigint NOT NULL,
  cantidadSolicitada double DEFAULT 0,
  cantidadSurtida double DEFAULT 0,
  estatusProducto int DEFAULT 0,
  idOrden bigint DEFAULT 0,
  idProducto bigint DEFAULT 0,
  idSucursal bigint DEFAULT 0,
  precioCompraActual decimal(18,4) DEFAULT 0,
  precioCompraOrden decimal(18,4) DEFAULT 0,
  productoReferencia bigint DEFAULT 0,
  PRIMARY KEY (idProductoOrden)
);

CREATE TABLE productopagoliquidacion (
  idProductoPagoLiquidacion bigint NOT NULL,
  cantidad double DEFAULT 0,
  descuento decimal(18,4) DEFAULT 0,
  idPagoLiquidacion bigint DEFAULT 0,
  idProducto bigint DEFAULT 0,
  precio decimal(18,4) DEFAULT 0,
  precioDescuento decimal(18,4) DEFAULT 0,
  PRIMARY KEY (idProductoPagoLiquidacion)
);

-- Products of a package and their quantities.
CREATE TABLE productopaquete (
  idPaquete bigint NOT NULL,
  idProducto bigint NOT NULL,
  cantidad double DEFAULT 0,
  PRIMARY KEY (idPaquete, idProducto)
);

CREATE TABLE productoremision (
  idProductoRemision int NOT NULL AUTO_INCREMENT,
  idRemision bigint DEFAULT 0,
  idProducto bigint DEFAULT 0,
  cantidad double DEFAULT 0,
  precio decimal(18,4) DEFAULT 0,
  importe decimal(18,4) DEFAULT 0,
  iva decimal(18,4) DEFAULT 0,
  subtotal decimal(18,4) DEFAULT 0,
  descuento decimal(18,4) DEFAULT 0,
  total decimal(18,4) DEFAULT 0,
  atipica tinyint(1) DEFAULT 0,
  consecutivoPromocion int DEFAULT 0,
  idIncidenciaCliente bigint DEFAULT 0,
  precioCompra decimal(18,4) DEFAULT 0,
  PRIMARY KEY (idProductoRemision)
);

CREATE TABLE productorenta (
  idProductoRenta bigint NOT NULL,
  Cantidad double DEFAULT 0,
  idProducto bigint DEFAULT 0,
  idRenta bigint DEFAULT 0,
  importe decimal(18,4) DEFAULT 0,
  precio decimal(18,4) DEFAULT 0,
  total decimal(18,4) DEFAULT 0,
  PRIMARY KEY (idProductoRenta)
);

CREATE TABLE productosucursal (
  idProducto bigint NOT NULL,
  idSucursal bigint NOT NULL,
  reorden double DEFAULT 0,
  existencia double DEFAULT 0,
  idUbicacion bigint DEFAULT 0,
  clasificacion varchar(255) DEFAULT '',
  estatus int DEFAULT 0,
  fechaModificacion datetime DEFAULT '0001-01-01 00:00:00',
  promedioVentaDiario double DEFAULT 0,
  PRIMARY KEY (idProducto, idSucursal)
);

-- idProductoTicket is added: the SQL names no key (lines are joined on idTicket and idSucursal).
CREATE TABLE productoticket (
  idProductoTicket int NOT NULL AUTO_INCREMENT,
  Cantidad double DEFAULT 0,
  idProducto bigint DEFAULT 0,
  idSucursal bigint DEFAULT 0,
  idTicket bigint DEFAULT 0,
  importe decimal(18,4) DEFAULT 0,
  total decimal(18,4) DEFAULT 0,
  PRIMARY KEY (idProductoTicket)
);

CREATE TABLE productotraspaso (
  idProductoTraspaso bigint NOT NULL,
  cantidad double DEFAULT 0,
  descuento decimal(18,4) DEFAULT 0,
  idProducto bigint DEFAULT 0,
  idTraspaso bigint DEFAULT 0,
  importe decimal(18,4) DEFAULT 0,
  iva decimal(18,4) DEFAULT 0,
  precio decimal(18,4) DEFAULT 0,
  subtotal decimal(18,4) DEFAULT 0,
  total decimal(18,4) DEFAULT 0,
  PRIMARY KEY (idProductoTraspaso)
);

CREATE TABLE productovale (
  idProductoVale int NOT NULL AUTO_INCREMENT,
  cantidad double DEFAULT 0,
  idProducto bigint DEFAULT 0,
  idVale bigint DEFAULT 0,
  importe decimal(18,4) DEFAULT 0,
  precio decimal(18,4) DEFAULT 0,
  PRIMARY KEY (idProductoVale)
);

CREATE TABLE productoviajeremision (
  idProductoViaje int NOT NULL AUTO_INCREMENT,
  idRemisionTraspaso bigint DEFAULT 0,
  idProducto bigint DEFAULT 0,
  cantidad double DEFAULT 0,
  cantidadEnviar double DEFAULT 0,
  precio decimal(18,4) DEFAULT 0,
  importe decimal(18,4) DEFAULT 0,
  iva decimal(18,4) DEFAULT 0,
  subtotal decimal(18,4) DEFAULT 0,
  descuento decimal(18,4) DEFAULT 0,
  total decimal(18,4) DEFAULT 0,
  numeroViaje int DEFAULT 0,
  idProductoRemision int DEFAULT 0,
  atipica tinyint(1) DEFAULT 0,
  consecutivoPromocion int DEFAULT 0,
  idIncidenciaCliente bigint DEFAULT 0,
  precioCompra decimal(18,4) DEFAULT 0,
  PRIMARY KEY (idProductoViaje)
);

CREATE TABLE programacionfactura (
  idProgramacionFactura int NOT NULL AUTO_INCREMENT,
  elemento int DEFAULT 0,
  idElemento bigint DEFAULT 0,
  idDatosFiscales bigint DEFAULT 0,
  estatus int DEFAULT 0,
  idSucursal bigint DEFAULT 0,
  intentos int DEFAULT 0,
  enviarCorreo int DEFAULT 0,
  mensaje text DEFAULT '',
  usuarioCreacion varchar(255) DEFAULT '',
  fechaCreacion datetime DEFAULT '0001-01-01 00:00:00',
  regimenFiscal varchar(255) DEFAULT '',
  usoCfdi varchar(255) DEFAULT '',
  metodoPago varchar(255) DEFAULT '',
  formaPago varchar(255) DEFAULT '',
  codigoPostal varchar(255) DEFAULT '',
  codigoFacturacion varchar(255) DEFAULT '',
  moneda int DEFAULT 0,
  fechaModificacion datetime DEFAULT '0001-01-01 00:00:00',
  idDocumentoContpaq bigint DEFAULT 0,
  usuarioModificacion varchar(255) DEFAULT '',
  PRIMARY KEY (idProgramacionFactura)
);

CREATE TABLE promocion (
  idPromocion bigint NOT NULL,
  codigo varchar(255) DEFAULT '',
  consecutivo int DEFAULT 0,
  descripcion varchar(255) DEFAULT '',
  descripcionLarga text DEFAULT '',
  inicioVigencia datetime DEFAULT '0001-01-01 00:00:00',
  finVigencia datetime DEFAULT '0001-01-01 00:00:00',
  estatus int DEFAULT 0,
  tipoPromocion int DEFAULT 0,
  productoBase bigint DEFAULT 0,
  cantidadProductoBase double DEFAULT 0,
  productoPromocion bigint DEFAULT 0,
  cantidadProductoPromocion double DEFAULT 0,
  procentajePromocion double DEFAULT 0,
  sucursalAlta bigint DEFAULT 0,
  fechaCreacion datetime DEFAULT '0001-01-01 00:00:00',
  usuarioCreacion varchar(255) DEFAULT '',
  fechaModificacion datetime DEFAULT '0001-01-01 00:00:00',
  usuarioModificacion varchar(255) DEFAULT '',
  cantidadBase double DEFAULT 0,
  PRIMARY KEY (idPromocion)
);

CREATE TABLE proveedor (
  idProveedor bigint NOT NULL,
  condicion varchar(255) DEFAULT '',
  contacto varchar(255) DEFAULT '',
  contactoCompra varchar(255) DEFAULT '',
  contactoPago varchar(255) DEFAULT '',
  correo varchar(255) DEFAULT '',
  estatus int DEFAULT 0,
  fax varchar(255) DEFAULT '',
  fechaModificacion datetime DEFAULT '0001-01-01 00:00:00',
  idPersona bigint DEFAULT 0,
  metodoEnvio varchar(255) DEFAULT '',
  observaciones text DEFAULT '',
  telefono varchar(255) DEFAULT '',
  telefono2 varchar(255) DEFAULT '',
  usuarioModificacion varchar(255) DEFAULT '',
  PRIMARY KEY (idProveedor)
);

CREATE TABLE proveedorproducto (
  idProveedorProducto bigint NOT NULL,
  fechaCreacion datetime DEFAULT '0001-01-01 00:00:00',
  idProducto bigint DEFAULT 0,
  idProveedor bigint DEFAULT 0,
  PRIMARY KEY (idProveedorProducto)
);

CREATE TABLE refaccion (
  idRefaccion bigint NOT NULL,
  codigo varchar(255) DEFAULT '',
  descripcion varchar(255) DEFAULT '',
  precio decimal(18,4) DEFAULT 0,
  usos varchar(255) DEFAULT '',
  existencia double DEFAULT 0,
  zona varchar(255) DEFAULT '',
  estatus int DEFAULT 0,
  fechaCreacion datetime DEFAULT '0001-01-01 00:00:00',
  usuarioCreacion varchar(255) DEFAULT '',
  fechaModificacion datetime DEFAULT '0001-01-01 00:00:00',
  usuarioModificacion varchar(255) DEFAULT '',
  PRIMARY KEY (idRefaccion)
);

CREATE TABLE refaccionservicio (
  idRefaccionServicio int NOT NULL AUTO_INCREMENT,
  idServicioCamion bigint DEFAULT 0,
  idRefaccion bigint DEFAULT 0,
  cantidad double DEFAULT 0,
  PRIMARY KEY (idRefaccionServicio)
);

CREATE TABLE remision (
  idRemision bigint NOT NULL,
  numeroCotizacion int DEFAULT 0,
  consecutivo int DEFAULT 0,
  tipo int DEFAULT 0,
  idCliente bigint DEFAULT 0,
  idDomicilio bigint DEFAULT 0,
  fechaEntrega datetime DEFAULT '0001-01-01 00:00:00',
  idSucursal bigint DEFAULT 0,
  recibe varchar(255) DEFAULT '',
  estatus int DEFAULT 0,
  descuento decimal(18,4) DEFAULT 0,
  monto decimal(18,4) DEFAULT 0,
  iva decimal(18,4) DEFAULT 0,
  parametro decimal(18,4) DEFAULT 0,
  envio decimal(18,4) DEFAULT 0,
  envioDomingo decimal(18,4) DEFAULT 0,
  total decimal(18,4) DEFAULT 0,
  impreso tinyint(1) DEFAULT 0,
  atiende varchar(255) DEFAULT '',
  entrega datetime DEFAULT '0001-01-01 00:00:00',
  fechaPago datetime DEFAULT '0001-01-01 00:00:00',
  motivoCancelacion varchar(255) DEFAULT '',
  llaveComprobante varchar(255) DEFAULT '',
  esFrente tinyint(1) DEFAULT 0,
  fleteDomingo tinyint(1) DEFAULT 0,
  pagado tinyint(1) DEFAULT 0,
  envioExpress tinyint(1) DEFAULT 0,
  envioCredito tinyint(1) DEFAULT 0,
  mejoravit tinyint(1) DEFAULT 0,
  montosCeros tinyint(1) DEFAULT 0,
  numeroImpresion int DEFAULT 0,
  usuarioCreacion varchar(255) DEFAULT '',
  fechaCreacion datetime DEFAULT '0001-01-01 00:00:00',
  usuarioCancelacion varchar(255) DEFAULT '',
  fechaCancelacion datetime DEFAULT '0001-01-01 00:00:00',
  comentarios text DEFAULT '',
  usuarioPago varchar(255) DEFAULT '',
  sucursalPago bigint DEFAULT 0,
  esTransferencia tinyint(1) DEFAULT 0,
  PRIMARY KEY (idRemision)
);

CREATE TABLE remisionsucursal (
  idRemisionSucursal int NOT NULL AUTO_INCREMENT,
  idRemision bigint DEFAULT 0,
  consecutivo int DEFAULT 0,
  cliente varchar(255) DEFAULT '',
  direccion varchar(255) DEFAULT '',
  fecha datetime DEFAULT '0001-01-01 00:00:00',
  sucursalOrigen bigint DEFAULT 0,
  sucursalDestino bigint DEFAULT 0,
  estatus int DEFAULT 0,
  fechaEstatus datetime DEFAULT '0001-01-01 00:00:00',
  PRIMARY KEY (idRemisionSucursal)
);

CREATE TABLE renta (
  idRenta bigint NOT NULL,
  atiende varchar(255) DEFAULT '',
  consecutivo int DEFAULT 0,
  envioExpress tinyint(1) DEFAULT 0,
  estatus int DEFAULT 0,
  esTransferencia tinyint(1) DEFAULT 0,
  fechaCancelacion datetime DEFAULT '0001-01-01 00:00:00',
  fechaCreacion datetime DEFAULT '0001-01-01 00:00:00',
  fechaInicio datetime DEFAULT '0001-01-01 00:00:00',
  fechaPago datetime DEFAULT '0001-01-01 00:00:00',
  idCliente bigint DEFAULT 0,
  idDomicilio bigint DEFAULT 0,
  idSucursal bigint DEFAULT 0,
  impreso tinyint(1) DEFAULT 0,
  motivoCancelacion varchar(255) DEFAULT '',
  numeroImpresion int DEFAULT 0,
  pagado tinyint(1) DEFAULT 0,
  total decimal(18,4) DEFAULT 0,
  usuarioCancelacion varchar(255) DEFAULT '',
  usuarioCreacion varchar(255) DEFAULT '',
  usuarioPago varchar(255) DEFAULT '',
  PRIMARY KEY (idRenta)
);

CREATE TABLE requisicion (
  idRequisicion bigint NOT NULL AUTO_INCREMENT,
  comentarios text DEFAULT '',
  consecutivo int DEFAULT 0,
  estatus int DEFAULT 0,
  fechaRequerida datetime DEFAULT '0001-01-01 00:00:00',
  idAreaDestino bigint DEFAULT 0,
  idAreaOrigen bigint DEFAULT 0,
  idSucursal bigint DEFAULT 0,
  comentariosEstatus text DEFAULT '',
  idOrigen bigint DEFAULT 0,
  origen int DEFAULT 0,
  consecutivoOrigen int DEFAULT 0,
  fechaOrigen datetime DEFAULT '0001-01-01 00:00:00',
  idSucursalOrigen bigint DEFAULT 0,
  idSucursalDestino bigint DEFAULT 0,
  solicita varchar(255) DEFAULT '',
  chofer bigint DEFAULT 0,
  numeroImpresion int DEFAULT 0,
  usuarioCreacion varchar(255) DEFAULT '',
  fechaCreacion datetime DEFAULT '0001-01-01 00:00:00',
  usuarioModificacion varchar(255) DEFAULT '',
  fechaModificacion datetime DEFAULT '0001-01-01 00:00:00',
  PRIMARY KEY (idRequisicion)
);

CREATE TABLE productorequisicion (
  idProductoRequisicion bigint NOT NULL AUTO_INCREMENT,
  idRequisicion bigint DEFAULT 0,
  idProducto bigint DEFAULT 0,
  renglon int DEFAULT 0,
  cantidadOrigen double DEFAULT 0,
  cantidadRequisicion double DEFAULT 0,
  precio decimal(18,4) DEFAULT 0,
  PRIMARY KEY (idProductoRequisicion)
);

CREATE TABLE retiro (
  idRetiro bigint NOT NULL AUTO_INCREMENT,
  consecutivo int DEFAULT 0,
  fechaCreacion datetime DEFAULT '0001-01-01 00:00:00',
  identificador int DEFAULT 0,
  montoDisponible decimal(18,4) DEFAULT 0,
  montoRetirado decimal(18,4) DEFAULT 0,
  numeroImpresion int DEFAULT 0,
  usuarioCreacion varchar(255) DEFAULT '',
  usuarioReportar varchar(255) DEFAULT '',
  PRIMARY KEY (idRetiro)
);

-- idRetiroDiario is added: the SQL names no key (rows are joined on identificador and usuarioCreacion).
CREATE TABLE retirodiario (
  idRetiroDiario int NOT NULL AUTO_INCREMENT,
  fechaCreacion datetime DEFAULT '0001-01-01 00:00:00',
  identificador int DEFAULT 0,
  montoActual decimal(18,4) DEFAULT 0,
  usuarioCreacion varchar(255) DEFAULT '',
  usuarioReportar varchar(255) DEFAULT '',
  PRIMARY KEY (idRetiroDiario)
);

CREATE TABLE saldofavor (
  idSaldoFavor bigint NOT NULL,
  fechaCreacion datetime DEFAULT '0001-01-01 00:00:00',
  idCliente bigint DEFAULT 0,
  saldoActual decimal(18,4) DEFAULT 0,
  usuarioCreacion varchar(255) DEFAULT '',
  PRIMARY KEY (idSaldoFavor)
);

CREATE TABLE segmentocliente (
  idSegmentoCliente int NOT NULL,
  descripcion varchar(255) DEFAULT '',
  PRIMARY KEY (idSegmentoCliente)
);

CREATE TABLE serviciocamion (
  idServicioCamion bigint NOT NULL,
  idCamion bigint DEFAULT 0,
  descripcion varchar(255) DEFAULT '',
  periodicidad int DEFAULT 0,
  fechaCreacion datetime DEFAULT '0001-01-01 00:00:00',
  usuarioCreacion varchar(255) DEFAULT '',
  fechaModificacion datetime DEFAULT '0001-01-01 00:00:00',
  usuarioModificacion varchar(255) DEFAULT '',
  PRIMARY KEY (idServicioCamion)
);

CREATE TABLE sublinea (
  idSubLinea bigint NOT NULL,
  descripcion varchar(255) DEFAULT '',
  PRIMARY KEY (idSubLinea)
);

CREATE TABLE sucursal (
  idSucursal bigint NOT NULL,
  abreviatura varchar(255) DEFAULT '',
  descripcion varchar(255) DEFAULT '',
  idEstado int DEFAULT 0,
  rfc varchar(255) DEFAULT '',
  telefono varchar(255) DEFAULT '',
  PRIMARY KEY (idSucursal)
);

CREATE TABLE telefono (
  idTelefono bigint NOT NULL,
  idEntidad bigint DEFAULT 0,
  codigoModelo int DEFAULT 0,
  telefono varchar(255) DEFAULT '',
  tipo int DEFAULT 0,
  usuarioCreacion varchar(255) DEFAULT '',
  fechaCreacion datetime DEFAULT '0001-01-01 00:00:00',
  usuarioModificacion varchar(255) DEFAULT '',
  fechaModificacion datetime DEFAULT '0001-01-01 00:00:00',
  nombre varchar(255) DEFAULT '',
  PRIMARY KEY (idTelefono)
);

CREATE TABLE ticket (
  idTicket bigint NOT NULL,
  atiende varchar(255) DEFAULT '',
  consecutivo int DEFAULT 0,
  estatus int DEFAULT 0,
  fechaCancelacion datetime DEFAULT '0001-01-01 00:00:00',
  fechaCreacion datetime DEFAULT '0001-01-01 00:00:00',
  fechaPago datetime DEFAULT '0001-01-01 00:00:00',
  identificador int DEFAULT 0,
  idSucursal bigint DEFAULT 0,
  monto decimal(18,4) DEFAULT 0,
  motivoCancelacion varchar(255) DEFAULT '',
  numeroImpresion int DEFAULT 0,
  pagado tinyint(1) DEFAULT 0,
  usuarioCancelacion varchar(255) DEFAULT '',
  usuarioCreacion varchar(255) DEFAULT '',
  usuarioPago varchar(255) DEFAULT '',
  PRIMARY KEY (idTicket)
);

-- Machine types: 1 runs the batch (frmBatch), 2 point of sale, 3 dual point.
CREATE TABLE tipoequipo (
  idTipo int NOT NULL,
  descripcion varchar(255) DEFAULT '',
  PRIMARY KEY (idTipo)
);
INSERT INTO tipoequipo (idTipo, descripcion) VALUES (1, 'SERVIDOR DE ACTUALIZACIONES'), (2, 'PUNTO DE VENTA'), (3, 'PUNTO DUAL');

CREATE TABLE traspaso (
  idTraspaso bigint NOT NULL,
  atendio varchar(255) DEFAULT '',
  chofer bigint DEFAULT 0,
  consecutivo int DEFAULT 0,
  descuento decimal(18,4) DEFAULT 0,
  estatus int DEFAULT 0,
  fechaCancelacion datetime DEFAULT '0001-01-01 00:00:00',
  fechaCreacion datetime DEFAULT '0001-01-01 00:00:00',
  fechaEntrega datetime DEFAULT '0001-01-01 00:00:00',
  fechaModificacion datetime DEFAULT '0001-01-01 00:00:00',
  idCamion bigint DEFAULT 0,
  idSucursalDestino bigint DEFAULT 0,
  idSucursalOrigen bigint DEFAULT 0,
  impreso tinyint(1) DEFAULT 0,
  iva decimal(18,4) DEFAULT 0,
  monto decimal(18,4) DEFAULT 0,
  motivoCancelacion varchar(255) DEFAULT '',
  numeroImpresion int DEFAULT 0,
  numeroOrden int DEFAULT 0,
  total decimal(18,4) DEFAULT 0,
  usuarioCancelacion varchar(255) DEFAULT '',
  usuarioCreacion varchar(255) DEFAULT '',
  usuarioModificacion varchar(255) DEFAULT '',
  PRIMARY KEY (idTraspaso)
);

CREATE TABLE ubicacion (
  idUbicacion bigint NOT NULL,
  claveUbicacion varchar(255) DEFAULT '',
  descripcion varchar(255) DEFAULT '',
  PRIMARY KEY (idUbicacion)
);

CREATE TABLE unidadcompra (
  idUnidadCompra bigint NOT NULL,
  descripcion varchar(255) DEFAULT '',
  PRIMARY KEY (idUnidadCompra)
);

CREATE TABLE uniforme (
  idUniforme bigint NOT NULL,
  codigo varchar(255) DEFAULT '',
  descripcion varchar(255) DEFAULT '',
  costo decimal(18,4) DEFAULT 0,
  estatus int DEFAULT 0,
  fechaCreacion datetime DEFAULT '0001-01-01 00:00:00',
  usuarioCreacion varchar(255) DEFAULT '',
  fechaModificacion datetime DEFAULT '0001-01-01 00:00:00',
  usuarioModificacion varchar(255) DEFAULT '',
  idProducto bigint DEFAULT 0,
  PRIMARY KEY (idUniforme)
);

CREATE TABLE usointerno (
  idUsoInterno bigint NOT NULL AUTO_INCREMENT,
  autoriza varchar(255) DEFAULT '',
  comentarios text DEFAULT '',
  consecutivo int DEFAULT 0,
  entrega varchar(255) DEFAULT '',
  estatus int DEFAULT 0,
  fechaCreacion datetime DEFAULT '0001-01-01 00:00:00',
  solicita varchar(255) DEFAULT '',
  PRIMARY KEY (idUsoInterno)
);

-- The goods taken in an internal use.
CREATE TABLE productousointerno (
  idProductoUsoInterno bigint NOT NULL AUTO_INCREMENT,
  idUsoInterno bigint DEFAULT 0,
  codigoInterno varchar(255) DEFAULT '',
  descripcion varchar(255) DEFAULT '',
  cantidad double DEFAULT 0,
  PRIMARY KEY (idProductoUsoInterno)
);

-- Users: password is the lower-case hex SHA-256 of salt + password (UTF-8); db/crear_usuario.sh makes one.
CREATE TABLE usuario (
  idUsuario bigint NOT NULL,
  username varchar(100) NOT NULL,
  password char(64) NOT NULL DEFAULT '',
  salt varchar(64) NOT NULL DEFAULT '',
  nombre varchar(255) DEFAULT '',
  atiende varchar(255) DEFAULT '',
  sistema varchar(255) DEFAULT '',
  idEmpleado bigint DEFAULT 0,
  idSucursal bigint DEFAULT 0,
  estatus int DEFAULT 1,
  usuarioCreacion varchar(255) DEFAULT '',
  fechaCreacion datetime DEFAULT '0001-01-01 00:00:00',
  usuarioModificacion varchar(255) DEFAULT '',
  fechaModificacion datetime DEFAULT '0001-01-01 00:00:00',
  PRIMARY KEY (idUsuario),
  UNIQUE KEY (username)
);

CREATE TABLE vale (
  idVale bigint NOT NULL,
  consecutivo int DEFAULT 0,
  origen int DEFAULT 0,
  fechaOrigen datetime DEFAULT '0001-01-01 00:00:00',
  idOrigen bigint DEFAULT 0,
  consecutivoOrigen int DEFAULT 0,
  montoVale decimal(18,4) DEFAULT 0,
  concepto varchar(255) DEFAULT '',
  autoriza varchar(255) DEFAULT '',
  estatus int DEFAULT 0,
  idSucursal bigint DEFAULT 0,
  fechaCreacion datetime DEFAULT '0001-01-01 00:00:00',
  usuarioCreacion varchar(255) DEFAULT '',
  maquinaCreacion varchar(255) DEFAULT '',
  fechaModificacion datetime DEFAULT '0001-01-01 00:00:00',
  usuarioModificacion varchar(255) DEFAULT '',
  maquinaModificacion varchar(255) DEFAULT '',
  comentarioEstatus text DEFAULT '',
  identificador varchar(255) DEFAULT '',
  sucursalEstatus bigint DEFAULT 0,
  PRIMARY KEY (idVale)
);

CREATE TABLE validacionremisionsucursal (
  idRemision bigint NOT NULL,
  idSucursal bigint NOT NULL,
  estatus int DEFAULT 0,
  consecutivo int DEFAULT 0,
  fechaEstatus datetime DEFAULT '0001-01-01 00:00:00',
  sucursalDestino bigint DEFAULT 0,
  PRIMARY KEY (idRemision, idSucursal)
);

-- Vacations and sick leaves of the employees (frmVacacionesIncapacidades).
CREATE TABLE vacacionesincapacidad (
  idVacacionesIncapacidad int NOT NULL AUTO_INCREMENT,
  idEmpleado bigint DEFAULT 0,
  idSucursal bigint DEFAULT 0,
  codigoConcepto varchar(255) DEFAULT '',
  fechaSolicitud datetime DEFAULT '0001-01-01 00:00:00',
  fechaPago datetime DEFAULT '0001-01-01 00:00:00',
  fechaInicio datetime DEFAULT '0001-01-01 00:00:00',
  fechaFin datetime DEFAULT '0001-01-01 00:00:00',
  fechaReincorporacion datetime DEFAULT '0001-01-01 00:00:00',
  monto decimal(18,4) DEFAULT 0,
  modo int DEFAULT 0,
  autoriza varchar(255) DEFAULT '',
  comentarios text DEFAULT '',
  estatus int DEFAULT 0,
  fechaCreacion datetime DEFAULT '0001-01-01 00:00:00',
  usuarioCreacion varchar(255) DEFAULT '',
  fechaModificacion datetime DEFAULT '0001-01-01 00:00:00',
  usuarioModificacion varchar(255) DEFAULT '',
  PRIMARY KEY (idVacacionesIncapacidad)
);

CREATE TABLE ventaatipica (
  idVentaAtipica bigint NOT NULL,
  comentarios text DEFAULT '',
  consecutivo int DEFAULT 0,
  consecutivoElemento int DEFAULT 0,
  elemento int DEFAULT 0,
  fechaCreacion datetime DEFAULT '0001-01-01 00:00:00',
  fechaElemento datetime DEFAULT '0001-01-01 00:00:00',
  usuarioCreacion varchar(255) DEFAULT '',
  PRIMARY KEY (idVentaAtipica)
);

-- Employees' loans and consumptions deducted from payroll; each has its weekly schedule of movements.
CREATE TABLE prestamo (
  idPrestamo bigint NOT NULL AUTO_INCREMENT,
  idEmpleado bigint DEFAULT 0,
  idSucursal bigint DEFAULT 0,
  fechaPrestamo datetime DEFAULT '0001-01-01 00:00:00',
  fechaInicio datetime DEFAULT '0001-01-01 00:00:00',
  fechaFin datetime DEFAULT '0001-01-01 00:00:00',
  monto decimal(18,4) DEFAULT 0,
  montoDescuento decimal(18,4) DEFAULT 0,
  tipoDescuento int DEFAULT 0,
  periodoSemanas int DEFAULT 0,
  autoriza varchar(255) DEFAULT '',
  comentarios text DEFAULT '',
  estatus int DEFAULT 0,
  fechaCreacion datetime DEFAULT '0001-01-01 00:00:00',
  usuarioCreacion varchar(255) DEFAULT '',
  fechaModificacion datetime DEFAULT '0001-01-01 00:00:00',
  usuarioModificacion varchar(255) DEFAULT '',
  PRIMARY KEY (idPrestamo)
);

CREATE TABLE movimientoprestamo (
  idMovimientoPrestamo bigint NOT NULL AUTO_INCREMENT,
  idPrestamo bigint DEFAULT 0,
  descripcion varchar(255) DEFAULT '',
  fechaInicial datetime DEFAULT '0001-01-01 00:00:00',
  fechaFinal datetime DEFAULT '0001-01-01 00:00:00',
  montoInicial decimal(18,4) DEFAULT 0,
  montoCobrar decimal(18,4) DEFAULT 0,
  montoFinal decimal(18,4) DEFAULT 0,
  periodoInicial int DEFAULT 0,
  periodoFinal int DEFAULT 0,
  estatus int DEFAULT 0,
  fechaCreacion datetime DEFAULT '0001-01-01 00:00:00',
  usuarioCreacion varchar(255) DEFAULT '',
  fechaModificacion datetime DEFAULT '0001-01-01 00:00:00',
  usuarioModificacion varchar(255) DEFAULT '',
  PRIMARY KEY (idMovimientoPrestamo)
);

CREATE TABLE consumo (
  idConsumo bigint NOT NULL AUTO_INCREMENT,
  consecutivo int DEFAULT 0,
  idEmpleado bigint DEFAULT 0,
  idSucursal bigint DEFAULT 0,
  codigoConcepto varchar(255) DEFAULT '',
  idEntidad bigint DEFAULT 0,
  usuarioCorte varchar(255) DEFAULT '',
  fechaConsumo datetime DEFAULT '0001-01-01 00:00:00',
  fechaInicio datetime DEFAULT '0001-01-01 00:00:00',
  fechaFin datetime DEFAULT '0001-01-01 00:00:00',
  monto decimal(18,4) DEFAULT 0,
  montoDescuento decimal(18,4) DEFAULT 0,
  tipoDescuento int DEFAULT 0,
  periodoSemanas int DEFAULT 0,
  autoriza varchar(255) DEFAULT '',
  comentarios text DEFAULT '',
  estatus int DEFAULT 0,
  fechaCreacion datetime DEFAULT '0001-01-01 00:00:00',
  usuarioCreacion varchar(255) DEFAULT '',
  fechaModificacion datetime DEFAULT '0001-01-01 00:00:00',
  usuarioModificacion varchar(255) DEFAULT '',
  PRIMARY KEY (idConsumo)
);

CREATE TABLE movimientoconsumo (
  idMovimientoConsumo bigint NOT NULL AUTO_INCREMENT,
  idConsumo bigint DEFAULT 0,
  descripcion varchar(255) DEFAULT '',
  fechaInicial datetime DEFAULT '0001-01-01 00:00:00',
  fechaFinal datetime DEFAULT '0001-01-01 00:00:00',
  montoInicial decimal(18,4) DEFAULT 0,
  montoCobrar decimal(18,4) DEFAULT 0,
  montoFinal decimal(18,4) DEFAULT 0,
  periodoInicial int DEFAULT 0,
  periodoFinal int DEFAULT 0,
  estatus int DEFAULT 0,
  fechaCreacion datetime DEFAULT '0001-01-01 00:00:00',
  usuarioCreacion varchar(255) DEFAULT '',
  fechaModificacion datetime DEFAULT '0001-01-01 00:00:00',
  usuarioModificacion varchar(255) DEFAULT '',
  PRIMARY KEY (idMovimientoConsumo)
);

CREATE TABLE productoconsumo (
  idProductoConsumo bigint NOT NULL AUTO_INCREMENT,
  idConsumo bigint DEFAULT 0,
  codigoInterno varchar(255) DEFAULT '',
  descripcion varchar(255) DEFAULT '',
  cantidad double DEFAULT 0,
  precio decimal(18,4) DEFAULT 0,
  importe decimal(18,4) DEFAULT 0,
  PRIMARY KEY (idProductoConsumo)
);

CREATE TABLE movimientocredito (
  idMovimientoCredito bigint NOT NULL,
  idCredito bigint DEFAULT 0,
  tipo int DEFAULT 0,
  origen int DEFAULT 0,
  fechaOrigen datetime DEFAULT '0001-01-01 00:00:00',
  folio int DEFAULT 0,
  idRemision bigint DEFAULT 0,
  comentarios text DEFAULT '',
  montoInicial decimal(18,4) DEFAULT 0,
  monto decimal(18,4) DEFAULT 0,
  montoFinal decimal(18,4) DEFAULT 0,
  idSucursal bigint DEFAULT 0,
  idSucursalProceso bigint DEFAULT 0,
  idFormaPago int DEFAULT 0,
  referencia varchar(255) DEFAULT '',
  procesado tinyint(1) DEFAULT 0,
  fechaProceso datetime DEFAULT '0001-01-01 00:00:00',
  fechaCreacion datetime DEFAULT '0001-01-01 00:00:00',
  usuarioCreacion varchar(255) DEFAULT '',
  PRIMARY KEY (idMovimientoCredito)
);

CREATE TABLE movimientosaldofavor (
  idMovimientoSaldoFavor bigint NOT NULL,
  idSaldoFavor bigint DEFAULT 0,
  tipo int DEFAULT 0,
  origen int DEFAULT 0,
  folio int DEFAULT 0,
  comentarios text DEFAULT '',
  montoInicial decimal(18,4) DEFAULT 0,
  monto decimal(18,4) DEFAULT 0,
  montoFinal decimal(18,4) DEFAULT 0,
  fechaCreacion datetime DEFAULT '0001-01-01 00:00:00',
  usuarioCreacion varchar(255) DEFAULT '',
  PRIMARY KEY (idMovimientoSaldoFavor)
);
