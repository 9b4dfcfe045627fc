/*
 * Reads and writes refaccion rows and their link rows in REFACCION_SERVICIO through MySQL,
 * returning entity objects or affected-row results. The constructor builds every SQL statement
 * once, and each public method then runs one or two of them. Before each query, a method replaces
 * the inherited parameters list and then calls an execute helper from RepositorioMaestro, passing
 * only the SQL text and the connection type. The parameter set must therefore be built right
 * before the call it belongs to. Ids are created by a database query that is run before the
 * insert, not by the insert itself, so entityAdd makes two round trips when it has to create an
 * id.
 */
using Common.Entities;
using Common.Objetos;
using Common.Querys;
using DataAccess.Contracts;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;

namespace DataAccess.Repositories
{
    /// <summary>
    /// Adds no state of its own beyond the SQL text below. The parameters field and the
    /// ExecuteReader, ExecuteReaderParameters and ExecuteNonQuery helpers come from
    /// RepositorioMaestro.
    /// </summary>
    public class RepositorioRefaccion: RepositorioMaestro, IRepositorioRefaccion
    {
        /// <summary>
        /// SQL statements held as StringBuilder. The constructor fills them, and the methods only
        /// read them through ToString.
        /// </summary>
        StringBuilder insert;
        StringBuilder select;
        StringBuilder update;
        StringBuilder selectObtenerId;
        StringBuilder selectPorId;
        StringBuilder insertRefaccionServicio;
        StringBuilder selectValidarServicioRefaccion;
        StringBuilder selectListadoRefaccionServicio;
        StringBuilder updateCantidadServicioRefaccion;
        StringBuilder deleteServicioRefaccion;
        StringBuilder selectValidarCodigoExistente;
        public RepositorioRefaccion()
        {
            // The insert lists idRefaccion among its twelve columns, so the caller must provide
            // the id; entityAdd gets it from selectObtenerId when needed.
            insert = new StringBuilder(string.Format("insert into {0} (idRefaccion,codigo,descripcion,precio,usos,existencia,zona,estatus,fechaCreacion,usuarioCreacion,fechaModificacion,usuarioModificacion) values (@idRefaccion,@codigo,@descripcion,@precio,@usos,@existencia,@zona,@estatus,@fechaCreacion,@usuarioCreacion,@fechaModificacion,@usuarioModificacion)", Tablas.REFACCION));
            select = new StringBuilder(string.Format("select idRefaccion,codigo,descripcion,precio,usos,existencia,zona,estatus,fechaCreacion,usuarioCreacion,fechaModificacion,usuarioModificacion from {0}", Tablas.REFACCION));
            update = new StringBuilder(string.Format("update {0} set codigo=@codigo,descripcion=@descripcion,precio=@precio,usos=@usos,existencia=@existencia,zona=@zona,estatus=@estatus,fechaModificacion=@fechaModificacion,usuarioModificacion=@usuarioModificacion where idRefaccion=@idRefaccion", Tablas.REFACCION));
            // Builds an id as @CODIGO_MODELO followed by the first 16 characters of the current
            // time. The format gives 14 date-time digits plus 6 fractional digits, for 20
            // characters in all; left(...,16) keeps the 14 digits and the first two fractional
            // digits. entityAdd parses the result with long.Parse, so it must be all digits and at
            // most 19 long. That leaves room for a code of no more than 3 digits.
            selectObtenerId = new StringBuilder("select CONCAT(@CODIGO_MODELO,left(date_format(NOW(3),'%Y%m%d%H%i%s%f'),16)) as idRefaccion");
            selectPorId = new StringBuilder(string.Format("select idRefaccion,codigo,descripcion,precio,usos,existencia,zona,estatus,fechaCreacion,usuarioCreacion,fechaModificacion,usuarioModificacion from {0} where idRefaccion=@idRefaccion", Tablas.REFACCION));
            insertRefaccionServicio = new StringBuilder(string.Format("insert into {0} (idServicioCamion,idRefaccion,cantidad) values (@idServicioCamion,@idRefaccion,@cantidad)", Tablas.REFACCION_SERVICIO));
            // Checks whether a given idServicioCamion and idRefaccion pair already exists,
            // returning any matching row.
            selectValidarServicioRefaccion = new StringBuilder(string.Format("select idServicioCamion from {0} where idServicioCamion=@idServicioCamion and idRefaccion=@idRefaccion ", Tablas.REFACCION_SERVICIO));
            selectListadoRefaccionServicio = new StringBuilder(string.Format("select idRefaccionServicio,idServicioCamion,idRefaccion,cantidad from {0} where idServicioCamion=@idServicioCamion ", Tablas.REFACCION_SERVICIO));
            // The update and delete below match all three ids at once, so a RefaccionServicio
            // whose idRefaccion or idServicioCamion differs from the stored row affects nothing.
            updateCantidadServicioRefaccion = new StringBuilder(string.Format("update {0} set cantidad=@cantidad where idRefaccionServicio=@idRefaccionServicio and idServicioCamion=@idServicioCamion and idRefaccion=@idRefaccion ", Tablas.REFACCION_SERVICIO));
            deleteServicioRefaccion = new StringBuilder(string.Format("delete from {0} where idRefaccionServicio=@idRefaccionServicio and idServicioCamion=@idServicioCamion and idRefaccion=@idRefaccion ", Tablas.REFACCION_SERVICIO));
            // Matches only rows with estatus=1, so a code held only by rows with any other estatus
            // is not reported as existing.
            selectValidarCodigoExistente = new StringBuilder(string.Format("select idRefaccion from refaccion where codigo=@codigo and estatus=1", Tablas.REFACCION));
        } 

        /// <summary>
        /// Returns every row mapped to Refaccion and adds a filtro string for searching. With
        /// esCombo true, a placeholder with idRefaccion -1 comes first, so the list always has at
        /// least one item. A NULL in any parsed column reaches Parse as an empty string, which
        /// throws a FormatException. double.Parse and Convert.ToDateTime read the text using the
        /// current culture.
        /// </summary>
        public List<Refaccion> catalogo(bool esCombo)
        {
            List<Refaccion> refacciones = new List<Refaccion>();
            DataTable DtResultado = ExecuteReader(select.ToString());

            if (esCombo)
            {
                // The placeholder has only idRefaccion, codigo and descripcion set, so a caller
                // reading it must not rely on the other fields.
                refacciones.Add(new Refaccion
                {
                    idRefaccion = -1,
                    codigo = "---",
                    descripcion = "SELECCIONE..."
                });
            }

            if (DtResultado.Rows.Count > 0)
            {
                foreach (DataRow dr in DtResultado.Rows)
                {
                    // filtro joins codigo, descripcion, usos and zona with no separator. For
                    // example, "A1", "BANDA", "X" and "Z" give "A1BANDAXZ", so a search on this
                    // text can match across field boundaries.
                    refacciones.Add(new Common.Entities.Refaccion()
                    {
                        idRefaccion = long.Parse(dr["idRefaccion"].ToString()),
                        descripcion = dr["descripcion"].ToString(),
                        precio = double.Parse(dr["precio"].ToString()),
                        codigo = dr["codigo"].ToString(),
                        usos = dr["usos"].ToString(),
                        existencia = double.Parse(dr["existencia"].ToString()),
                        zona = dr["zona"].ToString(),
                        estatus = (Common.ValueObjects.EstatusEntidad)int.Parse(dr["estatus"].ToString()),
                        fechaCreacion = Convert.ToDateTime(dr["fechaCreacion"].ToString()),
                        usuarioCreacion = dr["usuarioCreacion"].ToString(),
                        fechaModificacion = Convert.ToDateTime(dr["fechaModificacion"].ToString()),
                        usuarioModificacion = dr["usuarioModificacion"].ToString(),
                        filtro = string.Format("{0}{1}{2}{3}", dr["codigo"], dr["descripcion"], dr["usos"], dr["zona"])
                    });
                }
            }

            return refacciones;
        }

        /// <summary>
        /// Inserts a refaccion and returns its id, or 0 if no id could be obtained or the insert
        /// affected no rows. The id is generated only when idRefaccion is 0 and the connection is
        /// Default. Otherwise the caller's idRefaccion is inserted as it is, which can include 0.
        /// The generated id is written back into the passed object before the insert runs, so the
        /// caller sees it even when the insert then fails.
        /// </summary>
        public long entityAdd(Refaccion refaccion, Common.ValueObjects.TipoConexion tipoConexion)
        {
            long idRefaccion = 0;
            parameters = new List<MySql.Data.MySqlClient.MySqlParameter>();
            if (refaccion.idRefaccion == 0 && tipoConexion == Common.ValueObjects.TipoConexion.Default)
            {
                parameters.Add(new MySql.Data.MySqlClient.MySqlParameter("@CODIGO_MODELO", refaccion.CODIGO_MODELO));
                // Runs the id query with only @CODIGO_MODELO in parameters; an empty result ends
                // the method and returns 0 without inserting.
                DataTable dt = ExecuteReaderParameters(selectObtenerId.ToString(), tipoConexion);
                if (dt.Rows.Count == 0)
                {
                    return idRefaccion;
                }
                DataRow dr = dt.Rows[0];               
                refaccion.idRefaccion = long.Parse(dr["idRefaccion"].ToString());
            }

            // Removes @CODIGO_MODELO so the insert gets only its own twelve parameters. When the
            // id branch was skipped, the list is already empty.
            parameters.Clear();
            parameters.Add(new MySql.Data.MySqlClient.MySqlParameter("@idRefaccion", refaccion.idRefaccion));
            parameters.Add(new MySql.Data.MySqlClient.MySqlParameter("@codigo", refaccion.codigo));
            parameters.Add(new MySql.Data.MySqlClient.MySqlParameter("@descripcion", refaccion.descripcion));
            parameters.Add(new MySql.Data.MySqlClient.MySqlParameter("@precio", refaccion.precio));
            parameters.Add(new MySql.Data.MySqlClient.MySqlParameter("@usos", refaccion.usos));
            parameters.Add(new MySql.Data.MySqlClient.MySqlParameter("@existencia", refaccion.existencia));
            parameters.Add(new MySql.Data.MySqlClient.MySqlParameter("@zona", refaccion.zona));
            parameters.Add(new MySql.Data.MySqlClient.MySqlParameter("@estatus", refaccion.estatus));
            parameters.Add(new MySql.Data.MySqlClient.MySqlParameter("@fechaCreacion", refaccion.fechaCreacion));
            parameters.Add(new MySql.Data.MySqlClient.MySqlParameter("@usuarioCreacion", refaccion.usuarioCreacion));
            parameters.Add(new MySql.Data.MySqlClient.MySqlParameter("@fechaModificacion", refaccion.fechaModificacion));
            parameters.Add(new MySql.Data.MySqlClient.MySqlParameter("@usuarioModificacion", refaccion.usuarioModificacion));
            int rowEffect = ExecuteNonQuery(insert.ToString(), tipoConexion);
            if (rowEffect > 0)
            {
                idRefaccion = refaccion.idRefaccion;
            }

            return idRefaccion;
        }

        /// <summary>
        /// Does the same row-to-entity mapping as catalogo, with no placeholder and no filtro. It
        /// returns an empty list, never null, when the table has no rows.
        /// </summary>
        public IEnumerable<Refaccion> entityList()
        {
            DataTable dtResultado = ExecuteReader(select.ToString());
            List<Refaccion> refacciones = new List<Refaccion>();
            if (dtResultado.Rows.Count > 0)
            {
                foreach (DataRow dr in dtResultado.Rows)
                {
                    refacciones.Add(new Common.Entities.Refaccion()
                    {
                        idRefaccion = long.Parse(dr["idRefaccion"].ToString()),
                        descripcion = dr["descripcion"].ToString(),
                        precio = double.Parse(dr["precio"].ToString()),
                        codigo = dr["codigo"].ToString(),
                        usos = dr["usos"].ToString(),
                        existencia = double.Parse(dr["existencia"].ToString()),
                        zona = dr["zona"].ToString(),
                        estatus = (Common.ValueObjects.EstatusEntidad)int.Parse(dr["estatus"].ToString()),
                        fechaCreacion = Convert.ToDateTime(dr["fechaCreacion"].ToString()),
                        usuarioCreacion = dr["usuarioCreacion"].ToString(),
                        fechaModificacion = Convert.ToDateTime(dr["fechaModificacion"].ToString()),
                        usuarioModificacion = dr["usuarioModificacion"].ToString()
                    });
                }
            }

            return refacciones;            
        }

        public int entityRemove(long id, Common.ValueObjects.TipoConexion tipoConexion)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Updates every column except fechaCreacion and usuarioCreacion, so the creation stamps of
        /// an existing row never change here. It returns the passed idRefaccion when at least one
        /// row was affected and 0 otherwise, for example when no row has that id.
        /// </summary>
        public long entityUpdate(Refaccion refaccion, Common.ValueObjects.TipoConexion tipoConexion)
        {
            long idRefaccion = 0;

            parameters = new List<MySql.Data.MySqlClient.MySqlParameter>();
            parameters.Add(new MySql.Data.MySqlClient.MySqlParameter("@idRefaccion", refaccion.idRefaccion));
            parameters.Add(new MySql.Data.MySqlClient.MySqlParameter("@codigo", refaccion.codigo));
            parameters.Add(new MySql.Data.MySqlClient.MySqlParameter("@descripcion", refaccion.descripcion));
            parameters.Add(new MySql.Data.MySqlClient.MySqlParameter("@precio", refaccion.precio));
            parameters.Add(new MySql.Data.MySqlClient.MySqlParameter("@usos", refaccion.usos));
            parameters.Add(new MySql.Data.MySqlClient.MySqlParameter("@existencia", refaccion.existencia));
            parameters.Add(new MySql.Data.MySqlClient.MySqlParameter("@zona", refaccion.zona));
            parameters.Add(new MySql.Data.MySqlClient.MySqlParameter("@estatus", refaccion.estatus));            
            parameters.Add(new MySql.Data.MySqlClient.MySqlParameter("@fechaModificacion", refaccion.fechaModificacion));
            parameters.Add(new MySql.Data.MySqlClient.MySqlParameter("@usuarioModificacion", refaccion.usuarioModificacion));

            int rowEffect = ExecuteNonQuery(update.ToString(), tipoConexion);

            if (rowEffect > 0)
            {
                idRefaccion = refaccion.idRefaccion;
            }

            return idRefaccion;
        }

        /// <summary>
        /// Returns the row with this id, or, when none matches, a freshly constructed Refaccion
        /// rather than null. Callers must inspect its fields to tell a miss from a hit.
        /// </summary>
        public Refaccion refaccionPorId(long idRefaccion, Common.ValueObjects.TipoConexion tipoConexion)
        {
            parameters = new List<MySql.Data.MySqlClient.MySqlParameter>();
            parameters.Add(new MySql.Data.MySqlClient.MySqlParameter("@idRefaccion", idRefaccion));
            DataTable dtResultado = ExecuteReaderParameters(selectPorId.ToString(), tipoConexion);
            // The default object is replaced only when a row is found, so only the first row of
            // the result is used.
            Refaccion refaccion = new Refaccion();
            if (dtResultado.Rows.Count > 0)
            {
                DataRow dr = dtResultado.Rows[0];
                refaccion = new Common.Entities.Refaccion()
                {
                    idRefaccion = long.Parse(dr["idRefaccion"].ToString()),
                    descripcion = dr["descripcion"].ToString(),
                    precio = double.Parse(dr["precio"].ToString()),
                    codigo = dr["codigo"].ToString(),
                    usos = dr["usos"].ToString(),
                    existencia = double.Parse(dr["existencia"].ToString()),
                    zona = dr["zona"].ToString(),
                    estatus = (Common.ValueObjects.EstatusEntidad)int.Parse(dr["estatus"].ToString()),
                    fechaCreacion = Convert.ToDateTime(dr["fechaCreacion"].ToString()),
                    usuarioCreacion = dr["usuarioCreacion"].ToString(),
                    fechaModificacion = Convert.ToDateTime(dr["fechaModificacion"].ToString()),
                    usuarioModificacion = dr["usuarioModificacion"].ToString()

                };
            }
            return refaccion;
        }

        /// <summary>
        /// Inserts one link row and returns its idServicioCamion when a row was affected, otherwise
        /// 0. It does not check for an existing pair itself; validarRefaccionServicio answers that
        /// question and has to be called first when duplicates matter.
        /// </summary>
        public long guardarRefaccionServicio(RefaccionServicio refaccionServicio, Common.ValueObjects.TipoConexion tipoConexion)
        {
            long idServicioCamion = 0;
            parameters = new List<MySql.Data.MySqlClient.MySqlParameter>();            
            parameters.Clear();
            parameters.Add(new MySql.Data.MySqlClient.MySqlParameter("@idServicioCamion", refaccionServicio.idServicioCamion));
            parameters.Add(new MySql.Data.MySqlClient.MySqlParameter("@idRefaccion", refaccionServicio.idRefaccion));
            parameters.Add(new MySql.Data.MySqlClient.MySqlParameter("@cantidad", refaccionServicio.cantidad));
            int rowEffect = ExecuteNonQuery(insertRefaccionServicio.ToString(), tipoConexion);
            if (rowEffect > 0)
            {
                idServicioCamion = refaccionServicio.idServicioCamion;
            }

            return idServicioCamion;
        }

        /// <summary>
        /// Lists the link rows for one idServicioCamion, using the query from ConsultaCamion, which
        /// must also return codigo and descripcion. It returns null, not an empty list, when the
        /// result is null or has no rows, so callers have to check for null before iterating.
        /// </summary>
        public List<RefaccionServicio> refaccionesServicio(long idServicioCamion, Common.ValueObjects.TipoConexion tipoConexion)
        {
            List<RefaccionServicio> refaccionesServicio = null;
            parameters = new List<MySql.Data.MySqlClient.MySqlParameter>();
            parameters.Add(new MySql.Data.MySqlClient.MySqlParameter("@idServicioCamion", idServicioCamion));
            DataTable dt = ExecuteReaderParameters(new ConsultaCamion().refaccionesServicio().ToString(), tipoConexion);
            if (dt != null && dt.Rows.Count > 0)
            {
                refaccionesServicio = new List<RefaccionServicio>();
                foreach(DataRow dr in dt.Rows)
                {
                    // idRefaccionServicio is parsed with int.Parse while the other ids use
                    // long.Parse, so a value above Int32.MaxValue throws an OverflowException
                    // here.
                    refaccionesServicio.Add(new RefaccionServicio()
                    {
                        idRefaccionServicio = int.Parse(dr["idRefaccionServicio"].ToString()),
                        idServicioCamion = long.Parse(dr["idServicioCamion"].ToString()),
                        idRefaccion = long.Parse(dr["idRefaccion"].ToString()),
                        cantidad = double.Parse(dr["cantidad"].ToString()),
                        codigo =   dr["codigo"].ToString().ToUpper(),
                        descripcion = dr["descripcion"].ToString().ToUpper()
                    });
                }
            }
            return refaccionesServicio;
        }

        /// <summary>
        /// Returns true when at least one link row exists for this idServicioCamion and idRefaccion
        /// pair. idRefaccionServicio and cantidad are ignored.
        /// </summary>
        public bool validarRefaccionServicio(RefaccionServicio refaccionServicio, Common.ValueObjects.TipoConexion tipoConexion)
        {           
            parameters = new List<MySql.Data.MySqlClient.MySqlParameter>();
            parameters.Add(new MySql.Data.MySqlClient.MySqlParameter("@idServicioCamion", refaccionServicio.idServicioCamion));
            parameters.Add(new MySql.Data.MySqlClient.MySqlParameter("@idRefaccion", refaccionServicio.idRefaccion));
            DataTable dt = ExecuteReaderParameters(selectValidarServicioRefaccion.ToString(), tipoConexion);
            return dt.Rows.Count > 0;
        }

        /// <summary>
        /// Sets cantidad on the link row matched by all three ids and returns the affected-row
        /// count, which is 0 when nothing matched. No check is made on the cantidad value.
        /// </summary>
        public int actualizarCantidadServicioRefaccion(RefaccionServicio refaccionServicio, Common.ValueObjects.TipoConexion tipoConexion)
        {
            parameters = new List<MySql.Data.MySqlClient.MySqlParameter>();
            parameters.Add(new MySql.Data.MySqlClient.MySqlParameter("@idRefaccionServicio", refaccionServicio.idRefaccionServicio));
            parameters.Add(new MySql.Data.MySqlClient.MySqlParameter("@idServicioCamion", refaccionServicio.idServicioCamion));
            parameters.Add(new MySql.Data.MySqlClient.MySqlParameter("@idRefaccion", refaccionServicio.idRefaccion));
            parameters.Add(new MySql.Data.MySqlClient.MySqlParameter("@cantidad", refaccionServicio.cantidad));
            int rowEffect = ExecuteNonQuery(updateCantidadServicioRefaccion.ToString(), tipoConexion);
            return rowEffect;
        }

        /// <summary>
        /// Deletes the link row matched by all three ids and returns the affected-row count. A
        /// count of 0 means no row had that exact combination.
        /// </summary>
        public int eliminarServicioRefaccion(RefaccionServicio refaccionServicio, Common.ValueObjects.TipoConexion tipoConexion)
        {
            parameters = new List<MySql.Data.MySqlClient.MySqlParameter>();
            parameters.Add(new MySql.Data.MySqlClient.MySqlParameter("@idRefaccionServicio", refaccionServicio.idRefaccionServicio));
            parameters.Add(new MySql.Data.MySqlClient.MySqlParameter("@idServicioCamion", refaccionServicio.idServicioCamion));
            parameters.Add(new MySql.Data.MySqlClient.MySqlParameter("@idRefaccion", refaccionServicio.idRefaccion));            
            int rowEffect = ExecuteNonQuery(deleteServicioRefaccion.ToString(), tipoConexion);
            return rowEffect;
        }
        
        /// <summary>
        /// Returns true when some row with estatus=1 already uses this codigo. The comparison
        /// itself is done by MySQL under the column's collation, so letter case may or may not
        /// matter.
        /// </summary>
        public bool validarCodigoExistente(string codigo, Common.ValueObjects.TipoConexion tipoConexion)
        {
            parameters = new List<MySql.Data.MySqlClient.MySqlParameter>();
            parameters.Add(new MySql.Data.MySqlClient.MySqlParameter("@codigo", codigo)); 
            DataTable dt = ExecuteReaderParameters(selectValidarCodigoExistente.ToString(), tipoConexion);
            return dt.Rows.Count > 0;
        }

    }
}
