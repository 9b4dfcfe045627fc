/*
 * Stores and reads promotion rows in a MySQL table. The SQL text is held in StringBuilder fields
 * built once in the constructor, plus queries taken from ConsultaPromocion. Each public method
 * first refills the inherited parameters field. It then calls an inherited execute helper that
 * takes only the statement text and the connection type, so every value must be added before that
 * call. entityAdd can ask the database for a consecutive number and a time-based identifier before
 * it inserts. entityUpdate rewrites only status, validity dates and audit fields. The lookup
 * methods turn joined result rows back into Promocion objects with nested Producto values.
 */
namespace DataAccess.Repositories
{
    #region Using

    using Common.Cache;
    using Common.Entities;
    using Common.Objetos;
    using Common.Querys;
    using Common.ValueObjects;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Text;
    using DataAccess.Contracts;
    using MySql.Data.MySqlClient;

    #endregion
    /// <summary>
    /// Repositorio para los métodos de Promoción.
    /// </summary>
    public class RepositorioPromocion : RepositorioMaestro, IRepositorioPromocion
    {
        /// <summary>
        /// Instrucción para obtener el consecutivo y el identificador de la promoción.
        /// </summary>
        private StringBuilder selectSecuenciaIdentificador;

        /// <summary>
        /// Instrucción de inserción de una Promoción.
        /// </summary>
        private StringBuilder insertPromocion;


        /// <summary>
        /// Instrucción de actualización de Promoción.
        /// </summary>
        private StringBuilder updatePromocion = null;


        /// <summary>
        /// Instrucción para obtener la cantidad de promociones 
        /// existentes.
        /// </summary>
        private StringBuilder selectPromocionExistente;

        /// <summary>
        /// Contructor.
        /// </summary>
        public RepositorioPromocion()
        {
            // Columns and placeholders match by position: the nth column takes the nth @ name.
            // Every @ name here must be bound in entityAdd or the insert fails. The table name is
            // put into the text by string.Format from Tablas.PROMOCION, so it is fixed when the
            // repository is built and is not a parameter.
            insertPromocion = new StringBuilder(string.Format("insert into {0} (" +
               "idPromocion," +
               "codigo," +
               "consecutivo," +
               "descripcion," +
               "descripcionLarga," +
               "inicioVigencia," +
               "finVigencia," +
               "estatus," +
               "tipoPromocion," +
               "productoBase," +
               "cantidadProductoBase," +
               "productoPromocion," +
               "cantidadProductoPromocion," +
               "procentajePromocion," +
               "sucursalAlta," +
               "fechaCreacion," +
               "usuarioCreacion," +
               "fechaModificacion," +
               "usuarioModificacion," +
               "cantidadBase" +
           ")values (" +
               "@idPromocion," +
               "@codigo," +
               "@consecutivo," +
               "@descripcion," +
               "@descripcionLarga," +
               "@inicioVigencia," +
               "@finVigencia," +
               "@estatus," +
               "@tipoPromocion," +
               "@productoBase," +
               "@cantidadProductoBase," +
               "@productoPromocion," +
               "@cantidadProductoPromocion," +
               "@procentajePromocion," +
               "@sucursalAlta," +
               "@fechaCreacion," +
               "@usuarioCreacion," +
               "@fechaModificacion," +
               "@usuarioModificacion," +
               "@cantidadBase)", Tablas.PROMOCION));

       

            // Returns one row with two values. consecutivo comes from the database function
            // obtenerSecuencia for the branch in @idSucursal. idPromocion is @CODIGO_MODELO
            // followed by the first 16 characters of the current time, written as year, month,
            // day, hour, minute, second and microseconds. That is 14 date-time digits plus the
            // hundredths of a second, so two calls with the same code in the same hundredth yield
            // the same identifier.
            selectSecuenciaIdentificador = new StringBuilder(
              "select obtenerSecuencia('26',@idSucursal) as consecutivo, CONCAT(@CODIGO_MODELO,left(date_format(NOW(3),'%Y%m%d%H%i%s%f'),16)) as idPromocion");


            // Only the status, the validity range and the two modification fields are rewritten.
            // Code, descriptions, products, quantities, percentage and branch keep their stored
            // values. The row is matched by idPromocion, not by consecutivo.
            updatePromocion = new StringBuilder(string.Format("update {0} set estatus=@estatus,usuarioModificacion=@usuarioModificacion,fechaModificacion=@fechaModificacion,inicioVigencia=@inicioVigencia,finVigencia=@finVigencia where idPromocion=@idPromocion", Tablas.PROMOCION));

            // Counts only promotions with estatus 1 whose validity range includes today. Today's
            // date is formatted as 'YYYY-MM-DD' (midnight) and the start is cut to its day, so the
            // between comparison works on dates and not on the time of day.
            selectPromocionExistente = new StringBuilder(string.Format("select count(consecutivo) as cuantos from {0} where productoBase=@productoBase and estatus=1 and DATE_FORMAT(now(),'%Y-%m-%d') between date(inicioVigencia) and finVigencia", Tablas.PROMOCION));
        }





        #region Metodos Repositorio Generico



        /// <summary>
        /// Agregar una nueva Promoción.
        /// </summary>
        /// <param name="promocion">Promoción.</param>
        /// <returns>Consecutivo generado, en caso contario 0.</returns>
        public Int64 entityAdd(Promocion promocion, TipoConexion tipoConexion)
        {
            // Stays 0 on every path that does not end with an inserted row, so callers read 0 as
            // nothing inserted.
            Int64 idString = 0;

            // The identifier and number are generated only when the caller left idPromocion at 0
            // and uses the default connection. With a preset id or any other connection type, the
            // caller's idPromocion and consecutivo go into the insert as they are, so they must
            // already be filled.
            parameters = new List<MySqlParameter>();

            //En caso de no traer el Id asignado
            if (promocion.idPromocion == 0 && tipoConexion==TipoConexion.Default)
            {
                // The branch comes from the logged-in user's cache, not from
                // promocion.sucursalAlta. The sequence is therefore taken for the current branch
                // even if the promotion records another one.
                parameters.Add(new MySqlParameter("@idSucursal", UsuarioLoginCache.sucursalActual.idSucursal));
                parameters.Add(new MySqlParameter("@CODIGO_MODELO", promocion.CODIGO_MODELO));
                // The generated id is read back with long.Parse, so CODIGO_MODELO must be numeric.
                // The code digits plus 16 time digits must also fit in Int64: a code of four or
                // more digits gives at least 20 digits, and the parse throws OverflowException.
                DataTable dataTable = ExecuteReaderParameters(selectSecuenciaIdentificador.ToString(), tipoConexion);

                if (dataTable.Rows.Count == 0)
                {
                    // With no row there is no identifier, so nothing is inserted and 0 is
                    // returned.
                    return idString;
                }
                DataRow dataRow = dataTable.Rows[0];
                // Both values are written onto the caller's object. After the call, promocion
                // carries the generated identifier and number even if the insert that follows
                // affects no row.
                promocion.consecutivo = int.Parse(dataRow["consecutivo"].ToString());
                promocion.idPromocion = long.Parse(dataRow["idPromocion"].ToString());
            }
            // The two generator parameters are removed so the insert runs with its own names only.
            parameters.Clear();
            parameters.Add(new MySqlParameter("@idPromocion", promocion.idPromocion));
            parameters.Add(new MySqlParameter("@codigo", promocion.codigo));
            parameters.Add(new MySqlParameter("@consecutivo", promocion.consecutivo));
            parameters.Add(new MySqlParameter("@descripcion", promocion.descripcion));
            parameters.Add(new MySqlParameter("@descripcionLarga", promocion.descripcionLarga));
            parameters.Add(new MySqlParameter("@inicioVigencia", promocion.inicioVigencia));
            parameters.Add(new MySqlParameter("@finVigencia", promocion.finVigencia));
            parameters.Add(new MySqlParameter("@estatus", promocion.estatus));
            parameters.Add(new MySqlParameter("@tipoPromocion", promocion.tipoPromocion));
            // productoBase, productoPromocion and sucursalAlta are objects, and only their ids are
            // stored. If any of them is null, a NullReferenceException is thrown here before
            // anything is written.
            parameters.Add(new MySqlParameter("@productoBase", promocion.productoBase.idProducto));
            parameters.Add(new MySqlParameter("@cantidadProductoBase", promocion.cantidadProductoBase));
            parameters.Add(new MySqlParameter("@productoPromocion", promocion.productoPromocion.idProducto));
            parameters.Add(new MySqlParameter("@cantidadProductoPromocion", promocion.cantidadProductoPromocion));
            parameters.Add(new MySqlParameter("@procentajePromocion", promocion.procentajePromocion));
            parameters.Add(new MySqlParameter("@sucursalAlta", promocion.sucursalAlta.idSucursal));
            // Creation and modification values are taken from the caller as given. Unlike
            // entityUpdate, nothing here fills them from the clock or the login cache.
            parameters.Add(new MySqlParameter("@fechaCreacion", promocion.fechaCreacion));
            parameters.Add(new MySqlParameter("@usuarioCreacion", promocion.usuarioCreacion));
            parameters.Add(new MySqlParameter("@fechaModificacion", promocion.fechaModificacion));
            parameters.Add(new MySqlParameter("@usuarioModificacion", promocion.usuarioModificacion));
            parameters.Add(new MySqlParameter("@cantidadBase", promocion.cantidadBase));

            // The result is the number of affected rows; anything above 0 counts as success.
            int resultado = ExecuteNonQuery(insertPromocion.ToString(), tipoConexion);

            if (resultado > 0)
            {
                // The consecutive number is returned, not idPromocion. For example, if
                // obtenerSecuencia yields 15, the method returns 15 while idPromocion holds the
                // long time-based value.
                idString = promocion.consecutivo;
            }
            return idString;
        }


        /// <summary>
        /// Actualiza la Promoción.
        /// </summary>
        /// <param name="promocion">promoción a actualizar.</param>        
        /// <returns>Consecutivo de la promoción, en caso contrario 0.</returns>
        public Int64 entityUpdate(Promocion promocion, TipoConexion tipoConexion)
        {
            // Only these six values are bound, matching the six @ names in updatePromocion.
            parameters = new List<MySqlParameter>();
            parameters.Add(new MySqlParameter("@idPromocion", promocion.idPromocion));
            parameters.Add(new MySqlParameter("@estatus", promocion.estatus));
            // Modification time and user always come from the local clock and the login cache, so
            // promocion.fechaModificacion and usuarioModificacion are ignored here.
            parameters.Add(new MySqlParameter("@fechaModificacion", DateTime.Now));
            parameters.Add(new MySqlParameter("@usuarioModificacion", UsuarioLoginCache.username));
            parameters.Add(new MySqlParameter("@inicioVigencia", promocion.inicioVigencia));
            parameters.Add(new MySqlParameter("@finVigencia", promocion.finVigencia));
            int resultado = ExecuteNonQuery(updatePromocion.ToString(), tipoConexion);

            // If no row has the given idPromocion, nothing changes and 0 is returned. Otherwise
            // the caller's consecutivo is returned as given, without reading the table, so it is 0
            // if the caller never filled it.
            if (resultado > 0)
            {
                return promocion.consecutivo;
            }
            else
                return 0;
        }

        #endregion




        /// <summary>
        /// Busca la promocion por el consecutivo
        /// </summary>
        /// <param name="consecutivo">Consecutivo de la promoción</param>
        /// <returns>Promoción encontrada o null</returns>
        public Promocion buscarPromocion(int consecutivo, TipoConexion tipoConexion)
        {
            // Stays null when no row matches; that is how callers tell that the promotion does not
            // exist.
            Promocion promocion = null;
            parameters = new List<MySqlParameter>();
            parameters.Add(new MySqlParameter("@consecutivo", consecutivo));

            // The SQL from ConsultaPromocion must return the promotion columns plus the product
            // code and description aliases read below. If several rows come back, only the first
            // is used.
            DataTable dataTable = ExecuteReaderParameters(new ConsultaPromocion().buscarPromocion().ToString(), tipoConexion);
            if (dataTable.Rows.Count > 0)
            {
                promocion = new Promocion();
                DataRow dataRow = dataTable.Rows[0];
                promocion.idPromocion = long.Parse(dataRow["idPromocion"].ToString());
                promocion.codigo = dataRow["codigo"].ToString();
                promocion.consecutivo = int.Parse(dataRow["consecutivo"].ToString());
                promocion.descripcion = dataRow["descripcion"].ToString();
                promocion.descripcionLarga = dataRow["descripcionLarga"].ToString();
                // Dates pass through ToString and Convert.ToDateTime, both under the current
                // culture, so the text is parsed back in the format it was written in. A NULL in
                // any numeric or date column becomes an empty string, and the parse throws
                // FormatException.
                promocion.inicioVigencia = Convert.ToDateTime(dataRow["inicioVigencia"].ToString());
                promocion.finVigencia = Convert.ToDateTime(dataRow["finVigencia"].ToString());
                // The stored integers are cast to the enums without a range check, so an unknown
                // number becomes an enum value with no name.
                promocion.estatus = (EstatusPromocion)int.Parse(dataRow["estatus"].ToString());
                promocion.tipoPromocion = (TipoPromocion)int.Parse(dataRow["tipoPromocion"].ToString());
                // Each product gets its id, internal code and description from the joined columns;
                // its other fields stay at their defaults.
                promocion.productoBase = new Producto
                {
                    idProducto = long.Parse(dataRow["productoBase"].ToString()),
                    codigoInterno = dataRow["codigoInternoBase"].ToString(),
                    descripcion = dataRow["productoBaseDescripcion"].ToString()
                };
                promocion.cantidadProductoBase = double.Parse(dataRow["cantidadProductoBase"].ToString());
                promocion.productoPromocion = new Producto
                {
                    idProducto = long.Parse(dataRow["productoPromocion"].ToString()),
                    codigoInterno = dataRow["codigoInternoPromocion"].ToString(),
                    descripcion = dataRow["productoPromocionDescripcion"].ToString()
                };
                promocion.cantidadProductoPromocion = double.Parse(dataRow["cantidadProductoPromocion"].ToString());
                promocion.procentajePromocion = double.Parse(dataRow["procentajePromocion"].ToString());
                promocion.fechaCreacion = Convert.ToDateTime(dataRow["fechaCreacion"].ToString());
                promocion.usuarioCreacion = dataRow["usuarioCreacion"].ToString();
                promocion.fechaModificacion = Convert.ToDateTime(dataRow["fechaModificacion"].ToString());
                promocion.usuarioModificacion = dataRow["usuarioModificacion"].ToString();
                // sucursalAlta is not read here and keeps the Promocion default; promocionPorId is
                // the lookup that fills it.
                promocion.cantidadBase = double.Parse(dataRow["cantidadBase"].ToString());
                // Display text for the range: the two short dates joined by " - ", in the current
                // culture's short date format.
                promocion.vigenciaString = promocion.inicioVigencia.ToShortDateString() + " - " + promocion.finVigencia.ToShortDateString();
            }
            return promocion;
        }


        /// <summary>
        /// Obtiene la(s) promocione(s) por el id del producto
        /// </summary>
        /// <param name="productoBase">Indica el producto</param>
        /// <returns>Listado de Promociones</returns>
        public IEnumerable<Promocion> buscarPromocionProducto(Int64 productoBase, TipoConexion tipoConexion)
        {

            // An empty list, never null, is returned when the product has no matching promotions.
            var promociones = new List<Promocion>();
            Promocion promocion = null;
            parameters = new List<MySqlParameter>();
            parameters.Add(new MySqlParameter("@productoBase", productoBase));

            // Which promotions count, for example by status, is decided by the ConsultaPromocion
            // query filtered on @productoBase.
            DataTable dataTable = ExecuteReaderParameters(new ConsultaPromocion().buscarPromocionProducto().ToString(), tipoConexion);
            if (dataTable.Rows.Count > 0)
            {
                foreach (DataRow dataRow in dataTable.Rows)
                {
                    // A new object is built for each row, so the list entries share no state.
                    promocion = new Promocion();
                    promocion.idPromocion = long.Parse(dataRow["idPromocion"].ToString());
                    promocion.codigo = dataRow["codigo"].ToString();
                    promocion.consecutivo = int.Parse(dataRow["consecutivo"].ToString());
                    promocion.descripcion = dataRow["descripcion"].ToString();
                    promocion.descripcionLarga = dataRow["descripcionLarga"].ToString();
                    promocion.inicioVigencia = Convert.ToDateTime(dataRow["inicioVigencia"].ToString());
                    promocion.finVigencia = Convert.ToDateTime(dataRow["finVigencia"].ToString());
                    promocion.estatus = (EstatusPromocion)int.Parse(dataRow["estatus"].ToString());
                    promocion.tipoPromocion = (TipoPromocion)int.Parse(dataRow["tipoPromocion"].ToString());
                    // Products here carry only their id. Code and description are not read, unlike
                    // in buscarPromocion and promocionPorId.
                    promocion.productoBase = new Producto
                    {
                        idProducto = long.Parse(dataRow["productoBase"].ToString()),
                    };
                    promocion.cantidadProductoBase = double.Parse(dataRow["cantidadProductoBase"].ToString());
                    promocion.productoPromocion = new Producto
                    {
                        idProducto = long.Parse(dataRow["productoPromocion"].ToString()),
                    };
                    promocion.cantidadProductoPromocion = double.Parse(dataRow["cantidadProductoPromocion"].ToString());
                    promocion.procentajePromocion = double.Parse(dataRow["procentajePromocion"].ToString());
                    promocion.fechaCreacion = Convert.ToDateTime(dataRow["fechaCreacion"].ToString());
                    promocion.usuarioCreacion = dataRow["usuarioCreacion"].ToString();
                    promocion.fechaModificacion = Convert.ToDateTime(dataRow["fechaModificacion"].ToString());
                    promocion.usuarioModificacion = dataRow["usuarioModificacion"].ToString();
                    promocion.cantidadBase = double.Parse(dataRow["cantidadBase"].ToString());
                    promocion.vigenciaString = promocion.inicioVigencia.ToShortDateString() + " - " + promocion.finVigencia.ToShortDateString();
                    promociones.Add(promocion);
                }
            }
            return promociones;

        }


        /// <summary>
        /// Método para checar si un producto ya tiene una promoción.
        /// </summary>
        /// <param name="productoBase">producto seleccionado.</param>
        /// <returns>Entero que indica la cantidad de promociones existentes.</returns>
        public int promocionExistente(Int64 productoBase, TipoConexion tipoConexion)
        {
            // 0 is also the result when the query returns no row.
            Int32 promocionesExistentes = 0;

            parameters = new List<MySqlParameter>();
            parameters.Add(new MySqlParameter("@productoBase", productoBase));
            // The count covers only promotions for this product with estatus 1 whose range
            // contains today. For example, two such rows give 2, while an expired or inactive
            // promotion adds nothing.
            DataTable dataTable = ExecuteReaderParameters(selectPromocionExistente.ToString(), tipoConexion);

            if (dataTable.Rows.Count > 0)
            {
                DataRow dataRow = dataTable.Rows[0];
                promocionesExistentes = int.Parse(dataRow["cuantos"].ToString());
            }
            return promocionesExistentes;


        }


        /// <summary>
        /// Busca la promocion de uníco por idPromocion
        /// </summary>
        /// <param name="idPromocion">Indica el identificador de la  promocion</param>
        /// <returns>Promoción encontrada o null</returns>
        public Promocion promocionPorId(Int64 idPromocion, TipoConexion tipoConexion)
        {
            // Stays null when no promotion has this identifier.
            Promocion promocion = null;
            parameters = new List<MySqlParameter>();
            parameters.Add(new MySqlParameter("@idPromocion", idPromocion));

            // This ConsultaPromocion query must also return sucursalAlta, which the other lookups
            // do not read.
            DataTable dataTable = ExecuteReaderParameters(new ConsultaPromocion().promocionPorId().ToString(), tipoConexion);
            if (dataTable.Rows.Count > 0)
            {
                promocion = new Promocion();
                DataRow dataRow = dataTable.Rows[0];
                promocion.idPromocion = long.Parse(dataRow["idPromocion"].ToString());
                promocion.codigo = dataRow["codigo"].ToString();
                promocion.consecutivo = int.Parse(dataRow["consecutivo"].ToString());
                promocion.descripcion = dataRow["descripcion"].ToString();
                promocion.descripcionLarga = dataRow["descripcionLarga"].ToString();
                promocion.inicioVigencia = Convert.ToDateTime(dataRow["inicioVigencia"].ToString());
                promocion.finVigencia = Convert.ToDateTime(dataRow["finVigencia"].ToString());
                promocion.estatus = (EstatusPromocion)int.Parse(dataRow["estatus"].ToString());
                promocion.tipoPromocion = (TipoPromocion)int.Parse(dataRow["tipoPromocion"].ToString());
                promocion.productoBase = new Producto
                {
                    idProducto = long.Parse(dataRow["productoBase"].ToString()),
                    codigoInterno = dataRow["codigoInternoBase"].ToString(),
                    descripcion = dataRow["productoBaseDescripcion"].ToString()
                };
                promocion.cantidadProductoBase = double.Parse(dataRow["cantidadProductoBase"].ToString());
                promocion.productoPromocion = new Producto
                {
                    idProducto = long.Parse(dataRow["productoPromocion"].ToString()),
                    codigoInterno = dataRow["codigoInternoPromocion"].ToString(),
                    descripcion = dataRow["productoPromocionDescripcion"].ToString()
                };
                promocion.cantidadProductoPromocion = double.Parse(dataRow["cantidadProductoPromocion"].ToString());
                promocion.procentajePromocion = double.Parse(dataRow["procentajePromocion"].ToString());
                promocion.fechaCreacion = Convert.ToDateTime(dataRow["fechaCreacion"].ToString());
                promocion.usuarioCreacion = dataRow["usuarioCreacion"].ToString();
                promocion.fechaModificacion = Convert.ToDateTime(dataRow["fechaModificacion"].ToString());
                promocion.usuarioModificacion = dataRow["usuarioModificacion"].ToString();
                // Only this lookup fills sucursalAlta, and only with its id; other Sucursal fields
                // stay at their defaults.
                promocion.sucursalAlta = new Sucursal
                {
                    idSucursal = long.Parse(dataRow["sucursalAlta"].ToString())
                };
                promocion.cantidadBase = double.Parse(dataRow["cantidadBase"].ToString());
                promocion.vigenciaString = promocion.inicioVigencia.ToShortDateString() + " - " + promocion.finVigencia.ToShortDateString();
            }
            return promocion;

        }
    }
}
