using Common.Entities;
using Common.ValueObjects;
using System;
using System.Collections.Generic;
using System.Data;

namespace Domain.Models
{
    public class PagoModelo
    {
        public TipoConexion tipoConexion { get; set; } = TipoConexion.LOCAL;

        public DataTable buscarPagoConsolidado(long idElemento)
        {
            throw new NotImplementedException();
        }

        public bool elementoPagado(long idElemento, Elemento elemento, int consecutivo)
        {
            throw new NotImplementedException();
        }

        public bool pagar(List<Pago> pagos, bool esPagoConsolidado)
        {
            throw new NotImplementedException();
        }

        public long pagoConsolidado(List<PagoConsolidado> pagosConsolidado)
        {
            throw new NotImplementedException();
        }

        public DataTable pagosElemento(long idElemento)
        {
            throw new NotImplementedException();
        }
    }
}
