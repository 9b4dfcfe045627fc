/*
 * Declares add, update and by-id lookup for SaldoFavor, the same three for MovimientosSaldoFavor,
 * and a list of movements for a client id.
 */
using Common.Entities;
using Common.ValueObjects;
using System.Collections.Generic;

namespace DataAccess.Contracts
{
    public interface IRepositorioSaldoFavor
    {
        /// <summary>
        /// No member has a default connection, so every caller must pass a TipoConexion.
        /// </summary>
        int entityAdd(SaldoFavor saldoFavor, TipoConexion tipoConexion);
        int entityUpdate(SaldoFavor saldoFavor, TipoConexion tipoConexion);
        SaldoFavor saldoFavorPorId(long idSaldoFavor, TipoConexion tipoConexion);
        int guardarMovimiento(MovimientosSaldoFavor movimiento, TipoConexion tipoConexion);
        int actualizarMovimiento(MovimientosSaldoFavor movimiento, TipoConexion tipoConexion);
        MovimientosSaldoFavor movimientoSaldoFavorPorId(long idMovimientoSaldoFavor, TipoConexion tipoConexion);
        List<MovimientosSaldoFavor> movimientosSaldoFavor(long idCliente, TipoConexion tipoConexion);
    }
}
