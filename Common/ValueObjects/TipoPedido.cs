namespace Common.ValueObjects
{
    // As frmConvertir returns them: 1 Pedido, 2 Crédito, 3 Sin Envío, 4 Traspaso, 5 and 6 orders, 7 Cliente (a type-4 remission).
    public enum TipoPedido
    {
        Remision = 2,
        Pedido = 1,
        Facturado = 7,
        RemisionFoliada = 3,
        Traspaso = 4,
        OrdenCompra = 5,
        OrdenTraspaso = 6
    }
}
