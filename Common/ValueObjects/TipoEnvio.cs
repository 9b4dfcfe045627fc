/*
 * Four values, each under several names: 0 NINGUNO, 1 Frente, 2 ENVIO_COBRO, 4
 * INTERCAMBIO_INTERNO; 3 has no name.
 */
namespace Common.ValueObjects
{
    public enum TipoEnvio
    {
        NINGUNO = 0,
        desconocido = NINGUNO,
        /// <summary>
        /// ENVIO is 0, the same as NINGUNO and desconocido, not a separate kind.
        /// </summary>
        ENVIO = NINGUNO,
        Frente = 1,
        Local = Frente,
        Destino = Frente,
        deRemision = Frente,
        normal = Frente,
        MAST = Frente,
        PedidoCliente = Frente,
        ENVIO_COBRO = 2,
        EnvioCobrar = ENVIO_COBRO,
        PARA_COBRO = ENVIO_COBRO,
        COBRANZA = ENVIO_COBRO,
        PEDIDO = ENVIO_COBRO,
        pedidoParcialbilidad = ENVIO_COBRO,
        INTERCAMBIO_INTERNO = 4,
        Interno = INTERCAMBIO_INTERNO,
        Remisiones = INTERCAMBIO_INTERNO
    }
}
