using Common.Objetos;
using Common.ValueObjects;
using DataAccess.Contracts;
using MySql.Data.MySqlClient;
using System.Collections.Generic;

namespace DataAccess.Repositories
{
    /// <summary>
    /// Returns (devolucion) made on a ticket or a remission.
    /// </summary>
    public class RepositorioDevolucion : RepositorioMaestro, IRepositorioDevolucion
    {
        /// <summary>Whether the element (elemento, idElemento) has a return in force (estatus 0; the report shows others as cancelled).</summary>
        public bool existeDevolucion(ElementoDevolucion elementoDevolucion, long idElemento, TipoConexion tipoConexion = TipoConexion.LOCAL)
        {
            parameters = new List<MySqlParameter>
            {
                new MySqlParameter("@elemento", (int)elementoDevolucion),
                new MySqlParameter("@idElemento", idElemento)
            };
            return ExecuteReaderParameters(string.Format("select idDevolucion from {0} where elemento=@elemento and idElemento=@idElemento and estatus=0 limit 1", Tablas.DEVOLUCION), tipoConexion).Rows.Count > 0;
        }
    }
}
