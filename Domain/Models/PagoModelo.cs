/*
 * Records payments and reads payment data through one RepositorioPago. After a successful save,
 * the vouchers used as payment are marked used through ValeModelo on the same connection.
 */
using Common.Entities;
using Common.ValueObjects;
using DataAccess.Repositories;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace Domain.Models
{
    public class PagoModelo
    {
        public TipoConexion tipoConexion { get; set; } = TipoConexion.LOCAL;
        private RepositorioPago repositorioPago = new RepositorioPago();

        public DataTable buscarPagoConsolidado(long idElemento)
        {
            return repositorioPago.buscarPagoConsolidado(idElemento, tipoConexion);
        }

        public bool elementoPagado(long idElemento, Elemento elemento, int consecutivo)
        {
            return repositorioPago.elementoPagado(idElemento, elemento, tipoConexion);
        }

        /// <summary>Saves the payment rows; once saved, each voucher paid with is used up.</summary>
        public bool pagar(List<Pago> pagos, bool esPagoConsolidado)
        {
            // The vouchers are marked only after the rows are saved, so a failed save leaves every
            // voucher unused.
            bool pagado = repositorioPago.pagar(pagos, tipoConexion);
            if (pagado)
            {
                // Each pago must carry a formaPago, since its id is read here. A voucher payment
                // for element X with consecutive 15 marks its referencia with the note "Pago de X
                // 15".
                foreach (Pago pago in pagos.Where(p => p.formaPago.idFormaPago == (int)FormasPagoEnum.Vale))
                    new ValeModelo { tipoConexion = tipoConexion }.utilizar(pago.referencia, $"Pago de {pago.elemento} {pago.consecutivoElemento}");
            }
            return pagado;
        }

        public long pagoConsolidado(List<PagoConsolidado> pagosConsolidado)
        {
            return repositorioPago.pagoConsolidado(pagosConsolidado, tipoConexion);
        }

        public DataTable pagosElemento(long idElemento)
        {
            return repositorioPago.pagosElemento(idElemento, tipoConexion);
        }
    }
}
