/*
 * Transfers and their flow records are read and changed through one RepositorioTraspaso held by
 * the instance, each call forwarding tipoConexion. A transfer is found from a TraspasoDTO. Its
 * flows are addressed by idTraspaso, and a single flow additionally by numeroViaje. Printing
 * updates pass the printer name and a FlujoPedido status straight through.
 */
using Common.Entities;
using Common.Objetos;
using Common.ValueObjects;
using DataAccess.Repositories;
using System.Collections.Generic;

namespace Domain.Models
{
    public class TraspasoModelo
    {
        private readonly RepositorioTraspaso repositorioTraspaso = new RepositorioTraspaso();

        public TipoConexion tipoConexion { get; set; } = TipoConexion.LOCAL;

        public void actualizarNumeroImpresion(long idTraspaso, string nombreImpresora, FlujoPedido estatus)
        {
            repositorioTraspaso.actualizarNumeroImpresion(idTraspaso, nombreImpresora, estatus, tipoConexion);
        }

        public Traspaso buscar(TraspasoDTO traspasoDTO)
        {
            return repositorioTraspaso.buscar(traspasoDTO, tipoConexion);
        }

        public int numeroViajesActual(long idTraspaso)
        {
            return repositorioTraspaso.numeroViajesActual(idTraspaso, tipoConexion);
        }

        public List<FlujoTraspaso> obtenerFlujosTraspaso(long idTraspaso)
        {
            return repositorioTraspaso.obtenerFlujosTraspaso(idTraspaso, tipoConexion);
        }

        public FlujoTraspaso obtenerFlujoTraspaso(long idTraspaso, int numeroViaje)
        {
            // A single flow needs both the transfer id and the trip number, whereas
            // obtenerFlujosTraspaso takes only the transfer id.
            return repositorioTraspaso.obtenerFlujoTraspaso(idTraspaso, numeroViaje, tipoConexion);
        }

        public int regresarFlujoTraspasos(long idTraspaso, FlujoPedido flujoPedido, int numeroViaje)
        {
            // The FlujoPedido and trip number are forwarded unchanged. The returned int is the
            // repository's result.
            return repositorioTraspaso.regresarFlujoTraspasos(idTraspaso, flujoPedido, numeroViaje, tipoConexion);
        }

        public FlujoTraspaso replicarFlujo(FlujoTraspaso flujo)
        {
            return repositorioTraspaso.replicarFlujo(flujo, tipoConexion);
        }
    }
}
