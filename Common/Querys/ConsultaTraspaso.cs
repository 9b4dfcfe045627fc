/*
 * Builds MySQL text for transfers between branches: loading a transfer and its products, moving
 * its flow record through the FlujoPedido stages, and copying the first trip's flow row for a new
 * trip. The status updates write the cached login user name, passed through escaparTexto, and the
 * machine name into the text, while dates and other values stay as parameters. Each method returns
 * a new StringBuilder, and none keeps state between calls.
 */
using Common.ValueObjects;
using Common.Cache;
using Common.Objetos;
using System;
using System.Text;

namespace Common.Querys
{
    public class ConsultaTraspaso
    {
        /// <summary>
        /// Loads one transfer by its origin branch and consecutive.
        /// </summary>
        public StringBuilder buscarTraspaso()
        {
            StringBuilder stringBuilder = new StringBuilder();
            stringBuilder.Append("select idTraspaso,consecutivo,numeroOrden,idSucursalOrigen,idSucursalDestino, estatus, ");
            stringBuilder.Append("descuento,monto,iva,total,impreso,numeroImpresion,motivoCancelacion, usuarioCreacion, ");
            // ifnull replaces a null delivery date with the fixed minimum value shown, so readers
            // never get null in that column.
            stringBuilder.Append("fechaCreacion,usuarioCancelacion,fechaCancelacion,usuarioModificacion,fechaModificacion, chofer, idCamion, ifnull(fechaEntrega, '0001-01-01 00:00:00') as fechaEntrega,atendio ");
            stringBuilder.Append($"from {Tablas.TRASPASO} ");
            stringBuilder.Append("where idSucursalOrigen=@idSucursalOrigen ");
            stringBuilder.Append("and consecutivo=@consecutivo ");
            return stringBuilder;
        }

        /// <summary>
        /// Uses the same join without ON as the order products query; the where condition pairs
        /// each line with its product.
        /// </summary>
        public StringBuilder buscarProductosTraspaso()
        {
            StringBuilder stringBuilder = new StringBuilder();
            stringBuilder.Append("select A.idProductoTraspaso, A.idTraspaso, A.idProducto, ");
            stringBuilder.Append("A.cantidad, A.precio, A.importe, A.iva, A.subtotal, ");
            stringBuilder.Append("A.descuento, A.total, B.descripcion, B.codigoInterno, B.productoReferencia, B.cantidadVenta ");
            stringBuilder.Append($"from {Tablas.PRODUCTO_TRASPASO} A ");
            stringBuilder.Append($"inner join {Tablas.PRODUCTO} B ");
            stringBuilder.Append("where A.idTraspaso=@idTraspaso ");
            stringBuilder.Append("and A.idProducto =B.idProducto ");
            return stringBuilder;
        }

        /// <summary>
        /// Returns the update for the given stage and writes the enum's numeric value as the new
        /// estatus. GUARDADO, and any value without a case, returns an empty builder, so the caller
        /// gets no statement for it.
        /// </summary>
        public StringBuilder updateFlujoTraspaso(FlujoPedido flujoTraspaso)
        {
            StringBuilder stringBuilder = new StringBuilder();
            // Read from the login cache on each call. A null name becomes an empty literal,
            // because interpolating null writes nothing.
            string usuario = escaparTexto(UsuarioLoginCache.username);
            switch (flujoTraspaso)
            {
                case FlujoPedido.GUARDADO:
                    break;
                // IMPRESO, CANCELADO, BLOQUEADO and CLIENTE filter only by idTraspaso, so they
                // change every trip row of the transfer; the other stages also require
                // @numeroViaje.
                case FlujoPedido.IMPRESO:
                    stringBuilder.Append($"update {Tablas.FLUJO_TRASPASO} set estatus={(int)flujoTraspaso},fechaImpreso=@fechaImpreso,usuarioImpresion='{usuario}',maquinaImpresion='{Environment.MachineName}',impresora=@impresora where idTraspaso=@idTraspaso");
                    break;
                case FlujoPedido.PROCESO:
                    stringBuilder.Append($"update {Tablas.FLUJO_TRASPASO} set estatus={(int)flujoTraspaso},fechaProceso=@fechaProceso,usuarioProceso='{usuario}' where idTraspaso=@idTraspaso and numeroViaje=@numeroViaje");
                    break;
                case FlujoPedido.CARGANDO:
                    stringBuilder.Append($"update {Tablas.FLUJO_TRASPASO} set estatus={(int)flujoTraspaso},fechaCargando=@fechaCargando,usuarioCargando='{usuario}' where idTraspaso=@idTraspaso and numeroViaje=@numeroViaje");
                    break;
                case FlujoPedido.EN_RUTA:
                    // EN_RUTA also records the driver, checker, truck, departure remarks and trip
                    // cost from parameters.
                    stringBuilder.Append($"update {Tablas.FLUJO_TRASPASO} set estatus={(int)flujoTraspaso},fechaRuta=@fechaRuta,usuarioRuta='{usuario}',chofer=@chofer,checador=@checador,observacionSalida=@observacionSalida,idCamion=@idCamion,costoViaje=@costoViaje where idTraspaso=@idTraspaso and numeroViaje=@numeroViaje");
                    break;
                case FlujoPedido.ENTREGADO:
                    stringBuilder.Append($"update {Tablas.FLUJO_TRASPASO} set estatus={(int)flujoTraspaso},fechaEntregado=@fechaEntregado,usuarioEntregado='{usuario}',observacionEntrega=@observacionEntrega where idTraspaso=@idTraspaso and numeroViaje=@numeroViaje");
                    break;
                case FlujoPedido.CANCELADO:
                    stringBuilder.Append($"update {Tablas.FLUJO_TRASPASO} set estatus={(int)flujoTraspaso},fechaCancelado=@fechaCancelado,usuarioCancelado='{usuario}',motivoCancelacion=@motivoCancelacion where idTraspaso=@idTraspaso");
                    break;
                case FlujoPedido.BLOQUEADO:
                    stringBuilder.Append($"update {Tablas.FLUJO_TRASPASO} set estatus={(int)flujoTraspaso} where idTraspaso=@idTraspaso");
                    break;
                case FlujoPedido.CLIENTE:
                    stringBuilder.Append($"update {Tablas.FLUJO_TRASPASO} set estatus={(int)flujoTraspaso},fechaClienteLleva=@fechaClienteLleva,usuarioClienteLleva='{usuario}' where idTraspaso=@idTraspaso");
                    break;
                case FlujoPedido.NO_ENTREGADO:
                    // NO_ENTREGADO takes the user from @usuarioNoEntregado instead of the cached
                    // name.
                    stringBuilder.Append($"update {Tablas.FLUJO_TRASPASO} set estatus={(int)flujoTraspaso},fechaNoEntregado=@fechaNoEntregado,usuarioNoEntregado=@usuarioNoEntregado,observacionNoEntregado=@observacionNoEntregado where idTraspaso=@idTraspaso and numeroViaje=@numeroViaje");
                    break;
            }
            return stringBuilder;
        }

        public StringBuilder replicarFlujo(int numeroViaje)
        {
            StringBuilder stringBuilder = new StringBuilder();
            stringBuilder.Append($"insert into {Tablas.FLUJO_TRASPASO} ");
            // The values are positional and must follow the table's column order. {1} writes the
            // literal 1 into the second column, now() stamps the current server time, and the '',
            // -1 and 0 values clear fields for the new trip. The other dates and the cancellation
            // data come from trip 1.
            stringBuilder.Append($"select idTraspaso, {1} , fechaGuardado, fechaImpreso, maquinaImpresion, impresora, usuarioImpresion, now(), usuarioProceso, fechaCargando, '', ");
            stringBuilder.Append("fechaRuta, '', '', -1, -1, -1, fechaEntregado, '', '', fechaCancelado, usuarioCancelado, ");
            stringBuilder.Append($"motivoCancelacion, {numeroViaje},fechaClienteLleva,usuarioClienteLleva,fechaNoEntregado,'','',0,0 ");
            stringBuilder.Append($"from {Tablas.FLUJO_TRASPASO} ");
            stringBuilder.Append("where idTraspaso=@idTraspaso ");
            // If the transfer has no trip 1 row, nothing is inserted.
            stringBuilder.Append("and numeroViaje=1 ");
            return stringBuilder;
        }

        /// <summary>
        /// Doubles backslashes, then single quotes, so the value can sit inside a '...' MySQL
        /// literal: ab'c becomes ab''c and a\b becomes a\\b. A null input returns null.
        /// </summary>
        private static string escaparTexto(string valor)
        {
            return valor?.Replace("\\", "\\\\").Replace("'", "''");
        }
    }
}
