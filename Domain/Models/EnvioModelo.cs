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
    public class EnvioModelo
    {
        private readonly RepositorioEnvio repositorioEnvio = new RepositorioEnvio();

        /// <summary>
        /// A shipment between branches is one record that both branches read and move, kept in the
        /// central database: the screens that name the branch connection for it (frmEnvios,
        /// frmEnviarCobro, frmPagar) reach that same record.
        /// </summary>
        public TipoConexion tipoConexion { get { return TipoConexion.INTERNET; } set { } }

        public EnvioModelo()
        {
        }

        public EnvioModelo(TipoConexion tipoConexion)
        {
            this.tipoConexion = tipoConexion;
        }

        public int actualizarNumeroImpresionEnvioRemision(long idEnvio, long idRemision)
        {
            return repositorioEnvio.actualizarNumeroImpresion(idEnvio, idRemision, tipoConexion);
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
            repositorioEnvio.cambiarEstatus(envio, tipoConexion);
        }

        public void cambiarEstatusCargado(Envio envio)
        {
            repositorioEnvio.cambiarEstatus(envio, tipoConexion);
        }

        public void cambiarEstatusCliente(Envio envio)
        {
            repositorioEnvio.cambiarEstatus(envio, tipoConexion);
        }

        public void cambiarEstatusEnRuta(Envio envio)
        {
            repositorioEnvio.cambiarEstatus(envio, tipoConexion);
        }

        public void cambiarEstatusEntregado(Envio envio)
        {
            repositorioEnvio.cambiarEstatus(envio, tipoConexion);
        }

        public int cambiarEstatusImpreso(long idEnvio)
        {
            return repositorioEnvio.cambiarEstatusImpreso(idEnvio, tipoConexion);
        }

        public bool cambiarEstatusPago(Envio envio)
        {
            return repositorioEnvio.cambiarEstatus(envio, tipoConexion) > 0;
        }

        public bool cambiarEstatusPorEliminarEnvioCobro(Envio envio, long idSucursal, int frenteExistente)
        {
            // The destination branch marks the send Por Eliminar; the origin branch then drops it.
            if (envio.sucursalDestino.idSucursal == idSucursal)
            {
                return repositorioEnvio.cambiarEstatus(envio, tipoConexion) > 0;
            }
            return repositorioEnvio.eliminar(envio.idEnvio, tipoConexion) > 0;
        }

        public void cambiarEstatusProceso(Envio envio)
        {
            repositorioEnvio.cambiarEstatus(envio, tipoConexion);
        }

        /// <summary>The Frentes board (cancelarPedidoEnviado) copies a cancellation onto this branch's own copy.</summary>
        public int cancelarEnvio(Envio envio)
        {
            return repositorioEnvio.cambiarEstatus(envio, envio.cancelarPedidoEnviado ? TipoConexion.LOCAL : tipoConexion);
        }

        public long enviarParaCobro(Envio envio)
        {
            return guardar(envio);
        }

        /// <summary>
        /// Saves the shipment with its remission's header, which the central database gets the
        /// first time the remission is sent (RepositorioRemision.guardar writes only the header
        /// there); a frente is recorded on the remission's flow at this branch. This branch also keeps
        /// a copy under the same id, where its own reads look for it (the payments board).
        /// </summary>
        public long guardar(Envio envio)
        {
            RemisionModelo remisionCentral = new RemisionModelo { tipoConexion = tipoConexion };
            if (remisionCentral.buscar(new RemisionDTO { idRemision = envio.remision.idRemision }) == null)
                remisionCentral.guardar(envio.remision);
            long idEnvio = repositorioEnvio.guardar(envio, tipoConexion);
            if (idEnvio > 0)
            {
                envio.idEnvio = idEnvio;
                repositorioEnvio.guardar(envio, TipoConexion.LOCAL);
            }
            if (idEnvio > 0 && envio.tipo == TipoEnvio.Frente)
                new RemisionModelo().updateFlujoPedido(new FlujoRemision { idRemision = envio.remision.idRemision, estatus = FlujoPedido.Frente, idSucursalFrente = envio.sucursalDestino.idSucursal });
            return idEnvio;
        }

        public int numeroViajesActual(long idRemision)
        {
            return repositorioEnvio.numeroViajesActual(idRemision, tipoConexion);
        }

        public Envio obtenerEnvioPorConsecutivo(EnvioDTO envioDTO)
        {
            return conCliente(repositorioEnvio.obtenerEnvioPorConsecutivo(envioDTO, tipoConexion));
        }

        public Envio obtenerInformacionEnvio(long idEnvio)
        {
            return conCliente(repositorioEnvio.obtenerInformacionEnvio(idEnvio, tipoConexion));
        }

        /// <summary>This branch's own copy of a shipment it made; null when it has none.</summary>
        public Envio obtenerCopiaLocal(long idEnvio)
        {
            return repositorioEnvio.obtenerInformacionEnvio(idEnvio, TipoConexion.LOCAL);
        }

        /// <summary>The shipment's remission gets its whole client (person and addresses), its delivery address and the branch that was paid.</summary>
        private Envio conCliente(Envio envio)
        {
            if (envio?.remision != null)
            {
                envio.remision.cliente = new ClienteModelo { tipoConexion = tipoConexion }.clientePorId(envio.remision.cliente.idCliente) ?? envio.remision.cliente;
                envio.remision.domicilio = new DomicilioModelo { tipoConexion = tipoConexion }.domicilioPorId(envio.remision.domicilio.idDomicilio) ?? envio.remision.domicilio;
                envio.remision.sucursalPago = new SucursalModelo { tipoConexion = tipoConexion }.sucursalPorId(envio.remision.sucursalPago.idSucursal) ?? envio.remision.sucursalPago;
            }
            return envio;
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
            return repositorioEnvio.regresarFlujo(idEnvio, flujoPedido, tipoConexion);
        }

        public FlujoRemision replicarEnvioViaje(long idEnvio, long idRemision, int numeroViaje)
        {
            return repositorioEnvio.replicarFlujo(idEnvio, idRemision, numeroViaje, tipoConexion);
        }
    }
}
