/*
 * Reads branches with the name of their state, either as a catalogue list or as a single lookup. A
 * single lookup also loads the branch's configuration codes and values. Both reads share the
 * selectSucursal text and map rows through leerSucursal.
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
    public class RepositorioSucursal : RepositorioMaestro, IRepositorioSucursal
    {
        /// <summary>
        /// The left join keeps branches with no matching state, and the state name then comes back
        /// as an empty string. The text ends with a space so an order or where clause can be
        /// appended.
        /// </summary>
        private static readonly string selectSucursal = string.Format("select A.idSucursal,A.abreviatura,A.descripcion,A.rfc,A.telefono,A.idEstado,ifnull(B.descripcion,'') as estado from {0} A left join {1} B on (A.idEstado=B.idEstado) ", Tablas.SUCURSAL, Tablas.ESTADO);

        /// <summary>
        /// The branches by description. With esCombo a placeholder row with idSucursal -1 comes first.
        /// </summary>
        public IEnumerable<Sucursal> catalogo(bool esCombo, TipoConexion tipoConexion = TipoConexion.LOCAL)
        {
            List<Sucursal> sucursales = new List<Sucursal>();
            if (esCombo)
            {
                sucursales.Add(new Sucursal { idSucursal = -1, abreviatura = "Sel.", descripcion = "SELECCIONE..." });
            }
            // An empty list is set so the catalogue query runs without parameters left from an
            // earlier call.
            parameters = new List<MySqlParameter>();
            foreach (DataRow dr in ExecuteReaderParameters(selectSucursal + "order by A.descripcion", tipoConexion).Rows)
            {
                sucursales.Add(leerSucursal(dr));
            }
            return sucursales;
        }

        /// <summary>A branch with its configuration values (configuracionsucursal), or null.</summary>
        public Sucursal sucursalPorId(long idSucursal, TipoConexion tipoConexion = TipoConexion.LOCAL)
        {
            parameters = new List<MySqlParameter> { new MySqlParameter("@idSucursal", idSucursal) };
            DataTable dt = ExecuteReaderParameters(selectSucursal + "where A.idSucursal=@idSucursal", tipoConexion);
            if (dt.Rows.Count == 0) return null;
            Sucursal sucursal = leerSucursal(dt.Rows[0]);
            sucursal.configuracion = new ConfiguracionSucursal { sucursal = sucursal };
            // The parameters list is not rebuilt here, so this query reuses the @idSucursal set
            // for the branch lookup above.
            foreach (DataRow dr in ExecuteReaderParameters(string.Format("select codigo,valor from {0} where idSucursal=@idSucursal", Tablas.CONFIGURACION_SUCURSAL), tipoConexion).Rows)
            {
                // Each configuration row is stored under its codigo, with its value kept as text.
                sucursal.configuracion.valoresConfiguracion[dr["codigo"].ToString()] = dr["valor"].ToString();
            }
            return sucursal;
        }

        private Sucursal leerSucursal(DataRow dr)
        {
            // An idEstado of 0 yields a null estado. Any other id gets an Estado with the joined
            // description, which is empty when no state row matched.
            return new Sucursal
            {
                idSucursal = Convert.ToInt64(dr["idSucursal"]),
                abreviatura = dr["abreviatura"].ToString(),
                descripcion = dr["descripcion"].ToString(),
                rfc = dr["rfc"].ToString(),
                telefono = dr["telefono"].ToString(),
                estado = Convert.ToInt32(dr["idEstado"]) == 0 ? null : new Estado { idEstado = Convert.ToInt32(dr["idEstado"]), descripcion = dr["estado"].ToString() }
            };
        }
    }
}
