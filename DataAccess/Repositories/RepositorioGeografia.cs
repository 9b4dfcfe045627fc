/*
 * Serves the address hierarchy as lists and as single neighbourhood records, and writes
 * neighbourhood rows. Each list method binds its filter id, runs one query ordered by description
 * and maps the rows in order, optionally behind a placeholder entry. Neighbourhood reads share one
 * select text and one row mapper, so a list and a single lookup return the same shape, with the
 * municipality and state names joined in. Inserts and updates share one parameter builder, and
 * every method replaces the inherited parameters list before its query runs.
 */
using Common.Entities;
using Common.Objetos;
using Common.ValueObjects;
using DataAccess.Contracts;
using MySql.Data.MySqlClient;
using System;
using System.Collections.Generic;
using System.Data;

namespace DataAccess.Repositories
{
    /// <summary>
    /// The address catalogs: countries, states, municipalities, cities and neighbourhoods (colonias).
    /// With esCombo a placeholder row with id -1 comes first.
    /// </summary>
    public class RepositorioGeografia : RepositorioMaestro, IRepositorioGeografia
    {
        public List<Pais> catalogoPaises(bool esCombo, string textoSeleccion, TipoConexion tipoConexion = TipoConexion.LOCAL)
        {
            // Countries take no filter, so the shared list is replaced by an empty one before the
            // query.
            parameters = new List<MySqlParameter>();
            List<Pais> paises = new List<Pais>();
            // Here the placeholder text comes from the caller, while the other catalogs use the
            // fixed SELECCIONE text. Because it is added before any row is read, the placeholder
            // is always first.
            if (esCombo) paises.Add(new Pais { idPais = -1, descripcion = textoSeleccion });
            foreach (DataRow dr in ExecuteReaderParameters(string.Format("select idPais,descripcion from {0} order by descripcion", Tablas.PAIS), tipoConexion).Rows)
            {
                paises.Add(new Pais { idPais = Convert.ToInt32(dr["idPais"]), descripcion = dr["descripcion"].ToString() });
            }
            return paises;
        }

        public List<Estado> catalogoEstados(int idPais, bool esCombo, TipoConexion tipoConexion = TipoConexion.LOCAL)
        {
            parameters = new List<MySqlParameter> { new MySqlParameter("@idPais", idPais) };
            List<Estado> estados = new List<Estado>();
            if (esCombo) estados.Add(new Estado { idEstado = -1, descripcion = SELECCIONE });
            foreach (DataRow dr in ExecuteReaderParameters(string.Format("select idEstado,descripcion from {0} where idPais=@idPais order by descripcion", Tablas.ESTADO), tipoConexion).Rows)
            {
                estados.Add(new Estado { idEstado = Convert.ToInt32(dr["idEstado"]), descripcion = dr["descripcion"].ToString() });
            }
            return estados;
        }

        public List<Municipio> catalogoMunicipios(int idEstado, bool esCombo, TipoConexion tipoConexion = TipoConexion.LOCAL)
        {
            parameters = new List<MySqlParameter> { new MySqlParameter("@idEstado", idEstado) };
            List<Municipio> municipios = new List<Municipio>();
            if (esCombo) municipios.Add(new Municipio { idMunicipio = -1, descripcion = SELECCIONE });
            foreach (DataRow dr in ExecuteReaderParameters(string.Format("select idMunicipio,descripcion from {0} where idEstado=@idEstado order by descripcion", Tablas.MUNICIPIO), tipoConexion).Rows)
            {
                municipios.Add(new Municipio { idMunicipio = Convert.ToInt32(dr["idMunicipio"]), descripcion = dr["descripcion"].ToString() });
            }
            return municipios;
        }

        public List<Ciudad> catalogoCiudades(int idEstado, bool esCombo, TipoConexion tipoConexion = TipoConexion.LOCAL)
        {
            parameters = new List<MySqlParameter> { new MySqlParameter("@idEstado", idEstado) };
            List<Ciudad> ciudades = new List<Ciudad>();
            if (esCombo) ciudades.Add(new Ciudad { idCiudad = -1, descripcion = SELECCIONE });
            foreach (DataRow dr in ExecuteReaderParameters(string.Format("select idCiudad,descripcion from {0} where idEstado=@idEstado order by descripcion", Tablas.CIUDAD), tipoConexion).Rows)
            {
                ciudades.Add(new Ciudad { idCiudad = Convert.ToInt32(dr["idCiudad"]), descripcion = dr["descripcion"].ToString() });
            }
            return ciudades;
        }

        public List<Colonia> catalogoColonias(int idMunicipio, bool esCombo, TipoConexion tipoConexion = TipoConexion.LOCAL)
        {
            parameters = new List<MySqlParameter> { new MySqlParameter("@idMunicipio", idMunicipio) };
            List<Colonia> colonias = new List<Colonia>();
            if (esCombo) colonias.Add(new Colonia { idColonia = -1, descripcion = SELECCIONE });
            // The shared select text ends with a space, so the where clause can be appended
            // directly. Ordering is by the neighbourhood's own description (alias A), not by the
            // joined names.
            foreach (DataRow dr in ExecuteReaderParameters(selectColonias + "where A.idMunicipio=@idMunicipio order by A.descripcion", tipoConexion).Rows)
            {
                colonias.Add(leerColonia(dr));
            }
            return colonias;
        }

        /// <summary>The neighbourhood with its municipality and state, or null.</summary>
        public Colonia coloniaPorId(long idColonia, TipoConexion tipoConexion = TipoConexion.LOCAL)
        {
            parameters = new List<MySqlParameter> { new MySqlParameter("@idColonia", idColonia) };
            DataTable dt = ExecuteReaderParameters(selectColonias + "where A.idColonia=@idColonia", tipoConexion);
            // Only the first row is read, and an unknown id gives null rather than an empty
            // record.
            return dt.Rows.Count == 0 ? null : leerColonia(dt.Rows[0]);
        }

        /// <summary>Inserts the neighbourhood with its own id (a migrated copy); returns the rows written.</summary>
        public int guardarColonia(Colonia colonia, TipoConexion tipoConexion = TipoConexion.LOCAL)
        {
            // The builder binds all seven values, idColonia included, so the insert keeps the
            // caller's id rather than letting the database assign one.
            parametrosColonia(colonia);
            return ExecuteNonQuery(string.Format("insert into {0} (idColonia,codigoPostal,descripcion,flete,fleteDomingo,idMunicipio,parametro) values (@idColonia,@codigoPostal,@descripcion,@flete,@fleteDomingo,@idMunicipio,@parametro)", Tablas.COLONIA), tipoConexion);
        }

        public int actualizarColonia(Colonia colonia, TipoConexion tipoConexion = TipoConexion.LOCAL)
        {
            parametrosColonia(colonia);
            // The update binds the same seven parameters as the insert, but idColonia appears only
            // in the where clause, so an id that matches no row updates nothing.
            return ExecuteNonQuery(string.Format("update {0} set codigoPostal=@codigoPostal,descripcion=@descripcion,flete=@flete,fleteDomingo=@fleteDomingo,idMunicipio=@idMunicipio,parametro=@parametro where idColonia=@idColonia", Tablas.COLONIA), tipoConexion);
        }

        /// <summary>
        /// Prompt text of the placeholder entry in the state, municipality, city and neighbourhood
        /// lists.
        /// </summary>
        private const string SELECCIONE = "SELECCIONE...";

        /// <summary>
        /// The left joins keep a neighbourhood whose municipality or state row is missing. ifnull
        /// then yields '' for the names and 0 for idEstado, while idMunicipio comes from the
        /// neighbourhood row itself. For example, a row with idMunicipio 57 and no matching
        /// municipality yields municipio '' and idEstado 0, but it keeps idMunicipio 57.
        /// </summary>
        private static readonly string selectColonias = string.Format("select A.idColonia,A.codigoPostal,A.descripcion,A.flete,A.fleteDomingo,A.parametro,A.idMunicipio,ifnull(B.descripcion,'') as municipio,ifnull(C.idEstado,0) as idEstado,ifnull(C.descripcion,'') as estado from {0} A left join {1} B on (A.idMunicipio=B.idMunicipio) left join {2} C on (B.idEstado=C.idEstado) ", Tablas.COLONIA, Tablas.MUNICIPIO, Tablas.ESTADO);

        /// <summary>
        /// Maps one row of selectColonias into a Colonia whose nested Municipio and Estado carry
        /// only an id and a name. It relies on the aliased columns municipio, idEstado and estado
        /// from that select.
        /// </summary>
        private static Colonia leerColonia(DataRow dr)
        {
            return new Colonia
            {
                idColonia = Convert.ToInt64(dr["idColonia"]),
                codigoPostal = dr["codigoPostal"].ToString(),
                descripcion = dr["descripcion"].ToString(),
                flete = Convert.ToDecimal(dr["flete"]),
                fleteDomingo = Convert.ToDecimal(dr["fleteDomingo"]),
                parametro = Convert.ToDecimal(dr["parametro"]),
                municipio = new Municipio { idMunicipio = Convert.ToInt32(dr["idMunicipio"]), descripcion = dr["municipio"].ToString() },
                estado = new Estado { idEstado = Convert.ToInt32(dr["idEstado"]), descripcion = dr["estado"].ToString() }
            };
        }

        /// <summary>
        /// Rebuilds the shared parameters from the neighbourhood for both the insert and the
        /// update. A null municipality is bound as idMunicipio 0, and the remaining fields are
        /// bound as they are.
        /// </summary>
        private void parametrosColonia(Colonia colonia)
        {
            parameters = new List<MySqlParameter>
            {
                new MySqlParameter("@idColonia", colonia.idColonia),
                new MySqlParameter("@codigoPostal", colonia.codigoPostal),
                new MySqlParameter("@descripcion", colonia.descripcion),
                new MySqlParameter("@flete", colonia.flete),
                new MySqlParameter("@fleteDomingo", colonia.fleteDomingo),
                new MySqlParameter("@idMunicipio", colonia.municipio == null ? 0 : colonia.municipio.idMunicipio),
                new MySqlParameter("@parametro", colonia.parametro)
            };
        }
    }
}
