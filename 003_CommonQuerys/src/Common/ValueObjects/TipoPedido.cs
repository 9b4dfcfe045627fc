namespace Common.ValueObjects
{
    public enum TipoPedido
    {
        Remision = 0,
        Pedido = 1,
        Facturado = 2,
        RemisionFoliada = 3,
        Traspaso = 4,
        OrdenCompra = 5,
        OrdenTraspaso = 6
    }
}
