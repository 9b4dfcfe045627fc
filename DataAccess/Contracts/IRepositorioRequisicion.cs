/*
 * Declares a date-range listing of CatalogoRequisicion, lookups by consecutive and branch, by
 * origin id or by another Requisicion, and three methods that take a Requisicion and return int.
 */
using Common.Catalogs;
using Common.Entities;
using Common.ValueObjects;
using System;
using System.Collections.Generic;

namespace DataAccess.Contracts
{
    public interface IRepositorioRequisicion
    {
        /// <summary>
        /// This is the only member that defaults the connection to LOCAL. Every other member must
        /// be given one.
        /// </summary>
        IEnumerable<CatalogoRequisicion> obtenerRequisiciones(DateTime fechaInicio, DateTime fechaFin, TipoConexion tipoConexion = TipoConexion.LOCAL);
        int guardar(Requisicion requisicion, TipoConexion tipoConexion);
        Requisicion buscarRequisicion(int consecutivo, long idSucursal, TipoConexion tipoConexion);
        Requisicion buscarPorIdOrigen(long idOrigen, TipoConexion tipoConexion);
        Requisicion buscarOrigen(Requisicion requisicion, TipoConexion tipoConexion);
        int actualizarNumeroImpresion(Requisicion requisicion, TipoConexion tipoConexion);
        int asignarChofer(Requisicion requisicion, TipoConexion tipoConexion);
    }
}
