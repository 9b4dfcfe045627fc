using Common.Entities;
using Common.ValueObjects;
using System;

namespace Domain.Models
{
    public class UsuarioModelo
    {
        public TipoConexion tipoConexion { get; set; } = TipoConexion.LOCAL;

        public void guardaMigradoDescargado(Usuario usuario, TipoMovimiento tipoMovimiento)
        {
            throw new NotImplementedException();
        }

        public Usuario usuarioPorId(long idUsuario)
        {
            throw new NotImplementedException();
        }
    }
}
