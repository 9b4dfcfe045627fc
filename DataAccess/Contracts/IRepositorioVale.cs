/*
 * Declares voucher search, add and update, lookups by id and by reference string, and two
 * overloads of validarValeExistente.
 */
using Common.Entities;
using Common.ValueObjects;

namespace DataAccess.Contracts
{
    public interface IRepositorioVale
    {
        Vale buscar(Vale vale, TipoConexion tipoConexion);
        long entityAdd(Vale vale, TipoConexion tipoConexion);
        long entityUpdate(Vale vale, TipoConexion tipoConexion);
        /// <summary>
        /// This overload returns bool for an origin id. The next one returns a Vale and also takes
        /// an OrigenMovimientoFinanciero.
        /// </summary>
        bool validarValeExistente(long idOrigen, TipoConexion tipoConexion);
        Vale validarValeExistente(long idOrigen, OrigenMovimientoFinanciero origen, TipoConexion tipoConexion);
        Vale buscarPorReferencia(string referencia, TipoConexion tipoConexion);
        Vale valePorId(long idVale, TipoConexion tipoConexion);
    }
}
