/*
 * Reads and writes suppliers and their links to products over MySQL. Each method first replaces
 * the parameters member inherited from RepositorioMaestro, then runs one SQL text from
 * ConsultaProveedor, ConsultaVarias or built here with Tablas names, on the chosen TipoConexion.
 * Links are checked with validarProveedorExistente, inserted with guardarProveedorProducto, and
 * read, changed or deleted by idProveedorProducto. guardarProveedor and guardarProveedorProducto
 * take an id from nuevoId when the object holds 0 and write it back into the object. The supplier
 * row stores only idPersona, so its person must be saved first.
 */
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
                // NewRow gives the placeholder the table's columns, so every column besides
                // idProveedor and proveedor holds DBNull, and code reading telefono or idPersona
                // from the first row must allow for that. The row lives only in this in-memory
                // table and is never written to the database.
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
            // A new ConsultaVarias is made on each call, and its text must expect @idProducto, the
            // only parameter bound.
            return ExecuteReaderParameters(new ConsultaVarias().proveedoresProducto().ToString(), tipoConexion);
        }

        /// <summary>True when the supplier already supplies the product (leaving out the link's own row
        /// when it has an id; ConsultaVarias.validarProveedorExistente).</summary>
        public bool validarProveedorExistente(ProveedorProducto proveedorProducto, TipoConexion tipoConexion = TipoConexion.LOCAL)
        {
            // All three parameters are bound on every call while the text is chosen by
            // idProveedorProducto, so one list serves both the check for a new link and the check
            // that leaves out an existing one.
            parameters = new List<MySqlParameter>
            {
                new MySqlParameter("@idProveedor", proveedorProducto.idProveedor),
                new MySqlParameter("@idProducto", proveedorProducto.idProducto),
                new MySqlParameter("@idProveedorProducto", proveedorProducto.idProveedorProducto)
            };
            // Any returned row counts as a clash. Neither guardarProveedorProducto nor
            // actualizarProveedorProducto checks for duplicate links itself, so this must be
            // called before them.
            return ExecuteReaderParameters(new ConsultaVarias().validarProveedorExistente(proveedorProducto.idProveedorProducto).ToString(), tipoConexion).Rows.Count > 0;
        }

        /// <summary>Links a supplier to a product under its id, or a new one (model code and time) when it
        /// has none; returns the id, or 0.</summary>
        public long guardarProveedorProducto(ProveedorProducto proveedorProducto, TipoConexion tipoConexion = TipoConexion.LOCAL)
        {
            // The new id is written into the argument before the insert, so it stays on the object
            // even when the insert writes no row and 0 is returned.
            if (proveedorProducto.idProveedorProducto == 0)
                proveedorProducto.idProveedorProducto = nuevoId(proveedorProducto.CODIGO_MODELO, tipoConexion);
            parameters = new List<MySqlParameter>
            {
                new MySqlParameter("@idProveedorProducto", proveedorProducto.idProveedorProducto),
                new MySqlParameter("@idProducto", proveedorProducto.idProducto),
                new MySqlParameter("@idProveedor", proveedorProducto.idProveedor),
                new MySqlParameter("@fechaCreacion", proveedorProducto.fechaCreacion)
            };
            // fechaCreacion is taken from the object exactly as given; nothing here stamps the
            // clock.
            return ExecuteNonQuery(string.Format("insert into {0} (idProveedorProducto, idProducto, idProveedor, fechaCreacion) values (@idProveedorProducto, @idProducto, @idProveedor, @fechaCreacion)", Tablas.PROVEEDOR_PRODUCTO), tipoConexion) > 0 ? proveedorProducto.idProveedorProducto : 0;
        }

        /// <summary>Updates a supplier's own columns; returns its id, or 0 when no row has it.</summary>
        public long actualizarProveedor(Proveedor proveedor, TipoConexion tipoConexion = TipoConexion.LOCAL)
        {
            // parametrosProveedor binds no @idPersona, so the supplier's person link is not sent
            // with this update.
            parametrosProveedor(proveedor);
            return ExecuteNonQuery(consultaProveedor.actualizarProveedor().ToString(), tipoConexion) > 0 ? proveedor.idProveedor : 0;
        }

        /// <summary>A supplier-product link; null when there is none.</summary>
        public ProveedorProducto proveedorProductoPorId(long idProveedorProducto, TipoConexion tipoConexion = TipoConexion.LOCAL)
        {
            parameters = new List<MySqlParameter> { new MySqlParameter("@idProveedorProducto", idProveedorProducto) };
            DataTable dt = ExecuteReaderParameters(string.Format("select idProveedorProducto, idProducto, idProveedor, fechaCreacion from {0} where idProveedorProducto=@idProveedorProducto", Tablas.PROVEEDOR_PRODUCTO), tipoConexion);
            if (dt.Rows.Count == 0) return null;
            DataRow dr = dt.Rows[0];
            return new ProveedorProducto
            {
                idProveedorProducto = Convert.ToInt64(dr["idProveedorProducto"]),
                idProducto = Convert.ToInt64(dr["idProducto"]),
                idProveedor = Convert.ToInt64(dr["idProveedor"]),
                fechaCreacion = Convert.ToDateTime(dr["fechaCreacion"])
            };
        }

        /// <summary>Updates a link's supplier and product; returns its id, or 0 when no row has it.</summary>
        public long actualizarProveedorProducto(ProveedorProducto proveedorProducto, TipoConexion tipoConexion = TipoConexion.LOCAL)
        {
            parameters = new List<MySqlParameter>
            {
                new MySqlParameter("@idProveedorProducto", proveedorProducto.idProveedorProducto),
                new MySqlParameter("@idProducto", proveedorProducto.idProducto),
                new MySqlParameter("@idProveedor", proveedorProducto.idProveedor)
            };
            // Only the product and supplier are changed; fechaCreacion keeps its stored value, and
            // an id with no row returns 0.
            return ExecuteNonQuery(string.Format("update {0} set idProducto=@idProducto, idProveedor=@idProveedor where idProveedorProducto=@idProveedorProducto", Tablas.PROVEEDOR_PRODUCTO), tipoConexion) > 0 ? proveedorProducto.idProveedorProducto : 0;
        }

        /// <summary>Deletes a link; returns the rows deleted.</summary>
        public int eliminarProveedorProducto(long idProveedorProducto, TipoConexion tipoConexion = TipoConexion.LOCAL)
        {
            parameters = new List<MySqlParameter> { new MySqlParameter("@idProveedorProducto", idProveedorProducto) };
            // An id with no row deletes nothing and returns 0 instead of failing.
            return ExecuteNonQuery(string.Format("delete from {0} where idProveedorProducto=@idProveedorProducto", Tablas.PROVEEDOR_PRODUCTO), tipoConexion);
        }

        /// <summary>A supplier's own columns (persona holds only its id); null when there is none.</summary>
        public Proveedor proveedorPorId(long idProveedor, TipoConexion tipoConexion = TipoConexion.LOCAL)
        {
            parameters = new List<MySqlParameter> { new MySqlParameter("@idProveedor", idProveedor) };
            DataTable dt = ExecuteReaderParameters(string.Format("select idProveedor, idPersona, telefono, telefono2, observaciones, contacto, fax, condicion, correo, contactoCompra, contactoPago, metodoEnvio, estatus, fechaModificacion, usuarioModificacion from {0} where idProveedor=@idProveedor", Tablas.PROVEEDOR), tipoConexion);
            if (dt.Rows.Count == 0) return null;
            DataRow dr = dt.Rows[0];
            // estatus is stored as an integer and cast to EstatusEntidad, matching the (int) cast
            // in parametrosProveedor. persona is built holding only idPersona, and its other
            // fields stay unset.
            return new Proveedor
            {
                idProveedor = Convert.ToInt64(dr["idProveedor"]),
                persona = new Persona { idPersona = Convert.ToInt64(dr["idPersona"]) },
                telefono = dr["telefono"].ToString(),
                telefono2 = dr["telefono2"].ToString(),
                observaciones = dr["observaciones"].ToString(),
                contacto = dr["contacto"].ToString(),
                fax = dr["fax"].ToString(),
                condicion = dr["condicion"].ToString(),
                correo = dr["correo"].ToString(),
                contactoCompra = dr["contactoCompra"].ToString(),
                contactoPago = dr["contactoPago"].ToString(),
                metodoEnvio = dr["metodoEnvio"].ToString(),
                estatus = (EstatusEntidad)Convert.ToInt32(dr["estatus"]),
                fechaModificacion = Convert.ToDateTime(dr["fechaModificacion"]),
                usuarioModificacion = dr["usuarioModificacion"].ToString()
            };
        }

        /// <summary>Inserts a supplier (its person already saved) under its id, or a new one (model code
        /// and time) when it has none; returns the id, or 0.</summary>
        public long guardarProveedor(Proveedor proveedor, TipoConexion tipoConexion = TipoConexion.LOCAL)
        {
            // The id must be set before parametrosProveedor runs, because that method reads it
            // into @idProveedor.
            if (proveedor.idProveedor == 0)
                proveedor.idProveedor = nuevoId(proveedor.CODIGO_MODELO, tipoConexion);
            parametrosProveedor(proveedor);
            // This is added after parametrosProveedor because that method replaces the whole list;
            // a null persona is written as 0.
            parameters.Add(new MySqlParameter("@idPersona", proveedor.persona?.idPersona ?? 0));
            return ExecuteNonQuery(string.Format("insert into {0} (idProveedor, idPersona, telefono, telefono2, observaciones, contacto, fax, condicion, correo, contactoCompra, contactoPago, metodoEnvio, estatus, fechaModificacion, usuarioModificacion) " +
                "values (@idProveedor, @idPersona, @telefono, @telefono2, @observaciones, @contacto, @fax, @condicion, @correo, @contactoCompra, @contactoPago, @metodoEnvio, @estatus, @fechaModificacion, @usuarioModificacion)", Tablas.PROVEEDOR), tipoConexion) > 0 ? proveedor.idProveedor : 0;
        }

        /// <summary>
        /// Builds the columns shared by insert and update, without idPersona, which only
        /// guardarProveedor adds; estatus is sent as its integer value.
        /// </summary>
        private void parametrosProveedor(Proveedor proveedor)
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
        }
    }
}
