using Common.Entities;
using Common.ValueObjects;
using DataAccess.Repositories;

namespace Domain.Models
{
    public class TelefonoModelo
    {
        private readonly RepositorioTelefono repositorioTelefono = new RepositorioTelefono();

        public TipoConexion tipoConexion { get; set; } = TipoConexion.LOCAL;

        public void guardaMigradoDescargado(Telefono telefono, TipoMovimiento tipoMovimiento)
        {
            if (tipoMovimiento == TipoMovimiento.INSERTAR)
                repositorioTelefono.entityAdd(telefono, tipoConexion);
            else if (tipoMovimiento == TipoMovimiento.ACTUALIZACION)
                repositorioTelefono.entityUpdate(telefono, tipoConexion);
        }

        public Telefono telefonoPorId(long idTelefono)
        {
            return repositorioTelefono.telefonoPorId(idTelefono, tipoConexion);
        }
    }
}
