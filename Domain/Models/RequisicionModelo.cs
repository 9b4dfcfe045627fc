/*
 * Requisitions are read and written through one RepositorioRequisicion held by the instance. Each
 * method hands its arguments to that repository along with tipoConexion, which starts as LOCAL and
 * can be set before the calls to steer them. No method adds checks or reshapes results, so nulls,
 * counts and exceptions come back exactly as the repository produces them.
 */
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
            repositorioRequisicion.actualizarNumeroImpresion(requisicion, tipoConexion);
        }

        public int asignarChofer(Requisicion requisicion)
        {
            return repositorioRequisicion.asignarChofer(requisicion, tipoConexion);
        }

        public Requisicion buscarOrigen(Requisicion requisicion)
        {
            return repositorioRequisicion.buscarOrigen(requisicion, tipoConexion);
        }

        public Requisicion buscarPorIdOrigen(long idOrigen)
        {
            return repositorioRequisicion.buscarPorIdOrigen(idOrigen, tipoConexion);
        }

        public Requisicion buscarRequisicion(Requisicion requisicion)
        {
            // Only consecutivo and sucursal.idSucursal of the passed requisition form the lookup
            // key. A requisition whose sucursal is null throws here, before the repository is
            // reached.
            return repositorioRequisicion.buscarRequisicion(requisicion.consecutivo, requisicion.sucursal.idSucursal, tipoConexion);
        }

        public int guardar(Requisicion requisicion)
        {
            return repositorioRequisicion.guardar(requisicion, tipoConexion);
        }

        public IEnumerable<CatalogoRequisicion> obtenerRequisiciones(DateTime fechaInicio, DateTime fechaFin)
        {
            return repositorioRequisicion.obtenerRequisiciones(fechaInicio, fechaFin, tipoConexion);
        }
    }
}
