/*
 * Declares storage for camiones together with their refacciones and servicios. Every member that
 * takes a TipoConexion defaults it to NO_TRANSACCIONAL rather than LOCAL; entityList takes none at
 * all. Refacción links go through four members that each take a whole CamionRefaccion. Servicios
 * are saved, updated and read through CamionServicio and idServicioCamion.
 */
using Common.Catalogs;
using Common.Entities;
using Common.ValueObjects;
using System.Collections.Generic;

namespace DataAccess.Contracts
{
    public interface IRepositorioCamion
    {
        /// <summary>
        /// The two overloads differ only by esCombo. A call with no arguments, or with just a
        /// TipoConexion, resolves to this first overload.
        /// </summary>
        IEnumerable<CatalogoCamion> catalogo(TipoConexion tipoConexion = TipoConexion.NO_TRANSACCIONAL);
        IEnumerable<CatalogoCamion> catalogo(bool esCombo, TipoConexion tipoConexion = TipoConexion.NO_TRANSACCIONAL);
        long entityAdd(Camion camion, TipoConexion tipoConexion = TipoConexion.NO_TRANSACCIONAL);
        IEnumerable<Camion> entityList();
        int entityRemove(long id, TipoConexion tipoConexion = TipoConexion.NO_TRANSACCIONAL);
        long entityUpdate(Camion camion, TipoConexion tipoConexion = TipoConexion.NO_TRANSACCIONAL);
        Camion camionPorId(long idCamion, TipoConexion tipoConexion = TipoConexion.NO_TRANSACCIONAL);
        List<CamionRefaccion> refaccionesCamion(long idCamion, TipoConexion tipoConexion = TipoConexion.NO_TRANSACCIONAL);
        /// <summary>
        /// Answers with a bool for a codigoInterno rather than a Camion, so a caller that needs the
        /// record must load it through camionPorId by id.
        /// </summary>
        bool buscarCamionPorCodigo(string codigoInterno, TipoConexion tipoConexion = TipoConexion.NO_TRANSACCIONAL);
        /// <summary>
        /// guardar, actualizarCantidad and eliminar take the whole CamionRefaccion rather than
        /// separate keys and return int; existeCamionRefaccion takes the same object and returns
        /// bool.
        /// </summary>
        int guardarCamionRefaccion(CamionRefaccion camionRefaccion, TipoConexion tipoConexion = TipoConexion.NO_TRANSACCIONAL);
        int actualizarCantidadCamionRefaccion(CamionRefaccion camionRefaccion, TipoConexion tipoConexion = TipoConexion.NO_TRANSACCIONAL);
        int eliminarCamionRefaccion(CamionRefaccion camionRefaccion, TipoConexion tipoConexion = TipoConexion.NO_TRANSACCIONAL);
        bool existeCamionRefaccion(CamionRefaccion camionRefaccion, TipoConexion tipoConexion = TipoConexion.NO_TRANSACCIONAL);
        List<CamionServicio> serviciosCamion(long idCamion, TipoConexion tipoConexion = TipoConexion.NO_TRANSACCIONAL);
        /// <summary>
        /// The servicio writes return long, unlike the int-returning refacción writes above;
        /// obtenerServicioCamion reads one back by idServicioCamion.
        /// </summary>
        long guardarServicioCamion(CamionServicio camionServicio, TipoConexion tipoConexion = TipoConexion.NO_TRANSACCIONAL);
        long actualizarServicioCamion(CamionServicio camionServicio, TipoConexion tipoConexion = TipoConexion.NO_TRANSACCIONAL);
        CamionServicio obtenerServicioCamion(long idServicioCamion, TipoConexion tipoConexion = TipoConexion.NO_TRANSACCIONAL);
    }
}
