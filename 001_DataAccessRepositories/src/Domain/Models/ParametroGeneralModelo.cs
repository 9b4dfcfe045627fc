using Common.ValueObjects;
using DataAccess.Repositories;
using System.Collections.Generic;

namespace Domain.Models
{
    public class ParametroGeneralModelo
    {
        public TipoConexion tipoConexion { get; set; } = TipoConexion.LOCAL;

        public List<string> parametrosActivos()
        {
            return new RepositorioParametroGeneral().parametrosActivos();
        }
    }
}
