/*
 * Reads addresses by id, a person's addresses and a client-address table, and saves addresses,
 * through one RepositorioDomicilio on tipoConexion. Both save paths write the address and then
 * register its branch movement through MovimientoSucursalModelo on the same connection. The screen
 * save also passes the id that the write returned.
 */
using Common.Entities;
using Common.ValueObjects;
using DataAccess.Repositories;
using System.Data;

namespace Domain.Models
{
    public class DomicilioModelo
    {
        private readonly RepositorioDomicilio repositorioDomicilio = new RepositorioDomicilio();

        public TipoConexion tipoConexion { get; set; } = TipoConexion.LOCAL;

        public Domicilio domicilioPorId(long idDomicilio)
        {
            return repositorioDomicilio.domicilioPorId(idDomicilio, tipoConexion);
        }

        public DataTable domiciliosPersona(long idPersona)
        {
            return repositorioDomicilio.domiciliosPersona(idPersona, tipoConexion);
        }

        public DataTable clienteDomicilio()
        {
            return repositorioDomicilio.clienteDomicilio(tipoConexion);
        }

        public void guardaMigradoDescargado(Domicilio domicilio, TipoMovimiento tipoMovimiento)
        {
            if (tipoMovimiento == TipoMovimiento.INSERTAR)
                repositorioDomicilio.guardarDomicilio(domicilio, tipoConexion);
            // These are two separate ifs, but a movement type matches at most one of them, so at
            // most one write runs. Any other type still registers the movement.
            if (tipoMovimiento == TipoMovimiento.ACTUALIZACION)
                repositorioDomicilio.actualizarDomicilio(domicilio, tipoConexion);
            new MovimientoSucursalModelo { tipoConexion = tipoConexion }.registrar(domicilio.movimientoSucursal);
        }

        /// <summary>Inserts a new address (idDomicilio 0) or updates an existing one; returns its id.</summary>
        public long guardar(Domicilio domicilio)
        {
            // For example, idDomicilio 0 inserts and the new id goes to the movement record, while
            // 27 updates and passes the update's result instead.
            long id = domicilio.idDomicilio == 0 ? repositorioDomicilio.guardarDomicilio(domicilio, tipoConexion) : repositorioDomicilio.actualizarDomicilio(domicilio, tipoConexion);
            new MovimientoSucursalModelo { tipoConexion = tipoConexion }.registrar(domicilio.movimientoSucursal, id);
            return id;
        }
    }
}
