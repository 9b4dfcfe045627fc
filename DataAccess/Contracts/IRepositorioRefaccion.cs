/*
 * Declares storage for Refaccion records and for RefaccionServicio rows keyed by idServicioCamion.
 * The RefaccionServicio members have the same shape as the CamionRefaccion members of
 * IRepositorioCamion.
 */
using Common.Entities;
using Common.ValueObjects;
using System.Collections.Generic;

namespace DataAccess.Contracts
{
    public interface IRepositorioRefaccion
    {
        /// <summary>
        /// catalogo and entityList take no TipoConexion; every other member requires one.
        /// </summary>
        List<Refaccion> catalogo(bool esCombo);
        long entityAdd(Refaccion refaccion, TipoConexion tipoConexion);
        IEnumerable<Refaccion> entityList();
        int entityRemove(long id, TipoConexion tipoConexion);
        long entityUpdate(Refaccion refaccion, TipoConexion tipoConexion);
        Refaccion refaccionPorId(long idRefaccion, TipoConexion tipoConexion);
        /// <summary>
        /// Returns long, while actualizarCantidadServicioRefaccion and eliminarServicioRefaccion
        /// return int and validarRefaccionServicio returns bool, all taking the same
        /// RefaccionServicio.
        /// </summary>
        long guardarRefaccionServicio(RefaccionServicio refaccionServicio, TipoConexion tipoConexion);
        List<RefaccionServicio> refaccionesServicio(long idServicioCamion, TipoConexion tipoConexion);
        bool validarRefaccionServicio(RefaccionServicio refaccionServicio, TipoConexion tipoConexion);
        int actualizarCantidadServicioRefaccion(RefaccionServicio refaccionServicio, TipoConexion tipoConexion);
        int eliminarServicioRefaccion(RefaccionServicio refaccionServicio, TipoConexion tipoConexion);
        /// <summary>
        /// Takes a codigo string and returns bool.
        /// </summary>
        bool validarCodigoExistente(string codigo, TipoConexion tipoConexion);
    }
}
