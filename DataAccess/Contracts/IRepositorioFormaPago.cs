/*
 * Returns the FormaPago catalog entries, defaulting to the LOCAL connection.
 */
using Common.Entities;
using Common.ValueObjects;
using System.Collections.Generic;

namespace DataAccess.Contracts
{
    public interface IRepositorioFormaPago
    {
        List<FormaPago> catalogo(TipoConexion tipoConexion = TipoConexion.LOCAL);
    }
}
