/*
 * Reads movement catalog entries for one adjustment type and saves a contrary movement; both calls
 * use the branch database unless told otherwise.
 */
using Common.Entities;
using Common.Objetos;
using Common.ValueObjects;
using System.Collections.Generic;

namespace DataAccess.Contracts
{
    public interface IRepositorioAjusteAlmacen
    {
        List<CatalogoMovimientos> catalogoMovimientos(TipoAjuste tipo, TipoConexion tipoConexion = TipoConexion.LOCAL);
        int guardarMovimientoContrario(MovimientoContrarioDTO movimiento, TipoConexion tipoConexion = TipoConexion.LOCAL);
    }
}
