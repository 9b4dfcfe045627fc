/*
 * Reads and writes customer addresses on the connection chosen by TipoConexion. Reads that return
 * objects go through domicilioPorId, which maps one joined row into a Domicilio with its country,
 * state, municipality and colony. domiciliosPorPersona first fetches a person's ids and then calls
 * domicilioPorId once per id. Updates and inserts send the same address columns, but the update
 * SQL comes from ConsultaDomicilio and changes with esPrincipal, while the insert is written here.
 * Every method sets the inherited parameters list before its query, so all calls on one instance
 * share that list.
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
    /// <summary>
    /// Keeps no state of its own beyond the query builder; the query calls and the parameters list
    /// come from RepositorioMaestro.
    /// </summary>
    public class RepositorioDomicilio : RepositorioMaestro, IRepositorioDomicilio
    {
        /// <summary>
        /// Supplies the SQL text for the address reads and for the update; each method turns the
        /// builder's result into a string with ToString.
        /// </summary>
        private readonly ConsultaDomicilio consultaDomicilio = new ConsultaDomicilio();

        /// <summary>An address with its country, state, municipality and colony; null when there is none.</summary>
        public Domicilio domicilioPorId(long idDomicilio, TipoConexion tipoConexion = TipoConexion.LOCAL)
        {
            parameters = new List<MySqlParameter> { new MySqlParameter("@idDomicilio", idDomicilio) };
            // The query text comes from ConsultaDomicilio and must use @idDomicilio and return
            // every column named below, including the joined descriptions pais, estado, municipio
            // and colonia.
            DataTable dt = ExecuteReaderParameters(consultaDomicilio.selectDomicilioPorId().ToString(), tipoConexion);
            if (dt.Rows.Count == 0) return null;
            // Only the first row is mapped. Each Convert call throws if its column is DBNull, so
            // the query must return non-null values for the numeric, date and boolean columns.
            DataRow dr = dt.Rows[0];
            // The person comes back with only its id; the colony carries its postal code and its
            // parametro, flete and fleteDomingo values.
            return new Domicilio
            {
                idDomicilio = Convert.ToInt64(dr["idDomicilio"]),
                calle = dr["calle"].ToString(),
                numero = dr["numero"].ToString(),
                pais = new Pais { idPais = Convert.ToInt32(dr["idPais"]), descripcion = dr["pais"].ToString() },
                estado = new Estado { idEstado = Convert.ToInt32(dr["idEstado"]), descripcion = dr["estado"].ToString() },
                municipio = new Municipio { idMunicipio = Convert.ToInt32(dr["idMunicipio"]), descripcion = dr["municipio"].ToString() },
                colonia = new Colonia
                {
                    idColonia = Convert.ToInt64(dr["idColonia"]),
                    descripcion = dr["colonia"].ToString(),
                    codigoPostal = dr["codigoPostal"].ToString(),
                    parametro = Convert.ToDecimal(dr["parametro"]),
                    flete = Convert.ToDecimal(dr["flete"]),
                    fleteDomingo = Convert.ToDecimal(dr["fleteDomingo"])
                },
                entrecalles = dr["entrecalles"].ToString(),
                referencias = dr["referencias"].ToString(),
                tipoDomicilio = Convert.ToInt32(dr["tipoDomicilio"]),
                persona = new Persona { idPersona = Convert.ToInt64(dr["idPersona"]) },
                origenDomicilio = Convert.ToInt32(dr["origenDomicilio"]),
                usuarioCreacion = dr["usuarioCreacion"].ToString(),
                fechaCreacion = Convert.ToDateTime(dr["fechaCreacion"]),
                usuarioModificacion = dr["usuarioModificacion"].ToString(),
                fechaModificacion = Convert.ToDateTime(dr["fechaModificacion"]),
                esPrincipal = Convert.ToInt32(dr["esPrincipal"]),
                activa = Convert.ToBoolean(dr["activa"]),
                esEmpresa = Convert.ToBoolean(dr["esEmpresa"]),
                cliente = dr["cliente"].ToString(),
                telefono = dr["telefono"].ToString(),
                celular = dr["celular"].ToString(),
                recibe = dr["recibe"].ToString()
            };
        }

        /// <summary>
        /// Updates an address (the contact columns only when it is not the principal one); returns
        /// its id, or 0 when no row has it.
        /// </summary>
        public long actualizarDomicilio(Domicilio domicilio, TipoConexion tipoConexion = TipoConexion.LOCAL)
        {
            // A missing country, state, municipality or colony object is sent as id 0 rather than
            // as null.
            parameters = new List<MySqlParameter>
            {
                new MySqlParameter("@idDomicilio", domicilio.idDomicilio),
                new MySqlParameter("@calle", domicilio.calle),
                new MySqlParameter("@numero", domicilio.numero),
                new MySqlParameter("@idPais", domicilio.pais?.idPais ?? 0),
                new MySqlParameter("@idEstado", domicilio.estado?.idEstado ?? 0),
                new MySqlParameter("@idMunicipio", domicilio.municipio?.idMunicipio ?? 0),
                new MySqlParameter("@idColonia", domicilio.colonia?.idColonia ?? 0),
                new MySqlParameter("@entrecalles", domicilio.entrecalles),
                new MySqlParameter("@referencias", domicilio.referencias),
                new MySqlParameter("@tipoDomicilio", domicilio.tipoDomicilio),
                new MySqlParameter("@origenDomicilio", domicilio.origenDomicilio),
                new MySqlParameter("@usuarioModificacion", domicilio.usuarioModificacion),
                new MySqlParameter("@fechaModificacion", domicilio.fechaModificacion),
                new MySqlParameter("@esPrincipal", domicilio.esPrincipal),
                new MySqlParameter("@activa", domicilio.activa),
                new MySqlParameter("@esEmpresa", domicilio.esEmpresa)
            };
            // The four contact parameters are added only for a non-principal address, matching the
            // SQL that actualizarDomicilio(esPrincipal) builds. If the query and this condition
            // disagree, the statement would name a parameter that was never added, or skip one
            // that was. Example: esPrincipal 1 sends no cliente, telefono, celular or recibe.
            if (domicilio.esPrincipal == 0)
            {
                parameters.Add(new MySqlParameter("@cliente", domicilio.cliente));
                parameters.Add(new MySqlParameter("@telefono", domicilio.telefono));
                parameters.Add(new MySqlParameter("@celular", domicilio.celular));
                parameters.Add(new MySqlParameter("@recibe", domicilio.recibe));
            }
            // Any affected row counts as success and returns the caller's idDomicilio; zero
            // affected rows gives 0.
            return ExecuteNonQuery(consultaDomicilio.actualizarDomicilio(domicilio.esPrincipal).ToString(), tipoConexion) > 0 ? domicilio.idDomicilio : 0;
        }

        /// <summary>The active addresses of one person, with their colony's freight values.</summary>
        public DataTable domiciliosPersona(long idPersona, TipoConexion tipoConexion = TipoConexion.LOCAL)
        {
            parameters = new List<MySqlParameter> { new MySqlParameter("@idPersona", idPersona) };
            // Returns the raw table so callers read columns by name; the SQL, keyed on @idPersona,
            // comes from ConsultaDomicilio.
            return ExecuteReaderParameters(consultaDomicilio.domiciliosPersona().ToString(), tipoConexion);
        }

        /// <summary>The active addresses of all active clients, by client name.</summary>
        public DataTable clienteDomicilio(TipoConexion tipoConexion = TipoConexion.LOCAL)
        {
            // Takes no parameters, so it calls ExecuteReader rather than the parameterized query
            // call.
            return ExecuteReader(consultaDomicilio.clienteDomicilio().ToString(), tipoConexion);
        }

        /// <summary>All the addresses of one person, read as domicilioPorId reads them.</summary>
        public List<Domicilio> domiciliosPorPersona(long idPersona, TipoConexion tipoConexion = TipoConexion.LOCAL)
        {
            parameters = new List<MySqlParameter> { new MySqlParameter("@idPersona", idPersona) };
            // Unlike domiciliosPersona, this has no activa filter, so it reads every address of
            // the person, ordered by id.
            DataTable dt = ExecuteReaderParameters(string.Format("select idDomicilio from {0} where idPersona=@idPersona order by idDomicilio", Tablas.DOMICILIO), tipoConexion);
            List<Domicilio> domicilios = new List<Domicilio>();
            foreach (DataRow dr in dt.Rows)
            {
                // Each domicilioPorId call replaces the shared parameters list. That does no harm
                // here because the id query has already finished and its rows are held in dt. The
                // cost is one extra query per address.
                Domicilio domicilio = domicilioPorId(Convert.ToInt64(dr["idDomicilio"]), tipoConexion);
                // A null from domicilioPorId is skipped, so the list never holds nulls.
                if (domicilio != null) domicilios.Add(domicilio);
            }
            return domicilios;
        }

        /// <summary>Inserts an address under its id, or under a new one (model code and time) when it
        /// has none; returns the id, or 0.</summary>
        public long guardarDomicilio(Domicilio domicilio, TipoConexion tipoConexion = TipoConexion.LOCAL)
        {
            // The new id is written onto the caller's object before the insert, so the object
            // keeps it even when the insert affects no row and the method returns 0.
            if (domicilio.idDomicilio == 0)
                domicilio.idDomicilio = nuevoId(domicilio.CODIGO_MODELO, tipoConexion);
            // Unlike the update, this always sends the contact columns as well as idPersona and
            // the creation fields; a missing person is sent as id 0.
            parameters = new List<MySqlParameter>
            {
                new MySqlParameter("@idDomicilio", domicilio.idDomicilio),
                new MySqlParameter("@calle", domicilio.calle),
                new MySqlParameter("@numero", domicilio.numero),
                new MySqlParameter("@idPais", domicilio.pais?.idPais ?? 0),
                new MySqlParameter("@idEstado", domicilio.estado?.idEstado ?? 0),
                new MySqlParameter("@idMunicipio", domicilio.municipio?.idMunicipio ?? 0),
                new MySqlParameter("@idColonia", domicilio.colonia?.idColonia ?? 0),
                new MySqlParameter("@entrecalles", domicilio.entrecalles),
                new MySqlParameter("@referencias", domicilio.referencias),
                new MySqlParameter("@tipoDomicilio", domicilio.tipoDomicilio),
                new MySqlParameter("@idPersona", domicilio.persona?.idPersona ?? 0),
                new MySqlParameter("@origenDomicilio", domicilio.origenDomicilio),
                new MySqlParameter("@usuarioCreacion", domicilio.usuarioCreacion),
                new MySqlParameter("@fechaCreacion", domicilio.fechaCreacion),
                new MySqlParameter("@usuarioModificacion", domicilio.usuarioModificacion),
                new MySqlParameter("@fechaModificacion", domicilio.fechaModificacion),
                new MySqlParameter("@esPrincipal", domicilio.esPrincipal),
                new MySqlParameter("@activa", domicilio.activa),
                new MySqlParameter("@esEmpresa", domicilio.esEmpresa),
                new MySqlParameter("@cliente", domicilio.cliente),
                new MySqlParameter("@telefono", domicilio.telefono),
                new MySqlParameter("@celular", domicilio.celular),
                new MySqlParameter("@recibe", domicilio.recibe)
            };
            // Returns the id only when the insert affects a row; otherwise it returns 0.
            return ExecuteNonQuery(string.Format("insert into {0} (idDomicilio, calle, numero, idPais, idEstado, idMunicipio, idColonia, entrecalles, referencias, tipoDomicilio, idPersona, origenDomicilio, " +
                "usuarioCreacion, fechaCreacion, usuarioModificacion, fechaModificacion, esPrincipal, activa, esEmpresa, cliente, telefono, celular, recibe) " +
                "values (@idDomicilio, @calle, @numero, @idPais, @idEstado, @idMunicipio, @idColonia, @entrecalles, @referencias, @tipoDomicilio, @idPersona, @origenDomicilio, " +
                "@usuarioCreacion, @fechaCreacion, @usuarioModificacion, @fechaModificacion, @esPrincipal, @activa, @esEmpresa, @cliente, @telefono, @celular, @recibe)", Tablas.DOMICILIO), tipoConexion) > 0 ? domicilio.idDomicilio : 0;
        }
    }
}
