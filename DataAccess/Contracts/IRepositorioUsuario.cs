/*
 * Declares user lookups by username and by id, the permission strings for a user id, add and
 * update returning long, and actualizarPassword returning int. All default to LOCAL.
 */
using Common.Entities;
using Common.ValueObjects;
using System.Collections.Generic;

namespace DataAccess.Contracts
{
    public interface IRepositorioUsuario
    {
        Usuario usuarioPorUsername(string username, TipoConexion tipoConexion = TipoConexion.LOCAL);
        Usuario usuarioPorId(long idUsuario, TipoConexion tipoConexion = TipoConexion.LOCAL);
        List<string> permisos(long idUsuario, TipoConexion tipoConexion = TipoConexion.LOCAL);
        long entityAdd(Usuario usuario, TipoConexion tipoConexion = TipoConexion.LOCAL);
        long entityUpdate(Usuario usuario, TipoConexion tipoConexion = TipoConexion.LOCAL);
        int actualizarPassword(Usuario usuario, TipoConexion tipoConexion = TipoConexion.LOCAL);
    }
}
