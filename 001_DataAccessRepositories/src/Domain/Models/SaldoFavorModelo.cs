using Common.Entities;
using Common.ValueObjects;
using System;
using System.Collections.Generic;

namespace Domain.Models
{
    public class SaldoFavorModelo
    {
        public TipoConexion tipoConexion { get; set; } = TipoConexion.LOCAL;

        public void guardaMigradoDescargadoMovimientoSaldo(MovimientosSaldoFavor movimientosSaldoFavor, TipoMovimiento tipoMovimiento)
        {
            throw new NotImplementedException();
        }

        public void guardaMigradoDescargadoSaldoFavor(SaldoFavor saldoFavor, TipoMovimiento tipoMovimiento)
        {
            throw new NotImplementedException();
        }

        public MovimientosSaldoFavor movimientoSaldoFavorPorId(long idMovimientoSaldoFavor)
        {
            throw new NotImplementedException();
        }

        public List<MovimientosSaldoFavor> movimientosSaldoFavor(long idCliente)
        {
            throw new NotImplementedException();
        }

        public SaldoFavor saldoFavorPorId(long idSaldoFavor)
        {
            throw new NotImplementedException();
        }
    }
}
