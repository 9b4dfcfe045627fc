namespace Common.ValueObjects
{
    // The name given each number stands where Enum.ToString's binary search lands (see FlujoPedido).
    public enum Elemento
    {
        Ticket = TICKET,
        TICKET = 0,
        Remision = REMISION,
        REMISION = 1,
        remision = REMISION,
        Venta = REMISION,
        ENVIOS = ENVIO,
        Envio = ENVIO,
        ENVIO = 2,
        PedidoMaterial = PEDIDOS,
        PEDIDOS = 3,
        PedidoExclusivo = PEDIDOS,
        Consolidado = 4,
        traspaso = 5,
        Renta = 6,
        frente = 7,
        INDEFINIDO = -1
    }
}
