namespace Common.ValueObjects
{
    public enum Elemento
    {
        TICKET = 0,
        Ticket = TICKET,
        REMISION = 1,
        Remision = REMISION,
        remision = REMISION,
        Venta = REMISION,
        ENVIO = 2,
        Envio = ENVIO,
        ENVIOS = ENVIO,
        PEDIDOS = 3,
        PedidoMaterial = PEDIDOS,
        PedidoExclusivo = PEDIDOS,
        Consolidado = 4,
        traspaso = 5,
        Renta = 6,
        frente = 7,
        INDEFINIDO = -1
    }
}
