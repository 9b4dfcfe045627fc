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
        private readonly ConsultaTraspaso consultaTraspaso = new ConsultaTraspaso();

        /// <summary>
        /// The transfer with that consecutivo sent from the current branch, with its lines, or null.
        /// The lines are grouped in pages as the remission lines are (Mensajes.numeroFilasPorPagina).
        /// </summary>
        public Traspaso buscar(TraspasoDTO traspasoDTO, TipoConexion tipoConexion = TipoConexion.LOCAL)
        {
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
            DataRow dr = dt.Rows[0];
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

            parameters = new List<MySqlParameter> { new MySqlParameter("@idTraspaso", traspaso.idTraspaso) };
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
            return traspaso;
        }

        /// <summary>
        /// Adds flow rows, copies of trip 1, for every trip after the current highest one up to
        /// flujoTraspaso.numeroViaje; nothing runs when the target is not above it.
        /// </summary>
        public FlujoTraspaso replicarFlujo(FlujoTraspaso flujoTraspaso, TipoConexion tipoConexion = TipoConexion.LOCAL)
        {
            parameters = new List<MySqlParameter> { new MySqlParameter("@idTraspaso", flujoTraspaso.idTraspaso) };
            object maximo = ExecuteReaderParameters(string.Format("select ifnull(max(numeroViaje),1) as numeroViaje from {0} where idTraspaso=@idTraspaso", Tablas.FLUJO_TRASPASO), tipoConexion).Rows[0]["numeroViaje"];
            for (int x = Convert.ToInt32(maximo) + 1; x <= flujoTraspaso.numeroViaje; x++)
            {
                ExecuteNonQuery(consultaTraspaso.replicarFlujo(x).ToString(), tipoConexion);
            }
            return flujoTraspaso;
        }

        /// <summary>
        /// Each call adds 1 to numeroImpresion and sets impreso=1. A transfer still GUARDADO also has
        /// the flow of every trip moved to IMPRESO with the print time, machine and printer.
        /// </summary>
        public void actualizarNumeroImpresion(long idTraspaso, string impresora, FlujoPedido estatus, TipoConexion tipoConexion = TipoConexion.LOCAL)
        {
            parameters = new List<MySqlParameter> { new MySqlParameter("@idTraspaso", idTraspaso) };
            ExecuteNonQuery(string.Format("update {0} set numeroImpresion=numeroImpresion+1, impreso=1 where idTraspaso=@idTraspaso", Tablas.TRASPASO), tipoConexion);
            if (estatus == FlujoPedido.GUARDADO)
            {
                parameters.Add(new MySqlParameter("@fechaImpreso", DateTime.Now));
                parameters.Add(new MySqlParameter("@impresora", impresora));
                ExecuteNonQuery(consultaTraspaso.updateFlujoTraspaso(FlujoPedido.IMPRESO).ToString(), tipoConexion);
            }
        }
    }
}
