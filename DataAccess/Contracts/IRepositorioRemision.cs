/*
 * Declares storage for remisiones across several stages: saving, flows per trip (FlujoRemision
 * with idRemision and numeroViaje), payment, cancellation, comments, conceptos for invoicing and
 * products per envío trip. Most members take an explicit TipoConexion; actualizarNumeroImpresion,
 * entityList, generarRemision and cancelar take none. Trip-level members take a numeroViaje, so
 * callers must know which trip they address.
 */
using Common.Entities;
using Common.Facturacion40;
using Common.Listados;
using Common.Objetos;
using Common.ValueObjects;
using System.Collections.Generic;

namespace DataAccess.Contracts
{
    public interface IRepositorioRemision
    {
        /// <summary>
        /// Returns a RemisionDTO, while entityAdd takes the same Remision and returns long.
        /// </summary>
        RemisionDTO guardar(Remision remision, TipoConexion tipoConexion);
        /// <summary>
        /// Takes an esEnvio flag along with the Remision and returns a FlujoRemision.
        /// </summary>
        FlujoRemision registrarFlujo(Remision remision, bool esEnvio, TipoConexion tipoConexion);
        /// <summary>
        /// Takes an impresora string and an EstatusVentas, but no connection, and returns nothing.
        /// </summary>
        void actualizarNumeroImpresion(long idRemision, string impresora, EstatusVentas estatusRemision);
        long entityAdd(Remision remision, TipoConexion tipoConexion);
        int entityRemove(long id, TipoConexion tipoConexion);
        long entityUpdate(Remision remision, TipoConexion tipoConexion);
        IEnumerable<Remision> entityList();
        Remision buscar(RemisionDTO remisionDTO, TipoConexion tipoConexion);
        FlujoRemision obtenerFlujoRemision(long idRemision, int numeroViaje, TipoConexion tipoConexion);
        List<ProductoEnvio> productosEnvioTotales(long idRemision, int numeroViaje, TipoConexion tipoConexion);
        int generarRemision(long idRemision, string comentarios);
        /// <summary>
        /// Takes the whole Remision with no connection and returns long.
        /// </summary>
        long cancelar(Remision remision);
        /// <summary>
        /// Takes usuarioPago, sucursalPago and an EstatusVentas with idRemision, and returns bool.
        /// </summary>
        bool pagar(long idRemision, string usuarioPago, long sucursalPago, EstatusVentas estatus, TipoConexion tipoConexion);
        IEnumerable<ListadoPresupuestoRemision> listaPresupuestosRemisiones(RemisionDTO remisionDTO, TipoConexion tipoConexion);
        /// <summary>
        /// Both this member and replicarFlujo take and return a FlujoRemision.
        /// </summary>
        FlujoRemision updateFlujoPedido(FlujoRemision flujoRemision, TipoConexion tipoConexion);
        IEnumerable<ComprobanteConcepto40> conceptosFacturarRemision(long idRemision, TipoConexion tipoConexion);
        FlujoRemision replicarFlujo(FlujoRemision flujoRemision, TipoConexion tipoConexion);
        int numeroViajesActual(long idRemision, TipoConexion tipoConexion);
        int regresarFlujoRemisiones(long idRemision, FlujoPedido estatus, int numeroViaje, TipoConexion tipoConexion);
        /// <summary>
        /// Takes two bool flags, cambiarEnvioExpress and envioDomingo, alongside the Remision.
        /// </summary>
        int cambiarDatos(Remision remision, bool cambiarEnvioExpress, bool envioDomingo, TipoConexion tipoConexion);
        int guardarComentarios(ComentarioRemision comentario, TipoConexion tipoConexion);
        IEnumerable<ComentarioRemision> listaComentarios(long idRemision, Elemento elemento, TipoConexion tipoConexion);
        List<FlujoRemision> obtenerFlujosRemision(long idRemision, long idSucursal, TipoConexion tipoConexion);
        /// <summary>
        /// This member and eliminarFlujoEnvio are keyed by idRemisionTraspaso, numeroViaje and
        /// TipoElemento together.
        /// </summary>
        int guardarProductosEnvioRemision(long idRemisionTraspaso, int numeroViaje, List<ProductoEnvio> productosViaje, TipoElemento tipoElemento, TipoConexion tipoConexion);
        int eliminarFlujoEnvio(long idRemisionTraspaso, int numeroViaje, TipoElemento tipoElemento, TipoConexion tipoConexion);
    }
}
