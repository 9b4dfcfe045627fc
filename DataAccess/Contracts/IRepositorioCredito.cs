/*
 * Declares storage for créditos and their MovimientosCredito, a saldo lookup for a cliente, and a
 * DataTable report of movements from a start date. Every member requires an explicit TipoConexion.
 */
using Common.Entities;
using Common.ValueObjects;
using System;
using System.Collections.Generic;
using System.Data;

namespace DataAccess.Contracts
{
    public interface IRepositorioCredito
    {
        long entityAdd(Credito credito, TipoConexion tipoConexion);
        long entityUpdate(Credito credito, TipoConexion tipoConexion);
        long guardarMovimiento(MovimientosCredito movimiento, TipoConexion tipoConexion);
        int actualizarMovimiento(MovimientosCredito movimiento, TipoConexion tipoConexion);
        /// <summary>
        /// Takes a list of movement ids and the processing sucursal in one call, and returns a
        /// single int rather than one result per id.
        /// </summary>
        int procesarMovimientos(List<long> idsMovimiento, long idSucursalProceso, TipoConexion tipoConexion);
        /// <summary>
        /// idCredito and porId are passed alongside idCliente and fechaInicio; all four must be
        /// supplied on every call.
        /// </summary>
        Credito buscarSaldoCliente(long idCliente, DateTime fechaInicio, long idCredito, bool porId, TipoConexion tipoConexion);
        MovimientosCredito movimientoCreditoPorId(long idMovimientoCredito, TipoConexion tipoConexion);
        DataTable reporteMovimientos(long idCredito, DateTime fechaInicio, TipoConexion tipoConexion);
    }
}
