/*
 * Keeps a catalog of uniforms in MySQL, each tied to a product whose internal code is joined in
 * for display. All SQL is built once in the constructor from Tablas names. Each method refills the
 * inherited parameters field and then calls an inherited execute helper. entityAdd may first ask
 * the database for a time-based identifier. entityUpdate rewrites every column except the code and
 * creation fields. The lookups by id and by code map one joined row into a Uniforme, or return
 * null.
 */
namespace DataAccess.Repositories
{
    using Common.Entities;
    using Common.Objetos;
    using Common.ValueObjects;
    using DataAccess.Contracts;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Linq;
    using System.Text;
    using MySql.Data.MySqlClient;

    public class RepositorioUniformes : RepositorioMaestro, IRepositorioUniformes
    {
        /// <summary>
        /// Instrucción de inserción del uniforme.
        /// </summary>
        private StringBuilder insert;

        /// <summary>
        /// Instrucción para obtener el catalogo de uniformes.
        /// </summary>
        private StringBuilder select;

        /// <summary>
        /// Instrucción de edición del uniforme.
        /// </summary>
        private StringBuilder update;

        /// <summary>
        /// Instrucción para obtener el uniforme por id.
        /// </summary>
        private StringBuilder selectUniformePorId;

        /// <summary>
        /// Instrucción para obtener el uniforme por código.
        /// </summary>
        private StringBuilder selectUniformePorCodigo;

        /// <summary>
        /// Instrucción para obtener el siguiente id del uniforme.
        /// </summary>
        private StringBuilder selectObtenerId;

        /// <summary>
        /// Constructor.
        /// </summary>
        public RepositorioUniformes()
            : base()
        {
            // Ten columns match ten @ names by position, and entityAdd binds all of them.
            insert = new StringBuilder(string.Format("insert into {0} (" +
                "idUniforme," +
                "codigo," +
                "descripcion," +
                "costo," +
                "estatus," +
                "fechaCreacion," +
                "usuarioCreacion," +
                "fechaModificacion," +
                "usuarioModificacion," +
                "idProducto" +
            ") values (" +
                "@idUniforme," +
                "@codigo," +
                "@descripcion," +
                "@costo," +
                "@estatus," +
                "@fechaCreacion," +
                "@usuarioCreacion," +
                "@fechaModificacion," +
                "@usuarioModificacion," +
                "@idProducto)",
           Tablas.UNIFORME));

            // The left join keeps uniforms whose idProducto has no matching product; for those,
            // codigoProducto comes back NULL and is read as an empty string. There is no where
            // clause and no order by, so every uniform is listed in the order the server returns.
            select = new StringBuilder(string.Format("select " +
                "A.idUniforme," +
                "A.codigo," +
                "A.descripcion," +
                "A.costo," +
                "A.estatus," +
                "A.fechaCreacion," +
                "A.usuarioCreacion," +
                "A.fechaModificacion," +
                "A.usuarioModificacion," +
                "A.idProducto," +
                "B.codigoInterno as codigoProducto " +
            "from {0} A left join {1} B on (A.idProducto=B.idProducto)",
           Tablas.UNIFORME, Tablas.PRODUCTO));

            // Same column list as select, so the mapping code reads the same names; only the where
            // clause differs.
            selectUniformePorId = new StringBuilder(string.Format("select " +
                "A.idUniforme," +
                "A.codigo," +
                "A.descripcion," +
                "A.costo," +
                "A.estatus," +
                "A.fechaCreacion," +
                "A.usuarioCreacion," +
                "A.fechaModificacion," +
                "A.usuarioModificacion," +
                "A.idProducto," +
                "B.codigoInterno as codigoProducto " +
            "from {0} A left join {1} B on (A.idProducto=B.idProducto) " +
            "where A.idUniforme=@idUniforme",
           Tablas.UNIFORME, Tablas.PRODUCTO));

            // Matches the stored code exactly as the parameter is bound.
            selectUniformePorCodigo = new StringBuilder(string.Format("select " +
               "A.idUniforme," +
               "A.codigo," +
               "A.descripcion," +
               "A.costo," +
               "A.estatus," +
               "A.fechaCreacion," +
               "A.usuarioCreacion," +
               "A.fechaModificacion," +
               "A.usuarioModificacion," +
               "A.idProducto," +
               "B.codigoInterno as codigoProducto " +
           "from {0} A left join {1} B on (A.idProducto=B.idProducto) " +
           "where A.codigo=@codigo",
          Tablas.UNIFORME, Tablas.PRODUCTO));

            // Returns @CODIGO_MODELO followed by 16 time digits: 14 for the date and time and 2
            // for hundredths of a second. Unlike promotions, no sequence number is taken, so the
            // same code in the same hundredth gives the same id.
            selectObtenerId = new StringBuilder("select CONCAT(@CODIGO_MODELO,left(date_format(NOW(3),'%Y%m%d%H%i%s%f'),16)) as idUniforme");

            
            // codigo, fechaCreacion and usuarioCreacion are not in the set list, so they keep the
            // values written at insert time.
            update = new StringBuilder(string.Format("update {0} set " +
                "descripcion=@descripcion, " +
                "costo=@costo, " +
                "estatus=@estatus, " +
                "usuarioModificacion=@usuarioModificacion, " +
                "fechaModificacion=@fechaModificacion, " +
                "idProducto=@idProducto " +
            "where idUniforme=@idUniforme", Tablas.UNIFORME));


        }


        /// <summary>
        /// Obtiene el catalogo de uniformes
        /// </summary>
        /// <param name="esCombo">Indica si se usa el método para combo</param>
        /// <returns>Listado de uniformes.</returns>
        public IEnumerable<Uniforme> catalogo(bool esCombo)
        {
            List<Uniforme> uniformes = new List<Uniforme>();
            
            // The connection type is fixed to Default here, while the other methods take it from
            // the caller.
            DataTable dataTable = ExecuteReader(select.ToString(), TipoConexion.Default);
            // For combo boxes, a placeholder with idUniforme -1 is added first, so callers treat
            // -1 as nothing chosen. The list then has one entry more than the table has rows.
            if (esCombo)
            {
                uniformes.Add(new Uniforme
                        {
                            idUniforme = -1,
                            descripcion = "SELECCIONE..."
                        });
            }
            if (dataTable.Rows.Count > 0)
            {
                
                foreach (DataRow dataRow in dataTable.Rows)
                {
                    // Only the fields a list needs are read; audit dates and users stay at their
                    // defaults. A NULL idUniforme, costo, estatus or idProducto becomes an empty
                    // string, and the parse throws FormatException.
                    uniformes.Add(new Uniforme
                        {
                            idUniforme = long.Parse(dataRow["idUniforme"].ToString()),
                            codigo = dataRow["codigo"].ToString(),
                            descripcion = dataRow["descripcion"].ToString(),
                            costo = double.Parse(dataRow["costo"].ToString()),
                            estatus = (EstatusEntidad)int.Parse(dataRow["estatus"].ToString()),
                            idProducto = long.Parse(dataRow["idProducto"].ToString()),
                            codigoProducto = dataRow["codigoProducto"].ToString()
                        });
                }
            }
            return uniformes;
        }

        /// <summary>
        /// Agrega el uniforme.
        /// </summary>
        /// <param name="uniforme">Entidad a insertar.</param>
        /// <param name="tipoConexion">Enum que indica la transaccion</param>
        /// <returns>Identificador generado, en caso contario 0.</returns>
        public Int64 entityAdd(Uniforme uniforme, TipoConexion tipoConexion)
        {

            // Stays 0 when nothing is inserted, so callers read 0 as failure.
            Int64 idString = 0;
            parameters = new List<MySqlParameter>();
            //En caso de no traer el Id asignado
            parameters.Add(new MySqlParameter("@CODIGO_MODELO", uniforme.CODIGO_MODELO));
            // An id is generated only for a new uniform (idUniforme 0) on the default connection;
            // otherwise the caller's id is inserted as it is. @CODIGO_MODELO, bound just above, is
            // the only parameter the id query uses.
            if (uniforme.idUniforme == 0 && tipoConexion == TipoConexion.Default)
            {

                // The result is read with long.Parse, so CODIGO_MODELO must be numeric. A code of
                // four or more digits makes the value longer than Int64 can hold, and
                // OverflowException is thrown.
                DataTable dataTable = ExecuteReaderParameters(selectObtenerId.ToString(), tipoConexion);
                if (dataTable.Rows.Count == 0)
                {
                    // No row means no id, so nothing is inserted and 0 is returned.
                    return idString;
                }
                DataRow dataRow = dataTable.Rows[0];
                // The id is written onto the caller's object, which keeps it even if the insert
                // then affects no row.
                uniforme.idUniforme = long.Parse(dataRow["idUniforme"].ToString());
            }
            // Clearing drops the generator's parameter so the insert runs with its own names only.
            parameters.Clear();
            parameters.Add(new MySqlParameter("@idUniforme", uniforme.idUniforme));
            // Description and code are stored in upper case. A null in either throws
            // NullReferenceException before the insert runs.
            parameters.Add(new MySqlParameter("@descripcion", uniforme.descripcion.ToUpper()));
            parameters.Add(new MySqlParameter("@codigo", uniforme.codigo.ToUpper()));
            parameters.Add(new MySqlParameter("@costo", uniforme.costo));
            parameters.Add(new MySqlParameter("@estatus", uniforme.estatus));
            parameters.Add(new MySqlParameter("@fechaCreacion", uniforme.fechaCreacion));
            parameters.Add(new MySqlParameter("@usuarioCreacion", uniforme.usuarioCreacion));
            parameters.Add(new MySqlParameter("@fechaModificacion", uniforme.fechaModificacion));
            parameters.Add(new MySqlParameter("@usuarioModificacion", uniforme.usuarioModificacion));
            parameters.Add(new MySqlParameter("@idProducto", uniforme.idProducto));

            int resultado = ExecuteNonQuery(insert.ToString(), tipoConexion);

            if (resultado > 0)
            {
                // Returns the id actually inserted, whether generated above or supplied by the
                // caller.
                idString = uniforme.idUniforme;
            }
            return idString;
        }

        /// <summary>
        /// Listado general de uniformes. No se utiliza.
        /// </summary>
        /// <returns>Siempre null.</returns>
        public IEnumerable<Uniforme> entityList()
        {
            return null;
        }

        /// <summary>
        /// Actualiza el uniforme
        /// </summary>
        /// <param name="uniforme">Entidad que recibe los parámetros para el update</param>
        /// <param name="tipoConexion">Enum que indica la transaccion</param>
        /// <returns>Identificador del uniforme, en caso contrario 0.</returns>
        public Int64 entityUpdate(Uniforme uniforme, TipoConexion tipoConexion)
        {
            Int64 idString = 0;

            parameters = new List<MySqlParameter>();
            parameters.Add(new MySqlParameter("@idUniforme", uniforme.idUniforme));
            // Description is uppercased as in entityAdd, so edited rows keep the same case rule. A
            // null description or code throws NullReferenceException before the update.
            parameters.Add(new MySqlParameter("@descripcion", uniforme.descripcion.ToUpper()));
            parameters.Add(new MySqlParameter("@codigo", uniforme.codigo.ToUpper()));
            parameters.Add(new MySqlParameter("@costo", uniforme.costo));
            parameters.Add(new MySqlParameter("@estatus", uniforme.estatus));
            parameters.Add(new MySqlParameter("@fechaModificacion", uniforme.fechaModificacion));
            parameters.Add(new MySqlParameter("@usuarioModificacion", uniforme.usuarioModificacion));
            parameters.Add(new MySqlParameter("@idProducto", uniforme.idProducto));

            // An idUniforme with no row changes nothing, and the method returns 0.
            int resultado = ExecuteNonQuery(update.ToString(), tipoConexion);

            if (resultado > 0)
            {
                idString = uniforme.idUniforme;
            }
            return idString;
        }

        /// <summary>
        /// Busca el uniforme por el código
        /// </summary>
        /// <param name="codigo">Indica el código del uniforme</param>
        /// <returns>Uniforme encontradpo</returns>
        public Uniforme uniformePorCodigo(string codigo, TipoConexion tipoConexion)
        {
            // Stays null when no uniform has this code.
            Uniforme uniforme = null;
            parameters = new List<MySqlParameter>();
            // The code is bound as given, while entityAdd stores codes in upper case.
            parameters.Add(new MySqlParameter("@codigo", codigo));

            // If more than one row shares the code, only the first returned is used.
            DataTable dataTable = ExecuteReaderParameters(selectUniformePorCodigo.ToString(), tipoConexion);
            if (dataTable.Rows.Count > 0)
            {
                uniforme = new Uniforme();
                DataRow dataRow = dataTable.Rows[0];
                uniforme.idUniforme = long.Parse(dataRow["idUniforme"].ToString());
                uniforme.descripcion = dataRow["descripcion"].ToString();
                uniforme.codigo = dataRow["codigo"].ToString();
                uniforme.costo = double.Parse(dataRow["costo"].ToString());
                uniforme.estatus = (EstatusEntidad)int.Parse(dataRow["estatus"].ToString());
                uniforme.fechaCreacion = Convert.ToDateTime(dataRow["fechaCreacion"].ToString());
                uniforme.usuarioCreacion = dataRow["usuarioCreacion"].ToString();
                uniforme.fechaModificacion = Convert.ToDateTime(dataRow["fechaModificacion"].ToString());
                uniforme.usuarioModificacion = dataRow["usuarioModificacion"].ToString();

                // A uniform with no matching product gets an empty codigoProducto, but a NULL
                // idProducto makes long.Parse throw FormatException.
                uniforme.idProducto = long.Parse(dataRow["idProducto"].ToString());
                uniforme.codigoProducto = dataRow["codigoProducto"].ToString();
            }
            return uniforme;
        }

        /// <summary>
        /// Busca el uniforme por el identificador
        /// </summary>
        /// <param name="idUniforme">Indica el id del uniforme</param>
        /// <returns>Uniforme encontradpo</returns>
        public Uniforme uniformePorId(long idUniforme, TipoConexion tipoConexion)
        {
            // Stays null when no uniform has this id.
            Uniforme uniforme = null;
            parameters = new List<MySqlParameter>();
            parameters.Add(new MySqlParameter("@idUniforme", idUniforme));

            // The row is mapped with the same fields and parse rules as uniformePorCodigo.
            DataTable dataTable = ExecuteReaderParameters(selectUniformePorId.ToString(), tipoConexion);
            if (dataTable.Rows.Count > 0)
            {
                uniforme = new Uniforme();
                DataRow dataRow = dataTable.Rows[0];
                uniforme.idUniforme = long.Parse(dataRow["idUniforme"].ToString());
                uniforme.descripcion = dataRow["descripcion"].ToString();
                uniforme.codigo = dataRow["codigo"].ToString();
                uniforme.costo = double.Parse(dataRow["costo"].ToString());
                uniforme.estatus = (EstatusEntidad)int.Parse(dataRow["estatus"].ToString());
                uniforme.fechaCreacion = Convert.ToDateTime(dataRow["fechaCreacion"].ToString());
                uniforme.usuarioCreacion = dataRow["usuarioCreacion"].ToString();
                uniforme.fechaModificacion = Convert.ToDateTime(dataRow["fechaModificacion"].ToString());
                uniforme.usuarioModificacion = dataRow["usuarioModificacion"].ToString();
                uniforme.idProducto = long.Parse(dataRow["idProducto"].ToString());
                uniforme.codigoProducto = dataRow["codigoProducto"].ToString();
            }
            return uniforme;
        }
    }
}
