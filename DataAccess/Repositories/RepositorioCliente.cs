/*
 * Reads and writes client data in MySQL: client rows, client incidents, fiscal data and the link
 * between a client and an employee. Each method loads the inherited parameters list with @-named
 * values and then runs either a fixed SQL text built in the constructor or a statement from
 * ConsultaCliente, through the base class's execute helpers. On the Catalogo connection, an entity
 * whose id is 0 first gets a new id from the database, made from its CODIGO_MODELO prefix and the
 * current timestamp. Because parameters is a single instance field, every method replaces or
 * clears it before querying, and nested calls such as clientePorId inside clientePorTelefono
 * overwrite it. Concurrent calls on one instance would therefore share that list.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using Common.Catalogs;
using Common.Cache;
using Common.Querys;
using Common.Entities;
using Common.ValueObjects;
using DataAccess.Contracts;
using MySql.Data.MySqlClient;
using Common.Objetos;
using System.Runtime.ExceptionServices;

namespace DataAccess.Repositories
{
    /// <summary>
    /// Repository for clients, their incidents, fiscal data and employee links; query execution and
    /// the shared parameters list come from RepositorioMaestro.
    /// </summary>
    public class RepositorioCliente : RepositorioMaestro, IRepositorioCliente
    {

        /// <summary>
        /// Fixed SQL texts, built once per instance by the constructor. Values are never formatted
        /// into them; each method binds them through the parameters list.
        /// </summary>
        private StringBuilder insert;
        private StringBuilder selectObtenerId;
        private StringBuilder selectClientePorId;
        private StringBuilder selectObtenerIdIncidencia;
        private StringBuilder selectBuscarIncidencia;
        private StringBuilder selectIncidenciaPorId;
        private StringBuilder selectSaldoFavor;
        private StringBuilder selectObtenerIdDatosFiscales;
        private StringBuilder selectValidarRfcExistente;
        private StringBuilder selectValidarClienteEmpleado;
        private StringBuilder insertarClienteEmpleado;
        private StringBuilder updateAsignarDatosFiscalesCliente;
        private StringBuilder selectValidacionRelacionExistente;

        /// <summary>
        /// Builds every fixed statement. string.Format inserts only table names from Tablas; row
        /// values stay as @-placeholders for the parameters each method binds.
        /// </summary>
        public RepositorioCliente()
        {
            // The id is the @CODIGO_MODELO prefix followed by a 16-character timestamp.
            // '%Y%m%d%H%i%s%f' yields 20 characters: 14 for date and time and 6 for microseconds.
            // left(...,16) keeps the time to the second plus two fractional digits, so hundredths.
            // Two calls with the same prefix within the same hundredth of a second return the same
            // value.
            this.selectObtenerId = new StringBuilder("select CONCAT(@CODIGO_MODELO,left(date_format(NOW(3),'%Y%m%d%H%i%s%f'),16)) as idCliente");
            // Same id scheme as selectObtenerId, returned under the column name that
            // guardarIncidencia reads.
            this.selectObtenerIdIncidencia = new StringBuilder("select CONCAT(@CODIGO_MODELO,left(date_format(NOW(3),'%Y%m%d%H%i%s%f'),16)) as idIncidenciaCliente");
            // Same id scheme again, returned as idDatosFiscales for registrarDatosFiscales.
            this.selectObtenerIdDatosFiscales = new StringBuilder("select CONCAT(@CODIGO_MODELO,left(date_format(NOW(3),'%Y%m%d%H%i%s%f'),16)) as idDatosFiscales");
            // Inserts all fifteen client columns; entityAdd binds one parameter for each
            // placeholder.
            this.insert = new StringBuilder(string.Format("insert into {0} (idCliente,idPersona,telefono,celular,recibe,alerta,idSegmentoCliente,correo,estatus,usuarioCreacion,fechaCreacion,fechaModificacion,usuarioModificacion,aplicaCredito,creditoMaximo) values (@idCliente,@idPersona,@telefono,@celular,@recibe,@alerta,@idSegmentoCliente,@correo,@estatus,@usuarioCreacion,@fechaCreacion,@fechaModificacion,@usuarioModificacion,@aplicaCredito,@creditoMaximo)", Tablas.CLIENTE));
            // Reads the columns that clientePorId maps onto Cliente, one row per id.
            this.selectClientePorId = new StringBuilder(string.Format("select idCliente, idPersona, telefono, celular, recibe, alerta, idSegmentoCliente, correo, estatus, usuarioCreacion, fechaCreacion, fechaModificacion, usuarioModificacion, aplicaCredito, creditoMaximo from {0} where idCliente=@idCliente", Tablas.CLIENTE));
            // Matches only incidents with estatus 0; clientePorId treats any match as an open
            // incident for the client.
            this.selectBuscarIncidencia = new StringBuilder(string.Format("select idIncidenciaCliente from {0} where idCliente=@idCliente and estatus=0", Tablas.INCIDENCIA_CLIENTE));
            this.selectIncidenciaPorId = new StringBuilder(string.Format("select idIncidenciaCliente,idCliente,estatus,tipo,consecutivoRemision,monto,descripcion,idSucursal,fechaCreacion,usuarioCreacion,fechaModificacion,usuarioModificacion,sucursalEstatus,comentarioEstatus from {0} where idIncidenciaCliente=@idIncidenciaCliente", Tablas.INCIDENCIA_CLIENTE));
            // ifnull(sum(...),0) makes the query return one row even for a client with no balance
            // rows, giving 0 instead of NULL so Double.Parse succeeds.
            this.selectSaldoFavor = new StringBuilder(string.Format("select ifnull(sum(saldoActual),0) as saldoFavor from {0} where idCliente=@idCliente;",Tablas.SALDO_FAVOR));
            // Finds fiscal records with the given RFC that belong to any client other than
            // @idCliente; records of the same client are excluded.
            this.selectValidarRfcExistente = new StringBuilder(string.Format("select idDatosFiscales from {0} where rfc=@rfc and idCliente<>@idCliente", Tablas.DATOS_FISCALES));
            // Looks up the employee-client link for a client. It is used both as the duplicate
            // check before inserting a link and to fill empleadoCliente in clientePorId.
            this.selectValidarClienteEmpleado = new StringBuilder(string.Format("select idEmpleadoCliente, idEmpleado, idCliente from {0} where idCliente=@idCliente", Tablas.EMPLEADO_CLIENTE));
            this.insertarClienteEmpleado = new StringBuilder(string.Format("insert into {0}(idCliente, idEmpleado) values (@idCliente,@idEmpleado) ", Tablas.EMPLEADO_CLIENTE));
            // Moves a fiscal record to a client and stamps the modification fields. It only runs
            // after relacionarDatosFiscalesCliente has checked for other existing links.
            this.updateAsignarDatosFiscalesCliente = new StringBuilder(string.Format("update {0} set idCliente=@idCliente,fechaModificacion=@fechaModificacion,usuarioModificacion=@usuarioModificacion where idDatosFiscales=@idDatosFiscales ", Tablas.DATOS_FISCALES));
            // Returns rows only when the client already owns a fiscal record other than
            // @idDatosFiscales. Relinking the same record therefore finds nothing.
            this.selectValidacionRelacionExistente = new StringBuilder(string.Format("select idCliente from datosfiscales where idCliente=@idCliente and idDatosFiscales not in (@idDatosFiscales) ", Tablas.DATOS_FISCALES));


        }

        [HandleProcessCorruptedStateExceptions]
        public long entityAdd(Cliente cliente, TipoConexion tipoConexion)
        {
            // 0 is the failure result: no id was generated, persona is null, or the insert
            // affected no rows.
            long idClienteCreado = 0;
            // The list is created first so the id query and the insert below can share it; Clear()
            // empties it between the two.
            this.parameters = new List<MySqlParameter>();
            //Para las sincronizaciones el idCliente no se debe de crear.
            if (cliente.idCliente==0 && tipoConexion == TipoConexion.Catalogo)
            {
                //Obtiene el id a utilizar para la tabla
                this.parameters.Add(new MySqlParameter("@CODIGO_MODELO",cliente.CODIGO_MODELO));
                // Id generation runs only for a new client on the Catalogo connection. On any
                // other connection, idCliente is inserted exactly as received, including 0.
                DataTable tObtenerId = this.ExecuteReaderParameters(this.selectObtenerId.ToString(), tipoConexion);
                // An empty result stops the method before anything is inserted.
                if (tObtenerId.Rows.Count == 0)//Si no hubo resultados no continua el proceso
                {
                    return idClienteCreado;
                }
                DataRow drObtenerId = tObtenerId.Rows[0];
                // long.Parse throws OverflowException when the prefix plus 16 digits exceeds the
                // range of long. A four-digit prefix, for example, gives 20 digits.
                cliente.idCliente = long.Parse(drObtenerId["idCliente"].ToString());
            }

            // Without a persona no insert is attempted and 0 is returned, although an id may
            // already have been assigned to cliente above.
            if (cliente.persona!=null)
            {
                /*alta del cliente - Persona Fisica - Persona Moral*/
                this.parameters.Clear();
                // Text fields are normalised on the way in: phones, recibe and alerta are
                // upper-cased and correo is lower-cased. A null in any of them throws
                // NullReferenceException, as does a null segmentoCliente.
                this.parameters.Add(new MySqlParameter("@idCliente", cliente.idCliente));
                this.parameters.Add(new MySqlParameter("@idPersona", cliente.persona.idPersona));
                this.parameters.Add(new MySqlParameter("@telefono", cliente.telefono.ToUpper()));
                this.parameters.Add(new MySqlParameter("@celular", cliente.celular.ToUpper()));
                this.parameters.Add(new MySqlParameter("@recibe", cliente.recibe.ToUpper()));
                this.parameters.Add(new MySqlParameter("@alerta", cliente.alerta.ToUpper()));
                this.parameters.Add(new MySqlParameter("@idSegmentoCliente", cliente.segmentoCliente.idSegmentoCliente));
                this.parameters.Add(new MySqlParameter("@correo", cliente.correo.ToLower()));
                this.parameters.Add(new MySqlParameter("@estatus", cliente.estatus));
                this.parameters.Add(new MySqlParameter("@usuarioCreacion",cliente.usuarioCreacion));
                this.parameters.Add(new MySqlParameter("@fechaCreacion",cliente.fechaCreacion));
                this.parameters.Add(new MySqlParameter("@fechaModificacion", cliente.fechaModificacion));
                this.parameters.Add(new MySqlParameter("@usuarioModificacion", cliente.usuarioModificacion));
                this.parameters.Add(new MySqlParameter("@aplicaCredito", cliente.aplicaCredito));
                this.parameters.Add(new MySqlParameter("@creditoMaximo", cliente.creditoMaximo));



                // The insert statement uses the row values bound just above; the id parameter
                // bound earlier was removed by Clear().
                int insertar = this.ExecuteNonQuery(this.insert.ToString(), tipoConexion);
                // The employee link is only attempted once the client row exists, so it never
                // refers to a client that was not inserted.
                if (insertar > 0)
                {
                    //Si existe un empleado asociado, se registra el empleado como cliente por defecto
                    if (cliente.altaEmpleadoCliente == true && cliente.idEmpleado > 0)
                    {
                        // This call replaces this.parameters, so nothing below it may rely on the
                        // client parameters.
                        altaEmpleadoCliente(cliente.idCliente, cliente.idEmpleado, tipoConexion);
                    }

                    // The created id is returned whether it was generated here or came in with the
                    // entity.
                    idClienteCreado = cliente.idCliente;
                }
            }
            return idClienteCreado;
        }

        /// <summary>
        /// Links an employee to a client only if the client has no link yet. The rows-affected
        /// count of the insert is not used.
        /// </summary>
        private void altaEmpleadoCliente(long idCliente, long idEmpleado, TipoConexion tipoConexion)
        {
            // Both values are bound once: the check query reads @idCliente and the insert reads
            // both.
            this.parameters = new List<MySqlParameter>();
            this.parameters.Add(new MySqlParameter("@idCliente", idCliente));
            this.parameters.Add(new MySqlParameter("@idEmpleado", idEmpleado));

            DataTable tablaClienteEmpleado = this.ExecuteReaderParameters(this.selectValidarClienteEmpleado.ToString(), tipoConexion);
            // A null table or an existing row skips the insert. Running this again for a linked
            // client therefore adds no second row.
            if (tablaClienteEmpleado != null && tablaClienteEmpleado.Rows.Count == 0)
            {

                int insertar = this.ExecuteNonQuery(this.insertarClienteEmpleado.ToString(), tipoConexion);
            }
            

        }

        /// <summary>
        /// Builds the client list for lookup screens from a ConsultaCliente query that depends on
        /// aplicaCredito. Every row is turned into display fields.
        /// </summary>
        public IEnumerable<CatalogoCliente> catalogo(bool aplicaCredito)
        {
            // ExecuteReader takes no parameters. Whatever condition the flag adds is already built
            // into the SQL text by listaClientes.
            DataTable t = this.ExecuteReader(new ConsultaCliente().listaClientes(aplicaCredito).ToString(), TipoConexion.Catalogo);
            List<CatalogoCliente> catalogo = new List<CatalogoCliente>();
            // With no rows, an empty list is returned rather than null.
            if (t.Rows.Count > 0)
            {
                string esEmpleado = "";
                foreach (DataRow dr in t.Rows)
                {
                    // Reset on every row so an employee tag does not carry over to the next
                    // client.
                    esEmpleado = "";
                    // Any idEmpleado whose text is not exactly "0" counts as an employee. For
                    // example, client X with idEmpleado 5 is shown as "X - [EMPLEADO]".
                    if (!dr["idEmpleado"].ToString().Equals("0"))
                    {
                        esEmpleado = " - [EMPLEADO]";
                    }
                    // Convert.ToBoolean on the column text accepts only "True" or "False" (in any
                    // case), and the same value also produces the "SI"/"NO" credito label. filtro
                    // uses the untagged name plus both phones, upper-cased and separated by
                    // spaces, for text search.
                    catalogo.Add(new CatalogoCliente
                    {
                        idCliente = long.Parse(dr["idCliente"].ToString()),
                        cliente = dr["cliente"].ToString() + esEmpleado,
                        telefono = dr["telefono"].ToString(),
                        celular = dr["celular"].ToString(),
                        rfc = dr["rfc"].ToString(),
                        correo = dr["correo"].ToString().ToLower(),
                        idPersona = long.Parse(dr["idPersona"].ToString()),
                        aplicaCredito = Convert.ToBoolean(dr["aplicaCredito"].ToString()),
                        creditoMaximo = Double.Parse(dr["creditoMaximo"].ToString()),
                        filtro = dr["cliente"].ToString().ToUpper() + " " + dr["telefono"].ToString().ToUpper() + " " + dr["celular"].ToString().ToUpper(),
                        segmento = dr["segmento"].ToString(),
                        credito = Convert.ToBoolean(dr["aplicaCredito"].ToString()) ? "SI" : "NO",
                        fechaCreacion = dr["fechaCreacion"].ToString(),
                        usuarioCreacion = dr["usuarioCreacion"].ToString(),
                        fechaModificacion = dr["fechaModificacion"].ToString(),
                        usuarioModificacion = dr["usuarioModificacion"].ToString()
                    });
                }
            }
            return catalogo;
        }

        /// <summary>
        /// Updates a client row and returns its id when at least one row changed, otherwise 0.
        /// </summary>
        public long entityUpdate(Cliente cliente, TipoConexion tipoConexion)
        {
            // idPersona and the creation fields are not bound, so this update cannot change the
            // owning person or the creation audit data.
            long actualizado = 0;
            this.parameters = new List<MySqlParameter>();
            /*actualizacion del cliente - Persona Fisica - Persona Moral*/
            this.parameters.Add(new MySqlParameter("@idCliente", cliente.idCliente));
            // Uses the same normalisation as entityAdd: upper-case phones and notes, lower-case
            // email. Null values throw.
            this.parameters.Add(new MySqlParameter("@telefono", cliente.telefono.ToUpper()));
            this.parameters.Add(new MySqlParameter("@celular", cliente.celular.ToUpper()));
            this.parameters.Add(new MySqlParameter("@recibe", cliente.recibe.ToUpper()));
            this.parameters.Add(new MySqlParameter("@alerta", cliente.alerta.ToUpper()));
            this.parameters.Add(new MySqlParameter("@idSegmentoCliente", cliente.segmentoCliente.idSegmentoCliente));
            this.parameters.Add(new MySqlParameter("@correo", cliente.correo.ToLower()));
            this.parameters.Add(new MySqlParameter("@estatus", cliente.estatus));
            this.parameters.Add(new MySqlParameter("@fechaModificacion", cliente.fechaModificacion));
            this.parameters.Add(new MySqlParameter("@usuarioModificacion", cliente.usuarioModificacion));
            this.parameters.Add(new MySqlParameter("@aplicaCredito", cliente.aplicaCredito));
            this.parameters.Add(new MySqlParameter("@creditoMaximo", cliente.creditoMaximo));

            // The UPDATE text comes from ConsultaCliente.actualizarCliente and must use only the
            // placeholders bound above.
            int editar = this.ExecuteNonQuery(new ConsultaCliente().actualizarCliente().ToString(), tipoConexion);
            if (editar > 0)
            {
                actualizado = cliente.idCliente ;
            }
            return actualizado;
        }

        /// <summary>
        /// Returns null when no row matches. Otherwise it runs up to three more queries to fill the
        /// open-incident flag, balance in favour and employee link.
        /// </summary>
        public Cliente clientePorId(long idCliente, TipoConexion tipoConexion )
        {
            Cliente cliente = null;
            this.parameters = new List<MySqlParameter>();
            this.parameters.Add(new MySqlParameter("@idCliente", idCliente));
            // The single @idCliente parameter is bound once and reused, unchanged, by all four
            // queries in this method.
            DataTable t = this.ExecuteReaderParameters(this.selectClientePorId.ToString(), tipoConexion);
            if (t.Rows.Count > 0)
            {
                cliente = new Cliente();
                DataRow dr = t.Rows[0];
                cliente.idCliente = long.Parse(dr["idCliente"].ToString());
                cliente.persona = new Persona { idPersona = long.Parse(dr["idPersona"].ToString()) };
                cliente.telefono = dr["telefono"].ToString();
                cliente.celular = dr["celular"].ToString();
                cliente.recibe = dr["recibe"].ToString();
                cliente.alerta = dr["alerta"].ToString();
                // Only ids are filled for persona and segmentoCliente; descriptions are left for
                // other code to load.
                cliente.segmentoCliente = new SegmentoCliente { idSegmentoCliente = int.Parse(dr["idSegmentoCliente"].ToString())};
                cliente.correo = dr["correo"].ToString();
                cliente.estatus = (EstatusEntidad)int.Parse(dr["estatus"].ToString());
                cliente.usuarioCreacion = dr["usuarioCreacion"].ToString();
                // Convert.ToDateTime parses the text with the current culture, so the date text
                // must match that culture's format.
                cliente.fechaCreacion = Convert.ToDateTime(dr["fechaCreacion"].ToString());
                cliente.fechaModificacion = Convert.ToDateTime(dr["fechaModificacion"].ToString());
                cliente.usuarioModificacion = dr["usuarioModificacion"].ToString();
                cliente.aplicaCredito = Convert.ToBoolean(dr["aplicaCredito"].ToString());
                cliente.creditoMaximo = Double.Parse(dr["creditoMaximo"].ToString());
                // Any row with estatus 0 sets tieneIncidencia; otherwise the flag keeps its
                // default.
                t = this.ExecuteReaderParameters(selectBuscarIncidencia.ToString(), tipoConexion);
                if (t.Rows.Count > 0)
                {
                    cliente.tieneIncidencia = true;
                }

                // Always one row because of ifnull in selectSaldoFavor, so saldoFavor is 0 when
                // the client has no balances.
                t = this.ExecuteReaderParameters(selectSaldoFavor.ToString(), tipoConexion);
                if (t.Rows.Count > 0)
                {
                    dr = t.Rows[0];
                    cliente.saldoFavor = Double.Parse(dr["saldoFavor"].ToString());
                }

                // Only the first link row is used when several exist.
                t = this.ExecuteReaderParameters(selectValidarClienteEmpleado.ToString(), tipoConexion);
                if(t.Rows.Count>0)
                {
                    dr = t.Rows[0];
                    cliente.empleadoCliente = new EmpleadoCliente() { idCliente = idCliente, idEmpleado = long.Parse(dr["idEmpleado"].ToString()) };
                }
            }
            return cliente;
        }

        /// <summary>
        /// Returns true as soon as any client has the given phone; the match itself is decided by
        /// ConsultaCliente.buscarClientePorTelefono.
        /// </summary>
        public bool buscarClientePorTelefono(string telefono, TipoConexion tipoConexion)
        {
            parameters = new List<MySqlParameter>();
            parameters.Add(new MySqlParameter("@telefono", telefono));
            DataTable t = this.ExecuteReaderParameters(new ConsultaCliente().buscarClientePorTelefono().ToString(), tipoConexion);

            if (t.Rows.Count > 0)
            {
                return true;
            }
            else
                return false;
        }

        /// <summary>
        /// Inserts a client incident and returns its id, or 0 when id generation returns no row or
        /// the insert affects none.
        /// </summary>
        public long guardarIncidencia(IncidenciaCliente incidenciaCliente, TipoConexion tipoConexion)
        {
            long idRegistrado = 0;
            this.parameters = new List<MySqlParameter>();
            //Para las sincronizaciones el idCliente no se debe de crear.
            if (incidenciaCliente.idIncidenciaCliente == 0 && tipoConexion == TipoConexion.Catalogo)
            {
                //Obtiene el id a utilizar para la tabla
                this.parameters.Add(new MySqlParameter("@CODIGO_MODELO", incidenciaCliente.CODIGO_MODELO));
                DataTable tablaObtenerid = this.ExecuteReaderParameters(this.selectObtenerIdIncidencia.ToString(), tipoConexion);
                if (tablaObtenerid.Rows.Count == 0)//Si no hubo resultados no continua el proceso
                {
                    return idRegistrado;
                }
                DataRow filaObtenerId = tablaObtenerid.Rows[0];
                incidenciaCliente.idIncidenciaCliente = long.Parse(filaObtenerId["idIncidenciaCliente"].ToString());
            }
            /* alta de la incidencia de cliente */
            parameters.Clear();
            parameters.Add(new MySqlParameter("@idIncidenciaCliente", incidenciaCliente.idIncidenciaCliente));
            // cliente and sucursal must be set, and descripcion and comentarioEstatus must be
            // non-null because of ToUpper(); otherwise a NullReferenceException is thrown before
            // any insert.
            parameters.Add(new MySqlParameter("@idCliente", incidenciaCliente.cliente.idCliente));
            parameters.Add(new MySqlParameter("@estatus", incidenciaCliente.estatus));
            parameters.Add(new MySqlParameter("@tipo", incidenciaCliente.tipo));
            parameters.Add(new MySqlParameter("@consecutivoRemision", incidenciaCliente.consecutivoRemision));
            parameters.Add(new MySqlParameter("@monto", incidenciaCliente.monto));
            parameters.Add(new MySqlParameter("@descripcion", incidenciaCliente.descripcion.ToUpper()));
            parameters.Add(new MySqlParameter("@idSucursal", incidenciaCliente.sucursal.idSucursal));
            parameters.Add(new MySqlParameter("@fechaCreacion", incidenciaCliente.fechaCreacion));
            parameters.Add(new MySqlParameter("@usuarioCreacion", incidenciaCliente.usuarioCreacion));
            parameters.Add(new MySqlParameter("@fechaModificacion", incidenciaCliente.fechaModificacion));
            parameters.Add(new MySqlParameter("@usuarioModificacion", incidenciaCliente.usuarioModificacion));
            parameters.Add(new MySqlParameter("@comentarioEstatus", incidenciaCliente.comentarioEstatus.ToUpper()));

            // The INSERT text is supplied by ConsultaCliente.guardarIncidencia.
            int registro = this.ExecuteNonQuery(new ConsultaCliente().guardarIncidencia().ToString(), tipoConexion);
            if (registro > 0)
            {
                idRegistrado = incidenciaCliente.idIncidenciaCliente;
            }
            return idRegistrado;
        }

        /// <summary>
        /// Changes only the status data of an incident: estatus, comment, modification stamp and
        /// the branch that changed the status. Returns the incident id when a row changed,
        /// otherwise 0.
        /// </summary>
        public long actualizarIncidencia(IncidenciaCliente incidenciaCliente, TipoConexion tipoConexion)
        {
            long idClienteActualizado = 0;
            this.parameters = new List<MySqlParameter>();
            parameters.Clear();
            parameters.Add(new MySqlParameter("@idIncidenciaCliente", incidenciaCliente.idIncidenciaCliente));
            parameters.Add(new MySqlParameter("@estatus", incidenciaCliente.estatus));
            parameters.Add(new MySqlParameter("@fechaModificacion", incidenciaCliente.fechaModificacion));
            parameters.Add(new MySqlParameter("@usuarioModificacion", incidenciaCliente.usuarioModificacion));
            parameters.Add(new MySqlParameter("@comentarioEstatus", incidenciaCliente.comentarioEstatus.ToUpper()));
            // sucursalEstatus must be set here, even though incidenciaClientePorId can return
            // incidents where it is null.
            parameters.Add(new MySqlParameter("@sucursalEstatus", incidenciaCliente.sucursalEstatus.idSucursal));
            int editar = this.ExecuteNonQuery(new ConsultaCliente().actualizarIncidencia().ToString(), tipoConexion);
            if (editar > 0)
            {
                idClienteActualizado = incidenciaCliente.idIncidenciaCliente;
            }
            return idClienteActualizado;
        }

        /// <summary>
        /// Returns null for an unknown id. Related objects are filled with ids only.
        /// </summary>
        public IncidenciaCliente incidenciaClientePorId(long idIncidenciaCliente, TipoConexion tipoConexion)
        {
            IncidenciaCliente incidenciaCliente = null;
            this.parameters = new List<MySqlParameter>();
            this.parameters.Add(new MySqlParameter("@idIncidenciaCliente", idIncidenciaCliente));
            DataTable t = this.ExecuteReaderParameters(this.selectIncidenciaPorId.ToString(), tipoConexion);
            if (t.Rows.Count > 0)
            {
                incidenciaCliente = new IncidenciaCliente();
                DataRow dr = t.Rows[0];
                incidenciaCliente.idIncidenciaCliente = long.Parse(dr["idIncidenciaCliente"].ToString());
                incidenciaCliente.cliente = new Cliente { idCliente = long.Parse(dr["idCliente"].ToString()) };
                // The numeric columns are cast straight to the enums, so a value with no matching
                // enum member is kept as a bare number.
                incidenciaCliente.estatus = (EstatusIncidenciaCliente)int.Parse(dr["estatus"].ToString());
                incidenciaCliente.tipo = (TipoIncidenciaCliente)int.Parse(dr["tipo"].ToString());
                incidenciaCliente.consecutivoRemision = int.Parse(dr["consecutivoRemision"].ToString());
                incidenciaCliente.monto = Double.Parse(dr["monto"].ToString());
                incidenciaCliente.descripcion = dr["descripcion"].ToString();
                incidenciaCliente.sucursal = new Sucursal { idSucursal = long.Parse(dr["idSucursal"].ToString()) };

                incidenciaCliente.fechaCreacion = Convert.ToDateTime(dr["fechaCreacion"].ToString());
                incidenciaCliente.usuarioCreacion = dr["usuarioCreacion"].ToString();
                incidenciaCliente.fechaModificacion = Convert.ToDateTime(dr["fechaModificacion"].ToString());
                incidenciaCliente.usuarioModificacion = dr["usuarioModificacion"].ToString();
                // A NULL or blank sucursalEstatus column gives empty text, and then the property
                // is left null instead of failing in long.Parse.
                if (dr["sucursalEstatus"].ToString().Trim().Length>0)
                {
                    incidenciaCliente.sucursalEstatus = new Sucursal { idSucursal = long.Parse(dr["sucursalEstatus"].ToString()) };
                }
                incidenciaCliente.comentarioEstatus = dr["comentarioEstatus"].ToString();
            }
            return incidenciaCliente;
        }

        /// <summary>A client's incidents, oldest first.</summary>
        public List<IncidenciaCliente> incidenciasCliente(long idCliente, TipoConexion tipoConexion)
        {
            // The second sort key breaks ties between incidents created at the same time, so the
            // order is stable.
            this.parameters = new List<MySqlParameter> { new MySqlParameter("@idCliente", idCliente) };
            DataTable t = this.ExecuteReaderParameters(string.Format("select idIncidenciaCliente from {0} where idCliente = @idCliente order by fechaCreacion, idIncidenciaCliente", Tablas.INCIDENCIA_CLIENTE), tipoConexion);
            List<IncidenciaCliente> incidencias = new List<IncidenciaCliente>();
            foreach (DataRow dr in t.Rows)
            {
                // Loads each incident with its own query; this replaces this.parameters, but the
                // id list has already been read into t.
                incidencias.Add(incidenciaClientePorId(long.Parse(dr["idIncidenciaCliente"].ToString()), tipoConexion));
            }
            return incidencias;
        }

        /// <summary>
        /// Inserts fiscal data and returns its id, or 0. It uses the same Catalogo-only id
        /// generation as entityAdd.
        /// </summary>
        public long registrarDatosFiscales(DatosFiscales datosFiscales, TipoConexion tipoConexion)
        {
            long datosFiscalesCreado = 0;
            this.parameters = new List<MySqlParameter>();
            //Para las sincronizaciones el idCliente no se debe de crear.
            if (datosFiscales.idDatosFiscales == 0 && tipoConexion == TipoConexion.Catalogo)
            {
                //Obtiene el id a utilizar para la tabla
                this.parameters.Add(new MySqlParameter("@CODIGO_MODELO", datosFiscales.CODIGO_MODELO));
                DataTable tObtenerId = this.ExecuteReaderParameters(this.selectObtenerIdDatosFiscales.ToString(), tipoConexion);
                if (tObtenerId.Rows.Count == 0)//Si no hubo resultados no continua el proceso
                {
                    return datosFiscalesCreado;
                }
                DataRow drObtenerId = tObtenerId.Rows[0];
                datosFiscales.idDatosFiscales = long.Parse(drObtenerId["idDatosFiscales"].ToString());
            }
            /*alta de datos fiscales */
            parameters.Clear();
            parameters.Add(new MySqlParameter("@idDatosFiscales", datosFiscales.idDatosFiscales));
            parameters.Add(new MySqlParameter("@idCliente", datosFiscales.idCliente));
            parameters.Add(new MySqlParameter("@nombreRazonSocial", datosFiscales.nombreRazonSocial));
            parameters.Add(new MySqlParameter("@rfc", datosFiscales.rfc));
            // pais, estado, municipio and ciudad must be non-null, because only their ids are
            // bound.
            parameters.Add(new MySqlParameter("@idPais", datosFiscales.pais.idPais));
            parameters.Add(new MySqlParameter("@idEstado", datosFiscales.estado.idEstado));
            parameters.Add(new MySqlParameter("@idMunicipio", datosFiscales.municipio.idMunicipio));
            parameters.Add(new MySqlParameter("@idCiudad", datosFiscales.ciudad.idCiudad));
            parameters.Add(new MySqlParameter("@colonia", datosFiscales.colonia));
            parameters.Add(new MySqlParameter("@codigoPostal", datosFiscales.codigoPostal));
            parameters.Add(new MySqlParameter("@calle", datosFiscales.calle));
            parameters.Add(new MySqlParameter("@numeroExterior", datosFiscales.numeroExterior));
            parameters.Add(new MySqlParameter("@numeroInterior", datosFiscales.numeroInterior));
            parameters.Add(new MySqlParameter("@telefono", datosFiscales.telefono));
            // The three emails are stored in one column joined by "*#*". For example, "a@x", ""
            // and null become "a@x*#**#*", because null concatenates as empty.
            // obtenerDatosFiscales splits this back into three parts.
            parameters.Add(new MySqlParameter("@correo", (datosFiscales.correo+"*#*"+datosFiscales.correo2+"*#*"+datosFiscales.correo3)));
            parameters.Add(new MySqlParameter("@usuarioCreacion", datosFiscales.usuarioCreacion));
            parameters.Add(new MySqlParameter("@fechaCreacion", datosFiscales.fechaCreacion));
            parameters.Add(new MySqlParameter("@fechaModificacion", datosFiscales.fechaModificacion));
            parameters.Add(new MySqlParameter("@usuarioModificacion", datosFiscales.usuarioModificacion));
            parameters.Add(new MySqlParameter("@regimenFiscal", datosFiscales.regimenFiscal));
            parameters.Add(new MySqlParameter("@usoCfdi", datosFiscales.usoCfdi));

            // The INSERT text comes from ConsultaCliente.registrarDatosFiscales.
            int registro = this.ExecuteNonQuery(new ConsultaCliente().registrarDatosFiscales().ToString(), tipoConexion);
            if (registro > 0)
            {
                datosFiscalesCreado = datosFiscales.idDatosFiscales;
            }
            return datosFiscalesCreado;
        }

        /// <summary>
        /// Rewrites the fiscal record identified by idDatosFiscales, leaving the creation fields
        /// alone. Returns that id when a row changed, otherwise 0.
        /// </summary>
        public long actualizarDatosFiscales(DatosFiscales datosFiscales, TipoConexion tipoConexion)
        {
            long idClienteActualizado = 0;
            this.parameters = new List<MySqlParameter>();
            parameters.Clear();
            parameters.Add(new MySqlParameter("@idDatosFiscales", datosFiscales.idDatosFiscales));
            parameters.Add(new MySqlParameter("@idCliente", datosFiscales.idCliente));
            parameters.Add(new MySqlParameter("@nombreRazonSocial", datosFiscales.nombreRazonSocial));
            parameters.Add(new MySqlParameter("@rfc", datosFiscales.rfc));
            parameters.Add(new MySqlParameter("@idPais", datosFiscales.pais.idPais));
            parameters.Add(new MySqlParameter("@idEstado", datosFiscales.estado.idEstado));
            parameters.Add(new MySqlParameter("@idMunicipio", datosFiscales.municipio.idMunicipio));
            parameters.Add(new MySqlParameter("@idCiudad", datosFiscales.ciudad.idCiudad));
            parameters.Add(new MySqlParameter("@colonia", datosFiscales.colonia));
            parameters.Add(new MySqlParameter("@codigoPostal", datosFiscales.codigoPostal));
            parameters.Add(new MySqlParameter("@calle", datosFiscales.calle));
            parameters.Add(new MySqlParameter("@numeroExterior", datosFiscales.numeroExterior));
            parameters.Add(new MySqlParameter("@numeroInterior", datosFiscales.numeroInterior));
            parameters.Add(new MySqlParameter("@telefono", datosFiscales.telefono));
            // Uses the same "*#*" packing as registrarDatosFiscales, so a read after the update
            // splits the same way.
            parameters.Add(new MySqlParameter("@correo", (datosFiscales.correo + "*#*" + datosFiscales.correo2 + "*#*" + datosFiscales.correo3)));
            parameters.Add(new MySqlParameter("@fechaModificacion", datosFiscales.fechaModificacion));
            parameters.Add(new MySqlParameter("@usuarioModificacion", datosFiscales.usuarioModificacion));
            parameters.Add(new MySqlParameter("@regimenFiscal", datosFiscales.regimenFiscal));
            parameters.Add(new MySqlParameter("@usoCfdi", datosFiscales.usoCfdi));

            int editar = this.ExecuteNonQuery(new ConsultaCliente().actualizarDatosFiscales().ToString(), tipoConexion);
            if (editar > 0)
            {
                idClienteActualizado = datosFiscales.idDatosFiscales;
            }
            return idClienteActualizado;
        }

        /// <summary>
        /// Binds all three keys every time. The two flags make ConsultaCliente.obtenerDatosFiscales
        /// choose which of them filter the query. Only the first matching row is returned, or null
        /// when none match.
        /// </summary>
        public DatosFiscales obtenerDatosFiscales(long idCliente, long idDatosFiscales, bool porIdDatosFiscales, string rfc, bool porRfc, TipoConexion tipoConexion)
        {
            DatosFiscales datosFiscales = null;
            parameters = new List<MySqlParameter>();
            parameters.Clear();
            parameters.Add(new MySqlParameter("@idCliente", idCliente));
            parameters.Add(new MySqlParameter("@idDatosFiscales", idDatosFiscales));
            parameters.Add(new MySqlParameter("@rfc", rfc));
            DataTable t = this.ExecuteReaderParameters(new ConsultaCliente().obtenerDatosFiscales(porIdDatosFiscales,porRfc).ToString(), tipoConexion);
            if (t.Rows.Count > 0)
            {
                DataRow dr = t.Rows[0];
                datosFiscales = new DatosFiscales();
                datosFiscales.idDatosFiscales = long.Parse(dr["idDatosFiscales"].ToString());
                datosFiscales.idCliente = long.Parse(dr["idCliente"].ToString());
                datosFiscales.nombreRazonSocial = dr["nombreRazonSocial"].ToString();
                datosFiscales.rfc = dr["rfc"].ToString();
                // The location descriptions come from columns of the query, not from separate
                // lookups.
                datosFiscales.pais = new Pais { idPais=int.Parse(dr["idPais"].ToString()),descripcion=dr["pais"].ToString() };
                datosFiscales.estado = new Estado { idEstado= int.Parse(dr["idEstado"].ToString()),descripcion= dr["estado"].ToString() };
                datosFiscales.municipio = new Municipio { idMunicipio= int.Parse(dr["idMunicipio"].ToString()),descripcion= dr["municipio"].ToString() };
                datosFiscales.ciudad = new Ciudad { idCiudad = int.Parse(dr["idCiudad"].ToString()), descripcion = dr["ciudad"].ToString() };
                datosFiscales.colonia = dr["colonia"].ToString();
                datosFiscales.codigoPostal = dr["codigoPostal"].ToString();
                datosFiscales.calle = dr["calle"].ToString();
                datosFiscales.numeroExterior = dr["numeroExterior"].ToString();
                datosFiscales.numeroInterior = dr["numeroInterior"].ToString();
                datosFiscales.telefono = dr["telefono"].ToString();
                // StringSplitOptions.None keeps empty parts, so "a@x*#**#*" gives ["a@x","",""].
                // Unpacked text without any separator gives only correo.
                string[] correos = dr["correo"].ToString().Split(new string[] { "*#*" }, StringSplitOptions.None);
                datosFiscales.correo = correos[0];
                // correo2 and correo3 are set only when their parts exist; otherwise they keep
                // their defaults.
                if (correos.Length>1) {
                    datosFiscales.correo2 = correos[1];
                }
                if (correos.Length > 2)
                {
                    datosFiscales.correo3 = correos[2];
                }
                datosFiscales.usuarioCreacion = dr["usuarioCreacion"].ToString();
                datosFiscales.fechaCreacion = Convert.ToDateTime(dr["fechaCreacion"].ToString());
                datosFiscales.fechaModificacion = Convert.ToDateTime(dr["fechaModificacion"].ToString());
                datosFiscales.usuarioModificacion = dr["usuarioModificacion"].ToString();
                datosFiscales.regimenFiscal = dr["regimenFiscal"].ToString();
                datosFiscales.usoCfdi = dr["usoCfdi"].ToString();
            }
            return datosFiscales;
        }

        /// <summary>
        /// Actualiza el regimen fiscal para el cliente asociado
        /// </summary>
        public int actualizarRegimenFiscal(long idDatosFiscales, string regimenFiscal, string usoCfdi,TipoConexion tipoConexion)
        {
            int error=0;
            parameters = new List<MySqlParameter>();
            parameters.Clear();
            parameters.Add(new MySqlParameter("@idDatosFiscales", idDatosFiscales));
            parameters.Add(new MySqlParameter("@regimenFiscal", regimenFiscal));
            parameters.Add(new MySqlParameter("@usoCfdi", usoCfdi));

            int editar = this.ExecuteNonQuery(new ConsultaCliente().actualizarRegimenFiscal().ToString(), tipoConexion);
            return error;
        }

        /// <summary>
        /// retorna el catalogo de datos fiscales para la busqueda rapida
        /// </summary>
        public IEnumerable<DatosFiscales> catalogoDatosFiscales(TipoConexion tipoConexion)
        {
            List<DatosFiscales> catalogo = new List<DatosFiscales>();
            DataTable t = this.ExecuteReader(new ConsultaCliente().catalogoDatosFiscales().ToString(), tipoConexion);
            if (t.Rows.Count > 0)
            {
                foreach (DataRow dr in t.Rows)
                {
                    // correo is not split here and keeps its "*#*" separators. filtro joins name,
                    // RFC and client with no separator; the name and RFC are upper-cased, the
                    // client text is not.
                    catalogo.Add(new DatosFiscales()
                    {
                        idDatosFiscales = long.Parse(dr["idDatosFiscales"].ToString()),
                        idCliente = long.Parse(dr["idCliente"].ToString()),
                        nombreRazonSocial = dr["nombreRazonSocial"].ToString(),
                        rfc = dr["rfc"].ToString(),
                        colonia = dr["colonia"].ToString(),
                        codigoPostal = dr["codigoPostal"].ToString(),
                        calle = dr["calle"].ToString(),
                        numeroExterior = dr["numeroExterior"].ToString(),
                        numeroInterior = dr["numeroInterior"].ToString(),
                        telefono = dr["telefono"].ToString(),
                        correo = dr["correo"].ToString(),
                        filtro = dr["nombreRazonSocial"].ToString().ToUpper() + dr["rfc"].ToString().ToUpper() + dr["cliente"].ToString(),
                        esCliente=dr["esCliente"].ToString(),
                        cliente=dr["cliente"].ToString()
                    });
                }
            }
            return catalogo;
        }

        /// <summary>
        /// Valida que el RFC no se encuenta utilizado para un cliente diferente
        /// </summary>
        public bool validarRfcExistente(string rfc, long idCliente, TipoConexion tipoConexion)
        {
            parameters = new List<MySqlParameter>();
            parameters.Add(new MySqlParameter("@rfc", rfc));
            parameters.Add(new MySqlParameter("@idCliente", idCliente));

            DataTable validacionExistente= this.ExecuteReaderParameters(this.selectValidarRfcExistente.ToString(), tipoConexion);

            if (validacionExistente != null && validacionExistente.Rows.Count > 0)
                return true;

            return false;
        }

        /// <summary>
        /// Links a fiscal record to a client. It returns the UPDATE's rows affected, or -1 when the
        /// client already owns a different fiscal record. For example, if client 7 owns record 3,
        /// linking record 5 gives -1, while linking record 3 again goes ahead.
        /// </summary>
        public int relacionarDatosFiscalesCliente(long idDatosFiscales, long idCliente, TipoConexion tipoConexion)
        {
            parameters = new List<MySqlParameter>();
            parameters.Clear();
            parameters.Add(new MySqlParameter("@idDatosFiscales", idDatosFiscales));
            parameters.Add(new MySqlParameter("@idCliente", idCliente));
            // The modification stamp uses local time and the user name from UsuarioLoginCache, not
            // values from the caller.
            parameters.Add(new MySqlParameter("@fechaModificacion", DateTime.Now));
            parameters.Add(new MySqlParameter("@usuarioModificacion", UsuarioLoginCache.username));

            int result = 0;
            // The check and the update share one parameter list; the check reads only @idCliente
            // and @idDatosFiscales.
            DataTable validacionExistente = this.ExecuteReaderParameters(this.selectValidacionRelacionExistente.ToString(), tipoConexion);

            if (validacionExistente.Rows.Count==0) 
                return this.ExecuteNonQuery(this.updateAsignarDatosFiscalesCliente.ToString(), tipoConexion);
            else 
                return -1;
        }

        /// <summary>
        /// Returns null, not an empty list, when no client has the phone. Otherwise each match is
        /// fully loaded through clientePorId.
        /// </summary>
        public List<Cliente> clientePorTelefono(string telefono, TipoConexion tipoConexion)
        {
            List < Cliente > cliente = null;
            this.parameters = new List<MySqlParameter>();
            this.parameters.Add(new MySqlParameter("@telefono", telefono));
            DataTable t = ExecuteReaderParameters( new ConsultaCliente().buscarClientePorTelefono().ToString(), tipoConexion);
            if (t.Rows.Count > 0)
            {
                cliente = new List<Cliente>();
                foreach (DataRow dr in t.Rows)
                {
                    // Each clientePorId call runs up to four queries and replaces this.parameters;
                    // the loop is unaffected because the phone results are already in t.
                    cliente.Add(clientePorId(long.Parse(dr["idCliente"].ToString()), tipoConexion));
                }
            }
            return cliente;
        }
    }
}
