using Common.Entities;
using Common.Objetos;
using Common.ValueObjects;
using DataAccess.Repositories;
using System;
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
            throw new NotImplementedException();
        }

        public List<FlujoTraspaso> obtenerFlujosTraspaso(long idTraspaso)
        {
            throw new NotImplementedException();
        }

        public FlujoTraspaso obtenerFlujoTraspaso(long idTraspaso, int numeroViaje)
        {
            throw new NotImplementedException();
        }

        public int regresarFlujoTraspasos(long idTraspaso, FlujoPedido flujoPedido, int numeroViaje)
        {
            throw new NotImplementedException();
        }

        public FlujoTraspaso replicarFlujo(FlujoTraspaso flujo)
        {
            return repositorioTraspaso.replicarFlujo(flujo, tipoConexion);
        }
    }
}
