/*
 * Internal-use records are saved and found by consecutivo through a RepositorioUsoInterno, each
 * call forwarding tipoConexion, which is LOCAL unless set first.
 */
using Common.Entities;
using Common.ValueObjects;
using DataAccess.Repositories;

namespace Domain.Models
{
    public class UsoInternoModelo
    {
        public TipoConexion tipoConexion { get; set; } = TipoConexion.LOCAL;
        private RepositorioUsoInterno repositorioUsoInterno = new RepositorioUsoInterno();

        public UsoInterno guardar(UsoInterno usoInterno)
        {
            return repositorioUsoInterno.guardar(usoInterno, tipoConexion);
        }

        public UsoInterno buscar(int consecutivo)
        {
            return repositorioUsoInterno.buscar(consecutivo, tipoConexion);
        }
    }
}
