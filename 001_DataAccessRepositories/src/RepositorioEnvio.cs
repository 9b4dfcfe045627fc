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
        private readonly ConsultaEnvios consultaEnvios = new ConsultaEnvios();

        public List<CatalogoEnvio> pedidosEnviados(long idSucursal, DateTime fechaInicio, DateTime fechaFin, TipoConexion tipoConexion)
        {
            parameters = new List<MySqlParameter> { new MySqlParameter("@idSucursalOrigen", idSucursal) };
            return catalogo(consultaEnvios.obtenerPedidosEnviados().ToString(), fechaInicio, fechaFin, tipoConexion);
        }

        public List<CatalogoEnvio> pedidosRecibidos(long idSucursal, DateTime fechaInicio, DateTime fechaFin, TipoConexion tipoConexion)
        {
            parameters = new List<MySqlParameter> { new MySqlParameter("@idSucursalDestino", idSucursal) };
            return catalogo(consultaEnvios.obtenerPedidosRecibidos().ToString(), fechaInicio, fechaFin, tipoConexion);
        }

        private List<CatalogoEnvio> catalogo(string consulta, DateTime fechaInicio, DateTime fechaFin, TipoConexion tipoConexion)
        {
            parameters.Add(new MySqlParameter("@fechaInicio", fechaInicio.ToString("yyyy-MM-dd")));
            parameters.Add(new MySqlParameter("@fechaFin", fechaFin.ToString("yyyy-MM-dd")));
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
            if (dt.Rows.Count == 0)
            {
                return null;
            }
            DataRow dr = dt.Rows[0];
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
            long idRemision = Convert.ToInt64(dr["idRemision"]);
            envio.remision = buscarRemisionEnvio(idRemision, Convert.ToInt32(dr["consecutivo"]), tipoConexion);

            parameters = new List<MySqlParameter> { new MySqlParameter("@idEnvio", idEnvio), new MySqlParameter("@idRemision", idRemision) };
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
            parameters = new List<MySqlParameter> { new MySqlParameter("@idRemision", idRemision), new MySqlParameter("@consecutivo", consecutivo) };
            DataTable dt = ExecuteReaderParameters(consultaEnvios.buscarRemisionEnvio().ToString(), tipoConexion);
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
            return ExecuteReaderParameters(consultaEnvios.buscarEnviosCobro().ToString(), tipoConexion);
        }

        /// <summary>
        /// Adds the trips after the shipment's last one up to numeroViaje, each a copy of trip 1.
        /// Null when a copy inserts nothing (no trip 1).
        /// </summary>
        public FlujoRemision replicarFlujo(long idEnvio, long idRemision, int numeroViaje, TipoConexion tipoConexion)
        {
            parameters = new List<MySqlParameter> { new MySqlParameter("@idEnvio", idEnvio) };
            int viajeActual = ExecuteReaderParameters(consultaEnvios.obtenerInformacionEnvio().ToString(), tipoConexion).Rows.Cast<DataRow>()
                .Select(dr => Convert.ToInt32(dr["numeroViaje"])).DefaultIfEmpty(0).Max();
            for (int x = viajeActual + 1; x <= numeroViaje; x++)
            {
                if (ExecuteNonQuery(consultaEnvios.replicarFlujo(x, idEnvio).ToString(), tipoConexion) == 0)
                {
                    return null;
                }
            }
            return new FlujoRemision { idRemision = idRemision, numeroViaje = numeroViaje };
        }

        private static DateTime fecha(object valor)
        {
            return valor == DBNull.Value ? DateTime.MinValue : Convert.ToDateTime(valor);
        }
    }
}
