/*
 * Reads and updates a branch's transfers and their per-trip flow rows. Every method replaces the
 * inherited parameters list before its query, and each execute call binds whatever list is current
 * at that moment. So a method that calls another must set its own list again afterwards, as
 * obtenerFlujoTraspaso does after obtenerFlujosTraspaso. buscar reads the header, then the lines,
 * then hands one trip to obtenerFlujoTraspaso. replicarFlujo and numeroViajesActual both treat a
 * transfer with no flow rows as having trip 1. Every query of a call uses the tipoConexion the
 * caller passed.
 */
using Common.Cache;
using Common.Entities;
using Common.Objetos;
using Common.Querys;
using Common.ValueObjects;
using DataAccess.Contracts;
using MySql.Data.MySqlClient;
using System;
using System.Collections.Generic;
using System.Data;

namespace DataAccess.Repositories
{
    public class RepositorioTraspaso : RepositorioMaestro, IRepositorioTraspaso
    {
        /// <summary>
        /// Supplies the query text for the transfer header, its lines, trip replication and the
        /// printed-flow update.
        /// </summary>
        private readonly ConsultaTraspaso consultaTraspaso = new ConsultaTraspaso();

        /// <summary>
        /// The transfer with that consecutivo sent from the current branch, with its lines and the flow
        /// of trip traspasoDTO.numeroViaje, or null. The lines are grouped in pages as the remission
        /// lines are (Mensajes.numeroFilasPorPagina).
        /// </summary>
        public Traspaso buscar(TraspasoDTO traspasoDTO, TipoConexion tipoConexion = TipoConexion.LOCAL)
        {
            // The origin is the logged-in branch, so UsuarioLoginCache.sucursalActual must be set
            // before this runs.
            parameters = new List<MySqlParameter>
            {
                new MySqlParameter("@idSucursalOrigen", UsuarioLoginCache.sucursalActual.idSucursal),
                new MySqlParameter("@consecutivo", traspasoDTO.consecutivo)
            };
            DataTable dt = ExecuteReaderParameters(consultaTraspaso.buscarTraspaso().ToString(), tipoConexion);
            if (dt.Rows.Count == 0)
            {
                return null;
            }
            // Only the first row is read when the query returns more than one.
            DataRow dr = dt.Rows[0];
            // The columns are read through ToString and parsed, so a NULL column gives an empty
            // string and the parse throws.
            Traspaso traspaso = new Traspaso
            {
                idTraspaso = long.Parse(dr["idTraspaso"].ToString()),
                consecutivo = int.Parse(dr["consecutivo"].ToString()),
                numeroOrden = int.Parse(dr["numeroOrden"].ToString()),
                sucursalOrigen = new Sucursal { idSucursal = long.Parse(dr["idSucursalOrigen"].ToString()) },
                estatus = (FlujoPedido)int.Parse(dr["estatus"].ToString()),
                total = double.Parse(dr["total"].ToString()),
                impreso = Convert.ToBoolean(dr["impreso"]),
                numeroImpresion = int.Parse(dr["numeroImpresion"].ToString()),
                fechaCreacion = Convert.ToDateTime(dr["fechaCreacion"]),
                fechaEntrega = Convert.ToDateTime(dr["fechaEntrega"]),
                atendio = dr["atendio"].ToString(),
                productosTraspaso = new List<ProductoTraspaso>()
            };

            // Replaces the header's parameters with the id just read, which the lines query binds.
            parameters = new List<MySqlParameter> { new MySqlParameter("@idTraspaso", traspaso.idTraspaso) };
            // agrupadorPagina is the page a line belongs to and numeroRenglon its position within
            // that page, both counted from 1.
            int agrupadorPagina = 1;
            int numeroRenglon = 1;
            foreach (DataRow dataRow in ExecuteReaderParameters(consultaTraspaso.buscarProductosTraspaso().ToString(), tipoConexion).Rows)
            {
                if (Mensajes.numeroFilasPorPagina - numeroRenglon == 0)
                {
                    numeroRenglon = 1;
                    agrupadorPagina++;
                }
                traspaso.productosTraspaso.Add(new ProductoTraspaso
                {
                    idProductoTraspaso = int.Parse(dataRow["idProductoTraspaso"].ToString()),
                    idTraspaso = traspaso.idTraspaso,
                    idProducto = long.Parse(dataRow["idProducto"].ToString()),
                    cantidad = double.Parse(dataRow["cantidad"].ToString()),
                    precio = double.Parse(dataRow["precio"].ToString()),
                    importe = double.Parse(dataRow["importe"].ToString()),
                    iva = double.Parse(dataRow["iva"].ToString()),
                    subtotal = double.Parse(dataRow["subtotal"].ToString()),
                    descuento = double.Parse(dataRow["descuento"].ToString()),
                    total = double.Parse(dataRow["total"].ToString()),
                    descripcion = dataRow["descripcion"].ToString(),
                    codigoInterno = dataRow["codigoInterno"].ToString(),
                    productoReferencia = int.Parse(dataRow["productoReferencia"].ToString()),
                    cantidadVenta = double.Parse(dataRow["cantidadVenta"].ToString()),
                    idSucursal = traspaso.sucursalOrigen.idSucursal,
                    agrupadorPagina = agrupadorPagina
                });
                numeroRenglon++;
            }
            // The trip chosen by the caller; flujo stays null when that trip has no flow row.
            traspaso.flujo = obtenerFlujoTraspaso(traspaso.idTraspaso, traspasoDTO.numeroViaje, tipoConexion);
            return traspaso;
        }

        /// <summary>
        /// Adds flow rows, copies of trip 1, for every trip after the current highest one up to
        /// flujoTraspaso.numeroViaje; nothing runs when the target is not above it.
        /// </summary>
        public FlujoTraspaso replicarFlujo(FlujoTraspaso flujoTraspaso, TipoConexion tipoConexion = TipoConexion.LOCAL)
        {
            parameters = new List<MySqlParameter> { new MySqlParameter("@idTraspaso", flujoTraspaso.idTraspaso) };
            // With no flow rows this gives 1, so the loop starts at trip 2 and never adds trip 1.
            // For example, with a highest trip of 2 and a target of 4, trips 3 and 4 are added
            // with two statements; a target of 2 or less runs none.
            object maximo = ExecuteReaderParameters(string.Format("select ifnull(max(numeroViaje),1) as numeroViaje from {0} where idTraspaso=@idTraspaso", Tablas.FLUJO_TRASPASO), tipoConexion).Rows[0]["numeroViaje"];
            for (int x = Convert.ToInt32(maximo) + 1; x <= flujoTraspaso.numeroViaje; x++)
            {
                // Each statement binds the @idTraspaso list set above, which stays current because
                // nothing in the loop replaces it.
                ExecuteNonQuery(consultaTraspaso.replicarFlujo(x).ToString(), tipoConexion);
            }
            // The same object is returned unchanged.
            return flujoTraspaso;
        }

        /// <summary>
        /// Each call adds 1 to numeroImpresion and sets impreso=1. A transfer still GUARDADO also has
        /// the flow of every trip moved to IMPRESO with the print time, machine and printer.
        /// </summary>
        public void actualizarNumeroImpresion(long idTraspaso, string impresora, FlujoPedido estatus, TipoConexion tipoConexion = TipoConexion.LOCAL)
        {
            parameters = new List<MySqlParameter> { new MySqlParameter("@idTraspaso", idTraspaso) };
            // This runs whatever estatus is passed, so repeated prints keep raising the count.
            ExecuteNonQuery(string.Format("update {0} set numeroImpresion=numeroImpresion+1, impreso=1 where idTraspaso=@idTraspaso", Tablas.TRASPASO), tipoConexion);
            // The decision rests on the status the caller passes, not on one read again from the
            // database.
            if (estatus == FlujoPedido.GUARDADO)
            {
                // The list still holds @idTraspaso, so the flow update binds it together with the
                // print time and printer.
                parameters.Add(new MySqlParameter("@fechaImpreso", DateTime.Now));
                parameters.Add(new MySqlParameter("@impresora", impresora));
                ExecuteNonQuery(consultaTraspaso.updateFlujoTraspaso(FlujoPedido.IMPRESO).ToString(), tipoConexion);
            }
        }

        /// <summary>The flow rows of the transfer's trips in trip order, without their products.</summary>
        public List<FlujoTraspaso> obtenerFlujosTraspaso(long idTraspaso, TipoConexion tipoConexion = TipoConexion.LOCAL)
        {
            parameters = new List<MySqlParameter> { new MySqlParameter("@idTraspaso", idTraspaso) };
            List<FlujoTraspaso> flujos = new List<FlujoTraspaso>();
            // Ordering by numeroViaje makes the list run from trip 1 upward.
            foreach (DataRow dr in ExecuteReaderParameters($"select idTraspaso,estatus,numeroViaje,viajeCompleto from {Tablas.FLUJO_TRASPASO} where idTraspaso=@idTraspaso order by numeroViaje", tipoConexion).Rows)
            {
                flujos.Add(new FlujoTraspaso
                {
                    idTraspaso = Convert.ToInt64(dr["idTraspaso"]),
                    estatus = (FlujoPedido)Convert.ToInt32(dr["estatus"]),
                    numeroViaje = Convert.ToInt32(dr["numeroViaje"]),
                    // As the remission trips: only 1 is a complete one.
                    viajeCompleto = dr["viajeCompleto"].ToString().Equals("1") ? "COMPLETA" : "INCOMPLETA"
                });
            }
            return flujos;
        }

        /// <summary>
        /// One trip's flow row with the products sent on it (productoviajeremision, shared with the
        /// remission trips); null when the trip has no row.
        /// </summary>
        public FlujoTraspaso obtenerFlujoTraspaso(long idTraspaso, int numeroViaje, TipoConexion tipoConexion = TipoConexion.LOCAL)
        {
            // Loads every trip and keeps the matching one; Find gives null when none matches.
            FlujoTraspaso flujo = obtenerFlujosTraspaso(idTraspaso, tipoConexion).Find(f => f.numeroViaje == numeroViaje);
            if (flujo == null)
            {
                return null;
            }
            // Set again because obtenerFlujosTraspaso replaced the list with one holding only
            // @idTraspaso.
            parameters = new List<MySqlParameter> { new MySqlParameter("@idTraspaso", idTraspaso), new MySqlParameter("@numeroViaje", numeroViaje) };
            flujo.productosViaje = new List<ProductoEnvio>();
            // The lines join the product table, so a line whose product is missing from it is left
            // out.
            foreach (DataRow dr in ExecuteReaderParameters($"select A.idProductoViaje,A.idRemisionTraspaso,A.idProducto,A.cantidad,A.cantidadEnviar,A.precio,A.importe,A.iva,A.subtotal,A.descuento,A.total,A.precioCompra,A.numeroViaje,A.idProductoRemision,B.descripcion,B.codigoInterno from {Tablas.PRODUCTO_VIAJE_REMISION} A inner join {Tablas.PRODUCTO} B on (A.idProducto=B.idProducto) where A.idRemisionTraspaso=@idTraspaso and A.numeroViaje=@numeroViaje", tipoConexion).Rows)
            {
                flujo.productosViaje.Add(new ProductoEnvio
                {
                    idProductoEnvio = Convert.ToInt32(dr["idProductoViaje"]),
                    idRemisionEnvio = Convert.ToInt64(dr["idRemisionTraspaso"]),
                    idProducto = Convert.ToInt64(dr["idProducto"]),
                    cantidad = Convert.ToDouble(dr["cantidad"]),
                    cantidadEnviar = Convert.ToDouble(dr["cantidadEnviar"]),
                    precio = Convert.ToDouble(dr["precio"]),
                    importe = Convert.ToDouble(dr["importe"]),
                    iva = Convert.ToDouble(dr["iva"]),
                    subtotal = Convert.ToDouble(dr["subtotal"]),
                    descuento = Convert.ToDouble(dr["descuento"]),
                    total = Convert.ToDouble(dr["total"]),
                    precioCompra = Convert.ToDouble(dr["precioCompra"]),
                    numeroViaje = Convert.ToInt32(dr["numeroViaje"]),
                    idProductoRemision = Convert.ToInt32(dr["idProductoRemision"]),
                    descripcion = dr["descripcion"].ToString(),
                    codigoInterno = dr["codigoInterno"].ToString()
                });
            }
            return flujo;
        }

        /// <summary>The transfer's highest trip, 1 when it has no flow rows.</summary>
        public int numeroViajesActual(long idTraspaso, TipoConexion tipoConexion = TipoConexion.LOCAL)
        {
            parameters = new List<MySqlParameter> { new MySqlParameter("@idTraspaso", idTraspaso) };
            // The same rule as in replicarFlujo: no flow rows reads as trip 1.
            return Convert.ToInt32(ExecuteReaderParameters($"select ifnull(max(numeroViaje),1) as numeroViaje from {Tablas.FLUJO_TRASPASO} where idTraspaso=@idTraspaso", tipoConexion).Rows[0]["numeroViaje"]);
        }

        /// <summary>
        /// Moves one trip back to estatus, clearing the later stages as
        /// RepositorioRemision.regresarFlujoRemisiones does for a remission trip.
        /// </summary>
        public int regresarFlujoTraspasos(long idTraspaso, FlujoPedido estatus, int numeroViaje, TipoConexion tipoConexion = TipoConexion.LOCAL)
        {
            parameters = new List<MySqlParameter>
            {
                new MySqlParameter("@idTraspaso", idTraspaso),
                new MySqlParameter("@estatus", (int)estatus),
                new MySqlParameter("@numeroViaje", numeroViaje)
            };
            // The route fields are cleared with the '0001-01-01 00:00:00' date, nulls, -1 ids and
            // a zero cost.
            string ruta = ",fechaRuta='0001-01-01 00:00:00',usuarioRuta=null,chofer=-1,checador=-1,observacionSalida=null,idCamion=-1,costoViaje=0";
            // Clears both the delivered and the not-delivered fields.
            string entregado = ",fechaEntregado='0001-01-01 00:00:00',usuarioEntregado=null,observacionEntrega=null,fechaNoEntregado='0001-01-01 00:00:00',usuarioNoEntregado=null,observacionNoEntregado=null";
            string columnas = "";
            // Each status clears the stages after it. Entregado marks the trip delivered by
            // SISTEMA one day before server time and clears the route and not-delivered fields.
            // NoEntregado stamps a not-delivered entry now and clears only the route, leaving the
            // delivered fields as they were.
            if (estatus == FlujoPedido.Entregado)
            {
                columnas = ",usuarioEntregado='SISTEMA',observacionEntrega='OK',fechaEntregado=ADDDATE(now(), INTERVAL -1 DAY)" + ruta + ",fechaNoEntregado='0001-01-01 00:00:00',usuarioNoEntregado=null,observacionNoEntregado=null";
            }
            else if (estatus == FlujoPedido.NoEntregado)
            {
                columnas = ",fechaNoEntregado=now(),usuarioNoEntregado='SISTEMA',observacionNoEntregado='POR LIMPIEZA DE TABLERO'" + ruta;
            }
            else if (estatus == FlujoPedido.Impreso)
            {
                // Impreso clears processing, loading, route and delivery. EnProceso keeps
                // processing, and EnCargando keeps loading as well.
                columnas = ",fechaProceso='0001-01-01 00:00:00',usuarioProceso=null,fechaCargando='0001-01-01 00:00:00',usuarioCargando=null" + ruta + entregado;
            }
            else if (estatus == FlujoPedido.EnProceso)
            {
                columnas = ",fechaCargando='0001-01-01 00:00:00',usuarioCargando=null" + ruta + entregado;
            }
            else if (estatus == FlujoPedido.EnCargando)
            {
                columnas = ruta + entregado;
            }
            // Any other status changes only estatus. The return is the affected row count, 0 when
            // the trip has no flow row.
            return ExecuteNonQuery($"update {Tablas.FLUJO_TRASPASO} set estatus=@estatus{columnas} where idTraspaso=@idTraspaso and numeroViaje=@numeroViaje", tipoConexion);
        }
    }
}
