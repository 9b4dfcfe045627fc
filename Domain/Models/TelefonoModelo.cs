/*
 * Phone numbers are added, removed, listed per entity and written from another database through a
 * RepositorioTelefono, with tipoConexion forwarded on each call. agregar runs a duplicate-number
 * check before inserting. guardaMigradoDescargado skips that check, writes directly and then
 * journals the change through MovimientoSucursalModelo.
 */
using Common.Entities;
using Common.ValueObjects;
using DataAccess.Repositories;
using System.Collections.Generic;

namespace Domain.Models
{
    public class TelefonoModelo
    {
        private readonly RepositorioTelefono repositorioTelefono = new RepositorioTelefono();

        public TipoConexion tipoConexion { get; set; } = TipoConexion.LOCAL;

        public void guardaMigradoDescargado(Telefono telefono, TipoMovimiento tipoMovimiento)
        {
            // Only INSERTAR and ACTUALIZACION write the phone. The journal entry below is
            // registered for every movement type.
            if (tipoMovimiento == TipoMovimiento.INSERTAR)
                repositorioTelefono.entityAdd(telefono, tipoConexion);
            else if (tipoMovimiento == TipoMovimiento.ACTUALIZACION)
                repositorioTelefono.entityUpdate(telefono, tipoConexion);
            new MovimientoSucursalModelo { tipoConexion = tipoConexion }.registrar(telefono.movimientoSucursal);
        }

        /// <summary>
        /// Adds a phone unless the number is already registered: returns its new id, -1 when the number
        /// exists, 0 when it was not written.
        /// </summary>
        public long agregar(Telefono telefono)
        {
            // The existing-number check receives the phone's own idTelefono alongside the number.
            // Only a -1 result blocks the insert; any other value falls through to entityAdd,
            // whose result is returned.
            if (repositorioTelefono.validarTelefonoExistente(telefono.telefono, telefono.idTelefono, tipoConexion) == -1)
                return -1;
            return repositorioTelefono.entityAdd(telefono, tipoConexion);
        }

        public int eliminar(long idTelefono)
        {
            return repositorioTelefono.entityRemove(idTelefono, tipoConexion);
        }

        public IEnumerable<Telefono> telefonosEntidad(long idEntidad)
        {
            return repositorioTelefono.telefonosEntidad(idEntidad, tipoConexion);
        }

        public Telefono telefonoPorId(long idTelefono)
        {
            return repositorioTelefono.telefonoPorId(idTelefono, tipoConexion);
        }
    }
}
