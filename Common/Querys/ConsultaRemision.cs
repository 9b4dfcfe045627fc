/*
 * Builds the SQL for remissions and quotations as StringBuilders with @-parameters the caller
 * binds. It covers header and line lookup, turning a quotation into a remission, header edits, a
 * date-range listing, CFDI concept rows, comments, and the per-trip flow table. A quotation is a
 * remission row whose consecutivo is still 0; generarRemision assigns the number, and
 * buscarRemision can then find the record by consecutivo. Flow rows are keyed by idRemision and
 * numeroViaje: replicarFlujo copies trip 1 to add a trip, and updateFlujoPedido moves one trip or
 * all of them to a stage.
 */
using Common.Objetos;
using Common.ValueObjects;
using System.Text;

namespace Common.Querys
{
    /// <summary>
    /// Queries for remissions and quotations, their lines, per-trip flow rows and comments.
    /// </summary>
    public class ConsultaRemision
    {
        /// <summary>
        /// By idRemision when given; otherwise by the branch's consecutivo or numeroCotizacion.
        /// </summary>
        public StringBuilder buscarRemision(RemisionDTO remisionDTO)
        {
            StringBuilder stringBuilder = new StringBuilder();
            stringBuilder.Append("select idRemision, numeroCotizacion, consecutivo, tipo, idCliente, idDomicilio, fechaEntrega, ");
            stringBuilder.Append("idSucursal, recibe, estatus, descuento, monto, iva, parametro, envio, envioDomingo, ");
            stringBuilder.Append("total, impreso, atiende, entrega, fechaPago, motivoCancelacion, llaveComprobante, esFrente, ");
            stringBuilder.Append("fleteDomingo, pagado, envioExpress, envioCredito, mejoravit, montosCeros, numeroImpresion, usuarioCreacion, ");
            stringBuilder.Append("fechaCreacion, usuarioCancelacion, fechaCancelacion, comentarios, usuarioPago, sucursalPago, esTransferencia ");
            stringBuilder.Append($"from {Tablas.REMISION} ");
            // For example, idRemision 0, consecutivo 0 and numeroCotizacion 57 match quotation 57
            // of @idSucursal only while it is still unconverted (consecutivo=0). Only the
            // parameters of the chosen branch need binding.
            if (remisionDTO.idRemision > 0)
            {
                stringBuilder.Append("where idRemision=@idRemision ");
            }
            else if (remisionDTO.consecutivo > 0)
            {
                stringBuilder.Append("where idSucursal=@idSucursal and consecutivo=@consecutivo ");
            }
            else
            {
                stringBuilder.Append("where idSucursal=@idSucursal and numeroCotizacion=@numeroCotizacion and consecutivo=0 ");
            }
            return stringBuilder;
        }

        public StringBuilder buscarProductosRemision()
        {
            StringBuilder stringBuilder = new StringBuilder();
            stringBuilder.Append("select A.idProductoRemision, A.idRemision, A.idProducto, A.cantidad, A.precio, A.importe, A.iva, A.subtotal, ");
            stringBuilder.Append("A.descuento, A.total, A.atipica, A.consecutivoPromocion, A.idIncidenciaCliente, A.precioCompra, ");
            stringBuilder.Append("B.descripcion, B.codigoInterno, B.productoReferencia, B.cantidadVenta ");
            // The inner join leaves out any line whose product row is missing; descripcion,
            // codigoInterno, productoReferencia and cantidadVenta come from the product, not from
            // the line.
            stringBuilder.Append($"from {Tablas.PRODUCTO_REMISION} A inner join {Tablas.PRODUCTO} B on (A.idProducto=B.idProducto) ");
            stringBuilder.Append("where A.idRemision=@idRemision order by A.idProductoRemision ");
            return stringBuilder;
        }

        /// <summary>
        /// Moves the flow to the given stage; numeroViaje 0 applies it to every trip. The caller
        /// binds @usuarioFlujo (the user) and, for Impreso, @maquinaImpresion.
        /// </summary>
        public StringBuilder updateFlujoPedido(FlujoPedido flujoPedido, int numeroViaje)
        {
            // The stage goes into the text as its integer value, not as a parameter; each case
            // then adds that stage's date column, user column and any extra columns.
            StringBuilder stringBuilder = new StringBuilder($"update {Tablas.FLUJO_REMISION} set estatus={(int)flujoPedido}");
            // A FlujoPedido value with no case sets only estatus. Cancelado and NoEntregado bind
            // their own user parameters, @usuarioCancelado and @usuarioNoEntregado, instead of
            // @usuarioFlujo, and Impreso also needs @impresora.
            switch (flujoPedido)
            {
                case FlujoPedido.Impreso:
                    stringBuilder.Append($",fechaImpreso=@fechaImpreso,usuarioImpresion=@usuarioFlujo,maquinaImpresion=@maquinaImpresion,impresora=@impresora");
                    break;
                case FlujoPedido.EnProceso:
                    stringBuilder.Append($",fechaProceso=@fechaProceso,usuarioProceso=@usuarioFlujo");
                    break;
                case FlujoPedido.EnCargando:
                    stringBuilder.Append($",fechaCargando=@fechaCargando,usuarioCargando=@usuarioFlujo");
                    break;
                case FlujoPedido.EnRuta:
                    stringBuilder.Append($",fechaRuta=@fechaRuta,usuarioRuta=@usuarioFlujo,chofer=@chofer,checador=@checador,observacionSalida=@observacionSalida,idCamion=@idCamion,costoViaje=@costoViaje");
                    break;
                case FlujoPedido.Entregado:
                    stringBuilder.Append($",fechaEntregado=@fechaEntregado,usuarioEntregado=@usuarioFlujo,observacionEntrega=@observacionEntrega");
                    break;
                case FlujoPedido.Cancelado:
                    stringBuilder.Append(",fechaCancelado=@fechaCancelado,usuarioCancelado=@usuarioCancelado,motivoCancelacion=@motivoCancelacion");
                    break;
                case FlujoPedido.ClienteLleva:
                    stringBuilder.Append($",fechaClienteLleva=@fechaClienteLleva,usuarioClienteLleva=@usuarioFlujo");
                    break;
                case FlujoPedido.Frente:
                    stringBuilder.Append($",fechaFrente=@fechaFrente,usuarioFrente=@usuarioFlujo,idSucursalFrente=@idSucursalFrente");
                    break;
                case FlujoPedido.NoEntregado:
                    stringBuilder.Append(",fechaNoEntregado=@fechaNoEntregado,usuarioNoEntregado=@usuarioNoEntregado,observacionNoEntregado=@observacionNoEntregado");
                    break;
            }
            stringBuilder.Append(" where idRemision=@idRemision");
            // A trip number of 0 or less adds no trip filter. For example, (EnRuta, 0) moves every
            // trip of the remission, while (EnRuta, 2) changes only trip 2 and needs @numeroViaje
            // bound.
            if (numeroViaje > 0)
            {
                stringBuilder.Append(" and numeroViaje=@numeroViaje");
            }
            return stringBuilder;
        }

        /// <summary>
        /// Turns a quotation into a remission with the consecutivo drawn by the caller.
        /// </summary>
        public StringBuilder generarRemision()
        {
            StringBuilder stringBuilder = new StringBuilder();
            // fechaCreacion and usuarioCreacion are overwritten, so after conversion they hold the
            // values given for the remission, not those of the quotation.
            stringBuilder.Append($"update {Tablas.REMISION} set consecutivo=@consecutivo, estatus=@estatus, comentarios=@comentarios, ");
            stringBuilder.Append("fechaCreacion=@fechaCreacion, usuarioCreacion=@usuarioCreacion where idRemision=@idRemision ");
            return stringBuilder;
        }

        /// <summary>
        /// Quotations and remissions created between @fechaInicio and @fechaFin (dates), of the
        /// DTO's status unless it is NoIdentificado.
        /// </summary>
        public StringBuilder listaPresupuestosRemisiones(RemisionDTO remisionDTO)
        {
            StringBuilder stringBuilder = new StringBuilder();
            stringBuilder.Append("select A.idRemision, A.numeroCotizacion, A.consecutivo, ");
            // The left joins keep records without a client or person row, and ifnull turns their
            // missing name into an empty cliente.
            stringBuilder.Append("ifnull(trim(concat(C.nombre, ' ', C.apellidoPaterno, ' ', C.apellidoMaterno)), '') as cliente, ");
            stringBuilder.Append("A.total as monto, A.atiende, A.fechaCreacion as fecha, A.estatus ");
            stringBuilder.Append($"from {Tablas.REMISION} A left join {Tablas.CLIENTE} B on (A.idCliente=B.idCliente) ");
            stringBuilder.Append($"left join {Tablas.PERSONA} C on (B.idPersona=C.idPersona) ");
            // date() on both sides compares whole days, so a record created late on the @fechaFin
            // day is still listed.
            stringBuilder.Append("where date(A.fechaCreacion) between date(@fechaInicio) and date(@fechaFin) ");
            // NoIdentificado means any status: with it, every quotation and remission in the range
            // is listed; any other value keeps only rows with @estatus.
            if (remisionDTO.estatus != EstatusVentas.NoIdentificado)
            {
                stringBuilder.Append("and A.estatus=@estatus ");
            }
            stringBuilder.Append("order by A.fechaCreacion ");
            return stringBuilder;
        }

        /// <summary>
        /// One CFDI concept per remission line: Importe is the line's subtotal before tax,
        /// montoImpuesto its iva; fiscal keys from the product and its unit.
        /// </summary>
        public StringBuilder obtenerConceptosRemision()
        {
            StringBuilder stringBuilder = new StringBuilder();
            stringBuilder.Append("select A.idRemision, A.idProducto, B.codigoFiscal as ClaveProdServ, B.codigoInterno as NoIdentificacion, ");
            stringBuilder.Append("A.cantidad as Cantidad, B.descripcion as Descripcion, ifnull(C.claveUnidad, '') as ClaveUnidad, ");
            // ValorUnitario is derived from the line subtotal, not from precio: for example,
            // subtotal 150 over cantidad 4 gives 37.5, rounded to six decimals. The cantidad>0
            // filter below keeps zero or negative quantities out of this division.
            stringBuilder.Append("round(A.subtotal/A.cantidad, 6) as ValorUnitario, A.subtotal as Importe, A.descuento as Descuento, A.iva as montoImpuesto, ");
            stringBuilder.Append("ifnull(C.unidad, '') as Unidad, B.objImpuesto as ObjetoImp, B.impuesto as Impuesto, B.tipoFactor as TipoFactor, ");
            stringBuilder.Append("cast(B.tasaCuota as decimal(10,6)) as TasaOCuota ");
            stringBuilder.Append($"from {Tablas.PRODUCTO_REMISION} A inner join {Tablas.PRODUCTO} B on (A.idProducto=B.idProducto) ");
            // The left join keeps products without a unit; their ClaveUnidad and Unidad come back
            // as ''.
            stringBuilder.Append($"left join {Tablas.CFDI_UNIDAD} C on (B.idUnidad=C.idUnidad) ");
            stringBuilder.Append("where A.idRemision=@idRemision and A.cantidad>0 order by A.idProductoRemision ");
            return stringBuilder;
        }

        /// <summary>
        /// Copies trip 1 of @idRemision as trip numeroViaje, printed and with every later stage reset.
        /// </summary>
        public StringBuilder replicarFlujo(int numeroViaje)
        {
            StringBuilder stringBuilder = new StringBuilder();
            stringBuilder.Append($"insert into {Tablas.FLUJO_REMISION} (idRemision,estatus,fechaGuardado,fechaImpreso,maquinaImpresion,impresora,usuarioImpresion,chofer,checador,idCamion,numeroViaje,viajeCompleto,idSucursalFrente) ");
            // Nothing is inserted unless trip 1 exists. The new row keeps trip 1's save and print
            // data, sets the stage to Impreso, stores -1 in chofer, checador, idCamion and
            // idSucursalFrente and 0 in viajeCompleto; numeroViaje is written into the text as a
            // literal.
            stringBuilder.Append($"select idRemision,{(int)FlujoPedido.Impreso},fechaGuardado,fechaImpreso,maquinaImpresion,impresora,usuarioImpresion,-1,-1,-1,{numeroViaje},0,-1 ");
            stringBuilder.Append($"from {Tablas.FLUJO_REMISION} where idRemision=@idRemision and numeroViaje=1 ");
            return stringBuilder;
        }

        /// <summary>
        /// Header changes of a saved remission; amounts only with changed lines or shipping.
        /// </summary>
        public StringBuilder cambiarDatos(bool cambiarEnvioExpress, bool conProductos)
        {
            StringBuilder stringBuilder = new StringBuilder();
            stringBuilder.Append($"update {Tablas.REMISION} set fechaEntrega=@fechaEntrega, entrega=@entrega, comentarios=@comentarios, esTransferencia=@esTransferencia, tipo=@tipo");
            // For example, (false, true) adds iva, monto and total; (true, false) adds those plus
            // envioExpress, envio and envioDomingo; (false, false) updates only the five header
            // fields.
            if (conProductos || cambiarEnvioExpress)
            {
                stringBuilder.Append(", iva=@iva, monto=@monto, total=@total");
            }
            if (cambiarEnvioExpress)
            {
                stringBuilder.Append(", envioExpress=@envioExpress, envio=@envio, envioDomingo=@envioDomingo");
            }
            // Because consecutivo is also matched, a quotation is updated only when 0 is bound,
            // and a wrong @consecutivo updates nothing.
            stringBuilder.Append(" where idRemision=@idRemision and consecutivo=@consecutivo");
            return stringBuilder;
        }

        public StringBuilder guardarComentarios()
        {
            StringBuilder stringBuilder = new StringBuilder();
            // The elemento column separates comments by kind, and listaComentarios returns only
            // the comments saved with the same @elemento.
            stringBuilder.Append($"insert into {Tablas.COMENTARIO_REMISION} (idRemision, comentarios, usuarioCreacion, fechaCreacion, elemento) ");
            stringBuilder.Append("values (@idRemision, @comentarios, @usuarioCreacion, @fechaCreacion, @elemento)");
            return stringBuilder;
        }

        /// <summary>
        /// Newest first.
        /// </summary>
        public StringBuilder listaComentarios()
        {
            StringBuilder stringBuilder = new StringBuilder();
            stringBuilder.Append("select idComentarioRemision, idRemision, comentarios, usuarioCreacion, fechaCreacion, elemento ");
            stringBuilder.Append($"from {Tablas.COMENTARIO_REMISION} where idRemision=@idRemision and elemento=@elemento ");
            stringBuilder.Append("order by idComentarioRemision desc ");
            return stringBuilder;
        }
    }
}
