using Common.Entities;
using Common.ValueObjects;
using DataAccess.Repositories;
using System;
using System.Collections.Generic;
using System.Data;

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

        public bool pagar(List<Pago> pagos, bool esPagoConsolidado)
        {
            return repositorioPago.pagar(pagos, tipoConexion);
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
