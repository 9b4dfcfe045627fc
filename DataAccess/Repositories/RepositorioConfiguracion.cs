/*
 * Reads and writes per-machine settings in MySQL: a machine's type and branch, the catalog of
 * types, the machine's printers, mail server settings by code and a branch's printed header. Every
 * method follows one pattern: it replaces the inherited parameters list with the values of its own
 * query, then runs that query through the inherited reader or non-query call on the connection
 * chosen by tipoConexion, so parameters must be set right before each call. Lookups map the first
 * row to an object and return null when there are no rows, while list methods return an empty list
 * instead.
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
    /// Configuration of the machines: their type (equipo/tipoequipo) and their printers by role.
    /// </summary>
    public class RepositorioConfiguracion : RepositorioMaestro, IRepositorioConfiguracion
    {
        /// <summary>The machine's type, or null when the machine is not configured.</summary>
        public TipoEquipo obtenerTipoEquipo(string maquina, TipoConexion tipoConexion = TipoConexion.LOCAL)
        {
            // The machine name goes in as a parameter, never into the SQL text; table names come
            // from Tablas through string.Format.
            parameters = new List<MySqlParameter> { new MySqlParameter("@maquina", maquina) };
            // The left join keeps a machine whose idTipo has no catalog row, and its descripcion
            // then comes back as an empty string through ifnull.
            DataTable dt = ExecuteReaderParameters(string.Format("select A.idEquipo,A.maquina,A.idSucursal,A.idTipo,ifnull(B.descripcion,'') as descripcion from {0} A left join {1} B on (A.idTipo=B.idTipo) where A.maquina=@maquina", Tablas.EQUIPO, Tablas.TIPO_EQUIPO), tipoConexion);
            if (dt.Rows.Count == 0) return null;
            // Only the first row is read; any further rows for the same machine are ignored.
            DataRow dr = dt.Rows[0];
            return new TipoEquipo
            {
                idEquipo = Convert.ToInt32(dr["idEquipo"]),
                maquina = dr["maquina"].ToString(),
                idSucursal = Convert.ToInt64(dr["idSucursal"]),
                tipoEquipo = new TipoEquipo.CatalogoTipoEquipo { idTipo = Convert.ToInt32(dr["idTipo"]), descripcion = dr["descripcion"].ToString() }
            };
        }

        /// <summary>The machine types for a selection list.</summary>
        public List<TipoEquipo.CatalogoTipoEquipo> catalogoTipoEquipo(TipoConexion tipoConexion = TipoConexion.LOCAL)
        {
            // An empty list is set so that values left by an earlier query are not sent with this
            // one, which takes none.
            parameters = new List<MySqlParameter>();
            List<TipoEquipo.CatalogoTipoEquipo> tipos = new List<TipoEquipo.CatalogoTipoEquipo>();
            foreach (DataRow dr in ExecuteReaderParameters(string.Format("select idTipo,descripcion from {0} order by idTipo", Tablas.TIPO_EQUIPO), tipoConexion).Rows)
            {
                tipos.Add(new TipoEquipo.CatalogoTipoEquipo { idTipo = Convert.ToInt32(dr["idTipo"]), descripcion = dr["descripcion"].ToString() });
            }
            return tipos;
        }

        /// <summary>Sets the type of a machine, adding the machine when it is new.</summary>
        public int guardarTipoEquipo(TipoEquipo tipoEquipo, TipoConexion tipoConexion = TipoConexion.LOCAL)
        {
            // tipoEquipo.tipoEquipo must be set, or building the idTipo parameter throws a
            // NullReferenceException.
            parameters = new List<MySqlParameter>
            {
                new MySqlParameter("@maquina", tipoEquipo.maquina),
                new MySqlParameter("@idSucursal", tipoEquipo.idSucursal),
                new MySqlParameter("@idTipo", tipoEquipo.tipoEquipo.idTipo)
            };
            // When the insert collides with an existing unique key, the row found gets the new
            // branch and type instead, so one call both adds and changes machines; the return is
            // the count the driver reports for that statement.
            return ExecuteNonQuery(string.Format("insert into {0} (maquina,idSucursal,idTipo) values (@maquina,@idSucursal,@idTipo) on duplicate key update idSucursal=@idSucursal,idTipo=@idTipo", Tablas.EQUIPO), tipoConexion);
        }

        /// <summary>The printers set for the machine, one per role (elementoImpresion).</summary>
        public List<ConfiguracionImpresoras> impresorasEquipo(string maquina, TipoConexion tipoConexion = TipoConexion.LOCAL)
        {
            parameters = new List<MySqlParameter> { new MySqlParameter("@maquina", maquina) };
            List<ConfiguracionImpresoras> impresoras = new List<ConfiguracionImpresoras>();
            // Rows are sorted by elementoImpresion so the roles come in the same order on every
            // call; a machine with no printers yields an empty list.
            foreach (DataRow dr in ExecuteReaderParameters(string.Format("select elementoImpresion,nombreImpresora,esTermica,numeroCopias from {0} where maquina=@maquina order by elementoImpresion", Tablas.CONFIGURACION_IMPRESORAS), tipoConexion).Rows)
            {
                // numeroCopias is cast straight to the enum, so a stored number with no named
                // member still becomes that number's value.
                impresoras.Add(new ConfiguracionImpresoras
                {
                    elementoImpresion = dr["elementoImpresion"].ToString(),
                    nombreImpresora = dr["nombreImpresora"].ToString(),
                    esTermica = Convert.ToBoolean(dr["esTermica"]),
                    numeroCopias = (NumeroCopias)Convert.ToInt32(dr["numeroCopias"])
                });
            }
            return impresoras;
        }

        /// <summary>The mail settings stored under the code ("001", "002"), or null.</summary>
        public ConfiguracionCorreo configuracionCorreo(string codigo, TipoConexion tipoConexion = TipoConexion.LOCAL)
        {
            parameters = new List<MySqlParameter> { new MySqlParameter("@codigo", codigo) };
            DataTable dt = ExecuteReaderParameters(string.Format("select codigo,servidor,puerto,usuario,contrasenia,correoRemitente,nombreRemitente,habilitarSsl from {0} where codigo=@codigo", Tablas.CONFIGURACION_CORREO), tipoConexion);
            if (dt.Rows.Count == 0) return null;
            // Only the first matching row is mapped; puerto and habilitarSsl are converted and the
            // other fields are kept as text.
            DataRow dr = dt.Rows[0];
            return new ConfiguracionCorreo
            {
                codigo = dr["codigo"].ToString(),
                servidor = dr["servidor"].ToString(),
                puerto = Convert.ToInt32(dr["puerto"]),
                usuario = dr["usuario"].ToString(),
                contrasenia = dr["contrasenia"].ToString(),
                correoRemitente = dr["correoRemitente"].ToString(),
                nombreRemitente = dr["nombreRemitente"].ToString(),
                habilitarSsl = Convert.ToBoolean(dr["habilitarSsl"])
            };
        }

        /// <summary>The printed header data of a branch (abreviatura from the branch), or null.</summary>
        public ImpresionSucursal datosImpresionSucursal(long idSucursal, TipoConexion tipoConexion = TipoConexion.LOCAL)
        {
            parameters = new List<MySqlParameter> { new MySqlParameter("@idSucursal", idSucursal) };
            // The left join keeps the header when the branch row is missing, and abreviatura is
            // then an empty string.
            DataTable dt = ExecuteReaderParameters(string.Format("select A.titulo,A.subTitulo,A.direccion,A.municipio,A.rfc,ifnull(B.abreviatura,'') as abreviatura from {0} A left join {1} B on (A.idSucursal=B.idSucursal) where A.idSucursal=@idSucursal", Tablas.IMPRESION_SUCURSAL, Tablas.SUCURSAL), tipoConexion);
            if (dt.Rows.Count == 0) return null;
            DataRow dr = dt.Rows[0];
            return new ImpresionSucursal
            {
                titulo = dr["titulo"].ToString(),
                subTitulo = dr["subTitulo"].ToString(),
                direccion = dr["direccion"].ToString(),
                municipio = dr["municipio"].ToString(),
                rfc = dr["rfc"].ToString(),
                abreviatura = dr["abreviatura"].ToString()
            };
        }
    }
}
