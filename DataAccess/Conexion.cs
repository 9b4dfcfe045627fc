/*
 * Builds database connections for the repositories. The constructor reads two branch ids from the
 * application settings once. getConnection uses one of those ids to pick a MySQL connection string
 * from the connection catalog, and getSqlConnection takes its connection string straight from the
 * settings.
 */
using Common.Catalogs;
using Common.Utils;
using Common.ValueObjects;
using MySql.Data.MySqlClient;
using System;
using System.Configuration;
using System.Data.SqlClient;
using System.Linq;

namespace DataAccess
{
    public class Conexion
    {
        /// <summary>
        /// Branch ids parsed once when the object is built. If either setting is missing or not
        /// numeric, construction throws.
        /// </summary>
        private readonly long idSucursal, idSucursalInternet;
        public Conexion()
        {
            idSucursal = long.Parse(ConfigurationManager.AppSettings["idSucursal"].ToString());
            idSucursalInternet = long.Parse(ConfigurationManager.AppSettings["idSucursalInternet"].ToString());
        }

        /// <summary>
        /// Returns a new, unopened connection. It looks up the catalog entry whose idSucursal
        /// equals the configured local branch id, and for INTERNET it replaces that entry with the
        /// one matching idSucursalInternet. Any other TipoConexion value keeps the local entry.
        /// </summary>
        protected MySqlConnection getConnection(TipoConexion tipoConexion)
        {
            CatalogoConexiones conexion = Listas.catalogoConexiones().Where(x => x.idSucursal == getIdSucursal()).FirstOrDefault();
            if (tipoConexion == TipoConexion.INTERNET)
            {
                conexion = Listas.catalogoConexiones().Where(x => x.idSucursal == getIdSucursalInternet()).FirstOrDefault();
            }
            return new MySqlConnection(conexion.valor);
        }

        /// <summary>
        /// Opens nothing. It wraps the connection string from the conexionContpaqComercial setting
        /// in a new SQL Server connection.
        /// </summary>
        protected SqlConnection getSqlConnection()
        {
            String connectionString = ConfigurationManager.AppSettings["conexionContpaqComercial"].ToString();
            return new SqlConnection(connectionString);
        }

        protected long getIdSucursal()
        {
            return idSucursal;
        }

        protected long getIdSucursalInternet()
        {
            return idSucursalInternet;
        }
    }
}
