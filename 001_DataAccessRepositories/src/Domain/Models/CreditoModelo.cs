using Common.Entities;
using Common.ValueObjects;
using System;

namespace Domain.Models
{
    public class CreditoModelo
    {
        public TipoConexion tipoConexion { get; set; } = TipoConexion.LOCAL;

        public Credito buscarSaldoCliente(long idCliente, DateTime fechaInicio, long idCredito, bool porId)
        {
            throw new NotImplementedException();
        }

        public void guardaMigradoDescargado(Credito credito, TipoMovimiento tipoMovimiento)
        {
            throw new NotImplementedException();
        }

        public void guardaMigradoDescargado(MovimientosCredito movimientosCredito, TipoMovimiento tipoMovimiento)
        {
            throw new NotImplementedException();
        }

        public long guardar(Credito credito)
        {
            throw new NotImplementedException();
        }

        public MovimientosCredito obtenerMovimientoCreditoPorId(long idMovimientoCredito)
        {
            throw new NotImplementedException();
        }
    }
}
