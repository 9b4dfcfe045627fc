/*
 * Declares storage for envíos and their ties to remisiones: sent and received listings per
 * sucursal and date range, lookups from an EnvioDTO, saves, status changes, print counters and
 * deletion. Every member takes an explicit TipoConexion. replicarFlujo and
 * actualizarNumeroImpresion take both idEnvio and idRemision.
 */
using Common.Catalogs;
using Common.Entities;
using Common.Objetos;
using Common.ValueObjects;
using System;
using System.Collections.Generic;
using System.Data;

namespace DataAccess.Contracts
{
    public interface IRepositorioEnvio
    {
        /// <summary>
        /// pedidosEnviados and pedidosRecibidos share one signature, so swapping one for the other
        /// still compiles.
        /// </summary>
        List<CatalogoEnvio> pedidosEnviados(long idSucursal, DateTime fechaInicio, DateTime fechaFin, TipoConexion tipoConexion);
        List<CatalogoEnvio> pedidosRecibidos(long idSucursal, DateTime fechaInicio, DateTime fechaFin, TipoConexion tipoConexion);
        Envio obtenerInformacionEnvio(long idEnvio, TipoConexion tipoConexion);
        List<InformacionEnvioDTO> buscarEnvioExistente(EnvioDTO envioDTO, TipoConexion tipoConexion);
        DataTable buscarEnviosCobro(long idSucursal, DateTime fechaInicio, DateTime fechaFin, TipoConexion tipoConexion);
        /// <summary>
        /// Returns a FlujoRemision given idEnvio, idRemision and numeroViaje; IRepositorioRemision
        /// has its own replicarFlujo, which takes a FlujoRemision instead.
        /// </summary>
        FlujoRemision replicarFlujo(long idEnvio, long idRemision, int numeroViaje, TipoConexion tipoConexion);
        long guardar(Envio envio, TipoConexion tipoConexion);
        int cambiarEstatus(Envio envio, TipoConexion tipoConexion);
        int cambiarEstatusImpreso(long idEnvio, TipoConexion tipoConexion);
        int actualizarNumeroImpresion(long idEnvio, long idRemision, TipoConexion tipoConexion);
        int eliminar(long idEnvio, TipoConexion tipoConexion);
        Envio obtenerEnvioPorConsecutivo(EnvioDTO envioDTO, TipoConexion tipoConexion);
        /// <summary>
        /// Same name and signature as numeroViajesActual in IRepositorioRemision.
        /// </summary>
        int numeroViajesActual(long idRemision, TipoConexion tipoConexion);
        /// <summary>
        /// Takes a FlujoPedido status; the IRepositorioRemision counterpart,
        /// regresarFlujoRemisiones, also takes a numeroViaje.
        /// </summary>
        int regresarFlujo(long idEnvio, FlujoPedido estatus, TipoConexion tipoConexion);
    }
}
