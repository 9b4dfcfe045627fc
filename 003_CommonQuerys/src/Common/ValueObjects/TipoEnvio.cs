namespace Common.ValueObjects
{
    public enum TipoEnvio
    {
        NINGUNO = 0,
        normal = NINGUNO,
        desconocido = NINGUNO,
        deRemision = NINGUNO,
        Remisiones = NINGUNO,
        ENVIO = 1,
        PEDIDO = ENVIO,
        PedidoCliente = ENVIO,
        Local = ENVIO,
        Destino = ENVIO,
        pedidoParcialbilidad = ENVIO,
        ENVIO_COBRO = 2,
        EnvioCobrar = ENVIO_COBRO,
        PARA_COBRO = ENVIO_COBRO,
        COBRANZA = ENVIO_COBRO,
        Frente = 3,
        MAST = Frente,
        INTERCAMBIO_INTERNO = 4,
        Interno = INTERCAMBIO_INTERNO
    }
}
