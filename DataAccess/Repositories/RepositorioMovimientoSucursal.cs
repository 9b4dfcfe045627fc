/*
 * Stores branch movement records and branch remission records in MySQL, against either the local
 * or the internet database as chosen per call by TipoConexion. Each method first fills the
 * inherited parameters list and then calls one of the base class's execute helpers, so the list is
 * replaced at the start of every operation and must be complete before the statement runs.
 * entityAdd assigns an id when needed, deletes the matching row and inserts a new one.
 * registrarRemisionSucursal inserts or updates a remission in both databases.
 * insertarRemisionesValidar and registrarRemisionSucursalFaltantes build multi-row statements for
 * bulk synchronization.
 */
using Common.Catalogs;
using Common.Entities;
using Common.Querys;
using Common.Utils;
using Common.ValueObjects;
using DataAccess.Contracts;
using MySql.Data.MySqlClient;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;

namespace DataAccess.Repositories
{
    public class RepositorioMovimientoSucursal : RepositorioMaestro, IRepositorioMovimientoSucursal
    {
        /// <summary>
        /// SQL text built once in the constructor and reused on every call; table names come from
        /// Common.Objetos.Tablas.
        /// </summary>
        StringBuilder insert, selectObtenerId, delete, update, selectValidarEjecucion, insertRemisionSucursal, selectRemisionSucursal, updateRemisionSucursal;

        public RepositorioMovimientoSucursal()
        {
            // The id is the model code followed by the first 16 characters of the current server
            // time: 14 digits for year through seconds plus the first two of the six fractional
            // digits; calls within the same hundredth of a second are told apart by idDistinto.
            selectObtenerId = new StringBuilder("select CONCAT(@CODIGO_MODELO,left(date_format(NOW(3),'%Y%m%d%H%i%s%f'),16)) as idMovimientoSucursal");
            insert = new StringBuilder(string.Format("insert into {0} (idMovimientoSucursal,idEntidad,descripcion,tipoMovimiento,modoMovimiento,codigoModelo,identificador,idSucursalOrigen,estatus,usuarioCreacion,fechaCreacion,fechaModificacion,usuarioModificacion) values (@idMovimientoSucursal,@idEntidad,@descripcion,@tipoMovimiento,@modoMovimiento,@codigoModelo,@identificador,@idSucursalOrigen,@estatus,@usuarioCreacion,@fechaCreacion,@fechaModificacion,@usuarioModificacion)", Common.Objetos.Tablas.MOVIMIENTO_SUCURSAL));
            // The delete matches on entity, movement type, mode, status and origin branch
            // together, so adding a movement first removes any row that agrees on all five.
            delete = new StringBuilder(string.Format("delete from {0} where idEntidad=@idEntidad and tipoMovimiento=@tipoMovimiento and modoMovimiento=@modoMovimiento and estatus=@estatus and idSucursalOrigen=@idSucursalOrigen", Common.Objetos.Tablas.MOVIMIENTO_SUCURSAL));
            update = new StringBuilder(string.Format("update {0} set estatus=@estatus where idMovimientoSucursal=@idMovimientoSucursal", Common.Objetos.Tablas.MOVIMIENTO_SUCURSAL));
            // Finds a row only when the movement exists and its estatus is exactly 2.
            selectValidarEjecucion = new StringBuilder(string.Format("select idMovimientoSucursal as ejecutado from {0} where idMovimientoSucursal=@idMovimientoSucursal and estatus=2", Common.Objetos.Tablas.MOVIMIENTO_SUCURSAL));
            insertRemisionSucursal = new StringBuilder(string.Format("insert into {0} (idRemision,consecutivo,cliente,direccion,fecha,sucursalOrigen,sucursalDestino,estatus) values (@idRemision,@consecutivo,@cliente,@direccion,@fecha,@sucursalOrigen,@sucursalDestino,@estatus)", Common.Objetos.Tablas.REMISION_SUCURSAL));
            selectRemisionSucursal = new StringBuilder(string.Format("select estatus from {0} where idRemision=@idRemision", Common.Objetos.Tablas.REMISION_SUCURSAL));
            // Only status, consecutive number, status date and destination change here; cliente,
            // direccion, fecha and sucursalOrigen keep their stored values.
            updateRemisionSucursal = new StringBuilder(string.Format("update {0} set estatus=@estatus, consecutivo=@consecutivo, fechaEstatus=@fechaEstatus, sucursalDestino=@sucursalDestino where idRemision=@idRemision;", Common.Objetos.Tablas.REMISION_SUCURSAL));
        }

        /// <summary>
        /// Returns the stored id, or 0 when the id query returns no row or the insert affects no
        /// rows. A new id is generated only when idMovimientoSucursal is 0 and either the target is
        /// LOCAL or estatus is -2. For example, a LOCAL add with id 0 gets a new id, while an
        /// INTERNET add with id 0 and estatus 1 is inserted with id 0 as it stands. A nonzero id is
        /// always kept, so the same movement can be written to the internet database under its
        /// local id.
        /// </summary>
        public long entityAdd(MovimientoSucursal movimientoSucursal, TipoConexion tipoConexion)
        {
            long id = 0;
            parameters = new List<MySqlParameter>();
            if ((movimientoSucursal.idMovimientoSucursal == 0 && tipoConexion == TipoConexion.LOCAL) || (movimientoSucursal.idMovimientoSucursal == 0 && movimientoSucursal.estatus == -2))
            {
                parameters.Add(new MySqlParameter("@CODIGO_MODELO", movimientoSucursal.CODIGO_MODELO));
                // The list filled just above supplies @CODIGO_MODELO to the id query.
                DataTable dtblIdMovimientoSucursal = ExecuteReaderParameters(selectObtenerId.ToString(), tipoConexion);
                if (dtblIdMovimientoSucursal.Rows.Count == 0)
                {
                    return id;
                }
                DataRow drMovimientoSucursal = dtblIdMovimientoSucursal.Rows[0];
                // The generated id is written back onto the caller's entity, so the caller sees it
                // even before the insert runs.
                movimientoSucursal.idMovimientoSucursal = idDistinto(movimientoSucursal.CODIGO_MODELO, long.Parse(drMovimientoSucursal["idMovimientoSucursal"].ToString()));
            }
            // Estatus -2 only requests id generation. It is stored as 1, and because this happens
            // before the delete and insert parameters are built, both statements use 1.
            if (movimientoSucursal.estatus == -2)
            {
                movimientoSucursal.estatus = 1;
            }
            // Clearing drops @CODIGO_MODELO so the delete receives only its five filter
            // parameters.
            parameters.Clear();
            parameters.Add(new MySqlParameter("@idEntidad", movimientoSucursal.idEntidad));
            parameters.Add(new MySqlParameter("@tipoMovimiento", movimientoSucursal.tipoMovimiento));
            parameters.Add(new MySqlParameter("@modoMovimiento", movimientoSucursal.modoMovimiento));
            parameters.Add(new MySqlParameter("@estatus", movimientoSucursal.estatus));
            parameters.Add(new MySqlParameter("@idSucursalOrigen", movimientoSucursal.idSucursalOrigen));
            ExecuteNonQuery(delete.ToString(), tipoConexion);
            parameters.Clear();
            parameters.Add(new MySqlParameter("@idMovimientoSucursal", movimientoSucursal.idMovimientoSucursal));
            parameters.Add(new MySqlParameter("@idEntidad", movimientoSucursal.idEntidad));
            parameters.Add(new MySqlParameter("@descripcion", movimientoSucursal.descripcion));
            parameters.Add(new MySqlParameter("@tipoMovimiento", movimientoSucursal.tipoMovimiento));
            parameters.Add(new MySqlParameter("@modoMovimiento", movimientoSucursal.modoMovimiento));
            parameters.Add(new MySqlParameter("@codigoModelo", movimientoSucursal.codigoModelo));
            // identificador is not taken from the entity. It is the current local date as six
            // digits (two-digit year, month, day), while listaMovimientos receives identificador
            // as an int.
            parameters.Add(new MySqlParameter("@identificador", DateTime.Now.ToString("yyMMdd")));
            parameters.Add(new MySqlParameter("@idSucursalOrigen", movimientoSucursal.idSucursalOrigen));
            parameters.Add(new MySqlParameter("@estatus", movimientoSucursal.estatus));
            parameters.Add(new MySqlParameter("@usuarioCreacion", movimientoSucursal.usuarioCreacion));
            parameters.Add(new MySqlParameter("@fechaCreacion", movimientoSucursal.fechaCreacion));
            parameters.Add(new MySqlParameter("@fechaModificacion", movimientoSucursal.fechaModificacion));
            parameters.Add(new MySqlParameter("@usuarioModificacion", movimientoSucursal.usuarioModificacion));
            // The id is reported only when the insert affected at least one row.
            int nRows = ExecuteNonQuery(insert.ToString(), tipoConexion);
            if (nRows > 0)
            {
                id = movimientoSucursal.idMovimientoSucursal;
            }
            return id;
        }

        public IEnumerable<MovimientoSucursal> entityList()
        {
            throw new NotImplementedException();
        }

        public int entityRemove(long id, TipoConexion tipoConexion)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Changes only the status of the row with this idMovimientoSucursal. It returns that id
        /// when the statement reports affected rows and 0 otherwise.
        /// </summary>
        public long entityUpdate(MovimientoSucursal movimientoSucursal, TipoConexion tipoConexion)
        {
            long id = 0;
            parameters = new List<MySqlParameter>();
            parameters.Add(new MySqlParameter("@idMovimientoSucursal", movimientoSucursal.idMovimientoSucursal));
            parameters.Add(new MySqlParameter("@estatus", movimientoSucursal.estatus));
            parameters.Add(new MySqlParameter("@fechaModificacion", DateTime.Now));
            parameters.Add(new MySqlParameter("@usuarioModificacion", Common.Cache.UsuarioLoginCache.username));
            int nRows = ExecuteNonQuery(update.ToString(), tipoConexion);
            if (nRows > 0)
            {
                id = movimientoSucursal.idMovimientoSucursal;
            }
            return id;
        }

        /// <summary>
        /// The query text comes from ConsultaMovimientoSucursal.listaMigrar for the given mode. It
        /// receives the identificador, the mode as its int value and the current branch of the
        /// logged-in user from UsuarioLoginCache. Each row is parsed column by column: a NULL
        /// column becomes an empty string, which makes the numeric and date parses throw. No rows
        /// yields an empty list.
        /// </summary>
        public IEnumerable<MovimientoSucursal> listaMovimientos(ModoMovimiento modoMovimiento, int identificador, TipoConexion tipoConexion)
        {
            parameters = new List<MySqlParameter>();
            parameters.Add(new MySqlParameter("@identificador", identificador));
            parameters.Add(new MySqlParameter("@modoMovimiento", (int)modoMovimiento));
            parameters.Add(new MySqlParameter("@idSucursalOrigen", Common.Cache.UsuarioLoginCache.sucursalActual.idSucursal));
            DataTable dtblMovimientosSucursal = ExecuteReaderParameters(new ConsultaMovimientoSucursal().listaMigrar(modoMovimiento).ToString(), tipoConexion);
            List<MovimientoSucursal> movimientosSucursal = new List<MovimientoSucursal>();
            if (dtblMovimientosSucursal.Rows.Count > 0)
            {
                foreach (DataRow drMovimientosSucursal in dtblMovimientosSucursal.Rows)
                {
                    movimientosSucursal.Add(new MovimientoSucursal
                    {
                        idMovimientoSucursal = long.Parse(drMovimientosSucursal["idMovimientoSucursal"].ToString()),
                        idEntidad = long.Parse(drMovimientosSucursal["idEntidad"].ToString()),
                        descripcion = drMovimientosSucursal["descripcion"].ToString(),
                        tipoMovimiento = (TipoMovimiento)int.Parse(drMovimientosSucursal["tipoMovimiento"].ToString()),
                        modoMovimiento = (ModoMovimiento)int.Parse(drMovimientosSucursal["modoMovimiento"].ToString()),
                        codigoModelo = int.Parse(drMovimientosSucursal["codigoModelo"].ToString()),
                        identificador = int.Parse(drMovimientosSucursal["identificador"].ToString()),
                        idSucursalOrigen = int.Parse(drMovimientosSucursal["idSucursalOrigen"].ToString()),
                        estatus = int.Parse(drMovimientosSucursal["estatus"].ToString()),
                        usuarioCreacion = drMovimientosSucursal["usuarioCreacion"].ToString(),
                        fechaCreacion = Convert.ToDateTime(drMovimientosSucursal["fechaCreacion"].ToString()),
                        fechaModificacion = Convert.ToDateTime(drMovimientosSucursal["fechaModificacion"].ToString()),
                        usuarioModificacion = drMovimientosSucursal["usuarioModificacion"].ToString()
                    });
                }
            }
            return movimientosSucursal;
        }

        /// <summary>
        /// True when the movement is already stored with estatus 2 on the chosen connection, false
        /// otherwise.
        /// </summary>
        public bool validarEjecucionExistente(long idMovimientoSucursal, TipoConexion tipoConexion)
        {
            parameters = new List<MySqlParameter>();
            parameters.Add(new MySqlParameter("@idMovimientoSucursal", idMovimientoSucursal));
            DataTable dtblMovimientosSucursal = ExecuteReaderParameters(selectValidarEjecucion.ToString(), tipoConexion);
            if (dtblMovimientosSucursal.Rows.Count > 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Both existence checks run before the parameter list is built because
        /// validarRemisionSucursal replaces the shared list. Moving them later would discard the
        /// remission's parameters. Each database is then updated when the remission exists there
        /// and inserted into when it does not, so one database can get an update while the other
        /// gets an insert.
        /// </summary>
        public void registrarRemisionSucursal(RemisionSucursal remisionSucursal)
        {
            bool remisionLocal = validarRemisionSucursal(remisionSucursal, TipoConexion.LOCAL);
            bool remisionInternet = validarRemisionSucursal(remisionSucursal, TipoConexion.INTERNET);
            parameters = new List<MySqlParameter>();
            parameters.Add(new MySqlParameter("@idRemision", remisionSucursal.idRemision));
            parameters.Add(new MySqlParameter("@consecutivo", remisionSucursal.consecutivo));
            parameters.Add(new MySqlParameter("@cliente", remisionSucursal.cliente));
            parameters.Add(new MySqlParameter("@direccion", remisionSucursal.direccion));
            parameters.Add(new MySqlParameter("@fecha", remisionSucursal.fecha));
            parameters.Add(new MySqlParameter("@sucursalOrigen", remisionSucursal.sucursalOrigen));
            parameters.Add(new MySqlParameter("@sucursalDestino", remisionSucursal.sucursalDestino));
            parameters.Add(new MySqlParameter("@estatus", remisionSucursal.estatus));
            // Both statements run with this one list. Only the update statement names
            // @fechaEstatus.
            parameters.Add(new MySqlParameter("@fechaEstatus", remisionSucursal.fechaEstatus));
            if (remisionLocal)
            {
                ExecuteNonQuery(updateRemisionSucursal.ToString(), TipoConexion.LOCAL);
            }
            else
            {
                ExecuteNonQuery(insertRemisionSucursal.ToString(), TipoConexion.LOCAL);
            }
            if (remisionInternet)
            {
                ExecuteNonQuery(updateRemisionSucursal.ToString(), TipoConexion.INTERNET);
            }
            else
            {
                ExecuteNonQuery(insertRemisionSucursal.ToString(), TipoConexion.INTERNET);
            }
        }

        /// <summary>
        /// The date is sent as yyyy-MM-dd text, and LOCAL and INTERNET read through different
        /// queries from ConsultaRemisionSucursal. filtro joins consecutivo, cliente and direccion
        /// with single spaces: consecutivo 15, cliente "Ana", direccion "Centro" gives "15 Ana
        /// Centro".
        /// </summary>
        public IEnumerable<RemisionSucursal> remisionesSucursal(DateTime fecha, TipoConexion tipoConexion)
        {
            List<RemisionSucursal> remisionesSucursal = new List<RemisionSucursal>();
            DataTable dtblRemisionSucursal = new DataTable();
            parameters = new List<MySqlParameter>();
            parameters.Add(new MySqlParameter("@fecha", fecha.ToString("yyyy-MM-dd")));
            if (tipoConexion == TipoConexion.LOCAL)
            {
                dtblRemisionSucursal = ExecuteReaderParameters(new ConsultaRemisionSucursal().remisionesSucursalLocales().ToString(), tipoConexion);
            }
            else
            {
                dtblRemisionSucursal = ExecuteReaderParameters(new ConsultaRemisionSucursal().remisionesSucursalInternet().ToString(), tipoConexion);
            }
            if (dtblRemisionSucursal.Rows.Count > 0)
            {
                foreach (DataRow drRemisionSucursal in dtblRemisionSucursal.Rows)
                {
                    remisionesSucursal.Add(new RemisionSucursal
                    {
                        idRemisionSucursal = int.Parse(drRemisionSucursal["idRemisionSucursal"].ToString()),
                        idRemision = long.Parse(drRemisionSucursal["idRemision"].ToString()),
                        consecutivo = int.Parse(drRemisionSucursal["consecutivo"].ToString()),
                        cliente = drRemisionSucursal["cliente"].ToString(),
                        direccion = drRemisionSucursal["direccion"].ToString(),
                        fecha = Convert.ToDateTime(drRemisionSucursal["fecha"].ToString()),
                        sucursalOrigen = drRemisionSucursal["sucursalOrigen"].ToString(),
                        sucursalDestino = drRemisionSucursal["sucursalDestino"].ToString(),
                        estatus = (FlujoPedido)int.Parse(drRemisionSucursal["estatus"].ToString()),
                        idSucursalOrigen = long.Parse(drRemisionSucursal["idSucursalOrigen"].ToString()),
                        filtro = drRemisionSucursal["consecutivo"].ToString() + " " + drRemisionSucursal["cliente"].ToString() + " " + drRemisionSucursal["direccion"].ToString(),
                        idSucursalDestino = long.Parse(drRemisionSucursal["idSucursalDestino"].ToString())
                    });
                }
            }
            return remisionesSucursal;
        }

        /// <summary>
        /// True when a row with this idRemision exists on the given connection. It replaces the
        /// shared parameters list as a side effect.
        /// </summary>
        private bool validarRemisionSucursal(RemisionSucursal remisionSucursal, TipoConexion tipoConexion)
        {
            parameters = new List<MySqlParameter>();
            parameters.Add(new MySqlParameter("@idRemision", remisionSucursal.idRemision));
            DataTable dtblMovimientosSucursal = ExecuteReaderParameters(selectRemisionSucursal.ToString(), tipoConexion);
            if (dtblMovimientosSucursal.Rows.Count > 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Runs the parameterless query that ConsultaMovimientoSucursal builds for idSucursal and
        /// maps each row to a ValidarRemisionSucursal. An empty result gives an empty list.
        /// </summary>
        public IEnumerable<ValidarRemisionSucursal> remisionesNoExistentes(IEnumerable<RemisionSucursal> remisiones, long idSucursal, TipoConexion tipoConexion)
        {
            List<ValidarRemisionSucursal> remisionesExistentes = new List<ValidarRemisionSucursal>();
            DataTable dtblRemisiones = ExecuteReader(new ConsultaMovimientoSucursal().remisionesNoExistentes(idSucursal).ToString(), tipoConexion);
            if (dtblRemisiones.Rows.Count > 0)
            {
                foreach (DataRow drRemisiones in dtblRemisiones.Rows)
                {
                    remisionesExistentes.Add(new ValidarRemisionSucursal
                    {
                        idRemision = long.Parse(drRemisiones["idRemision"].ToString()),
                        idSucursal = long.Parse(drRemisiones["idSucursal"].ToString()),
                        estatus = (FlujoPedido)int.Parse(drRemisiones["estatus"].ToString()),
                        consecutivo = int.Parse(drRemisiones["consecutivo"].ToString()),
                        fechaEstatus = Convert.ToDateTime(drRemisiones["fechaEstatus"].ToString()),
                        sucursalDestino = long.Parse(drRemisiones["sucursalDestino"].ToString())
                    });
                }
            }
            return remisionesExistentes;
        }

        /// <summary>
        /// Sends one batch that deletes this branch's rows from the validation table, inserts one
        /// row per remission, and then appends the update statement that ConsultaMovimientoSucursal
        /// builds for the branch. The same batch runs on LOCAL and then on INTERNET. Any exception
        /// returns false, even one from the internet run after the local batch has already
        /// executed.
        /// </summary>
        public bool insertarRemisionesValidar(IEnumerable<RemisionSucursal> remisiones, long idSucursal)
        {
            try
            {
                // This local insert hides the class's insert field within the method.
                StringBuilder insert = new StringBuilder(String.Format("delete from {0} where idSucursal={1}; insert into {0} (idRemision,idSucursal,estatus,consecutivo,fechaEstatus,sucursalDestino) values ", Common.Objetos.Tablas.VALIDACION_REMISION_SUCURSAL, idSucursal));
                List<String> values = new List<string>();
                parameters = new List<MySqlParameter>();
                int indice = 0;
                foreach (RemisionSucursal remision in remisiones)
                {
                    // All values except the destination branch are written into the SQL text, with
                    // fechaEstatus quoted as yyyy-MM-dd HH:mm:ss. The destination gets a numbered
                    // parameter: two remissions produce
                    // "(...,@sucursalDestino0),(...,@sucursalDestino1)".
                    values.Add(String.Format("({0},{1},{2},{3},'{4}',@sucursalDestino{5})", remision.idRemision, idSucursal, (int)remision.estatus, remision.consecutivo, remision.fechaEstatus.ToString("yyyy-MM-dd HH:mm:ss"), indice));
                    parameters.Add(new MySqlParameter("@sucursalDestino" + indice, remision.sucursalDestino));
                    indice++;
                }
                // Rows are joined with commas and the insert is closed with a semicolon before the
                // update statement is appended.
                insert.Append(String.Join(",", values));
                insert.Append(";");
                insert.Append(new ConsultaMovimientoSucursal().actualizarRemisionesSucursal(idSucursal).ToString());
                ExecuteNonQuery(insert.ToString(), TipoConexion.LOCAL);
                ExecuteNonQuery(insert.ToString(), TipoConexion.INTERNET);
                return true;
            }
            catch { return false; }
        }

        public int registrarRemisionSucursalFaltantes(IEnumerable<RemisionSucursal> remisiones, TipoConexion tipoConexion)
        {
            StringBuilder insertFaltantes = new StringBuilder(string.Format("insert into {0} (idRemision,consecutivo,cliente,direccion,fecha,sucursalOrigen,sucursalDestino,estatus,fechaEstatus) values ", Common.Objetos.Tablas.REMISION_SUCURSAL));
            List<String> values = new List<string>();
            parameters = new List<MySqlParameter>();
            int indice = 0;
            foreach (RemisionSucursal remision in remisiones)
            {
                values.Add(String.Format("(@idRemision{0},@consecutivo{0},@cliente{0},@direccion{0},@fecha{0},@sucursalOrigen{0},@sucursalDestino{0},@estatus{0},@fechaEstatus{0})", indice));
                parameters.Add(new MySqlParameter("@idRemision" + indice, remision.idRemision));
                parameters.Add(new MySqlParameter("@consecutivo" + indice, remision.consecutivo));
                parameters.Add(new MySqlParameter("@cliente" + indice, remision.cliente));
                parameters.Add(new MySqlParameter("@direccion" + indice, remision.direccion));
                // Dates are passed as yyyy-MM-dd HH:mm:ss text rather than as DateTime values.
                parameters.Add(new MySqlParameter("@fecha" + indice, remision.fecha.ToString("yyyy-MM-dd HH:mm:ss")));
                parameters.Add(new MySqlParameter("@sucursalOrigen" + indice, remision.sucursalOrigen));
                parameters.Add(new MySqlParameter("@sucursalDestino" + indice, remision.sucursalDestino));
                parameters.Add(new MySqlParameter("@estatus" + indice, (int)remision.estatus));
                parameters.Add(new MySqlParameter("@fechaEstatus" + indice, remision.fecha.ToString("yyyy-MM-dd HH:mm:ss")));
                indice++;
            }
            insertFaltantes.Append(String.Join(",", values));
            insertFaltantes.Append(";");
            return ExecuteNonQuery(insertFaltantes.ToString(), tipoConexion);
        }
    }
}
