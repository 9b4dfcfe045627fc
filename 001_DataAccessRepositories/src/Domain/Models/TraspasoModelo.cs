using Common.Entities;
using Common.Objetos;
using Common.ValueObjects;
using System;
using System.Collections.Generic;

namespace Domain.Models
{
    public class TraspasoModelo
    {
        public TipoConexion tipoConexion { get; set; } = TipoConexion.LOCAL;

        public void actualizarNumeroImpresion(long idTraspaso, string nombreImpresora, FlujoPedido estatus)
        {
            throw new NotImplementedException();
        }

        public Traspaso buscar(TraspasoDTO traspasoDTO)
        {
            throw new NotImplementedException();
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
            throw new NotImplementedException();
        }
    }
}
