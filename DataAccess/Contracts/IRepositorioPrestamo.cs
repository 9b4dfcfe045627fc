/*
 * Declares storage for préstamos and their movements, shaped like IRepositorioConsumo but without
 * productos or a consecutivo lookup.
 */
using Common.Entities;
using Common.ValueObjects;
using System;
using System.Collections.Generic;

namespace DataAccess.Contracts
{
    public interface IRepositorioPrestamo
    {
        long entityAdd(Prestamo prestamo, TipoConexion tipoConexion);
        long entityUpdate(Prestamo prestamo, TipoConexion tipoConexion);
        /// <summary>
        /// The reemplazar flag and bool result match guardarMovimientos in IRepositorioConsumo.
        /// </summary>
        bool guardarMovimientos(long idPrestamo, List<MovimientoPrestamo> movimientos, bool reemplazar, TipoConexion tipoConexion);
        List<Prestamo> listado(long idEmpleado, long idSucursal, DateTime? fecha, bool soloActivos, TipoConexion tipoConexion);
        Prestamo prestamoPorId(long idPrestamo, TipoConexion tipoConexion);
    }
}
