/*
 * Lists, updates and reads the active general parameters through RepositorioParametroGeneral. Only
 * actualizar passes tipoConexion; lista and parametrosActivos call the repository without a
 * connection.
 */
using Common.Entities;
using Common.ValueObjects;
using DataAccess.Repositories;
using System.Collections.Generic;

namespace Domain.Models
{
    public class ParametroGeneralModelo
    {
        public TipoConexion tipoConexion { get; set; } = TipoConexion.LOCAL;

        public IEnumerable<ParametroGeneral> lista()
        {
            return new RepositorioParametroGeneral().entityList();
        }

        public long actualizar(ParametroGeneral parametroGeneral)
        {
            // Returns the long that entityUpdate yields, passed through unchanged.
            return new RepositorioParametroGeneral().entityUpdate(parametroGeneral, tipoConexion);
        }

        public List<string> parametrosActivos()
        {
            return new RepositorioParametroGeneral().parametrosActivos();
        }
    }
}
