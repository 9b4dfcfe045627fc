/*
 * Declares phone add, remove and update, a list for one entity id, a by-id lookup, and
 * validarTelefonoExistente, which takes a number and an id and returns a long.
 */
using Common.Entities;
using Common.ValueObjects;
using System.Collections.Generic;

namespace DataAccess.Contracts
{
    public interface IRepositorioTelefono
    {
        long entityAdd(Telefono telefono, TipoConexion tipoConexion);
        int entityRemove(long idTelefono, TipoConexion tipoConexion);
        long entityUpdate(Telefono telefono, TipoConexion tipoConexion);
        IEnumerable<Telefono> telefonosEntidad(long idEntidad, TipoConexion tipoConexion);
        long validarTelefonoExistente(string telefono, long idTelefono, TipoConexion tipoConexion);
        Telefono telefonoPorId(long idTelefono, TipoConexion tipoConexion);
    }
}
