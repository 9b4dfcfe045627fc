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

        /// <summary>True when the supplier already supplies the product (leaving out the link's own row
        /// when it has an id; ConsultaVarias.validarProveedorExistente).</summary>
        public bool validarProveedorExistente(ProveedorProducto proveedorProducto, TipoConexion tipoConexion = TipoConexion.LOCAL)
        {
            parameters = new List<MySqlParameter>
            {
                new MySqlParameter("@idProveedor", proveedorProducto.idProveedor),
                new MySqlParameter("@idProducto", proveedorProducto.idProducto),
                new MySqlParameter("@idProveedorProducto", proveedorProducto.idProveedorProducto)
            };
            return ExecuteReaderParameters(new ConsultaVarias().validarProveedorExistente(proveedorProducto.idProveedorProducto).ToString(), tipoConexion).Rows.Count > 0;
        }

        /// <summary>Links a supplier to a product under a new id (model code and time); returns the id,
        /// or 0.</summary>
        public long guardarProveedorProducto(ProveedorProducto proveedorProducto, TipoConexion tipoConexion = TipoConexion.LOCAL)
        {
            parameters = new List<MySqlParameter> { new MySqlParameter("@CODIGO_MODELO", proveedorProducto.CODIGO_MODELO) };
            proveedorProducto.idProveedorProducto = Convert.ToInt64(ExecuteReaderParameters("select CONCAT(@CODIGO_MODELO,left(date_format(NOW(3),'%Y%m%d%H%i%s%f'),16)) as idProveedorProducto", tipoConexion).Rows[0]["idProveedorProducto"]);
            parameters = new List<MySqlParameter>
            {
                new MySqlParameter("@idProveedorProducto", proveedorProducto.idProveedorProducto),
                new MySqlParameter("@idProducto", proveedorProducto.idProducto),
                new MySqlParameter("@idProveedor", proveedorProducto.idProveedor),
                new MySqlParameter("@fechaCreacion", proveedorProducto.fechaCreacion)
            };
            return ExecuteNonQuery(string.Format("insert into {0} (idProveedorProducto, idProducto, idProveedor, fechaCreacion) values (@idProveedorProducto, @idProducto, @idProveedor, @fechaCreacion)", Tablas.PROVEEDOR_PRODUCTO), tipoConexion) > 0 ? proveedorProducto.idProveedorProducto : 0;
        }

        /// <summary>Updates a supplier's own columns; returns its id, or 0 when no row has it.</summary>
        public long actualizarProveedor(Proveedor proveedor, TipoConexion tipoConexion = TipoConexion.LOCAL)
        {
            parameters = new List<MySqlParameter>
            {
                new MySqlParameter("@idProveedor", proveedor.idProveedor),
                new MySqlParameter("@telefono", proveedor.telefono),
                new MySqlParameter("@telefono2", proveedor.telefono2),
                new MySqlParameter("@observaciones", proveedor.observaciones),
                new MySqlParameter("@contacto", proveedor.contacto),
                new MySqlParameter("@fax", proveedor.fax),
                new MySqlParameter("@condicion", proveedor.condicion),
                new MySqlParameter("@correo", proveedor.correo),
                new MySqlParameter("@contactoCompra", proveedor.contactoCompra),
                new MySqlParameter("@contactoPago", proveedor.contactoPago),
                new MySqlParameter("@metodoEnvio", proveedor.metodoEnvio),
                new MySqlParameter("@estatus", (int)proveedor.estatus),
                new MySqlParameter("@fechaModificacion", proveedor.fechaModificacion),
                new MySqlParameter("@usuarioModificacion", proveedor.usuarioModificacion)
            };
            return ExecuteNonQuery(consultaProveedor.actualizarProveedor().ToString(), tipoConexion) > 0 ? proveedor.idProveedor : 0;
        }
    }
}
