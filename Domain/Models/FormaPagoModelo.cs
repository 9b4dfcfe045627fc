/*
 * Lists the payment-method catalogue through a new RepositorioFormaPago on each call, over the
 * connection held in tipoConexion, LOCAL by default.
 */
using Common.Entities;
using Common.ValueObjects;
using DataAccess.Repositories;
using System.Collections.Generic;

namespace Domain.Models
{
    public class FormaPagoModelo
    {
        public TipoConexion tipoConexion { get; set; } = TipoConexion.LOCAL;

        public IEnumerable<FormaPago> catalogo()
        {
            return new RepositorioFormaPago().catalogo(tipoConexion);
        }
    }
}
