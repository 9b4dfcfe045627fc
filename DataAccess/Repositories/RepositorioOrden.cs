/*
 * Loads one order in two queries: first the header row, found by branch, consecutive and type,
 * then the product rows, found by the header's idOrden. Each query sets the inherited parameters
 * list just before it runs, because the query helpers take their values from that shared field
 * rather than from an argument. The returned Orden's supplier and branch carry only their ids. Its
 * product list is empty rather than null when the order has no products.
 */
using Common.Entities;
using Common.Querys;
using Common.ValueObjects;
using DataAccess.Contracts;
using MySql.Data.MySqlClient;
using System;
using System.Collections.Generic;
using System.Data;

namespace DataAccess.Repositories
{
    /// <summary>
    /// Purchase and transfer orders (ConsultaOrden): one order of a branch by consecutive and type,
    /// with its products.
    /// </summary>
    public class RepositorioOrden : RepositorioMaestro, IRepositorioOrden
    {
        /// <summary>Null when the branch has no order with that consecutive and type.</summary>
        public Orden buscarOrden(long idSucursal, int consecutivo, TipoOrden tipoOrden, TipoConexion tipoConexion)
        {
            // A fresh list for each query keeps parameters set earlier on this repository out of
            // the statement.
            parameters = new List<MySqlParameter>();
            parameters.Add(new MySqlParameter("@idSucursal", idSucursal));
            parameters.Add(new MySqlParameter("@consecutivo", consecutivo));
            // The enum is sent as its integer value, and the header's enums are cast back from
            // integers in the same way when the row is read.
            parameters.Add(new MySqlParameter("@tipoOrden", (int)tipoOrden));
            DataTable dt = ExecuteReaderParameters(new ConsultaOrden().buscarOrden().ToString(), tipoConexion);
            // Only the first row is used; if several rows matched, the rest are ignored.
            if (dt.Rows.Count == 0) return null;
            DataRow dr = dt.Rows[0];
            Orden orden = new Orden
            {
                idOrden = Convert.ToInt64(dr["idOrden"]),
                consecutivo = Convert.ToInt32(dr["consecutivo"]),
                tipoOrden = (TipoOrden)Convert.ToInt32(dr["tipoOrden"]),
                proveedor = new Proveedor { idProveedor = Convert.ToInt64(dr["idProveedor"]) },
                sucursal = new Sucursal { idSucursal = Convert.ToInt64(dr["idSucursal"]) },
                fechaEntrega = Convert.ToDateTime(dr["fechaEntrega"]),
                estatus = (EstatusOrden)Convert.ToInt32(dr["estatus"]),
                metodoSurtido = (MetodoSurtido)Convert.ToInt32(dr["metodoSurtido"]),
                comentarios = dr["comentarios"].ToString(),
                maquina = dr["maquina"].ToString(),
                referenciaOrden = dr["referenciaOrden"].ToString(),
                solicitante = dr["solicitante"].ToString(),
                usuarioSurtido = dr["usuarioSurtido"].ToString(),
                fechaSurtido = Convert.ToDateTime(dr["fechaSurtido"]),
                motivoCancelacion = dr["motivoCancelacion"].ToString(),
                usuarioCancelacion = dr["usuarioCancelacion"].ToString(),
                fechaCancelacion = Convert.ToDateTime(dr["fechaCancelacion"]),
                usuarioCreacion = dr["usuarioCreacion"].ToString(),
                fechaCreacion = Convert.ToDateTime(dr["fechaCreacion"]),
                fechaModificacion = Convert.ToDateTime(dr["fechaModificacion"]),
                usuarioModificacion = dr["usuarioModificacion"].ToString(),
                productosOrden = new List<ProductoOrden>()
            };

            // The header's parameters are replaced here, so the product query sees only @idOrden.
            // That id comes from the row just read, not from the method's arguments.
            parameters = new List<MySqlParameter>();
            parameters.Add(new MySqlParameter("@idOrden", orden.idOrden));
            foreach (DataRow p in ExecuteReaderParameters(new ConsultaOrden().buscarProductosOrden().ToString(), tipoConexion).Rows)
            {
                // Each row becomes a ProductoOrden. Quantities and prices are read as double,
                // while estatusProducto stays a plain integer rather than an enum.
                orden.productosOrden.Add(new ProductoOrden
                {
                    idProductoOrden = Convert.ToInt64(p["idProductoOrden"]),
                    idOrden = Convert.ToInt64(p["idOrden"]),
                    idProducto = Convert.ToInt64(p["idProducto"]),
                    cantidadSolicitada = Convert.ToDouble(p["cantidadSolicitada"]),
                    cantidadSurtida = Convert.ToDouble(p["cantidadSurtida"]),
                    precioCompraActual = Convert.ToDouble(p["precioCompraActual"]),
                    precioCompraOrden = Convert.ToDouble(p["precioCompraOrden"]),
                    idSucursal = Convert.ToInt64(p["idSucursal"]),
                    estatusProducto = Convert.ToInt32(p["estatusProducto"]),
                    productoReferencia = Convert.ToInt64(p["productoReferencia"]),
                    descripcion = p["descripcion"].ToString(),
                    codigoInterno = p["codigoInterno"].ToString(),
                    cantidadVenta = Convert.ToDouble(p["cantidadVenta"])
                });
            }
            return orden;
        }
    }
}
