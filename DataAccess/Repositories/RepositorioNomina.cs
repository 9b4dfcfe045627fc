/*
 * Reads and writes weekly payroll periods and the per-employee movements inside them, taking all
 * SQL text from one ConsultaNomina builder held in a field. Each public method rebuilds the
 * inherited parameters list, binds the names its query uses, runs the query and maps rows through
 * the private nomina and movimientoNomina mappers. Saving a period either inserts it and reads
 * back the new id, or only changes its status. copiarNomina moves a period between two
 * connections, and procesarNomina marks the loan, consumption and extra-day records inside the
 * period's dates.
 */
using Common.Catalogs;
using Common.Entities;
using Common.Objetos;
using Common.Querys;
using Common.ValueObjects;
using DataAccess.Contracts;
using MySql.Data.MySqlClient;
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;

namespace DataAccess.Repositories
{
    /// <summary>
    /// Weekly payroll periods, their concepts and movements (ConsultaNomina).
    /// </summary>
    public class RepositorioNomina : RepositorioMaestro, IRepositorioNomina
    {
        /// <summary>
        /// One builder instance, created with the repository, supplies the SQL text for every
        /// method below.
        /// </summary>
        private readonly ConsultaNomina consultaNomina = new ConsultaNomina();

        public List<ConceptoNomina> listaConceptosNomina(bool quitarPercepciones, TipoConexion tipoConexion)
        {
            // Runs without bound parameters; quitarPercepciones reaches only the builder of the
            // query text. Each row maps to a code and a description.
            return conceptos(ExecuteReader(consultaNomina.listaConceptosNomina(quitarPercepciones).ToString(), tipoConexion));
        }

        public List<ConceptoNomina> listaConceptosVacaciones(TipoConexion tipoConexion)
        {
            return conceptos(ExecuteReader(consultaNomina.listaConceptosVacaciones().ToString(), tipoConexion));
        }

        /// <summary>
        /// The branch's period whose days hold the date; null when there is none.
        /// </summary>
        public Nomina nominaPorFecha(DateTime fecha, long idSucursal, TipoConexion tipoConexion)
        {
            parameters = new List<MySqlParameter>();
            parameters.Add(new MySqlParameter("@fechaPeriodo", fecha));
            parameters.Add(new MySqlParameter("@idSucursal", idSucursal));
            // Shares its query builder with nominaPorId. Here the id argument is 0, and only the
            // date and the branch are bound.
            DataTable dt = ExecuteReaderParameters(consultaNomina.nominaPorFechaId(0).ToString(), tipoConexion);
            return dt.Rows.Count > 0 ? nomina(dt.Rows[0]) : null;
        }

        public Nomina nominaPorId(long idNomina, TipoConexion tipoConexion)
        {
            parameters = new List<MySqlParameter>();
            parameters.Add(new MySqlParameter("@idNomina", idNomina));
            // Only @idNomina is bound here, and the builder receives the same id for its text.
            DataTable dt = ExecuteReaderParameters(consultaNomina.nominaPorFechaId(idNomina).ToString(), tipoConexion);
            return dt.Rows.Count > 0 ? nomina(dt.Rows[0]) : null;
        }

        /// <summary>
        /// The periods with their branch name: of one branch (every branch with idSucursal 0 or less),
        /// or with esDescargar those of the week identificador at every other branch.
        /// </summary>
        public List<Nomina> listaNomina(long idSucursal, bool esDescargar, int identificador, TipoConexion tipoConexion)
        {
            List<Nomina> nominas = new List<Nomina>();
            parameters = new List<MySqlParameter>();
            parameters.Add(new MySqlParameter("@idSucursal", idSucursal));
            parameters.Add(new MySqlParameter("@identificador", identificador));
            // Both @idSucursal and @identificador are always bound. idSucursal and esDescargar
            // also go to the builder, which shapes the query text.
            foreach (DataRow dr in ExecuteReaderParameters(consultaNomina.listaNomina(idSucursal, esDescargar).ToString(), tipoConexion).Rows)
            {
                Nomina nominaConsulta = nomina(dr);
                // sucursalStr is read here, outside the shared nomina mapper, which the other
                // period lookups also use.
                nominaConsulta.sucursalStr = dr["sucursalStr"].ToString();
                nominas.Add(nominaConsulta);
            }
            return nominas;
        }

        /// <summary>
        /// The branch's periods as id (idCatalogoGenerico) and week (descripcion).
        /// </summary>
        public List<CatalogoGenerico> semanasNomina(long idSucursal, TipoConexion tipoConexion)
        {
            List<CatalogoGenerico> semanas = new List<CatalogoGenerico>();
            parameters = new List<MySqlParameter>();
            parameters.Add(new MySqlParameter("@idSucursal", idSucursal));
            foreach (DataRow dr in ExecuteReaderParameters(consultaNomina.semanasNomina().ToString(), tipoConexion).Rows)
            {
                // Each period becomes a generic id/text pair, with idNomina as the id and the
                // semana column as the text.
                semanas.Add(new CatalogoGenerico
                {
                    idCatalogoGenerico = long.Parse(dr["idNomina"].ToString()),
                    descripcion = dr["semana"].ToString()
                });
            }
            return semanas;
        }

        public List<MovimientoNomina> movimientosNominaEmpleado(long idEmpleado, long idNomina, bool verPercepciones, TipoConexion tipoConexion)
        {
            List<MovimientoNomina> movimientos = new List<MovimientoNomina>();
            parameters = new List<MySqlParameter>();
            parameters.Add(new MySqlParameter("@idNomina", idNomina));
            parameters.Add(new MySqlParameter("@idEmpleado", idEmpleado));
            foreach (DataRow dr in ExecuteReaderParameters(consultaNomina.movimientosNominaEmpleado(idEmpleado, verPercepciones).ToString(), tipoConexion).Rows)
            {
                MovimientoNomina movimiento = movimientoNomina(dr);
                // descripcionConcepto, modo and ventanaMovimientos are read only on this path;
                // movimientoNominaPorId maps the base fields without them.
                movimiento.descripcionConcepto = dr["descripcionConcepto"].ToString();
                // modo is cast from the stored integer with no range check, so a number outside
                // the enum becomes an unnamed TipoMovimientoFinanciero value.
                movimiento.modo = (TipoMovimientoFinanciero)int.Parse(dr["modo"].ToString());
                // Only a stored 1 gives true; 0 or any other number gives false. This matches
                // altaMovimientoNomina, which writes 1 or 0.
                movimiento.ventanaMovimientos = int.Parse(dr["ventanaMovimientos"].ToString()) == 1;
                movimientos.Add(movimiento);
            }
            return movimientos;
        }

        public DataTable tablaMovimientosNomina(long idNomina, long idEmpleado, TipoConexion tipoConexion)
        {
            parameters = new List<MySqlParameter>();
            parameters.Add(new MySqlParameter("@idNomina", idNomina));
            parameters.Add(new MySqlParameter("@idEmpleado", idEmpleado));
            // Returns the raw table, so callers get every column the builder selects. idEmpleado
            // is bound and is also passed to the builder.
            return ExecuteReaderParameters(consultaNomina.tablaMovimientosNomina(idEmpleado).ToString(), tipoConexion);
        }

        /// <summary>
        /// The movement, of that employee when idEmpleado is positive; null when there is none.
        /// </summary>
        public MovimientoNomina movimientoNominaPorId(long idMovimientoNomina, long idEmpleado, TipoConexion tipoConexion)
        {
            parameters = new List<MySqlParameter>();
            parameters.Add(new MySqlParameter("@idMovimientoNomina", idMovimientoNomina));
            parameters.Add(new MySqlParameter("@idEmpleado", idEmpleado));
            // Both ids are bound even when idEmpleado is not positive; the builder receives them
            // to shape the filter. Only the base fields are mapped.
            DataTable dt = ExecuteReaderParameters(consultaNomina.movimientosNominaPorIds(idMovimientoNomina, idEmpleado).ToString(), tipoConexion);
            return dt.Rows.Count > 0 ? movimientoNomina(dt.Rows[0]) : null;
        }

        /// <summary>
        /// A movement without an id gets one first. Returns the id, or 0 when nothing was inserted.
        /// </summary>
        public long altaMovimientoNomina(MovimientoNomina movimientoNomina, TipoConexion tipoConexion)
        {
            // An id supplied by the caller is kept, and only 0 asks nuevoId for one, keyed by the
            // model code. The new id is written into the passed object before the insert, so the
            // object keeps it even when nothing is inserted and 0 is returned.
            if (movimientoNomina.idMovimientoNomina == 0)
                movimientoNomina.idMovimientoNomina = nuevoId(movimientoNomina.CODIGO_MODELO, tipoConexion);

            parameters = new List<MySqlParameter>();
            parameters.Add(new MySqlParameter("@idMovimientoNomina", movimientoNomina.idMovimientoNomina));
            parameters.Add(new MySqlParameter("@idNomina", movimientoNomina.nomina.idNomina));
            parameters.Add(new MySqlParameter("@idEmpleado", movimientoNomina.empleado.idEmpleado));
            parameters.Add(new MySqlParameter("@codigoConcepto", movimientoNomina.codigoConcepto));
            parameters.Add(new MySqlParameter("@fechaMovimiento", movimientoNomina.fechaMovimiento));
            parameters.Add(new MySqlParameter("@monto", movimientoNomina.monto));
            parameters.Add(new MySqlParameter("@referencia", movimientoNomina.referencia));
            // The enum is stored as its integer, which movimientoNomina reads back with the same
            // cast.
            parameters.Add(new MySqlParameter("@periodoSemanas", (int)movimientoNomina.periodoSemanas));
            parameters.Add(new MySqlParameter("@comentarios", movimientoNomina.comentarios));
            parameters.Add(new MySqlParameter("@codigoModelo", movimientoNomina.codigoModelo));
            parameters.Add(new MySqlParameter("@idModelo", movimientoNomina.idModelo));
            // Stored as 1 or 0, the form that movimientosNominaEmpleado reads back.
            parameters.Add(new MySqlParameter("@ventanaMovimientos", movimientoNomina.ventanaMovimientos ? 1 : 0));
            parameters.Add(new MySqlParameter("@usuarioCreacion", movimientoNomina.usuarioCreacion));
            parameters.Add(new MySqlParameter("@fechaCreacion", movimientoNomina.fechaCreacion));
            parameters.Add(new MySqlParameter("@fechaModificacion", movimientoNomina.fechaModificacion));
            parameters.Add(new MySqlParameter("@usuarioModificacion", movimientoNomina.usuarioModificacion));
            // Any positive count from ExecuteNonQuery counts as success, and the method then
            // returns the id rather than the count.
            return ExecuteNonQuery(consultaNomina.altaMovimientoNomina().ToString(), tipoConexion) > 0 ? movimientoNomina.idMovimientoNomina : 0;
        }

        /// <summary>
        /// Changes the amount of the movement of that period and employee. Returns its id, or 0 when
        /// no row matched.
        /// </summary>
        public long modificarMovimientoNomina(MovimientoNomina movimientoNomina, TipoConexion tipoConexion)
        {
            // Only the amount is changed. The period and employee ids are bound alongside the
            // movement id, and 0 comes back when no row is affected.
            parameters = new List<MySqlParameter>();
            parameters.Add(new MySqlParameter("@monto", movimientoNomina.monto));
            parameters.Add(new MySqlParameter("@idMovimientoNomina", movimientoNomina.idMovimientoNomina));
            parameters.Add(new MySqlParameter("@idNomina", movimientoNomina.nomina.idNomina));
            parameters.Add(new MySqlParameter("@idEmpleado", movimientoNomina.empleado.idEmpleado));
            return ExecuteNonQuery(consultaNomina.modificarMovimientoNomina().ToString(), tipoConexion) > 0 ? movimientoNomina.idMovimientoNomina : 0;
        }

        /// <summary>
        /// A new period (idNomina 0) is inserted and gets its id; a saved one only changes status.
        /// Returns the id, or 0 when nothing was stored.
        /// </summary>
        public long guardar(Nomina nomina, TipoConexion tipoConexion)
        {
            // These four values serve both paths, so idNomina is bound even for a new period.
            parameters = new List<MySqlParameter>();
            parameters.Add(new MySqlParameter("@idNomina", nomina.idNomina));
            parameters.Add(new MySqlParameter("@estatus", (int)nomina.estatus));
            parameters.Add(new MySqlParameter("@fechaModificacion", nomina.fechaModificacion));
            parameters.Add(new MySqlParameter("@usuarioModificacion", nomina.usuarioModificacion));
            // Any positive id is treated as already stored, and only the status and the
            // modification stamp are written. An id of 0 or a negative id falls through to the
            // insert.
            if (nomina.idNomina > 0)
            {
                return ExecuteNonQuery(consultaNomina.actualizarEstatusNomina().ToString(), tipoConexion) > 0 ? nomina.idNomina : 0;
            }
            parameters.Add(new MySqlParameter("@semana", nomina.semana));
            parameters.Add(new MySqlParameter("@fechaInicio", nomina.fechaInicio));
            parameters.Add(new MySqlParameter("@fechaFin", nomina.fechaFin));
            parameters.Add(new MySqlParameter("@idSucursal", nomina.sucursal.idSucursal));
            parameters.Add(new MySqlParameter("@usuarioCreacion", nomina.usuarioCreacion));
            parameters.Add(new MySqlParameter("@fechaCreacion", nomina.fechaCreacion));
            parameters.Add(new MySqlParameter("@fechaBase", nomina.fechaBase));
            parameters.Add(new MySqlParameter("@identificador", nomina.identificador));
            // The insert runs through the reader so that its query can return the new row's
            // idNomina. That value is written back into the passed period, and it is 0 when no row
            // comes back.
            DataTable dt = ExecuteReaderParameters(consultaNomina.guardarNomina().ToString(), tipoConexion);
            nomina.idNomina = dt.Rows.Count > 0 ? long.Parse(dt.Rows[0]["idNomina"].ToString()) : 0;
            return nomina.idNomina;
        }

        public bool eliminarMovimiento(long idMovimientoNomina, long idEmpleado, TipoConexion tipoConexion)
        {
            parameters = new List<MySqlParameter>();
            parameters.Add(new MySqlParameter("@idMovimientoNomina", idMovimientoNomina));
            parameters.Add(new MySqlParameter("@idEmpleado", idEmpleado));
            // Both ids are bound, and the result is true when ExecuteNonQuery reports at least one
            // row.
            return ExecuteNonQuery(consultaNomina.eliminarMovimiento().ToString(), tipoConexion) > 0;
        }

        /// <summary>
        /// Copies a period's movements (and with conNomina the period row) from one database to the
        /// other: the target's rows of that period are replaced by the source's.
        /// </summary>
        public bool copiarNomina(long idNomina, bool conNomina, TipoConexion origen, TipoConexion destino)
        {
            // With conNomina the period table is handled before its movements, so the period row
            // reaches the target first. Without it, only the movement table is copied.
            foreach (string tabla in conNomina ? new[] { Tablas.NOMINA, Tablas.NOMINA_MOVIMIENTO } : new[] { Tablas.NOMINA_MOVIMIENTO })
            {
                parameters = new List<MySqlParameter>();
                parameters.Add(new MySqlParameter("@idNomina", idNomina));
                // All source rows of the period are read first. The target's rows of that period
                // are then deleted before any insert, so a row already in the target is replaced
                // rather than duplicated. An empty source still clears the target, and the copy
                // goes on.
                DataTable dt = ExecuteReaderParameters(consultaNomina.filasNomina(tabla).ToString(), origen);
                parameters = new List<MySqlParameter>();
                parameters.Add(new MySqlParameter("@idNomina", idNomina));
                ExecuteNonQuery(consultaNomina.eliminarFilasNomina(tabla).ToString(), destino);
                foreach (DataRow dr in dt.Rows)
                {
                    parameters = new List<MySqlParameter>();
                    List<string> columnas = new List<string>();
                    // Parameters are named after the source columns, so a row with columns
                    // idNomina and semana binds @idNomina and @semana. The same column list goes
                    // to the builder for the insert text, so the target table needs those column
                    // names.
                    foreach (DataColumn columna in dt.Columns)
                    {
                        columnas.Add(columna.ColumnName);
                        parameters.Add(new MySqlParameter("@" + columna.ColumnName, dr[columna]));
                    }
                    // The first row that inserts nothing ends the copy with false. Deletions and
                    // rows already written stay in the target.
                    if (ExecuteNonQuery(consultaNomina.insertarFila(tabla, columnas).ToString(), destino) == 0)
                    {
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Processing a period collects it: the branch's PENDIENTE/ACTIVO loan and consumption weeks
        /// starting in its dates become PROCESADO, and its AUTORIZADO extra days move to NOMINA.
        /// </summary>
        public void procesarNomina(Nomina nomina, TipoConexion tipoConexion)
        {
            // Each triple gives the builder a table, its movement table and an id column, so loans
            // and then consumptions run the same statement shape in turn.
            foreach (string[] tablas in new[] { new[] { "prestamo", "movimientoprestamo", "idPrestamo" }, new[] { "consumo", "movimientoconsumo", "idConsumo" } })
            {
                // The list is rebuilt on each pass because the same names are added again; keeping
                // it would leave every name in the list twice.
                parametrosProcesar(nomina);
                parameters.Add(new MySqlParameter("@procesado", EstatusMovimientoPrestamo.PROCESADO));
                parameters.Add(new MySqlParameter("@pendiente", EstatusMovimientoPrestamo.PENDIENTE));
                parameters.Add(new MySqlParameter("@activo", EstatusMovimientoPrestamo.ACTIVO));
                parameters.Add(new MySqlParameter("@aprobado", EstatusPrestamo.APROBADO));
                parameters.Add(new MySqlParameter("@autorizado", EstatusPrestamo.AUTORIZADO));
                ExecuteNonQuery(consultaNomina.procesarMovimientos(tablas[0], tablas[1], tablas[2]).ToString(), tipoConexion);
            }
            // Extra days need only the period's stamps plus their own two status values, so the
            // list is rebuilt once more without the loan statuses.
            parametrosProcesar(nomina);
            parameters.Add(new MySqlParameter("@nomina", EstatusDiaExtra.NOMINA));
            parameters.Add(new MySqlParameter("@autorizado", EstatusDiaExtra.AUTORIZADO));
            ExecuteNonQuery(consultaNomina.procesarDiasExtra().ToString(), tipoConexion);
        }

        /// <summary>
        /// Binds the period's branch, date range and modification stamp. Each processing statement
        /// starts from this list and adds its own statuses.
        /// </summary>
        private void parametrosProcesar(Nomina nomina)
        {
            parameters = new List<MySqlParameter>();
            parameters.Add(new MySqlParameter("@idSucursal", nomina.sucursal.idSucursal));
            parameters.Add(new MySqlParameter("@fechaInicio", nomina.fechaInicio));
            parameters.Add(new MySqlParameter("@fechaFin", nomina.fechaFin));
            parameters.Add(new MySqlParameter("@fechaModificacion", nomina.fechaModificacion));
            parameters.Add(new MySqlParameter("@usuarioModificacion", nomina.usuarioModificacion));
        }

        /// <summary>
        /// Maps concept rows to a code and a description, and an empty table gives an empty list.
        /// </summary>
        private List<ConceptoNomina> conceptos(DataTable dt)
        {
            List<ConceptoNomina> lista = new List<ConceptoNomina>();
            foreach (DataRow dr in dt.Rows)
            {
                lista.Add(new ConceptoNomina
                {
                    codigoConcepto = dr["codigoConcepto"].ToString(),
                    descripcion = dr["descripcion"].ToString()
                });
            }
            return lista;
        }

        /// <summary>
        /// Numeric columns are parsed from their text, so a null column makes the parse throw
        /// rather than yield a default. The branch comes back as a Sucursal that holds only its id.
        /// </summary>
        private Nomina nomina(DataRow dr)
        {
            return new Nomina
            {
                idNomina = long.Parse(dr["idNomina"].ToString()),
                semana = dr["semana"].ToString(),
                fechaInicio = Convert.ToDateTime(dr["fechaInicio"]),
                fechaFin = Convert.ToDateTime(dr["fechaFin"]),
                sucursal = new Sucursal { idSucursal = long.Parse(dr["idSucursal"].ToString()) },
                estatus = (EstatusNomina)int.Parse(dr["estatus"].ToString()),
                usuarioCreacion = dr["usuarioCreacion"].ToString(),
                fechaCreacion = Convert.ToDateTime(dr["fechaCreacion"]),
                fechaModificacion = Convert.ToDateTime(dr["fechaModificacion"]),
                usuarioModificacion = dr["usuarioModificacion"].ToString(),
                fechaBase = Convert.ToDateTime(dr["fechaBase"]),
                identificador = int.Parse(dr["identificador"].ToString())
            };
        }

        /// <summary>
        /// Maps the base movement fields only. The period and the employee come back as objects
        /// that hold only their ids, and monto is parsed as a double from its text form.
        /// </summary>
        private MovimientoNomina movimientoNomina(DataRow dr)
        {
            return new MovimientoNomina
            {
                idMovimientoNomina = long.Parse(dr["idMovimientoNomina"].ToString()),
                nomina = new Nomina { idNomina = long.Parse(dr["idNomina"].ToString()) },
                empleado = new Empleado { idEmpleado = long.Parse(dr["idEmpleado"].ToString()) },
                codigoConcepto = dr["codigoConcepto"].ToString(),
                fechaMovimiento = Convert.ToDateTime(dr["fechaMovimiento"]),
                monto = double.Parse(dr["monto"].ToString()),
                referencia = dr["referencia"].ToString(),
                periodoSemanas = (PeriodoSemanas)int.Parse(dr["periodoSemanas"].ToString()),
                comentarios = dr["comentarios"].ToString(),
                usuarioCreacion = dr["usuarioCreacion"].ToString(),
                fechaCreacion = Convert.ToDateTime(dr["fechaCreacion"]),
                fechaModificacion = Convert.ToDateTime(dr["fechaModificacion"]),
                usuarioModificacion = dr["usuarioModificacion"].ToString()
            };
        }
    }
}
