/*
 * Reads and saves a branch's settings, stored one value per code; each method sets the inherited
 * parameters list just before the query it runs on the connection chosen by tipoConexion.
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
    /// A branch's settings (configuracionsucursal), one value per code.
    /// </summary>
    public class RepositorioConfiguracionSucursal : RepositorioMaestro, IRepositorioConfiguracionSucursal
    {
        /// <summary>The branch's setting under the code, or null.</summary>
        public ConfiguracionSucursal obtenerConfiguracionPorId(string codigo, long idSucursal, TipoConexion tipoConexion = TipoConexion.LOCAL)
        {
            parameters = new List<MySqlParameter>
            {
                new MySqlParameter("@codigo", codigo),
                new MySqlParameter("@idSucursal", idSucursal)
            };
            // Both code and branch must match, so a code stored only for another branch gives
            // null; with several matches only the first row is mapped.
            DataTable dt = ExecuteReaderParameters(string.Format("select idConfiguracionSucursal,idSucursal,codigo,descripcion,valor from {0} where codigo=@codigo and idSucursal=@idSucursal", Tablas.CONFIGURACION_SUCURSAL), tipoConexion);
            if (dt.Rows.Count == 0) return null;
            DataRow dr = dt.Rows[0];
            // The branch comes back as an object that carries only its id, with its other fields
            // left at their defaults.
            return new ConfiguracionSucursal
            {
                idConfiguracionSucursal = Convert.ToInt32(dr["idConfiguracionSucursal"]),
                sucursal = new Sucursal { idSucursal = Convert.ToInt64(dr["idSucursal"]) },
                codigo = dr["codigo"].ToString(),
                descripcion = dr["descripcion"].ToString(),
                valor = dr["valor"].ToString()
            };
        }

        /// <summary>Adds the setting, or changes the value the branch has under its code; returns the rows affected.</summary>
        public int guardar(ConfiguracionSucursal configuracionSucursal, TipoConexion tipoConexion = TipoConexion.LOCAL)
        {
            // configuracionSucursal.sucursal must not be null, because its idSucursal is read
            // here.
            parameters = new List<MySqlParameter>
            {
                new MySqlParameter("@idSucursal", configuracionSucursal.sucursal.idSucursal),
                new MySqlParameter("@codigo", configuracionSucursal.codigo),
                new MySqlParameter("@descripcion", configuracionSucursal.descripcion),
                new MySqlParameter("@valor", configuracionSucursal.valor)
            };
            // When the insert meets an existing unique key, that row keeps its id and keys and
            // only descripcion and valor take the new values, so saving again under the same key
            // changes the row rather than adding a second one.
            return ExecuteNonQuery(string.Format("insert into {0} (idSucursal,codigo,descripcion,valor) values (@idSucursal,@codigo,@descripcion,@valor) on duplicate key update descripcion=@descripcion,valor=@valor", Tablas.CONFIGURACION_SUCURSAL), tipoConexion);
        }
    }
}
