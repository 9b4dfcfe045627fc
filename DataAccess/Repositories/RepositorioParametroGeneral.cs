/*
 * Reads and toggles general parameters stored in one MySQL table, each row having an id, a code, a
 * description and a status. entityList returns every row and parametrosActivos returns only the
 * codes whose estatus is 1, both always from the local database. entityUpdate writes just the
 * status on whichever connection the caller passes, using the inherited parameters list.
 */
using Common.Catalogs;
using Common.Entities;
using Common.Utils;
using Common.ValueObjects;
using DataAccess.Contracts;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;

namespace DataAccess.Repositories
{
    public class RepositorioParametroGeneral : RepositorioMaestro, IRepositorioParametroGeneral
    {
        /// <summary>
        /// SQL text built once per repository instance, with the table name from
        /// Common.Objetos.Tablas.
        /// </summary>
        StringBuilder select, update, selectActivos;
        public RepositorioParametroGeneral()
        {
            select = new StringBuilder(string.Format("select id, codigo, descripcion, estatus from {0}", Common.Objetos.Tablas.PARAMETRO_GENERAL));
            update = new StringBuilder(string.Format("update {0} set estatus=@estatus where id=@id", Common.Objetos.Tablas.PARAMETRO_GENERAL));
            selectActivos = new StringBuilder(string.Format("select codigo from {0} where estatus=1", Common.Objetos.Tablas.PARAMETRO_GENERAL));
        }

        public long entityAdd(ParametroGeneral entity, TipoConexion tipoConexion)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// estatus is read with bool.Parse, which accepts only the text True or False in any letter
        /// case, so another value in that column makes the whole call throw. No rows yields an
        /// empty list.
        /// </summary>
        public IEnumerable<ParametroGeneral> entityList()
        {
            List<ParametroGeneral> lstParametroGeneral = new List<ParametroGeneral>();
            DataTable dtblParametroGeneral = ExecuteReader(select.ToString(), TipoConexion.LOCAL);
            if (dtblParametroGeneral.Rows.Count > 0)
            {
                foreach (DataRow drParametroGeneral in dtblParametroGeneral.Rows)
                {
                    lstParametroGeneral.Add(new ParametroGeneral
                    {
                        id = int.Parse(drParametroGeneral["id"].ToString()),
                        codigo = drParametroGeneral["codigo"].ToString(),
                        descripcion = drParametroGeneral["descripcion"].ToString(),
                        estatus = bool.Parse(drParametroGeneral["estatus"].ToString()),
                    });
                }
            }
            return lstParametroGeneral;
        }


        public int entityRemove(long id, TipoConexion tipoConexion)
        {
            throw new NotImplementedException();
        }

        public long entityUpdate(ParametroGeneral parametroGeneral, TipoConexion tipoConexion)
        {
            long id = 0;

            parameters = new List<MySql.Data.MySqlClient.MySqlParameter>();
            parameters.Add(new MySql.Data.MySqlClient.MySqlParameter("@id", parametroGeneral.id));
            parameters.Add(new MySql.Data.MySqlClient.MySqlParameter("@estatus", parametroGeneral.estatus));
            id = ExecuteNonQuery(update.ToString(), tipoConexion);

            return id;
        }

        /// <summary>
        /// Codes of every parameter whose estatus is 1 in the local database, in the order the
        /// query returns them; empty when none are active.
        /// </summary>
        public List<string> parametrosActivos()
        {
            List<string> parametrosActivos = new List<string>();
            DataTable dtblParametrosActivos = ExecuteReader(selectActivos.ToString(), TipoConexion.LOCAL);
            if (dtblParametrosActivos.Rows.Count > 0)
            {
                foreach (DataRow drParametrosActivos in dtblParametrosActivos.Rows)
                {
                    parametrosActivos.Add(drParametrosActivos["codigo"].ToString());
                }
            }
            return parametrosActivos;
        }
    }
}
