/*
 * Reads and writes shipments between branches and their products, using the parameters list
 * inherited from RepositorioMaestro. Each public method builds that list afresh before it queries.
 * Reads map each DataRow onto entities and turn null dates into DateTime.MinValue through fecha.
 * One idEnvio spans several rows, one per numeroViaje: guardar writes trip 1, replicarFlujo copies
 * trip 1 into later trips, and cambiarEstatus and regresarFlujo move either one trip or every trip
 * along the FlujoPedido stages. obtenerInformacionEnvio chains three queries in order: the
 * shipment, its remission, then its products.
 */
using Common.Catalogs;
using Common.Entities;
using Common.Objetos;
using Common.Querys;
using Common.ValueObjects;
using DataAccess.Contracts;
using MySql.Data.MySqlClient;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace DataAccess.Repositories
{
    /// <summary>
    /// Shipments between branches (envio, productoenvio) over ConsultaEnvios. An envio has one row
    /// per trip (idEnvio, numeroViaje); readers of a single envio take its first row.
    /// </summary>
    public class RepositorioEnvio : RepositorioMaestro, IRepositorioEnvio
    {
        /// <summary>
        /// One instance supplies the SQL text for several methods; each of its methods returns an
        /// object whose ToString gives the statement run here.
        /// </summary>
        private readonly ConsultaEnvios consultaEnvios = new ConsultaEnvios();

        public List<CatalogoEnvio> pedidosEnviados(long idSucursal, DateTime fechaInicio, DateTime fechaFin, TipoConexion tipoConexion)
        {
            // Binds the branch as origin. catalogo then appends the date range to this same list,
            // so the list must be built before that call.
            parameters = new List<MySqlParameter> { new MySqlParameter("@idSucursalOrigen", idSucursal) };
            return catalogo(consultaEnvios.obtenerPedidosEnviados().ToString(), fechaInicio, fechaFin, tipoConexion);
        }

        public List<CatalogoEnvio> pedidosRecibidos(long idSucursal, DateTime fechaInicio, DateTime fechaFin, TipoConexion tipoConexion)
        {
            // Same path as pedidosEnviados, with the branch bound as the destination instead.
            parameters = new List<MySqlParameter> { new MySqlParameter("@idSucursalDestino", idSucursal) };
            return catalogo(consultaEnvios.obtenerPedidosRecibidos().ToString(), fechaInicio, fechaFin, tipoConexion);
        }

        /// <summary>
        /// Appends to the list the caller has just built, so it depends on the caller having set
        /// the branch parameter first.
        /// </summary>
        private List<CatalogoEnvio> catalogo(string consulta, DateTime fechaInicio, DateTime fechaFin, TipoConexion tipoConexion)
        {
            // Dates are bound as yyyy-MM-dd strings, so the time of day is dropped: a fechaFin at
            // 18:30 is sent as its day only.
            parameters.Add(new MySqlParameter("@fechaInicio", fechaInicio.ToString("yyyy-MM-dd")));
            parameters.Add(new MySqlParameter("@fechaFin", fechaFin.ToString("yyyy-MM-dd")));
            // Builds one CatalogoEnvio per row, trip rows included. estatusDescripcion is the enum
            // member's name, or the number itself when the stored value matches no member.
            return ExecuteReaderParameters(consulta, tipoConexion).Rows.Cast<DataRow>().Select(dr => new CatalogoEnvio
            {
                idEnvio = Convert.ToInt64(dr["idEnvio"]),
                consecutivo = Convert.ToInt32(dr["consecutivo"]),
                descripcion = dr["descripcion"].ToString(),
                estatus = (FlujoPedido)Convert.ToInt32(dr["estatus"]),
                estatusDescripcion = ((FlujoPedido)Convert.ToInt32(dr["estatus"])).ToString(),
                idRemision = Convert.ToInt64(dr["idRemision"]),
                motivoCancelacion = dr["motivoCancelacion"].ToString(),
                fechaCancelacion = fecha(dr["fechaCancelacion"]),
                usuarioCancelacion = dr["usuarioCancelacion"].ToString(),
                fechaCreacion = fecha(dr["fechaCreacion"]),
                fechaEntrega = fecha(dr["fechaEntrega"]),
                total = Convert.ToDouble(dr["total"]),
                abono = Convert.ToDouble(dr["abono"]),
                restante = Convert.ToDouble(dr["restante"]),
                fechaPago = fecha(dr["fechaPago"]),
                modoEnvio = dr["modoEnvio"].ToString(),
                tipoCadena = dr["tipoCadena"].ToString(),
                origen = dr["origen"].ToString(),
                idSucursal = Convert.ToInt64(dr["idSucursal"]),
                comentarios = dr["comentarios"].ToString(),
                tipo = (TipoEnvio)Convert.ToInt32(dr["tipo"]),
                numeroViaje = Convert.ToInt32(dr["numeroViaje"])
            }).ToList();
        }

        /// <summary>
        /// The shipment (its first trip row) with the remission behind it (null when that row is
        /// missing) and the shipment's products; null when there is no shipment.
        /// </summary>
        public Envio obtenerInformacionEnvio(long idEnvio, TipoConexion tipoConexion)
        {
            parameters = new List<MySqlParameter> { new MySqlParameter("@idEnvio", idEnvio) };
            DataTable dt = ExecuteReaderParameters(consultaEnvios.obtenerInformacionEnvio().ToString(), tipoConexion);
            // With no row for idEnvio, the remission and product queries are never run.
            if (dt.Rows.Count == 0)
            {
                return null;
            }
            DataRow dr = dt.Rows[0];
            // Only sucursalOrigen gets a description from the row. The other nested objects carry
            // just their id, so callers needing more must load them separately.
            Envio envio = new Envio
            {
                idEnvio = Convert.ToInt64(dr["idEnvio"]),
                fechaEntrega = fecha(dr["fechaEntrega"]),
                sucursalOrigen = new Sucursal { idSucursal = Convert.ToInt64(dr["idSucursalOrigen"]), descripcion = dr["descripcion"].ToString() },
                tipo = (TipoEnvio)Convert.ToInt32(dr["tipo"]),
                modoEnvio = new CatalogoModoEnvio { idModoEnvio = Convert.ToInt32(dr["modoEnvio"]) },
                total = Convert.ToDouble(dr["total"]),
                abono = Convert.ToDouble(dr["abono"]),
                restante = Convert.ToDouble(dr["restante"]),
                montosCeros = Convert.ToBoolean(dr["montosCeros"]),
                sucursalDestino = new Sucursal { idSucursal = Convert.ToInt64(dr["idSucursalDestino"]) },
                envia = dr["envia"].ToString(),
                comentarios = dr["comentarios"].ToString(),
                estatus = (FlujoPedido)Convert.ToInt32(dr["estatus"]),
                numeroImpresion = Convert.ToInt32(dr["numeroImpresion"]),
                fechaCargado = fecha(dr["fechaCargado"]),
                fechaEnRuta = fecha(dr["fechaEnRuta"]),
                fechaEntregado = fecha(dr["fechaEntregado"]),
                observacionesSalida = dr["observacionesSalida"].ToString(),
                chofer = new Empleado { idEmpleado = Convert.ToInt64(dr["chofer"]) },
                checador = new Empleado { idEmpleado = Convert.ToInt64(dr["checador"]) },
                camion = new Camion { idCamion = Convert.ToInt64(dr["idCamion"]) },
                observacionesEntrega = dr["observacionesEntrega"].ToString(),
                motivoCancelacion = dr["motivoCancelacion"].ToString(),
                fechaCancelacion = fecha(dr["fechaCancelacion"]),
                usuarioCancelacion = dr["usuarioCancelacion"].ToString(),
                usuarioCreacion = dr["usuarioCreacion"].ToString(),
                fechaCreacion = fecha(dr["fechaCreacion"]),
                usuarioModificacion = dr["usuarioModificacion"].ToString(),
                fechaModificacion = fecha(dr["fechaModificacion"]),
                fechaPago = fecha(dr["fechaPago"]),
                usuarioPago = dr["usuarioPago"].ToString(),
                usuarioClienteLleva = dr["usuarioClienteLleva"].ToString(),
                fechaClienteLleva = fecha(dr["fechaClienteLleva"]),
                fechaProceso = fecha(dr["fechaProceso"]),
                fechaBloqueo = fecha(dr["fechaBloqueo"]),
                numeroViaje = Convert.ToInt32(dr["numeroViaje"])
            };
            // The remission id is kept in a local because the product query below binds it again.
            long idRemision = Convert.ToInt64(dr["idRemision"]);
            // buscarRemisionEnvio replaces the shared parameters, which is why the product query
            // rebuilds its list next.
            envio.remision = buscarRemisionEnvio(idRemision, Convert.ToInt32(dr["consecutivo"]), tipoConexion);

            parameters = new List<MySqlParameter> { new MySqlParameter("@idEnvio", idEnvio), new MySqlParameter("@idRemision", idRemision) };
            // Every product takes the origin branch's id rather than a column of its own row, and
            // idRemisionEnvio holds the envio id.
            envio.productosEnvio = ExecuteReaderParameters(consultaEnvios.buscarProductosEnvio().ToString(), tipoConexion).Rows.Cast<DataRow>().Select(p => new ProductoRemision
            {
                idRemisionEnvio = Convert.ToInt64(p["idEnvio"]),
                idProducto = Convert.ToInt64(p["idProducto"]),
                cantidad = Convert.ToDouble(p["cantidad"]),
                cantidadEnviar = Convert.ToDouble(p["cantidadEnviar"]),
                precio = Convert.ToDouble(p["precio"]),
                importe = Convert.ToDouble(p["importe"]),
                iva = Convert.ToDouble(p["iva"]),
                subtotal = Convert.ToDouble(p["subtotal"]),
                descuento = Convert.ToDouble(p["descuento"]),
                total = Convert.ToDouble(p["total"]),
                idSucursal = envio.sucursalOrigen.idSucursal,
                descripcion = p["descripcion"].ToString(),
                codigoInterno = p["codigoInterno"].ToString(),
                productoReferencia = Convert.ToInt64(p["productoReferencia"]),
                cantidadVenta = Convert.ToDouble(p["cantidadVenta"]),
                atipica = Convert.ToBoolean(p["atipica"]),
                consecutivoPromocion = Convert.ToInt32(p["consecutivoPromocion"]),
                idIncidenciaCliente = Convert.ToInt64(p["idIncidenciaCliente"]),
                precioCompra = Convert.ToDouble(p["precioCompra"])
            }).ToList();
            return envio;
        }

        private Remision buscarRemisionEnvio(long idRemision, int consecutivo, TipoConexion tipoConexion)
        {
            // The remission is matched on both its id and its consecutivo, taken from the shipment
            // row.
            parameters = new List<MySqlParameter> { new MySqlParameter("@idRemision", idRemision), new MySqlParameter("@consecutivo", consecutivo) };
            DataTable dt = ExecuteReaderParameters(consultaEnvios.buscarRemisionEnvio().ToString(), tipoConexion);
            // A null remission is returned when no row matches, and obtenerInformacionEnvio stores
            // it as is.
            if (dt.Rows.Count == 0)
            {
                return null;
            }
            DataRow dr = dt.Rows[0];
            return new Remision
            {
                idRemision = Convert.ToInt64(dr["idRemision"]),
                numeroCotizacion = Convert.ToInt32(dr["numeroCotizacion"]),
                consecutivo = Convert.ToInt32(dr["consecutivo"]),
                tipo = new CatalogoTipoRemision { idTipo = Convert.ToInt32(dr["tipo"]) },
                cliente = new Cliente { idCliente = Convert.ToInt64(dr["idCliente"]) },
                domicilio = new Domicilio { idDomicilio = Convert.ToInt64(dr["idDomicilio"]) },
                fechaEntrega = fecha(dr["fechaEntrega"]),
                sucursal = new Sucursal { idSucursal = Convert.ToInt64(dr["idSucursal"]) },
                recibe = dr["recibe"].ToString(),
                estatus = (EstatusVentas)Convert.ToInt32(dr["estatus"]),
                descuento = Convert.ToDouble(dr["descuento"]),
                monto = Convert.ToDouble(dr["monto"]),
                iva = Convert.ToDouble(dr["iva"]),
                parametro = Convert.ToDouble(dr["parametro"]),
                envio = Convert.ToDouble(dr["envio"]),
                envioDomingo = Convert.ToDouble(dr["envioDomingo"]),
                total = Convert.ToDouble(dr["total"]),
                impreso = Convert.ToBoolean(dr["impreso"]),
                atiende = dr["atiende"].ToString(),
                entrega = fecha(dr["entrega"]),
                fechaPago = fecha(dr["fechaPago"]),
                motivoCancelacion = dr["motivoCancelacion"].ToString(),
                llaveComprobante = dr["llaveComprobante"].ToString(),
                esFrente = Convert.ToBoolean(dr["esFrente"]),
                fleteDomingo = Convert.ToBoolean(dr["fleteDomingo"]),
                pagado = Convert.ToBoolean(dr["pagado"]),
                envioExpress = Convert.ToBoolean(dr["envioExpress"]),
                envioCredito = Convert.ToBoolean(dr["envioCredito"]),
                mejoravit = Convert.ToBoolean(dr["mejoravit"]),
                numeroImpresion = Convert.ToInt32(dr["numeroImpresion"]),
                usuarioCreacion = dr["usuarioCreacion"].ToString(),
                fechaCreacion = fecha(dr["fechaCreacion"]),
                usuarioCancelacion = dr["usuarioCancelacion"].ToString(),
                fechaCancelacion = fecha(dr["fechaCancelacion"]),
                comentarios = dr["comentarios"].ToString(),
                usuarioPago = dr["usuarioPago"].ToString(),
                sucursalPago = new Sucursal { idSucursal = dr["sucursalPago"] == DBNull.Value ? 0 : Convert.ToInt64(dr["sucursalPago"]) },
                esTransferencia = Convert.ToBoolean(dr["esTransferencia"])
            };
        }

        /// <summary>
        /// The shipments of a remission from an origin branch (any type: callers filter by tipo),
        /// the paid remission first; each row found has existe set.
        /// </summary>
        public List<InformacionEnvioDTO> buscarEnvioExistente(EnvioDTO envioDTO, TipoConexion tipoConexion)
        {
            parameters = new List<MySqlParameter>
            {
                new MySqlParameter("@idRemision", envioDTO.idRemision),
                new MySqlParameter("@consecutivo", envioDTO.consecutivo),
                new MySqlParameter("@idSucursalOrigen", envioDTO.idSucursalOrigen)
            };
            // When nothing matches, the result is an empty list rather than null. A null
            // idSucursalPago becomes 0.
            return ExecuteReaderParameters(consultaEnvios.buscarEnvioExistente().ToString(), tipoConexion).Rows.Cast<DataRow>().Select(dr => new InformacionEnvioDTO
            {
                existe = true,
                idEnvio = Convert.ToInt64(dr["idEnvio"]),
                estatus = (FlujoPedido)Convert.ToInt32(dr["estatus"]),
                pagado = Convert.ToBoolean(dr["pagado"]),
                idSucursalDestino = Convert.ToInt64(dr["idSucursalDestino"]),
                idSucursalPago = dr["idSucursalPago"] == DBNull.Value ? 0 : Convert.ToInt64(dr["idSucursalPago"]),
                tipo = (TipoEnvio)Convert.ToInt32(dr["tipo"]),
                numeroViaje = Convert.ToInt32(dr["numeroViaje"]),
                // As RepositorioRemision shows a trip: only 1 is a complete one.
                viajeCompleto = dr["viajeCompleto"].ToString().Equals("1") ? "COMPLETA" : "INCOMPLETA"
            }).ToList();
        }

        /// <summary>The collection shipments (tipo 2) from or to the branch created in the range.</summary>
        public DataTable buscarEnviosCobro(long idSucursal, DateTime fechaInicio, DateTime fechaFin, TipoConexion tipoConexion)
        {
            parameters = new List<MySqlParameter>
            {
                new MySqlParameter("@fechaInicio", fechaInicio.ToString("yyyy-MM-dd")),
                new MySqlParameter("@fechaFin", fechaFin.ToString("yyyy-MM-dd")),
                new MySqlParameter("@idSucusal", idSucursal)
            };
            // The DataTable is returned raw, so callers read it by column name. Its dates were
            // bound as day-only strings, as in catalogo.
            return ExecuteReaderParameters(consultaEnvios.buscarEnviosCobro().ToString(), tipoConexion);
        }

        /// <summary>
        /// Adds the trips after the shipment's last one up to numeroViaje, each a copy of trip 1.
        /// Null when a copy inserts nothing (no trip 1).
        /// </summary>
        public FlujoRemision replicarFlujo(long idEnvio, long idRemision, int numeroViaje, TipoConexion tipoConexion)
        {
            parameters = new List<MySqlParameter> { new MySqlParameter("@idEnvio", idEnvio) };
            // Reuses the obtenerInformacionEnvio query to read every trip row. DefaultIfEmpty(0)
            // keeps Max from throwing on no rows, so an unknown shipment starts copying at trip 1.
            int viajeActual = ExecuteReaderParameters(consultaEnvios.obtenerInformacionEnvio().ToString(), tipoConexion).Rows.Cast<DataRow>()
                .Select(dr => Convert.ToInt32(dr["numeroViaje"])).DefaultIfEmpty(0).Max();
            // Example: with trips 1 and 2 stored and numeroViaje 4, x runs 3 then 4. With
            // numeroViaje 2 or less the loop does nothing and a result is still returned.
            for (int x = viajeActual + 1; x <= numeroViaje; x++)
            {
                // Stops at the first copy that inserts no row; trips copied before it stay in the
                // table.
                if (ExecuteNonQuery(consultaEnvios.replicarFlujo(x, idEnvio).ToString(), tipoConexion) == 0)
                {
                    return null;
                }
            }
            // numeroViaje here is the requested value, not a count of the trips actually added.
            return new FlujoRemision { idRemision = idRemision, numeroViaje = numeroViaje };
        }

        /// <summary>
        /// Inserts the shipment as its trip 1 with its products, under envio.idEnvio when it has one;
        /// returns its idEnvio.
        /// </summary>
        public long guardar(Envio envio, TipoConexion tipoConexion)
        {
            // envio.remision, sucursalOrigen, modoEnvio and sucursalDestino are all dereferenced,
            // so each must be non-null.
            parameters = new List<MySqlParameter>
            {
                new MySqlParameter("@idEnvio", envio.idEnvio),
                new MySqlParameter("@idRemision", envio.remision.idRemision),
                new MySqlParameter("@consecutivo", envio.remision.consecutivo),
                new MySqlParameter("@fechaEntrega", envio.fechaEntrega),
                new MySqlParameter("@idSucursalOrigen", envio.sucursalOrigen.idSucursal),
                new MySqlParameter("@tipo", (int)envio.tipo),
                new MySqlParameter("@modoEnvio", envio.modoEnvio.idModoEnvio),
                new MySqlParameter("@total", envio.total),
                new MySqlParameter("@abono", envio.abono),
                new MySqlParameter("@restante", envio.restante),
                new MySqlParameter("@montosCeros", envio.montosCeros),
                new MySqlParameter("@idSucursalDestino", envio.sucursalDestino.idSucursal),
                new MySqlParameter("@envia", envio.envia),
                new MySqlParameter("@comentarios", envio.comentarios),
                new MySqlParameter("@estatus", (int)envio.estatus),
                new MySqlParameter("@numeroImpresion", envio.numeroImpresion),
                new MySqlParameter("@usuarioCreacion", envio.usuarioCreacion),
                new MySqlParameter("@fechaCreacion", envio.fechaCreacion),
                new MySqlParameter("@usuarioModificacion", envio.usuarioModificacion),
                new MySqlParameter("@fechaModificacion", envio.fechaModificacion)
            };
            // The insert and the select run in one call, with numeroViaje fixed at 1. The select
            // returns the given idEnvio when it is above 0, otherwise the generated id: idEnvio 0
            // with a generated 57 yields 57.
            long idEnvio = Convert.ToInt64(ExecuteReaderParameters($"insert into {Tablas.ENVIO} (idEnvio,idRemision,consecutivo,fechaEntrega,idSucursalOrigen,tipo,modoEnvio,total,abono,restante,montosCeros,idSucursalDestino,envia,comentarios,estatus,numeroImpresion,usuarioCreacion,fechaCreacion,usuarioModificacion,fechaModificacion,numeroViaje) " +
                "values (@idEnvio,@idRemision,@consecutivo,@fechaEntrega,@idSucursalOrigen,@tipo,@modoEnvio,@total,@abono,@restante,@montosCeros,@idSucursalDestino,@envia,@comentarios,@estatus,@numeroImpresion,@usuarioCreacion,@fechaCreacion,@usuarioModificacion,@fechaModificacion,1); select if(@idEnvio>0,@idEnvio,last_insert_id()) as idEnvio", tipoConexion).Rows[0]["idEnvio"]);
            // A null product list saves the shipment with no products.
            foreach (ProductoRemision producto in envio.productosEnvio ?? Enumerable.Empty<ProductoRemision>())
            {
                // The list is rebuilt for each product, each bound to the idEnvio resolved above
                // rather than envio.idEnvio.
                parameters = new List<MySqlParameter>
                {
                    new MySqlParameter("@idEnvio", idEnvio),
                    new MySqlParameter("@idProducto", producto.idProducto),
                    new MySqlParameter("@cantidad", producto.cantidad),
                    new MySqlParameter("@cantidadEnviar", producto.cantidadEnviar),
                    new MySqlParameter("@precio", producto.precio),
                    new MySqlParameter("@importe", producto.importe),
                    new MySqlParameter("@iva", producto.iva),
                    new MySqlParameter("@subtotal", producto.subtotal),
                    new MySqlParameter("@descuento", producto.descuento),
                    new MySqlParameter("@total", producto.total),
                    new MySqlParameter("@atipica", producto.atipica),
                    new MySqlParameter("@consecutivoPromocion", producto.consecutivoPromocion),
                    new MySqlParameter("@idIncidenciaCliente", producto.idIncidenciaCliente),
                    new MySqlParameter("@precioCompra", producto.precioCompra)
                };
                ExecuteNonQuery($"insert into {Tablas.PRODUCTO_ENVIO} (idEnvio,idProducto,cantidad,cantidadEnviar,precio,importe,iva,subtotal,descuento,total,atipica,consecutivoPromocion,idIncidenciaCliente,precioCompra) " +
                    "values (@idEnvio,@idProducto,@cantidad,@cantidadEnviar,@precio,@importe,@iva,@subtotal,@descuento,@total,@atipica,@consecutivoPromocion,@idIncidenciaCliente,@precioCompra)", tipoConexion);
            }
            return idEnvio;
        }

        /// <summary>
        /// Moves the shipment to envio.estatus, writing that stage's columns. As the transfer flow
        /// does, Proceso through Entregado act on envio.numeroViaje; the other stages on every trip.
        /// </summary>
        public int cambiarEstatus(Envio envio, TipoConexion tipoConexion)
        {
            // @numeroViaje is always bound, though only the per-trip stages use it in the where
            // clause.
            parameters = new List<MySqlParameter>
            {
                new MySqlParameter("@idEnvio", envio.idEnvio),
                new MySqlParameter("@numeroViaje", envio.numeroViaje),
                new MySqlParameter("@estatus", (int)envio.estatus)
            };
            // estatus and columnas together form the set clause. columnas begins with a comma so
            // it can follow estatus directly.
            string estatus = "estatus=@estatus", columnas = "";
            // True restricts the update to envio.numeroViaje. Stages that set it false touch every
            // trip row of the shipment.
            bool porViaje = true;
            switch (envio.estatus)
            {
                case FlujoPedido.PROCESO:
                    // Each stage binds its own date as @fecha, so only that stage's date field of
                    // the entity is written on a call.
                    columnas = ",fechaProceso=@fecha";
                    parameters.Add(new MySqlParameter("@fecha", envio.fechaProceso));
                    break;
                case FlujoPedido.CARGANDO:
                    columnas = ",fechaCargado=@fecha";
                    parameters.Add(new MySqlParameter("@fecha", envio.fechaCargado));
                    break;
                case FlujoPedido.EN_RUTA:
                    // chofer, checador and camion must be non-null at this stage; costoViaje is
                    // taken from the camion.
                    columnas = ",fechaEnRuta=@fecha,observacionesSalida=@observacionesSalida,chofer=@chofer,checador=@checador,idCamion=@idCamion,costoViaje=@costoViaje";
                    parameters.Add(new MySqlParameter("@fecha", envio.fechaEnRuta));
                    parameters.Add(new MySqlParameter("@observacionesSalida", envio.observacionesSalida));
                    parameters.Add(new MySqlParameter("@chofer", envio.chofer.idEmpleado));
                    parameters.Add(new MySqlParameter("@checador", envio.checador.idEmpleado));
                    parameters.Add(new MySqlParameter("@idCamion", envio.camion.idCamion));
                    parameters.Add(new MySqlParameter("@costoViaje", envio.camion.costoViaje));
                    break;
                case FlujoPedido.ENTREGADO:
                    columnas = ",fechaEntregado=@fecha,observacionesEntrega=@observacionesEntrega";
                    parameters.Add(new MySqlParameter("@fecha", envio.fechaEntregado));
                    parameters.Add(new MySqlParameter("@observacionesEntrega", envio.observacionesEntrega));
                    break;
                case FlujoPedido.CANCELADO:
                    porViaje = false;
                    columnas = ",fechaCancelacion=@fecha,usuarioCancelacion=@usuario,motivoCancelacion=@motivoCancelacion";
                    parameters.Add(new MySqlParameter("@fecha", envio.fechaCancelacion));
                    parameters.Add(new MySqlParameter("@usuario", envio.usuarioCancelacion));
                    parameters.Add(new MySqlParameter("@motivoCancelacion", envio.motivoCancelacion));
                    break;
                case FlujoPedido.BLOQUEADO:
                    porViaje = false;
                    columnas = ",fechaBloqueo=@fecha";
                    parameters.Add(new MySqlParameter("@fecha", envio.fechaBloqueo));
                    break;
                case FlujoPedido.CLIENTE:
                    porViaje = false;
                    columnas = ",fechaClienteLleva=@fecha,usuarioClienteLleva=@usuario";
                    parameters.Add(new MySqlParameter("@fecha", envio.fechaClienteLleva));
                    parameters.Add(new MySqlParameter("@usuario", envio.usuarioClienteLleva));
                    break;
                case FlujoPedido.COBRO:
                    porViaje = false;
                    // Paid is the stage of a shipment for collection; a frente's trips keep theirs.
                    if (envio.tipo == TipoEnvio.Frente)
                        estatus = "estatus=estatus";
                    columnas = ",fechaPago=@fecha,usuarioPago=@usuario";
                    parameters.Add(new MySqlParameter("@fecha", envio.fechaPago));
                    parameters.Add(new MySqlParameter("@usuario", envio.usuarioPago));
                    break;
                default:
                    // Any status not listed, IMPRESO included, only records who modified the
                    // shipment and when, on every trip.
                    porViaje = false;
                    columnas = ",fechaModificacion=@fecha,usuarioModificacion=@usuario";
                    parameters.Add(new MySqlParameter("@fecha", envio.fechaModificacion));
                    parameters.Add(new MySqlParameter("@usuario", envio.usuarioModificacion));
                    break;
            }
            // Example: EN_RUTA ends with where idEnvio=@idEnvio and numeroViaje=@numeroViaje,
            // while CANCELADO has no trip filter. It returns the rows changed, so 0 means nothing
            // matched.
            return ExecuteNonQuery($"update {Tablas.ENVIO} set {estatus}{columnas} where idEnvio=@idEnvio" + (porViaje ? " and numeroViaje=@numeroViaje" : ""), tipoConexion);
        }

        /// <summary>A captured shipment becomes Impreso only once it has been printed.</summary>
        public int cambiarEstatusImpreso(long idEnvio, TipoConexion tipoConexion)
        {
            parameters = new List<MySqlParameter> { new MySqlParameter("@idEnvio", idEnvio), new MySqlParameter("@estatus", (int)FlujoPedido.IMPRESO) };
            // Covers every trip row. A shipment whose numeroImpresion is 0 is left unchanged and 0
            // is returned.
            return ExecuteNonQuery($"update {Tablas.ENVIO} set estatus=@estatus where idEnvio=@idEnvio and numeroImpresion>0", tipoConexion);
        }

        public int actualizarNumeroImpresion(long idEnvio, long idRemision, TipoConexion tipoConexion)
        {
            parameters = new List<MySqlParameter> { new MySqlParameter("@idEnvio", idEnvio), new MySqlParameter("@idRemision", idRemision) };
            // Adds one on each row that matches both ids, so a shipment with three trips returns 3
            // and all three counters advance.
            return ExecuteNonQuery($"update {Tablas.ENVIO} set numeroImpresion=numeroImpresion+1 where idEnvio=@idEnvio and idRemision=@idRemision", tipoConexion);
        }

        /// <summary>Deletes the shipment, every trip, and its products.</summary>
        public int eliminar(long idEnvio, TipoConexion tipoConexion)
        {
            // One parameter list serves both deletes. The returned count covers only envio rows,
            // one per trip.
            parameters = new List<MySqlParameter> { new MySqlParameter("@idEnvio", idEnvio) };
            ExecuteNonQuery($"delete from {Tablas.PRODUCTO_ENVIO} where idEnvio=@idEnvio", tipoConexion);
            return ExecuteNonQuery($"delete from {Tablas.ENVIO} where idEnvio=@idEnvio", tipoConexion);
        }

        /// <summary>The shipment (a frente) with that consecutivo from the origin to the destination branch; null when none.</summary>
        public Envio obtenerEnvioPorConsecutivo(EnvioDTO envioDTO, TipoConexion tipoConexion)
        {
            parameters = new List<MySqlParameter>
            {
                new MySqlParameter("@consecutivo", envioDTO.consecutivo),
                new MySqlParameter("@idSucursalOrigen", envioDTO.idSucursalOrigen),
                new MySqlParameter("@idSucursalDestino", envioDTO.idSucursalDestino)
            };
            // When several shipments share the consecutivo and both branches, the newest by
            // fechaCreacion comes first.
            DataTable dt = ExecuteReaderParameters($"select idEnvio from {Tablas.ENVIO} where consecutivo=@consecutivo and idSucursalOrigen=@idSucursalOrigen and idSucursalDestino=@idSucursalDestino order by fechaCreacion desc", tipoConexion);
            // Only the id is read here; obtenerInformacionEnvio then loads the full shipment with
            // its own queries.
            return dt.Rows.Count == 0 ? null : obtenerInformacionEnvio(Convert.ToInt64(dt.Rows[0]["idEnvio"]), tipoConexion);
        }

        /// <summary>The highest trip of the remission's shipments, 1 when it has none.</summary>
        public int numeroViajesActual(long idRemision, TipoConexion tipoConexion)
        {
            parameters = new List<MySqlParameter> { new MySqlParameter("@idRemision", idRemision) };
            // ifnull makes a remission with no shipments report 1, the same as one with only trip
            // 1. Rows[0] exists because an aggregate returns one row.
            return Convert.ToInt32(ExecuteReaderParameters($"select ifnull(max(numeroViaje),1) as numeroViaje from {Tablas.ENVIO} where idRemision=@idRemision", tipoConexion).Rows[0]["numeroViaje"]);
        }

        /// <summary>
        /// Moves every trip of the shipment back to estatus, clearing the stages after it as
        /// RepositorioRemision.regresarFlujoRemisiones does.
        /// </summary>
        public int regresarFlujo(long idEnvio, FlujoPedido estatus, TipoConexion tipoConexion)
        {
            parameters = new List<MySqlParameter> { new MySqlParameter("@idEnvio", idEnvio), new MySqlParameter("@estatus", (int)estatus) };
            // These fragments reset a stage to empty, using a minimum date, -1 ids and blank text.
            // Each earlier target status appends more of them.
            string entregado = ",fechaEntregado='0001-01-01 00:00:00',observacionesEntrega=''";
            string ruta = ",fechaEnRuta='0001-01-01 00:00:00',chofer=-1,checador=-1,observacionesSalida='',idCamion=-1,costoViaje=0";
            string columnas = "";
            if (estatus == FlujoPedido.Entregado)
            {
                // Going back to Entregado stamps delivery as one day before the database's now,
                // with observacionesEntrega set to 'OK'.
                columnas = ",fechaEntregado=ADDDATE(now(), INTERVAL -1 DAY),observacionesEntrega='OK'";
            }
            else if (estatus == FlujoPedido.EnCargando)
            {
                columnas = ruta + entregado;
            }
            else if (estatus == FlujoPedido.EnProceso)
            {
                // Example: returning to EnProceso clears the cargado, ruta and entregado columns
                // and keeps fechaProceso.
                columnas = ",fechaCargado='0001-01-01 00:00:00'" + ruta + entregado;
            }
            else if (estatus == FlujoPedido.Impreso)
            {
                columnas = ",fechaProceso='0001-01-01 00:00:00',fechaCargado='0001-01-01 00:00:00'" + ruta + entregado;
            }
            // Any status not handled above changes only estatus.
            return ExecuteNonQuery($"update {Tablas.ENVIO} set estatus=@estatus{columnas} where idEnvio=@idEnvio", tipoConexion);
        }

        private static DateTime fecha(object valor)
        {
            // A null column reads as DateTime.MinValue instead of throwing, so an unset stage date
            // compares equal to MinValue.
            return valor == DBNull.Value ? DateTime.MinValue : Convert.ToDateTime(valor);
        }
    }
}
