using Common.Catalogs;
using Common.Entities;
using Common.Objetos;
using Common.ValueObjects;
using DataAccess.Repositories;
using System;
using System.Collections.Generic;
using System.Data;

namespace Domain.Models
{
    public class EnvioModelo : ModoConexion
    {
        private readonly RepositorioEnvio repositorioEnvio = new RepositorioEnvio();

        public TipoConexion tipoConexion { get; set; } = TipoConexion.LOCAL;

        public EnvioModelo()
        {
        }

        public EnvioModelo(TipoConexion tipoConexion)
        {
            this.tipoConexion = tipoConexion;
        }

        public int actualizarNumeroImpresionEnvioRemision(long idEnvio, long idRemision)
        {
            throw new NotImplementedException();
        }

        public List<InformacionEnvioDTO> buscarEnvioExistente(EnvioDTO envioDTO)
        {
            return repositorioEnvio.buscarEnvioExistente(envioDTO, tipoConexion);
        }

        public DataTable buscarEnviosCobro(long idSucursal, DateTime fechaInicio, DateTime fechaFin)
        {
            return repositorioEnvio.buscarEnviosCobro(idSucursal, fechaInicio, fechaFin, tipoConexion);
        }

        public void cambiarEstatusBloqueo(Envio envio)
        {
            throw new NotImplementedException();
        }

        public void cambiarEstatusCargado(Envio envio)
        {
            throw new NotImplementedException();
        }

        public void cambiarEstatusCliente(Envio envio)
        {
            throw new NotImplementedException();
        }

        public void cambiarEstatusEnRuta(Envio envio)
        {
            throw new NotImplementedException();
        }

        public void cambiarEstatusEntregado(Envio envio)
        {
            throw new NotImplementedException();
        }

        public int cambiarEstatusImpreso(long idEnvio)
        {
            throw new NotImplementedException();
        }

        public bool cambiarEstatusPago(Envio envio)
        {
            throw new NotImplementedException();
        }

        public bool cambiarEstatusPorEliminarEnvioCobro(Envio envio, long idSucursal, int frenteExistente)
        {
            throw new NotImplementedException();
        }

        public void cambiarEstatusProceso(Envio envio)
        {
            throw new NotImplementedException();
        }

        public int cancelarEnvio(Envio envio)
        {
            throw new NotImplementedException();
        }

        public long enviarParaCobro(Envio envio)
        {
            throw new NotImplementedException();
        }

        public long guardar(Envio envio)
        {
            throw new NotImplementedException();
        }

        public int numeroViajesActual(long idRemision)
        {
            throw new NotImplementedException();
        }

        public Envio obtenerEnvioPorConsecutivo(EnvioDTO envioDTO)
        {
            throw new NotImplementedException();
        }

        public Envio obtenerInformacionEnvio(long idEnvio)
        {
            return repositorioEnvio.obtenerInformacionEnvio(idEnvio, tipoConexion);
        }

        public List<CatalogoEnvio> pedidosEnviados(long idSucursal, DateTime fechaInicio, DateTime fechaFin)
        {
            return repositorioEnvio.pedidosEnviados(idSucursal, fechaInicio, fechaFin, tipoConexion);
        }

        public List<CatalogoEnvio> pedidosRecibidos(long idSucursal, DateTime fechaInicio, DateTime fechaFin)
        {
            return repositorioEnvio.pedidosRecibidos(idSucursal, fechaInicio, fechaFin, tipoConexion);
        }

        public int regresarFlujoRemisiones(long idEnvio, FlujoPedido flujoPedido)
        {
            throw new NotImplementedException();
        }

        public FlujoRemision replicarEnvioViaje(long idEnvio, long idRemision, int numeroViaje)
        {
            return repositorioEnvio.replicarFlujo(idEnvio, idRemision, numeroViaje, tipoConexion);
        }
    }
}
