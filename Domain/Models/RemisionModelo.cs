/*
 * Forwards remission operations to one RepositorioRemision held for the instance's life, mostly on
 * the connection named by tipoConexion (LOCAL by default). Two methods add logic of their own.
 * actualizarNumeroImpresion counts a print and then advances the first trip's flow. buscar swaps
 * the remission's partial client and address for full ones loaded through ClienteModelo and
 * DomicilioModelo on the same connection. The flow methods read, register, replicate, update and
 * step back FlujoRemision rows by trip number.
 */
using Common.Entities;
using Common.Facturacion40;
using Common.Listados;
using Common.Objetos;
using Common.ValueObjects;
using DataAccess.Repositories;
using System.Collections.Generic;

namespace Domain.Models
{
    public class RemisionModelo
    {
        private readonly RepositorioRemision repositorioRemision = new RepositorioRemision();

        public TipoConexion tipoConexion { get; set; } = TipoConexion.LOCAL;

        /// <summary>Counts a print; a flow still at NUEVO (a first print) moves to IMPRESO with its printer, whatever the status.</summary>
        public void actualizarNumeroImpresion(long idRemision, string nombreImpresora, EstatusVentas estatus)
        {
            repositorioRemision.actualizarNumeroImpresion(idRemision, nombreImpresora, estatus);
            // Trip number 1 is read, so a print only ever advances the first trip's flow.
            FlujoRemision flujo = repositorioRemision.obtenerFlujoRemision(idRemision, 1, tipoConexion);
            // A missing flow, or one already past NUEVO, is left alone, so a reprint changes only
            // the count.
            if (flujo != null && flujo.estatus == FlujoPedido.NUEVO)
            {
                flujo.estatus = FlujoPedido.IMPRESO;
                flujo.impresora = nombreImpresora;
                // The update's result is not used; the local flow object already holds the new
                // status and printer.
                repositorioRemision.updateFlujoPedido(flujo, tipoConexion);
            }
        }

        /// <summary>The remission with its whole client (person and addresses) and its whole address; null when there is none.</summary>
        public Remision buscar(RemisionDTO remisionDTO)
        {
            // A null from the repository is returned as is, skipping both lookups.
            Remision remision = repositorioRemision.buscar(remisionDTO, tipoConexion);
            if (remision != null)
            {
                // Each lookup falls back to the partial object the remission came with when it
                // finds nothing, so a failed lookup never turns either field to null.
                remision.cliente = new ClienteModelo { tipoConexion = tipoConexion }.clientePorId(remision.cliente.idCliente) ?? remision.cliente;
                remision.domicilio = new DomicilioModelo { tipoConexion = tipoConexion }.domicilioPorId(remision.domicilio.idDomicilio) ?? remision.domicilio;
            }
            return remision;
        }

        public int cambiarDatos(Remision remision, bool cambiarEnvioExpress, bool envioDomingo)
        {
            return repositorioRemision.cambiarDatos(remision, cambiarEnvioExpress, envioDomingo, tipoConexion);
        }

        public long cancelar(Remision remision, RemisionDTO remisionDTO)
        {
            return repositorioRemision.cancelar(remision);
        }

        public IEnumerable<ComprobanteConcepto40> conceptosFacturarRemision(long idRemision)
        {
            return repositorioRemision.conceptosFacturarRemision(idRemision, tipoConexion);
        }

        public int eliminarFlujoEnvio(long idElemento, int numeroViaje, TipoElemento tipoElemento)
        {
            return repositorioRemision.eliminarFlujoEnvio(idElemento, numeroViaje, tipoElemento, tipoConexion);
        }

        /// <summary>
        /// Only the remission's id and comments reach the repository.
        /// </summary>
        public int generarRemision(Remision remision)
        {
            return repositorioRemision.generarRemision(remision.idRemision, remision.comentarios);
        }

        public RemisionDTO guardar(Remision remision)
        {
            return repositorioRemision.guardar(remision, tipoConexion);
        }

        public int guardarComentarios(ComentarioRemision comentario)
        {
            return repositorioRemision.guardarComentarios(comentario, tipoConexion);
        }

        /// <summary>
        /// The product list is passed whole, together with the trip number and element kind, and
        /// the int result comes straight from the repository.
        /// </summary>
        public int guardarProductosEnvioRemision(long idElemento, int numeroViaje, List<ProductoEnvio> productos, TipoElemento tipoElemento)
        {
            return repositorioRemision.guardarProductosEnvioRemision(idElemento, numeroViaje, productos, tipoElemento, tipoConexion);
        }

        public IEnumerable<ComentarioRemision> listaComentarios(long idRemision, Elemento elemento)
        {
            return repositorioRemision.listaComentarios(idRemision, elemento, tipoConexion);
        }

        public IEnumerable<ListadoPresupuestoRemision> listaPresupuestosRemisiones(RemisionDTO remisionDTO)
        {
            return repositorioRemision.listaPresupuestosRemisiones(remisionDTO, tipoConexion);
        }

        public int numeroViajesActual(long idRemision)
        {
            return repositorioRemision.numeroViajesActual(idRemision, tipoConexion);
        }

        public FlujoRemision obtenerFlujoRemision(long idRemision, int numeroViaje)
        {
            // Reads a single trip's flow; actualizarNumeroImpresion uses the same call with trip
            // 1.
            return repositorioRemision.obtenerFlujoRemision(idRemision, numeroViaje, tipoConexion);
        }

        /// <summary>
        /// Unlike obtenerFlujoRemision, which takes one trip, this lists the flows by remission and
        /// branch.
        /// </summary>
        public List<FlujoRemision> obtenerFlujosRemision(long idRemision, long idSucursal)
        {
            return repositorioRemision.obtenerFlujosRemision(idRemision, idSucursal, tipoConexion);
        }

        public bool pagar(long idRemision, string usuarioPago, long idSucursalPago, EstatusVentas estatus, Elemento elemento, TipoElemento tipoElemento, bool esFrente)
        {
            return repositorioRemision.pagar(idRemision, usuarioPago, idSucursalPago, estatus, tipoConexion);
        }

        public List<ProductoEnvio> productosEnvioTotales(long idRemision, int numeroViaje)
        {
            return repositorioRemision.productosEnvioTotales(idRemision, numeroViaje, tipoConexion);
        }

        /// <summary>
        /// esEnvio defaults to false, so callers that leave it out pass false.
        /// </summary>
        public FlujoRemision registrarFlujo(Remision remision, bool esEnvio = false)
        {
            return repositorioRemision.registrarFlujo(remision, esEnvio, tipoConexion);
        }

        public int regresarFlujoRemisiones(long idRemision, FlujoPedido estatus, int numeroViaje)
        {
            return repositorioRemision.regresarFlujoRemisiones(idRemision, estatus, numeroViaje, tipoConexion);
        }

        public FlujoRemision replicarFlujo(FlujoRemision flujo)
        {
            return repositorioRemision.replicarFlujo(flujo, tipoConexion);
        }

        public FlujoRemision updateFlujoPedido(FlujoRemision flujoRemision)
        {
            return repositorioRemision.updateFlujoPedido(flujoRemision, tipoConexion);
        }
    }
}
