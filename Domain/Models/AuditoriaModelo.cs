using Common.Cache;
using Common.Objetos;
using Common.ValueObjects;
using DataAccess.Repositories;
using System;

namespace Domain.Models
{
    public class AuditoriaModelo
    {
        public TipoConexion tipoConexion { get; set; } = TipoConexion.LOCAL;

        /// <summary>
        /// Records the event by the logged user on this machine; autorizacion (a CancelacionDTO, or null)
        /// gives the authorizing user.
        /// </summary>
        public void guardar(object autorizacion, string evento, string nombreImpresora = "")
        {
            CancelacionDTO cancelacion = autorizacion as CancelacionDTO;
            new RepositorioAuditoria().guardar(evento, UsuarioLoginCache.username ?? "", cancelacion == null ? "" : cancelacion.usuario ?? "", nombreImpresora ?? "", Environment.MachineName, tipoConexion);
        }
    }
}
