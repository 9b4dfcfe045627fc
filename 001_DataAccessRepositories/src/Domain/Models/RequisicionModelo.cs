using Common.Catalogs;
using Common.Entities;
using Common.ValueObjects;
using DataAccess.Repositories;
using System;
using System.Collections.Generic;

namespace Domain.Models
{
    public class RequisicionModelo
    {
        private readonly RepositorioRequisicion repositorioRequisicion = new RepositorioRequisicion();

        public TipoConexion tipoConexion { get; set; } = TipoConexion.LOCAL;

        public void actualizarNumeroImpresion(Requisicion requisicion)
        {
            throw new NotImplementedException();
        }

        public int asignarChofer(Requisicion requisicion)
        {
            throw new NotImplementedException();
        }

        public Requisicion buscarOrigen(Requisicion requisicion)
        {
            throw new NotImplementedException();
        }

        public Requisicion buscarPorIdOrigen(long idOrigen)
        {
            throw new NotImplementedException();
        }

        public Requisicion buscarRequisicion(Requisicion requisicion)
        {
            throw new NotImplementedException();
        }

        public int guardar(Requisicion requisicion)
        {
            throw new NotImplementedException();
        }

        public IEnumerable<CatalogoRequisicion> obtenerRequisiciones(DateTime fechaInicio, DateTime fechaFin)
        {
            return repositorioRequisicion.obtenerRequisiciones(fechaInicio, fechaFin, tipoConexion);
        }
    }
}
