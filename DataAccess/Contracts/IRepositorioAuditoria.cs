/*
 * Saves one event with its users, printer and machine, in the branch database by default.
 */
using Common.ValueObjects;

namespace DataAccess.Contracts
{
    public interface IRepositorioAuditoria
    {
        int guardar(string evento, string usuarioCreacion, string usuarioAutorizacion, string impresora, string maquina, TipoConexion tipoConexion = TipoConexion.LOCAL);
    }
}
