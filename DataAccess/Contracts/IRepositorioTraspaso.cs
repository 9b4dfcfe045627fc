/*
 * Declares a transfer lookup from a TraspasoDTO and the calls on its FlujoTraspaso entries. Those
 * calls are keyed by transfer id and trip number: list, fetch one, current trip count,
 * replicarFlujo, and regresarFlujoTraspasos by status and trip.
 */
using Common.Entities;
using Common.Objetos;
using Common.ValueObjects;
using System.Collections.Generic;

namespace DataAccess.Contracts
{
    public interface IRepositorioTraspaso
    {
        Traspaso buscar(TraspasoDTO traspasoDTO, TipoConexion tipoConexion = TipoConexion.LOCAL);
        FlujoTraspaso replicarFlujo(FlujoTraspaso flujoTraspaso, TipoConexion tipoConexion = TipoConexion.LOCAL);
        /// <summary>
        /// The only void member. It takes a printer name and a FlujoPedido status along with the
        /// transfer id.
        /// </summary>
        void actualizarNumeroImpresion(long idTraspaso, string impresora, FlujoPedido estatus, TipoConexion tipoConexion = TipoConexion.LOCAL);
        List<FlujoTraspaso> obtenerFlujosTraspaso(long idTraspaso, TipoConexion tipoConexion = TipoConexion.LOCAL);
        FlujoTraspaso obtenerFlujoTraspaso(long idTraspaso, int numeroViaje, TipoConexion tipoConexion = TipoConexion.LOCAL);
        int numeroViajesActual(long idTraspaso, TipoConexion tipoConexion = TipoConexion.LOCAL);
        int regresarFlujoTraspasos(long idTraspaso, FlujoPedido estatus, int numeroViaje, TipoConexion tipoConexion = TipoConexion.LOCAL);
    }
}
