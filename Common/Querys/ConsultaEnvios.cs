/*
 * Builds MySQL statement text for shipments between branches and returns it in a StringBuilder,
 * with values bound by the caller as @-named parameters. Table names come from the Tablas
 * constants, so a rename there reaches every query. The methods share no state, and each call
 * makes a fresh builder. Most methods are selects over the shipment table joined to branch,
 * remission and product tables. replicarFlujo is the only insert: it copies a shipment's first
 * trip as a new trip row.
 */
using Common.Objetos;
using System.Text;

namespace Common.Querys
{
    public class ConsultaEnvios
    {
        public StringBuilder obtenerPedidosEnviados()
        {
            StringBuilder stringBuilder = new StringBuilder();
            stringBuilder.Append("select A.idEnvio, A.consecutivo, B.descripcion, A.estatus, A.idRemision, A.motivoCancelacion, A.fechaCancelacion, A.usuarioCancelacion, ");
            stringBuilder.Append("A.fechaCreacion,A.fechaEntrega,A.total,A.abono,A.restante,A.fechaEntrega as fechaPago, ");
            stringBuilder.Append("(case A.modoEnvio when 1 then 'Por Cobrar' when 2 then 'Pago Parcial' when 3 then 'Pagado' when 4 then 'Firma' end) as modoEnvio, ");
            stringBuilder.Append("(case C.tipo when 1 then 'Pedido' when 2 then 'Crédito' when 3 then 'N. sin Envio' when 4 then 'C. se lo Lleva' end) as tipoCadena, ");
            stringBuilder.Append("D.descripcion as origen, ");
            stringBuilder.Append("D.idSucursal, ");
            stringBuilder.Append("A.comentarios, A.tipo, A.numeroViaje, A.viajeCompleto ");
            stringBuilder.Append(string.Format("from {0} A inner join {1} B on (A.idSucursalDestino=B.idSucursal) ", Tablas.ENVIO, Tablas.SUCURSAL));
            stringBuilder.Append(string.Format("inner join {0} C on (A.idRemision=C.idRemision) ", Tablas.REMISION));
            stringBuilder.Append(string.Format("inner join {0} D on (A.idSucursalDestino=D.idSucursal) ", Tablas.SUCURSAL));
            stringBuilder.Append("where A.idSucursalOrigen=@idSucursalOrigen ");
            // DATE_FORMAT drops the time and yields a 'YYYY-MM-DD' string, so the bounds must be
            // passed in that form; a shipment created at any hour of the @fechaFin day still
            // matches. Because of the OR inside the parentheses, either date in range is enough.
            stringBuilder.Append("and (DATE_FORMAT(A.fechaEntrega,'%Y-%m-%d') between @fechaInicio and @fechaFin or DATE_FORMAT(A.fechaCreacion,'%Y-%m-%d') between @fechaInicio and @fechaFin) ");
            // Sorts by status first, then by destination, consecutive and trip number, so the
            // trips of one shipment sit together within each status group.
            stringBuilder.Append("order by A.estatus,A.idSucursalDestino, A.consecutivo, A.numeroViaje");
            return stringBuilder;
        }

        /// <summary>
        /// Receiving-side counterpart of obtenerPedidosEnviados: the filter is on idSucursalDestino
        /// and both branch joins use idSucursalOrigen, so descripcion and origen name the sending
        /// branch.
        /// </summary>
        public StringBuilder obtenerPedidosRecibidos()
        {
            StringBuilder stringBuilder = new StringBuilder();
            stringBuilder.Append("select A.idEnvio, A.consecutivo, B.descripcion, A.estatus, A.idRemision, A.motivoCancelacion, A.fechaCancelacion, A.usuarioCancelacion,A.fechaCreacion,A.fechaEntrega, ");
            stringBuilder.Append("A.fechaCreacion,A.fechaEntrega,A.total,A.abono,A.restante,A.fechaEntrega as fechaPago, ");
            stringBuilder.Append("(case A.modoEnvio when 1 then 'Por Cobrar' when 2 then 'Pago Parcial' when 3 then 'Pagado' when 4 then 'Firma' end) as modoEnvio, ");
            stringBuilder.Append("(case C.tipo when 1 then 'Pedido' when 2 then 'Crédito' when 3 then 'N. sin Envio' when 4 then 'C. se lo Lleva' end) as tipoCadena, ");
            stringBuilder.Append("D.descripcion as origen, ");
            stringBuilder.Append("D.idSucursal, ");
            stringBuilder.Append("A.comentarios, A.tipo, A.numeroViaje, A.viajeCompleto ");
            stringBuilder.Append(string.Format("from {0} A inner join {1} B on (A.idSucursalOrigen=B.idSucursal) ", Tablas.ENVIO, Tablas.SUCURSAL));
            stringBuilder.Append(string.Format("inner join {0} C on (A.idRemision=C.idRemision) ", Tablas.REMISION));
            stringBuilder.Append(string.Format("inner join {0} D on (A.idSucursalOrigen=D.idSucursal) ", Tablas.SUCURSAL));
            stringBuilder.Append("where A.idSucursalDestino=@idSucursalDestino ");
            stringBuilder.Append("and (DATE_FORMAT(A.fechaEntrega,'%Y-%m-%d') between @fechaInicio and @fechaFin or DATE_FORMAT(A.fechaCreacion,'%Y-%m-%d') between @fechaInicio and @fechaFin) ");
            stringBuilder.Append("order by A.estatus,A.idSucursalOrigen, A.consecutivo, A.numeroViaje");
            return stringBuilder;
        }

        public StringBuilder obtenerInformacionEnvio()
        {
            StringBuilder stringBuilder = new StringBuilder();
            stringBuilder.Append("select A.idEnvio,A.idRemision,A.consecutivo,A.fechaEntrega,A.idSucursalOrigen,A.tipo,A.modoEnvio,A.total,A.abono,A.restante,A.montosCeros,A.idSucursalDestino, A.envia,A.comentarios,A.estatus,A.numeroImpresion,A.fechaCargado,A.fechaEnRuta,A.fechaEntregado,A.observacionesSalida,A.chofer,A.checador, A.observacionesEntrega,A.motivoCancelacion,A.fechaCancelacion,A.usuarioCancelacion,A.usuarioCreacion,A.fechaCreacion,A.usuarioModificacion,A.fechaModificacion, B.descripcion,A.idCamion,A.fechaPago,A.usuarioPago, A.usuarioClienteLleva, A.fechaClienteLleva, A.fechaProceso, A.fechaBloqueo, A.numeroViaje, A.viajeCompleto ");
            stringBuilder.Append(string.Format("from {0} A inner join {1} B on (A.idSucursalOrigen = B.idSucursal)", Tablas.ENVIO, Tablas.SUCURSAL));
            stringBuilder.Append("where A.idEnvio=@idEnvio");
            return stringBuilder;
        }

        public StringBuilder buscarRemisionEnvio()
        {
            StringBuilder stringBuilder = new StringBuilder();
            stringBuilder.Append("select idRemision, numeroCotizacion, consecutivo, ");
            stringBuilder.Append("tipo, idCliente, idDomicilio, fechaEntrega, ");
            stringBuilder.Append("idSucursal, recibe, estatus, descuento, ");
            stringBuilder.Append("monto, iva, parametro, envio, envioDomingo, ");
            stringBuilder.Append("total, impreso, atiende, entrega, fechaPago, ");
            stringBuilder.Append("motivoCancelacion, llaveComprobante, esFrente, ");
            stringBuilder.Append("fleteDomingo, pagado, envioExpress, ");
            stringBuilder.Append("envioCredito, mejoravit, numeroImpresion, usuarioCreacion, ");
            stringBuilder.Append("fechaCreacion, usuarioCancelacion, fechaCancelacion, comentarios, usuarioPago, sucursalPago, esTransferencia ");
            stringBuilder.Append($"from {Tablas.REMISION} ");
            stringBuilder.Append("where idRemision=@idRemision ");
            stringBuilder.Append("and consecutivo=@consecutivo ");
            return stringBuilder;
        }

        /// <summary>
        /// Returns shipment product lines with their catalog data. AND binds tighter than OR, so
        /// the filter reads as: idEnvio matches, or (the remission matches and the product ids
        /// agree). The inner join on B already requires the product ids to agree, so in effect the
        /// query returns lines of this shipment or of any shipment of the remission, and DISTINCT
        /// drops repeated rows.
        /// </summary>
        public StringBuilder buscarProductosEnvio()
        {
            StringBuilder stringBuilder = new StringBuilder();
            stringBuilder.Append("select distinct A.idProductoenvio, A.idEnvio, A.idProducto, ");
            stringBuilder.Append("A.cantidad,A.cantidadEnviar, A.precio, A.importe, A.iva, A.subtotal, ");
            stringBuilder.Append("A.descuento, A.total, B.descripcion, B.codigoInterno, B.productoReferencia, B.cantidadVenta,A.atipica,A.consecutivoPromocion,A.idIncidenciaCliente,A.precioCompra ");
            stringBuilder.Append($"from {Tablas.PRODUCTO_ENVIO} A ");
            stringBuilder.Append($"inner join {Tablas.PRODUCTO} B on (A.idProducto=B.idProducto) ");
            stringBuilder.Append($"inner join {Tablas.ENVIO} C on (A.idEnvio=C.idEnvio) ");
            stringBuilder.Append("where A.idEnvio=@idEnvio ");
            stringBuilder.Append("or \tC.idRemision=@idRemision ");
            stringBuilder.Append("and A.idProducto = B.idProducto ");
            return stringBuilder;
        }

        public StringBuilder buscarEnviosCobro()
        {
            StringBuilder stringBuilder = new StringBuilder();
            stringBuilder.Append("select A.idEnvio,A.consecutivo,B.fechaCreacion as fechaPedido,concat(D.nombre,' ', D.apellidoPaterno, ' ', D.apellidoMaterno) as cliente, ");
            stringBuilder.Append("E.descripcion as origen,A.fechaCreacion as fechaEnvio,F.descripcion as destino,A.idSucursalOrigen,A.idSucursalDestino, ");
            // The estatus labels cover only codes 10, 11 and 12; any other code yields null.
            stringBuilder.Append("A.tipo,A.restante as monto,(case A.estatus when 10 then 'Por Cobrar' when 11 then 'Pagado' when 12 then 'Por Eliminar' end) as estatus, A.idRemision, A.numeroViaje, A.viajeCompleto ");
            stringBuilder.Append($"from {Tablas.ENVIO} A ");
            stringBuilder.Append($"inner join {Tablas.REMISION} B on (A.idRemision=B.idRemision) ");
            stringBuilder.Append($"inner join {Tablas.CLIENTE} C on (B.idCliente=C.idCliente) ");
            stringBuilder.Append($"inner join {Tablas.PERSONA} D on (C.idPersona=D.idPersona) ");
            stringBuilder.Append($"inner join {Tablas.SUCURSAL} E on (A.idSucursalOrigen=E.idSucursal) ");
            stringBuilder.Append($"inner join {Tablas.SUCURSAL} F on (A.idSucursalDestino=F.idSucursal) ");
            // Only the creation day is tested here, not the delivery day used by the sent and
            // received lists.
            stringBuilder.Append("where DATE_FORMAT(A.fechaCreacion,'%Y-%m-%d') between @fechaInicio and @fechaFin ");
            stringBuilder.Append("and A.tipo = 2 ");
            stringBuilder.Append("and (A.idSucursalOrigen = @idSucusal or A.idSucursalDestino = @idSucusal) ");
            return stringBuilder;
        }

        /// <summary>
        /// Finds shipments already made for a remission and consecutive from the given origin
        /// branch, along with the remission's paid flag and paying branch.
        /// </summary>
        public StringBuilder buscarEnvioExistente()
        {
            StringBuilder stringBuilder = new StringBuilder();
            stringBuilder.Append("select A.idEnvio,A.estatus,B.pagado, A.idSucursalDestino,B.sucursalPago as idSucursalPago, A.tipo, A.idRemision, A.numeroViaje, A.viajeCompleto ");
            stringBuilder.Append($"from {Tablas.ENVIO} A ");
            stringBuilder.Append($"inner join {Tablas.REMISION} B on (A.idRemision=B.idRemision) ");
            stringBuilder.Append("where A.idRemision=@idRemision ");
            stringBuilder.Append("and A.consecutivo=@consecutivo ");
            stringBuilder.Append("and A.idSucursalOrigen=@idSucursalOrigen ");
            // Sorting by pagado descending puts rows whose remission has the highest pagado first,
            // so a reader that takes only the first row sees one of those.
            stringBuilder.Append("order by B.pagado desc ");
            return stringBuilder;
        }

        public StringBuilder replicarFlujo(int numeroViaje, long idEnvio)
        {
            StringBuilder stringBuilder = new StringBuilder();
            stringBuilder.Append("insert into envio ");
            // The select feeds the insert by position, so each value must line up with the table's
            // column order; adding or moving a column in the table means editing this list.
            stringBuilder.Append($"select {idEnvio},idRemision,consecutivo,fechaEntrega,idSucursalOrigen,tipo,modoEnvio,total,abono,restante,montosCeros,idSucursalDestino, ");
            // Resets the status to 1, fills dates with the '0001-01-01' placeholder, and writes ''
            // and -1 into the fields between, so the new trip starts with no progress recorded.
            // Amounts, branches and creation data are copied from trip 1.
            stringBuilder.Append("envia,comentarios,1,numeroImpresion,'0001-01-01','0001-01-01','0001-01-01','',-1,-1,'', ");
            stringBuilder.Append("'','0001-01-01','',usuarioCreacion,fechaCreacion,usuarioModificacion,fechaModificacion,'0001-01-01', ");
            // The trip number goes in as numeroViaje, and the last column is set to 0.
            stringBuilder.Append($"'0001-01-01',-1,fechaPago,usuarioPago,null,null,0,{numeroViaje},0 ");
            stringBuilder.Append($"from {Tablas.ENVIO} ");
            stringBuilder.Append("where idEnvio=@idEnvio ");
            // Only trip 1 is copied; if the shipment has no trip 1 row, the insert adds nothing.
            stringBuilder.Append("and numeroViaje=1 ");
            return stringBuilder;
        }
    }
}
