/*
 * Stores and reads trucks, the spare parts linked to each truck, and each truck's scheduled
 * services in MySQL. The constructor builds most SQL text once into StringBuilder fields, and the
 * rest comes from Common.Querys.ConsultaCamion. Each public method first replaces the inherited
 * parameters list, then runs one statement through the inherited ExecuteReader,
 * ExecuteReaderParameters or ExecuteNonQuery helpers and maps DataTable rows into entities. New
 * truck and service ids are made in SQL from a model code plus a timestamp, but only for
 * non-transactional calls whose id is still zero.
 */
using Common.Catalogs;
using Common.Entities;
using DataAccess.Contracts;
using MySql.Data.MySqlClient;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;

namespace DataAccess.Repositories
{
    public class RepositorioCamion : RepositorioMaestro, IRepositorioCamion
    {
        /// <summary>
        /// Statements for the truck table and the truck–service table; they are filled in the
        /// constructor and only read afterwards through ToString.
        /// </summary>
        StringBuilder insert;
        StringBuilder insertServicioCamion;
        StringBuilder updateServicioCamion;

        /// <summary>
        /// Read statements: the catalog listing, the full single-truck read, and the two id
        /// generators.
        /// </summary>
        StringBuilder selectCatalogoCamiones;
        StringBuilder selectCamionPorId;
        StringBuilder selectObtenerId;
        StringBuilder selectObtenerIdServicio;

        /// <summary>
        /// Statements for the truck–spare-part link table, all keyed by the idCamion and
        /// idRefaccion pair.
        /// </summary>
        StringBuilder insertCamionRefaccion;
        StringBuilder updateCantidadCamionRefaccion;
        StringBuilder deleteCamionRefaccion;
        StringBuilder selectValidacionCamionRefaccion;

        public RepositorioCamion()
        {
            // The id is CODIGO_MODELO followed by the first 16 characters of a 20-digit timestamp:
            // 14 digits of date and time, then the first 2 digits of the microsecond field, which
            // is hundredths of a second. Callers run long.Parse on the result, so the prefix must
            // be numeric and at most 3 digits, because 16 + 3 = 19 digits is the most a long can
            // hold.
            selectObtenerId = new StringBuilder("select CONCAT(@CODIGO_MODELO,left(date_format(NOW(3),'%Y%m%d%H%i%s%f'),16)) as idCamion");
            selectObtenerIdServicio = new StringBuilder("select CONCAT(@CODIGO_MODELO,left(date_format(NOW(3),'%Y%m%d%H%i%s%f'),16)) as idServicioCamion");

            // Status is turned into text in SQL: 1 becomes OPERACIÓN, and any other value,
            // including NULL, becomes REPARACIÓN. The catalog therefore never sees the numeric
            // status.
            selectCatalogoCamiones = new StringBuilder(string.Format("select idCamion, codigoInterno, descripcion, modelo, (case estatus when 1 then 'OPERACIÓN' else 'REPARACIÓN' end) as estatus, placas,costoViaje,numeroSerie from {0}", Common.Objetos.Tablas.CAMION));

            selectCamionPorId = new StringBuilder(string.Format("select idCamion,codigoInterno,nombre,descripcion,placas,numeroSerie,capacidad,tipo,modelo,adaptacion,chofer,combustible,idSucursal,estatus,usuarioCreacion,fechaCreacion,fechaModificacion,usuarioModificacion,costoViaje from {0} where idCamion=@idCamion", Common.Objetos.Tablas.CAMION));

            insert = new StringBuilder(string.Format("insert into {0} (idCamion,codigoInterno,nombre,descripcion,placas,numeroSerie,capacidad,tipo,modelo,adaptacion,chofer,combustible,idSucursal,estatus,usuarioCreacion,fechaCreacion,fechaModificacion,usuarioModificacion,costoViaje) values (@idCamion,@codigoInterno,@nombre,@descripcion,@placas,@numeroSerie,@capacidad,@tipo,@modelo,@adaptacion,@chofer,@combustible,@idSucursal,@estatus,@usuarioCreacion,@fechaCreacion,@fechaModificacion,@usuarioModificacion,@costoViaje)", Common.Objetos.Tablas.CAMION));

            insertCamionRefaccion = new StringBuilder(string.Format("insert into {0} (idCamion, idRefaccion, cantidad) values (@idCamion, @idRefaccion, @cantidad)", Common.Objetos.Tablas.CAMION_REFACCION));

            insertServicioCamion = new StringBuilder(string.Format("insert into {0} (idServicioCamion,idCamion,descripcion,periodicidad,fechaCreacion,usuarioCreacion,fechaModificacion,usuarioModificacion) values (@idServicioCamion,@idCamion,@descripcion,@periodicidad,@fechaCreacion,@usuarioCreacion,@fechaModificacion,@usuarioModificacion)", Common.Objetos.Tablas.SERVICIO_CAMION));

            updateCantidadCamionRefaccion = new StringBuilder(string.Format("update {0} set cantidad=@cantidad where idCamion=@idCamion and idRefaccion=@idRefaccion", Common.Objetos.Tablas.CAMION_REFACCION));

            deleteCamionRefaccion = new StringBuilder(string.Format("delete from {0} where idCamion=@idCamion and idRefaccion=@idRefaccion", Common.Objetos.Tablas.CAMION_REFACCION));

            selectValidacionCamionRefaccion = new StringBuilder(string.Format("select idCamion from {0} where idCamion=@idCamion and idRefaccion=@idRefaccion", Common.Objetos.Tablas.CAMION_REFACCION));

            updateServicioCamion = new StringBuilder(string.Format("update {0} set descripcion=@descripcion,periodicidad=@periodicidad,fechaModificacion=@fechaModificacion,usuarioModificacion=@usuarioModificacion where idServicioCamion=@idServicioCamion", Common.Objetos.Tablas.SERVICIO_CAMION));

        }

        /// <summary>
        /// Lists the catalog without the combo placeholder row by passing esCombo false to the
        /// overload below.
        /// </summary>
        public IEnumerable<CatalogoCamion> catalogo(Common.ValueObjects.TipoConexion tipoConexion = Common.ValueObjects.TipoConexion.NO_TRANSACCIONAL)
        {
            return catalogo(false, tipoConexion);
        }

        /// <summary>
        /// Builds the truck listing. With esCombo true, a placeholder with idCamion -1 is put first
        /// and each codigoInterno is normalised through int.Parse. For example, "007" becomes "7".
        /// In that mode a non-numeric code throws FormatException. An empty table gives an empty
        /// list, or only the placeholder, never null.
        /// </summary>
        public IEnumerable<CatalogoCamion> catalogo(bool esCombo, Common.ValueObjects.TipoConexion tipoConexion = Common.ValueObjects.TipoConexion.NO_TRANSACCIONAL)
        {
            List<CatalogoCamion> datos = new List<CatalogoCamion>();

            DataTable dt = new DataTable();
            // The catalog query takes no parameters, so the parameterless ExecuteReader is used
            // and the shared parameters list is left as it is.
            dt = ExecuteReader(selectCatalogoCamiones.ToString(), tipoConexion);

            if (esCombo)
            {
                // The placeholder row sets only id, code and description; its other fields keep
                // their defaults.
                datos.Add(new CatalogoCamion()
                {
                    idCamion = -1,
                    codigoInterno = "Sel.",
                    descripcion = "SELECCIONE..."
                });
            }

            if (dt.Rows.Count > 0)
            {
                foreach (DataRow dr in dt.Rows)
                {
                    // filtro joins six raw column values with no separator, for use as one search
                    // string. For example, code T01, description TORTON, model 2015, status
                    // OPERACIÓN, plates ABC1 and serial S9 give "T01TORTON2015OPERACIÓNABC1S9". It
                    // always uses the raw code, even in combo mode.
                    datos.Add(new CatalogoCamion()
                    {
                        idCamion = long.Parse(dr["idCamion"].ToString()),
                        codigoInterno = (!esCombo ? dr["codigoInterno"].ToString() : int.Parse(dr["codigoInterno"].ToString()).ToString()),
                        descripcion = dr["descripcion"].ToString(),
                        modelo = dr["modelo"].ToString(),
                        estatus = dr["estatus"].ToString(),
                        placas = dr["placas"].ToString(),
                        costoViaje=double.Parse(dr["costoViaje"].ToString()),
                        numeroSerie = dr["numeroSerie"].ToString(),
                        filtro = string.Format("{0}{1}{2}{3}{4}{5}",dr["codigoInterno"],dr["descripcion"],dr["modelo"],dr["estatus"],dr["placas"],dr["numeroSerie"])
                    });
                }
            }


            return datos;
        }

        /// <summary>
        /// Inserts a truck and returns its id, or 0 when no id row came back or no row was
        /// inserted. Every text field must be non-null, because ToUpper is called on each; tipo,
        /// chofer, combustible, sucursal and estatus must also be non-null.
        /// </summary>
        public long entityAdd(Camion camion, Common.ValueObjects.TipoConexion tipoConexion = Common.ValueObjects.TipoConexion.NO_TRANSACCIONAL)
        {
            long entityId = 0;
            parameters = new List<MySqlParameter>();

            // An id is generated only for a non-transactional call with idCamion 0. In a
            // transactional call, the caller must already have set idCamion, or the row is
            // inserted with id 0. The generated id is written back into the passed object.
            if (camion.idCamion == 0 && tipoConexion == Common.ValueObjects.TipoConexion.NO_TRANSACCIONAL)
            {
                parameters.Add(new MySqlParameter("@CODIGO_MODELO", camion.CODIGO_MODELO));

                DataTable dt = ExecuteReaderParameters(selectObtenerId.ToString(), tipoConexion);
                // If the id query returns no row, the method returns 0 and does not attempt the
                // insert.
                if (dt.Rows.Count == 0) return entityId;

                var dr = dt.Rows[0];
                camion.idCamion = long.Parse(dr["idCamion"].ToString());
            }

            // Removes @CODIGO_MODELO so that only the insert's own parameters are bound to the
            // next statement.
            parameters.Clear();
            parameters.Add(new MySqlParameter("@idCamion", camion.idCamion));
            // Text columns are stored upper-cased, and related entities are stored by their id
            // only.
            parameters.Add(new MySqlParameter("@codigoInterno", camion.codigoInterno.ToUpper()));
            parameters.Add(new MySqlParameter("@nombre", camion.nombre.ToUpper()));
            parameters.Add(new MySqlParameter("@descripcion", camion.descripcion.ToUpper()));
            parameters.Add(new MySqlParameter("@placas", camion.placas.ToUpper()));
            parameters.Add(new MySqlParameter("@numeroSerie", camion.numeroSerie.ToUpper()));
            parameters.Add(new MySqlParameter("@capacidad", camion.capacidad.ToUpper()));
            parameters.Add(new MySqlParameter("@tipo", camion.tipo.idTipo));
            parameters.Add(new MySqlParameter("@modelo", camion.modelo));
            parameters.Add(new MySqlParameter("@adaptacion", camion.adaptacion.ToUpper()));
            parameters.Add(new MySqlParameter("@chofer", camion.chofer.idEmpleado));
            parameters.Add(new MySqlParameter("@combustible", camion.combustible.idCombustible));
            parameters.Add(new MySqlParameter("@idSucursal", camion.sucursal.idSucursal));
            parameters.Add(new MySqlParameter("@estatus", camion.estatus.idEstatus));
            parameters.Add(new MySqlParameter("@usuarioCreacion", camion.usuarioCreacion));
            parameters.Add(new MySqlParameter("@fechaCreacion", camion.fechaCreacion));
            parameters.Add(new MySqlParameter("@fechaModificacion", camion.fechaModificacion));
            parameters.Add(new MySqlParameter("@usuarioModificacion", camion.usuarioModificacion));
            parameters.Add(new MySqlParameter("@costoViaje", camion.costoViaje));

            // A positive affected-row count is the only success signal; an exception from the
            // helper is not caught here.
            int filasAfectadas = ExecuteNonQuery(insert.ToString(), tipoConexion);
            if (filasAfectadas > 0)
                entityId = camion.idCamion;

            return entityId;
        }

        /// <summary>
        /// Full listing is not offered by this repository; callers use catalogo instead.
        /// </summary>
        public IEnumerable<Camion> entityList()
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Removal is not supported and always throws.
        /// </summary>
        public int entityRemove(long id, Common.ValueObjects.TipoConexion tipoConexion = Common.ValueObjects.TipoConexion.NO_TRANSACCIONAL)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Updates a truck using SQL from ConsultaCamion.actualizarCamion and returns idCamion when
        /// at least one row changed, otherwise 0. Creation user and date are not bound, and
        /// codigoInterno is passed without upper-casing, unlike in entityAdd.
        /// </summary>
        public long entityUpdate(Camion camion, Common.ValueObjects.TipoConexion tipoConexion = Common.ValueObjects.TipoConexion.NO_TRANSACCIONAL)
        {
            long id = 0;
            parameters = new List<MySqlParameter>();
            parameters.Add(new MySqlParameter("@idCamion", camion.idCamion));
            parameters.Add(new MySqlParameter("@codigoInterno", camion.codigoInterno));
            parameters.Add(new MySqlParameter("@nombre", camion.nombre.ToUpper()));
            parameters.Add(new MySqlParameter("@descripcion", camion.descripcion.ToUpper()));
            parameters.Add(new MySqlParameter("@placas", camion.placas.ToUpper()));
            parameters.Add(new MySqlParameter("@numeroSerie", camion.numeroSerie.ToUpper()));
            parameters.Add(new MySqlParameter("@capacidad", camion.capacidad.ToUpper()));
            parameters.Add(new MySqlParameter("@tipo", camion.tipo.idTipo));
            parameters.Add(new MySqlParameter("@modelo", camion.modelo));
            parameters.Add(new MySqlParameter("@adaptacion", camion.adaptacion.ToUpper()));
            parameters.Add(new MySqlParameter("@chofer", camion.chofer.idEmpleado));
            parameters.Add(new MySqlParameter("@combustible", camion.combustible.idCombustible));
            parameters.Add(new MySqlParameter("@idSucursal", camion.sucursal.idSucursal));
            parameters.Add(new MySqlParameter("@estatus", camion.estatus.idEstatus));
            parameters.Add(new MySqlParameter("@fechaModificacion", camion.fechaModificacion));
            parameters.Add(new MySqlParameter("@usuarioModificacion", camion.usuarioModificacion));
            parameters.Add(new MySqlParameter("@costoViaje", camion.costoViaje));

            int filasAfectadas = ExecuteNonQuery(new Common.Querys.ConsultaCamion().actualizarCamion().ToString(), tipoConexion);

            if (filasAfectadas > 0)
                id = camion.idCamion;

            return id;
        }

        /// <summary>
        /// Loads one truck by id, or returns null when no row matches. Related entities are
        /// returned as stubs that carry only their id.
        /// </summary>
        public Camion camionPorId(long idCamion, Common.ValueObjects.TipoConexion tipoConexion = Common.ValueObjects.TipoConexion.NO_TRANSACCIONAL)
        {
            Camion camion = null;
            parameters = new List<MySqlParameter>();
            parameters.Add(new MySqlParameter("@idCamion", idCamion));

            // The table is read before refaccionesCamion runs, because that call replaces the
            // shared parameters list.
            DataTable dt = ExecuteReaderParameters(selectCamionPorId.ToString(), tipoConexion);
            if (dt.Rows.Count > 0)
            {
                camion = new Camion();
                DataRow dr = dt.Rows[0];
                camion.idCamion = long.Parse(dr["idCamion"].ToString());
                camion.codigoInterno = dr["codigoInterno"].ToString();
                camion.nombre = dr["nombre"].ToString();
                camion.descripcion = dr["descripcion"].ToString();
                camion.placas = dr["placas"].ToString();
                camion.numeroSerie = dr["numeroSerie"].ToString();
                camion.capacidad = dr["capacidad"].ToString();
                camion.tipo = new CatalogoTipoCamion()
                {
                    idTipo = int.Parse(dr["tipo"].ToString())
                };
                camion.modelo = int.Parse(dr["modelo"].ToString());
                camion.adaptacion = dr["adaptacion"].ToString();
                camion.chofer = new Empleado() { idEmpleado = long.Parse(dr["chofer"].ToString()) };
                camion.combustible = new CatalogoCombustibleCamion()
                {
                    idCombustible = int.Parse(dr["combustible"].ToString())
                };
                camion.sucursal = new Sucursal() { idSucursal = long.Parse(dr["idSucursal"].ToString()) };
                camion.estatus = new CatalogoEstatusCamion()
                {
                    idEstatus = int.Parse(dr["estatus"].ToString())
                };
                // Dates are converted through their string form with Convert.ToDateTime, so a NULL
                // date column gives an empty string and throws here.
                camion.fechaCreacion = Convert.ToDateTime(dr["fechaCreacion"].ToString());
                camion.usuarioCreacion = dr["usuarioCreacion"].ToString();
                camion.fechaModificacion = Convert.ToDateTime(dr["fechaModificacion"].ToString());
                camion.usuarioModificacion = dr["usuarioModificacion"].ToString();
                camion.costoViaje = double.Parse(dr["costoViaje"].ToString());
                // Spare parts are loaded last, using the same connection type; the list is null
                // when the truck has none.
                camion.refacciones = refaccionesCamion(idCamion, tipoConexion);
            }

            return camion;
        }

        /// <summary>
        /// Returns the spare parts linked to a truck, using SQL from
        /// ConsultaCamion.refaccionesCamion. The result is null, not an empty list, when there are
        /// no rows, so callers must check for null.
        /// </summary>
        public List<CamionRefaccion> refaccionesCamion(long idCamion, Common.ValueObjects.TipoConexion tipoConexion = Common.ValueObjects.TipoConexion.NO_TRANSACCIONAL)
        {
            List<CamionRefaccion> datos = null;

            parameters = new List<MySqlParameter>();
            parameters.Add(new MySqlParameter("@idCamion", idCamion));

            DataTable dt = ExecuteReaderParameters(new Common.Querys.ConsultaCamion().refaccionesCamion().ToString(),tipoConexion);
            if (dt.Rows.Count > 0)
            {
                datos = new List<CamionRefaccion>();
                foreach (DataRow dr in dt.Rows)
                {
                    // filtro is code plus part name with no separator, for example "R10" and
                    // "FILTRO" give "R10FILTRO".
                    datos.Add(new CamionRefaccion()
                    {
                        idCamionRefaccion = int.Parse(dr["idCamionRefaccion"].ToString()),
                        idCamion = long.Parse(dr["idCamion"].ToString()),
                        idRefaccion = long.Parse(dr["idRefaccion"].ToString()),
                        codigo = dr["codigo"].ToString(),
                        refaccion = dr["refaccion"].ToString(),
                        cantidad = int.Parse(dr["cantidad"].ToString()),
                        filtro = string.Format("{0}{1}",dr["codigo"],dr["refaccion"])
                    });
                }
            }

            return datos;
        }

        /// <summary>
        /// Returns true when the ConsultaCamion code lookup finds any row. The code is bound
        /// exactly as passed, while entityAdd stores codes upper-cased.
        /// </summary>
        public bool buscarCamionPorCodigo(string codigoInterno, Common.ValueObjects.TipoConexion tipoConexion = Common.ValueObjects.TipoConexion.NO_TRANSACCIONAL)
        {
            parameters = new List<MySqlParameter>();
            parameters.Add(new MySqlParameter("@codigoInterno", codigoInterno));

            DataTable dt = ExecuteReaderParameters(new Common.Querys.ConsultaCamion().buscarCamionPorCodigo().ToString(), tipoConexion);
            if (dt.Rows.Count > 0) return true;

            return false;
        }

        /// <summary>
        /// Links a spare part to a truck with a quantity and returns the affected-row count.
        /// existeCamionRefaccion can tell whether the pair is already present.
        /// </summary>
        public int guardarCamionRefaccion(CamionRefaccion camionRefaccion, Common.ValueObjects.TipoConexion tipoConexion = Common.ValueObjects.TipoConexion.NO_TRANSACCIONAL)
        {
            parameters = new List<MySqlParameter>();
            parameters.Add(new MySqlParameter("@idCamion", camionRefaccion.idCamion));
            parameters.Add(new MySqlParameter("@idRefaccion", camionRefaccion.idRefaccion));
            parameters.Add(new MySqlParameter("@cantidad", camionRefaccion.cantidad));

            int filasAfectadas = ExecuteNonQuery(insertCamionRefaccion.ToString(), tipoConexion);

            return filasAfectadas;
        }

        /// <summary>
        /// Sets the quantity for an existing truck–part pair; it returns 0 when the pair does not
        /// exist.
        /// </summary>
        public int actualizarCantidadCamionRefaccion(CamionRefaccion camionRefaccion, Common.ValueObjects.TipoConexion tipoConexion = Common.ValueObjects.TipoConexion.NO_TRANSACCIONAL)
        {
            parameters = new List<MySqlParameter>();
            parameters.Add(new MySqlParameter("@idCamion", camionRefaccion.idCamion));
            parameters.Add(new MySqlParameter("@idRefaccion", camionRefaccion.idRefaccion));
            parameters.Add(new MySqlParameter("@cantidad", camionRefaccion.cantidad));

            int filasAfectadas = ExecuteNonQuery(updateCantidadCamionRefaccion.ToString(), tipoConexion);

            return filasAfectadas;
        }

        /// <summary>
        /// Deletes the truck–part pair and returns the number of rows removed.
        /// </summary>
        public int eliminarCamionRefaccion(CamionRefaccion camionRefaccion, Common.ValueObjects.TipoConexion tipoConexion = Common.ValueObjects.TipoConexion.NO_TRANSACCIONAL)
        {
            parameters = new List<MySqlParameter>();
            parameters.Add(new MySqlParameter("@idCamion", camionRefaccion.idCamion));
            parameters.Add(new MySqlParameter("@idRefaccion", camionRefaccion.idRefaccion));

            int filasAfectadas = ExecuteNonQuery(deleteCamionRefaccion.ToString(), tipoConexion);

            return filasAfectadas;
        }

        /// <summary>
        /// Reports whether at least one link row exists for the truck–part pair.
        /// </summary>
        public bool existeCamionRefaccion(CamionRefaccion camionRefaccion, Common.ValueObjects.TipoConexion tipoConexion = Common.ValueObjects.TipoConexion.NO_TRANSACCIONAL)
        {
            parameters = new List<MySqlParameter>();
            parameters.Add(new MySqlParameter("@idCamion", camionRefaccion.idCamion));
            parameters.Add(new MySqlParameter("@idRefaccion", camionRefaccion.idRefaccion));

            DataTable dt = ExecuteReaderParameters(selectValidacionCamionRefaccion.ToString(), tipoConexion);
            if (dt.Rows.Count > 0) return true;

            return false;
        }

        public List<CamionServicio> serviciosCamion(long idCamion, Common.ValueObjects.TipoConexion tipoConexion = Common.ValueObjects.TipoConexion.NO_TRANSACCIONAL)
        {
            List<CamionServicio> datos = null;

            parameters = new List<MySqlParameter>();
            parameters.Add(new MySqlParameter("@idCamion", idCamion));

            DataTable dt = ExecuteReaderParameters(new Common.Querys.ConsultaCamion().serviciosCamion(0).ToString(), tipoConexion);
            if (dt.Rows.Count > 0)
            {
                datos = new List<CamionServicio>();
                foreach (DataRow dr in dt.Rows)
                {
                    // Descriptions are upper-cased on read, so values stored in other casing come
                    // back in upper case.
                    datos.Add(new CamionServicio()
                    {
                        idServicioCamion = long.Parse(dr["idServicioCamion"].ToString()),
                        idCamion = long.Parse(dr["idCamion"].ToString()),
                        descripcion = dr["descripcion"].ToString().ToUpper(),
                        periodicidad = int.Parse(dr["periodicidad"].ToString()),
                        fechaCreacion = Convert.ToDateTime(dr["fechaCreacion"].ToString()),
                        usuarioCreacion = dr["usuarioCreacion"].ToString(),
                        fechaModificacion = Convert.ToDateTime(dr["fechaModificacion"].ToString()),
                        usuarioModificacion = dr["usuarioModificacion"].ToString()
                    });
                }
            }

            return datos;
        }

        /// <summary>
        /// Inserts a service in the same way as entityAdd. An id is generated only for
        /// non-transactional calls whose idServicioCamion is 0, it is written back into the object,
        /// and the method returns 0 when no id row or no inserted row results. The description is
        /// stored as given, without upper-casing.
        /// </summary>
        public long guardarServicioCamion(CamionServicio camionServicio, Common.ValueObjects.TipoConexion tipoConexion = Common.ValueObjects.TipoConexion.NO_TRANSACCIONAL)
        {
            long entityId = 0;
            parameters = new List<MySqlParameter>();


            if (camionServicio.idServicioCamion == 0 && tipoConexion == Common.ValueObjects.TipoConexion.NO_TRANSACCIONAL)
            {
                parameters.Add(new MySqlParameter("@CODIGO_MODELO", camionServicio.CODIGO_MODELO));
                DataTable dt = ExecuteReaderParameters(selectObtenerIdServicio.ToString(), tipoConexion);
                if (dt.Rows.Count == 0) return entityId;

                var dr = dt.Rows[0];
                camionServicio.idServicioCamion = long.Parse(dr["idServicioCamion"].ToString());
            }

            // Drops @CODIGO_MODELO before the insert parameters are bound.
            parameters.Clear();
            parameters.Add(new MySqlParameter("@idServicioCamion", camionServicio.idServicioCamion));
            parameters.Add(new MySqlParameter("@idCamion", camionServicio.idCamion));
            parameters.Add(new MySqlParameter("@descripcion", camionServicio.descripcion));
            parameters.Add(new MySqlParameter("@periodicidad", camionServicio.periodicidad));
            parameters.Add(new MySqlParameter("@fechaCreacion", camionServicio.fechaCreacion));
            parameters.Add(new MySqlParameter("@usuarioCreacion", camionServicio.usuarioCreacion));
            parameters.Add(new MySqlParameter("@fechaModificacion", camionServicio.fechaModificacion));
            parameters.Add(new MySqlParameter("@usuarioModificacion", camionServicio.usuarioModificacion));

            int filasAfectadas = ExecuteNonQuery(insertServicioCamion.ToString(), tipoConexion);
            if (filasAfectadas > 0)
                entityId = camionServicio.idServicioCamion;

            return entityId;
        }

        /// <summary>
        /// Updates a service's description, periodicity and modification data by idServicioCamion.
        /// It returns that id when a row changed, otherwise 0.
        /// </summary>
        public long actualizarServicioCamion(CamionServicio camionServicio, Common.ValueObjects.TipoConexion tipoConexion = Common.ValueObjects.TipoConexion.NO_TRANSACCIONAL)
        {
            long idServicio = 0;
            parameters = new List<MySqlParameter>();
            parameters.Add(new MySqlParameter("@idServicioCamion", camionServicio.idServicioCamion));
            parameters.Add(new MySqlParameter("@idCamion", camionServicio.idCamion));
            parameters.Add(new MySqlParameter("@descripcion", camionServicio.descripcion));
            parameters.Add(new MySqlParameter("@periodicidad", camionServicio.periodicidad));
            parameters.Add(new MySqlParameter("@fechaModificacion", camionServicio.fechaModificacion));
            parameters.Add(new MySqlParameter("@usuarioModificacion", camionServicio.usuarioModificacion));

            int filasAfectadas = ExecuteNonQuery(updateServicioCamion.ToString(), tipoConexion);

            if (filasAfectadas > 0)
                idServicio = camionServicio.idServicioCamion;

            return idServicio;
        }

        public CamionServicio obtenerServicioCamion(long idServicioCamion, Common.ValueObjects.TipoConexion tipoConexion = Common.ValueObjects.TipoConexion.NO_TRANSACCIONAL)
        {
            CamionServicio servicio = null;

            parameters = new List<MySqlParameter>();
            parameters.Add(new MySqlParameter("@idServicioCamion", idServicioCamion));

            DataTable dt = ExecuteReaderParameters(new Common.Querys.ConsultaCamion().serviciosCamion(idServicioCamion).ToString(), tipoConexion);
            if (dt.Rows.Count > 0)
            {
                // Only the first row is mapped; any further rows are ignored.
                DataRow dr = dt.Rows[0];
                servicio = new CamionServicio()
                {
                    idServicioCamion = long.Parse(dr["idServicioCamion"].ToString()),
                    idCamion = long.Parse(dr["idCamion"].ToString()),
                    descripcion = dr["descripcion"].ToString().ToUpper(),
                    periodicidad = int.Parse(dr["periodicidad"].ToString()),
                    fechaCreacion = Convert.ToDateTime(dr["fechaCreacion"].ToString()),
                    usuarioCreacion = dr["usuarioCreacion"].ToString(),
                    fechaModificacion = Convert.ToDateTime(dr["fechaModificacion"].ToString()),
                    usuarioModificacion = dr["usuarioModificacion"].ToString()
                };
            }

            return servicio;
        }
    }
}
