/*
 * Declares payment reads and writes for elements: DataTables of payments and consolidated payments
 * by idElemento, a bool paid check and batch saves. All members default to LOCAL.
 */
using Common.Entities;
using Common.ValueObjects;
using System.Collections.Generic;
using System.Data;

namespace DataAccess.Contracts
{
    public interface IRepositorioPago
    {
        DataTable pagosElemento(long idElemento, TipoConexion tipoConexion = TipoConexion.LOCAL);
        DataTable buscarPagoConsolidado(long idElemento, TipoConexion tipoConexion = TipoConexion.LOCAL);
        bool elementoPagado(long idElemento, Elemento elemento, TipoConexion tipoConexion = TipoConexion.LOCAL);
        /// <summary>
        /// Takes a whole List&lt;Pago&gt; and returns bool, while pagoConsolidado takes a
        /// List&lt;PagoConsolidado&gt; and returns long.
        /// </summary>
        bool pagar(List<Pago> pagos, TipoConexion tipoConexion = TipoConexion.LOCAL);
        long pagoConsolidado(List<PagoConsolidado> pagosConsolidado, TipoConexion tipoConexion = TipoConexion.LOCAL);
    }
}
