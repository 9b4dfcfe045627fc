/*
 * Customer credit balances and their movements are read and written through an
 * IRepositorioSaldoFavor, with tipoConexion forwarded on each call. Each guardaMigradoDescargado
 * method writes a record received from another database. It then journals that record through
 * MovimientoSucursalModelo on the same connection type.
 */
using Common.Entities;
using Common.ValueObjects;
using DataAccess.Contracts;
using DataAccess.Repositories;
using System.Collections.Generic;

namespace Domain.Models
{
    public class SaldoFavorModelo
    {
        public TipoConexion tipoConexion { get; set; } = TipoConexion.LOCAL;

        private readonly IRepositorioSaldoFavor repositorioSaldoFavor = new RepositorioSaldoFavor();

        public void guardaMigradoDescargadoMovimientoSaldo(MovimientosSaldoFavor movimientosSaldoFavor, TipoMovimiento tipoMovimiento)
        {
            // INSERTAR adds the movement and ACTUALIZACION updates it. Any other movement type
            // writes nothing, yet the branch movement below is still registered.
            if (tipoMovimiento == TipoMovimiento.INSERTAR)
                repositorioSaldoFavor.guardarMovimiento(movimientosSaldoFavor, tipoConexion);
            else if (tipoMovimiento == TipoMovimiento.ACTUALIZACION)
                repositorioSaldoFavor.actualizarMovimiento(movimientosSaldoFavor, tipoConexion);
            // A new MovimientoSucursalModelo is built per call and given this instance's
            // tipoConexion, so the journal entry goes through the same connection type as the
            // write above.
            new MovimientoSucursalModelo { tipoConexion = tipoConexion }.registrar(movimientosSaldoFavor.movimientoSucursal);
        }

        public void guardaMigradoDescargadoSaldoFavor(SaldoFavor saldoFavor, TipoMovimiento tipoMovimiento)
        {
            // The same rule holds for the balance itself: only INSERTAR and ACTUALIZACION write,
            // and the journal entry follows either way.
            if (tipoMovimiento == TipoMovimiento.INSERTAR)
                repositorioSaldoFavor.entityAdd(saldoFavor, tipoConexion);
            else if (tipoMovimiento == TipoMovimiento.ACTUALIZACION)
                repositorioSaldoFavor.entityUpdate(saldoFavor, tipoConexion);
            new MovimientoSucursalModelo { tipoConexion = tipoConexion }.registrar(saldoFavor.movimientoSucursal);
        }

        public MovimientosSaldoFavor movimientoSaldoFavorPorId(long idMovimientoSaldoFavor)
        {
            return repositorioSaldoFavor.movimientoSaldoFavorPorId(idMovimientoSaldoFavor, tipoConexion);
        }

        public List<MovimientosSaldoFavor> movimientosSaldoFavor(long idCliente)
        {
            return repositorioSaldoFavor.movimientosSaldoFavor(idCliente, tipoConexion);
        }

        public SaldoFavor saldoFavorPorId(long idSaldoFavor)
        {
            return repositorioSaldoFavor.saldoFavorPorId(idSaldoFavor, tipoConexion);
        }
    }
}
