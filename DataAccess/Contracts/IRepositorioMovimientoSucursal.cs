/*
 * Declares storage for MovimientoSucursal records and for RemisionSucursal entries, including
 * members that work on a whole collection of RemisionSucursal at once. registrarRemisionSucursal,
 * insertarRemisionesValidar and entityList take no TipoConexion, unlike the rest.
 */
using Common.Entities;
using Common.ValueObjects;
using System;
using System.Collections.Generic;

namespace DataAccess.Contracts
{
    public interface IRepositorioMovimientoSucursal
    {
        long entityAdd(MovimientoSucursal movimientoSucursal, TipoConexion tipoConexion);
        IEnumerable<MovimientoSucursal> entityList();
        int entityRemove(long id, TipoConexion tipoConexion);
        long entityUpdate(MovimientoSucursal movimientoSucursal, TipoConexion tipoConexion);
        /// <summary>
        /// Takes a ModoMovimiento and an int identificador rather than a record id.
        /// </summary>
        IEnumerable<MovimientoSucursal> listaMovimientos(ModoMovimiento modoMovimiento, int identificador, TipoConexion tipoConexion);
        bool validarEjecucionExistente(long idMovimientoSucursal, TipoConexion tipoConexion);
        void registrarRemisionSucursal(RemisionSucursal remisionSucursal);
        IEnumerable<RemisionSucursal> remisionesSucursal(DateTime fecha, TipoConexion tipoConexion);
        /// <summary>
        /// This member and insertarRemisionesValidar both take the collection plus idSucursal.
        /// insertarRemisionesValidar has no connection argument and returns bool, while this member
        /// returns ValidarRemisionSucursal items rather than RemisionSucursal.
        /// </summary>
        IEnumerable<ValidarRemisionSucursal> remisionesNoExistentes(IEnumerable<RemisionSucursal> remisiones, long idSucursal, TipoConexion tipoConexion);
        bool insertarRemisionesValidar(IEnumerable<RemisionSucursal> remisiones, long idSucursal);
        int registrarRemisionSucursalFaltantes(IEnumerable<RemisionSucursal> remisiones, TipoConexion tipoConexion);
    }
}
