/*
 * Declares storage for consumos. The header goes through entityAdd and entityUpdate, and its
 * productos and movimientos are saved by idConsumo. It also lists consumos and looks one up by id
 * or consecutivo. No member has a default TipoConexion.
 */
using Common.Entities;
using Common.ValueObjects;
using System;
using System.Collections.Generic;

namespace DataAccess.Contracts
{
    public interface IRepositorioConsumo
    {
        long entityAdd(Consumo consumo, TipoConexion tipoConexion);
        long entityUpdate(Consumo consumo, TipoConexion tipoConexion);
        void guardarProductos(long idConsumo, List<ProductoConsumo> productos, TipoConexion tipoConexion);
        /// <summary>
        /// Unlike guardarProductos, which returns nothing, this takes a reemplazar flag and returns
        /// a bool that callers can test.
        /// </summary>
        bool guardarMovimientos(long idConsumo, List<MovimientoConsumo> movimientos, bool reemplazar, TipoConexion tipoConexion);
        List<Consumo> listado(long idEmpleado, long idSucursal, DateTime? fecha, bool soloActivos, TipoConexion tipoConexion);
        Consumo consumoPorId(long idConsumo, TipoConexion tipoConexion);
        Consumo consumoPorConsecutivo(int consecutivo, TipoConexion tipoConexion);
    }
}
