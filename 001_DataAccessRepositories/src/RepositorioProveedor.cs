using Common.Querys;
using Common.ValueObjects;
using DataAccess.Contracts;
using MySql.Data.MySqlClient;
using System.Collections.Generic;
using System.Data;

namespace DataAccess.Repositories
{
    public class RepositorioProveedor : RepositorioMaestro, IRepositorioProveedor
    {
        private readonly ConsultaProveedor consultaProveedor = new ConsultaProveedor();

        /// <summary>
        /// The active suppliers by name (idProveedor, proveedor, telefono, contacto, condicion, correo,
        /// idPersona). With esCombo a placeholder row with idProveedor -1 comes first.
        /// </summary>
        public DataTable catalogo(bool esCombo, TipoConexion tipoConexion = TipoConexion.LOCAL)
        {
            DataTable dt = ExecuteReader(consultaProveedor.listaProveedor().ToString(), tipoConexion);
            if (esCombo)
            {
                DataRow dr = dt.NewRow();
                dr["idProveedor"] = -1;
                dr["proveedor"] = "SELECCIONE...";
                dt.Rows.InsertAt(dr, 0);
            }
            return dt;
        }

        /// <summary>The active suppliers of a product (ConsultaVarias.proveedoresProducto).</summary>
        public DataTable proveedoresProducto(long idProducto, TipoConexion tipoConexion = TipoConexion.LOCAL)
        {
            parameters = new List<MySqlParameter> { new MySqlParameter("@idProducto", idProducto) };
            return ExecuteReaderParameters(new ConsultaVarias().proveedoresProducto().ToString(), tipoConexion);
        }
    }
}
