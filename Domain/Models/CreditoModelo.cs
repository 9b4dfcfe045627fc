/*
 * Reads client credit balances and saves credits with their movements through one
 * IRepositorioCredito on tipoConexion. guardar writes the credit first, then stores each movement
 * under the returned id, settling the selected charges when a movement is a payment. It then pays
 * any attached pagos through RepositorioPago. The download methods instead apply a single insert
 * or update and register the branch movement.
 */
using Common.Entities;
using Common.ValueObjects;
using DataAccess.Contracts;
using DataAccess.Repositories;
using System;

namespace Domain.Models
{
    public class CreditoModelo
    {
        public TipoConexion tipoConexion { get; set; } = TipoConexion.LOCAL;

        private readonly IRepositorioCredito repositorioCredito = new RepositorioCredito();

        /// <summary>By id (porId) or the client's credit, its limit and movements since fechaInicio; a client without credit gets id 0.</summary>
        public Credito buscarSaldoCliente(long idCliente, DateTime fechaInicio, long idCredito, bool porId)
        {
            return repositorioCredito.buscarSaldoCliente(idCliente, fechaInicio, idCredito, porId, tipoConexion);
        }

        public void guardaMigradoDescargado(Credito credito, TipoMovimiento tipoMovimiento)
        {
            if (tipoMovimiento == TipoMovimiento.INSERTAR)
                repositorioCredito.entityAdd(credito, tipoConexion);
            else if (tipoMovimiento == TipoMovimiento.ACTUALIZACION)
                repositorioCredito.entityUpdate(credito, tipoConexion);
            new MovimientoSucursalModelo { tipoConexion = tipoConexion }.registrar(credito.movimientoSucursal);
        }

        public void guardaMigradoDescargado(MovimientosCredito movimientosCredito, TipoMovimiento tipoMovimiento)
        {
            if (tipoMovimiento == TipoMovimiento.INSERTAR)
                repositorioCredito.guardarMovimiento(movimientosCredito, tipoConexion);
            else if (tipoMovimiento == TipoMovimiento.ACTUALIZACION)
                repositorioCredito.actualizarMovimiento(movimientosCredito, tipoConexion);
            new MovimientoSucursalModelo { tipoConexion = tipoConexion }.registrar(movimientosCredito.movimientoSucursal);
        }

        /// <summary>
        /// Creates (id 0) or updates the credit with its new balance, adds its movements and, for a
        /// payment, settles the selected charges and records their payments. Returns the credit's id, 0 on failure.
        /// </summary>
        public long guardar(Credito credito)
        {
            // An id of 0 inserts and any other value updates. A result of 0 stops here before any
            // movement is written.
            long idCredito = credito.idCredito == 0 ? repositorioCredito.entityAdd(credito, tipoConexion) : repositorioCredito.entityUpdate(credito, tipoConexion);
            if (idCredito == 0)
                return 0;
            foreach (MovimientosCredito movimiento in credito.movimientos)
            {
                // Each movement is tied to the credit id just obtained, for example 42 for a newly
                // inserted credit, before it is stored. The first movement that fails to save ends
                // the method with 0, and the movements saved before it stay saved.
                movimiento.idCredito = idCredito;
                if (repositorioCredito.guardarMovimiento(movimiento, tipoConexion) == 0)
                    return 0;
                // creditosProcesar is processed once for each Abono movement, using the movement's
                // processing branch, or 0 when it has none.
                if (movimiento.tipo == TipoMovimientoFinanciero.Abono && credito.creditosProcesar.Count > 0)
                    repositorioCredito.procesarMovimientos(credito.creditosProcesar, movimiento.sucursalProceso?.idSucursal ?? 0, tipoConexion);
            }
            // Payments are made only after every movement has saved, and are skipped when pagos is
            // null or empty.
            if (credito.pagos != null && credito.pagos.Count > 0)
                new RepositorioPago().pagar(credito.pagos, tipoConexion);
            return idCredito;
        }

        public MovimientosCredito obtenerMovimientoCreditoPorId(long idMovimientoCredito)
        {
            return repositorioCredito.movimientoCreditoPorId(idMovimientoCredito, tipoConexion);
        }
    }
}
