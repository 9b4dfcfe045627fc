/*
 * Reads and maintains the CFDI invoicing catalogs: any catalog table by name, the colonias of a
 * postal code, the units of measure, one colonia by id, and the latest issuer of a branch. It also
 * inserts and updates colonias. The readers can prepend a SELECCIONE... placeholder for combo
 * boxes, and the single-row lookups return null when nothing matches. The colonia writes share one
 * parameter builder, so insert and update bind the same three names.
 */
using Common.FacturacionCommon;
using Common.Objetos;
using Common.ValueObjects;
using DataAccess.Contracts;
using MySql.Data.MySqlClient;
using System;
using System.Collections.Generic;
using System.Data;

namespace DataAccess.Repositories
{
    public class RepositorioCatalogosFacturacion : RepositorioMaestro, IRepositorioCatalogosFacturacion
    {
        /// <summary>
        /// A SAT (or product) catalog table whole, by its key; with esCombo a placeholder row (descripcion
        /// "SELECCIONE...") comes first, under the key the screens refuse: "---" for the uso CFDI,
        /// "00" (0 for a numeric key) for the others. tabla and valor are the Modelo's own names.
        /// </summary>
        public DataTable catalogo(string tabla, string valor, bool esCombo, TipoConexion tipoConexion)
        {
            // Table and column names cannot be bound as MySQL parameters, so both arguments are
            // formatted into the SQL text as given, and no parameters list is set.
            DataTable dt = ExecuteReader(string.Format("select * from {0} order by {1}", tabla, valor), tipoConexion);
            if (esCombo)
            {
                // NewRow only builds a row with this table's columns, and InsertAt places it
                // first. Columns other than the key and descripcion are left unset. The table must
                // have a descripcion column, or the assignment throws.
                DataRow dr = dt.NewRow();
                dr[valor] = valor == "usoCfdi" ? "---" : "00";
                dr["descripcion"] = "SELECCIONE...";
                dt.Rows.InsertAt(dr, 0);
            }
            return dt;
        }

        /// <summary>The colonias of a postal code (idCodigoPostal, codigoPostal, descripcion) by name;
        /// with esCombo a "SELECCIONE..." row comes first.</summary>
        public DataTable catalogoColoniasCodigoPostal(bool esCombo, string codigoPostal, TipoConexion tipoConexion)
        {
            parameters = new List<MySqlParameter> { new MySqlParameter("@codigoPostal", codigoPostal) };
            // Only the postal code is a parameter, and the table name is written into the text. An
            // unknown code gives an empty table, or just the placeholder when esCombo is set.
            DataTable dt = ExecuteReaderParameters("select idCodigoPostal, codigoPostal, descripcion from cfdicodigopostal where codigoPostal = @codigoPostal order by descripcion", tipoConexion);
            if (esCombo)
            {
                DataRow dr = dt.NewRow();
                // The placeholder carries the searched code, so its codigoPostal equals that of
                // every row after it. idCodigoPostal -1 marks it as the placeholder.
                dr["idCodigoPostal"] = -1;
                dr["codigoPostal"] = codigoPostal;
                dr["descripcion"] = "SELECCIONE...";
                dt.Rows.InsertAt(dr, 0);
            }
            return dt;
        }

        /// <summary>The units of measure by name; with esCombo a placeholder with idUnidad -1 comes first.</summary>
        public List<CfdiUnidad> catalogoUnidad(bool esCombo, TipoConexion tipoConexion)
        {
            List<CfdiUnidad> unidades = new List<CfdiUnidad>();
            if (esCombo)
            {
                // Added before the query runs, so it ends up first. Its claveUnidad is empty.
                unidades.Add(new CfdiUnidad { idUnidad = -1, claveUnidad = "", unidad = "SELECCIONE...", descripcion = "SELECCIONE..." });
            }
            // No parameters are used here, and the table name comes from Tablas.
            foreach (DataRow dr in ExecuteReader(string.Format("select idUnidad, claveUnidad, unidad from {0} order by unidad", Tablas.CFDI_UNIDAD), tipoConexion).Rows)
            {
                // descripcion repeats unidad, so the data rows and the placeholder fill the same
                // display fields.
                unidades.Add(new CfdiUnidad
                {
                    idUnidad = int.Parse(dr["idUnidad"].ToString()),
                    claveUnidad = dr["claveUnidad"].ToString(),
                    unidad = dr["unidad"].ToString(),
                    descripcion = dr["unidad"].ToString()
                });
            }
            return unidades;
        }

        /// <summary>A postal code's colonia by id, or null.</summary>
        public CfdiCodigoPostal codigoPostalPorId(long idCodigoPostal, TipoConexion tipoConexion)
        {
            parameters = new List<MySqlParameter> { new MySqlParameter("@idCodigoPostal", idCodigoPostal) };
            DataTable dt = ExecuteReaderParameters("select idCodigoPostal, codigoPostal, descripcion from cfdicodigopostal where idCodigoPostal = @idCodigoPostal", tipoConexion);
            // Only the first row is read. A missing id gives null, not an exception.
            if (dt.Rows.Count == 0)
            {
                return null;
            }
            return new CfdiCodigoPostal
            {
                idCodigoPostal = long.Parse(dt.Rows[0]["idCodigoPostal"].ToString()),
                codigoPostal = dt.Rows[0]["codigoPostal"].ToString(),
                descripcion = dt.Rows[0]["descripcion"].ToString()
            };
        }

        /// <summary>The CFDI issuer of a branch (the latest when there are several), or null.</summary>
        public CfdiEmisor emisorCfdi(long idSucursal, TipoConexion tipoConexion)
        {
            parameters = new List<MySqlParameter> { new MySqlParameter("@idSucursal", idSucursal) };
            // Ordering by idEmisor descending with limit 1 keeps the highest idEmisor when a
            // branch has several issuers.
            DataTable dt = ExecuteReaderParameters(string.Format("select * from {0} where idSucursal = @idSucursal order by idEmisor desc limit 1", Tablas.CFDI_EMISOR), tipoConexion);
            if (dt.Rows.Count == 0)
            {
                return null;
            }
            DataRow dr = dt.Rows[0];
            // String fields go through ToString, so a null column becomes an empty string. The two
            // dates go through Convert.ToDateTime.
            return new CfdiEmisor
            {
                idEmisor = int.Parse(dr["idEmisor"].ToString()),
                idSucursal = long.Parse(dr["idSucursal"].ToString()),
                rfc = dr["rfc"].ToString(),
                nombre = dr["nombre"].ToString(),
                regimen = dr["regimen"].ToString(),
                version = dr["version"].ToString(),
                monedaDefault = dr["monedaDefault"].ToString(),
                lugarExpedicionCp = dr["lugarExpedicionCp"].ToString(),
                lugarExpedicion = dr["lugarExpedicion"].ToString(),
                serie = dr["serie"].ToString(),
                rutaComprobantes = dr["rutaComprobantes"].ToString(),
                rutaCsdCer = dr["rutaCsdCer"].ToString(),
                rutaCsdKey = dr["rutaCsdKey"].ToString(),
                clavePrivada = dr["clavePrivada"].ToString(),
                apiKey = dr["apiKey"].ToString(),
                urlServicio = dr["urlServicio"].ToString(),
                usuarioCreacion = dr["usuarioCreacion"].ToString(),
                fechaCreacion = Convert.ToDateTime(dr["fechaCreacion"]),
                usuarioModificacion = dr["usuarioModificacion"].ToString(),
                fechaModificacion = Convert.ToDateTime(dr["fechaModificacion"])
            };
        }

        /// <summary>Inserts the colonia under its own id; returns the id.</summary>
        public long guardarCodigoPostal(CfdiCodigoPostal cfdiCodigoPostal, TipoConexion tipoConexion)
        {
            // The id is supplied by the caller and inserted as it is. The database generates
            // nothing here.
            parameters = valoresCodigoPostal(cfdiCodigoPostal);
            ExecuteNonQuery("insert into cfdicodigopostal (idCodigoPostal, codigoPostal, descripcion) values (@idCodigoPostal, @codigoPostal, @descripcion)", tipoConexion);
            // Returns the caller's id. The count from ExecuteNonQuery is not checked.
            return cfdiCodigoPostal.idCodigoPostal;
        }

        /// <summary>Rewrites the colonia's code and name; returns the rows changed.</summary>
        public long actualizarCodigoPostal(CfdiCodigoPostal cfdiCodigoPostal, TipoConexion tipoConexion)
        {
            parameters = valoresCodigoPostal(cfdiCodigoPostal);
            // The int count is widened to long. An id that matches no row changes nothing.
            return ExecuteNonQuery("update cfdicodigopostal set codigoPostal = @codigoPostal, descripcion = @descripcion where idCodigoPostal = @idCodigoPostal", tipoConexion);
        }

        private static List<MySqlParameter> valoresCodigoPostal(CfdiCodigoPostal cfdiCodigoPostal)
        {
            return new List<MySqlParameter>
            {
                new MySqlParameter("@idCodigoPostal", cfdiCodigoPostal.idCodigoPostal),
                new MySqlParameter("@codigoPostal", cfdiCodigoPostal.codigoPostal),
                new MySqlParameter("@descripcion", cfdiCodigoPostal.descripcion)
            };
        }
    }
}
