/*
 * Declares storage and catalogs for Empleado records, all defaulting to LOCAL; guardar and
 * actualizar return int.
 */
using Common.Catalogs;
using Common.Entities;
using Common.ValueObjects;
using System.Collections.Generic;

namespace DataAccess.Contracts
{
    public interface IRepositorioEmpleado
    {
        Empleado empleadoPorId(long idEmpleado, TipoConexion tipoConexion = TipoConexion.LOCAL);
        List<Empleado> catalogo(bool esCombo, TipoConexion tipoConexion = TipoConexion.LOCAL);
        /// <summary>
        /// Filters by an int idPuesto and returns CatalogoChofer items rather than Empleado, unlike
        /// catalogo.
        /// </summary>
        List<CatalogoChofer> catalogoEmpleadosPorPuesto(int idPuesto, bool esCombo, TipoConexion tipoConexion = TipoConexion.LOCAL);
        int guardar(Empleado empleado, TipoConexion tipoConexion = TipoConexion.LOCAL);
        int actualizar(Empleado empleado, TipoConexion tipoConexion = TipoConexion.LOCAL);
    }
}
