using Common.Entities;
using Common.FacturacionCommon;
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
    public class RepositorioProducto : RepositorioMaestro, IRepositorioProducto
    {
        private readonly ConsultaProducto consultaProducto = new ConsultaProducto();

        /// <summary>The active product with this internal code, else with this barcode; 0 when none.</summary>
        public long buscarIdProducto(string codigo, TipoConexion tipoConexion = TipoConexion.LOCAL)
        {
            parameters = new List<MySqlParameter> { new MySqlParameter("@codigoInterno", codigo.Trim()) };
            DataTable dt = ExecuteReaderParameters(consultaProducto.buscarCodigoInternoBarra(true).ToString(), tipoConexion);
            if (dt.Rows.Count == 0)
            {
                parameters = new List<MySqlParameter> { new MySqlParameter("@codigoBarra", codigo.Trim()) };
                dt = ExecuteReaderParameters(consultaProducto.buscarCodigoInternoBarra(false).ToString(), tipoConexion);
            }
            return dt.Rows.Count == 0 ? 0 : Convert.ToInt64(dt.Rows[0]["idProducto"]);
        }

        /// <summary>
        /// A product's sale line for a quantity: price, IVA part of the amount (when the product pays
        /// IVA, at its tasaCuota or 16%) and the number of promotions in force for it.
        /// </summary>
        public ProductoVenta productoVenta(long idProducto, int cantidad, TipoConexion tipoConexion = TipoConexion.LOCAL)
        {
            parameters = new List<MySqlParameter> { new MySqlParameter("@idProducto", idProducto) };
            string sql = string.Format("select A.idProducto,A.codigoInterno,A.descripcion,A.precioVenta,A.precioCompra,A.cantidadVenta,A.productoReferencia,A.aplicaIva,A.tasaCuota, " +
                "(select count(0) from {1} B where B.productoBase=A.idProducto and B.estatus in (0,1) and DATE_FORMAT(now(),'%Y-%m-%d') between B.inicioVigencia and B.finVigencia) as cuantasPromociones " +
                "from {0} A where A.idProducto=@idProducto", Tablas.PRODUCTO, Tablas.PROMOCION);
            DataTable dt = ExecuteReaderParameters(sql, tipoConexion);
            if (dt.Rows.Count == 0) return null;
            DataRow dr = dt.Rows[0];
            double precioVenta = Convert.ToDouble(dr["precioVenta"]);
            double tasa = Convert.ToDouble(dr["tasaCuota"]) > 0 ? Convert.ToDouble(dr["tasaCuota"]) : 0.16;
            double importe = precioVenta * cantidad;
            return new ProductoVenta
            {
                idProducto = Convert.ToInt64(dr["idProducto"]),
                codigoInterno = dr["codigoInterno"].ToString(),
                descripcion = dr["descripcion"].ToString(),
                cantidad = cantidad,
                precioVenta = precioVenta,
                precioCompra = Convert.ToDecimal(dr["precioCompra"]),
                cantidadVenta = Convert.ToDouble(dr["cantidadVenta"]),
                productoReferencia = Convert.ToInt64(dr["productoReferencia"]),
                importe = (decimal)importe,
                iva = Convert.ToBoolean(dr["aplicaIva"]) ? Math.Round(importe - importe / (1 + tasa), 2) : 0,
                cuantasPromociones = Convert.ToInt32(dr["cuantasPromociones"])
            };
        }

        /// <summary>A product with its row for the branch, or null when it has none there.</summary>
        public Producto productoPorId(long idProducto, long idSucursal, TipoConexion tipoConexion = TipoConexion.LOCAL)
        {
            parameters = new List<MySqlParameter> { new MySqlParameter("@idProducto", idProducto), new MySqlParameter("@idSucursal", idSucursal) };
            DataTable dt = ExecuteReaderParameters(consultaProducto.obtenerProductoPorId().ToString(), tipoConexion);
            if (dt.Rows.Count == 0) return null;
            DataRow dr = dt.Rows[0];
            return new Producto
            {
                idProducto = Convert.ToInt64(dr["idProducto"]),
                codigoInterno = dr["codigoInterno"].ToString(),
                descripcion = dr["descripcion"].ToString(),
                precioVenta = Convert.ToDecimal(dr["precioVenta"]),
                cantidadVenta = Convert.ToDouble(dr["cantidadVenta"]),
                clasificacion = dr["clasificacion"].ToString(),
                estatus = dr["estatus"].ToString(),
                existencia = Convert.ToDouble(dr["existencia"]),
                reorden = Convert.ToDouble(dr["reorden"]),
                promedioVentaDiario = Convert.ToDouble(dr["promedioVentaDiario"]),
                productoReferencia = new Producto { idProducto = Convert.ToInt64(dr["productoReferencia"]) },
                unidad = new CfdiUnidad { idUnidad = Convert.ToInt32(dr["idUnidad"]) }
            };
        }
    }
}
