using Common.Catalogs;
using System.Collections.Generic;
using System.Configuration;

namespace Common.Utils
{
    /// <summary>
    /// Fixed catalogs of the program.
    /// </summary>
    public static class Listas
    {
        /// <summary>
        /// The connection catalog: each connection string of the configuration whose name is a
        /// branch id.
        /// </summary>
        public static List<CatalogoConexiones> catalogoConexiones()
        {
            List<CatalogoConexiones> conexiones = new List<CatalogoConexiones>();
            foreach (ConnectionStringSettings cadena in ConfigurationManager.ConnectionStrings)
            {
                long idSucursal;
                if (long.TryParse(cadena.Name, out idSucursal))
                {
                    conexiones.Add(new CatalogoConexiones { idSucursal = idSucursal, valor = cadena.ConnectionString });
                }
            }
            return conexiones;
        }
    }
}
