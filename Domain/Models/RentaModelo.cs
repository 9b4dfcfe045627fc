/*
 * Looks up and pays rentals through one RepositorioRenta held for the instance's life, on the
 * connection named by tipoConexion (LOCAL by default).
 */
using Common.Entities;
using Common.Objetos;
using Common.ValueObjects;
using DataAccess.Repositories;
using System;

namespace Domain.Models
{
    public class RentaModelo
    {
        public TipoConexion tipoConexion { get; set; } = TipoConexion.LOCAL;
        private RepositorioRenta repositorioRenta = new RepositorioRenta();

        public Renta buscar(RentaDTO rentaDTO)
        {
            return repositorioRenta.buscar(rentaDTO, tipoConexion);
        }

        public bool pagar(long idRenta, string usuario, long idSucursal, EstatusVentas estatusVentas, Elemento elemento, TipoElemento tipoElemento, bool esFrente)
        {
            // The result is the repository's success flag, returned unchanged.
            return repositorioRenta.pagar(idRenta, usuario, estatusVentas, tipoConexion);
        }
    }
}
