/*
 * Line holder linking idAdquisicionEmpleado and idProducto with double cantidad, precio and
 * importe; importe is stored, not computed from the other two.
 */
namespace Common.Entities
{
    public class ProductoAdquisicion
    {
        public long idProductoAdquisicion { get; set; }
        public long idAdquisicionEmpleado { get; set; }
        public long idProducto { get; set; }
        public string codigoInterno { get; set; }
        public string descripcion { get; set; }
        public double cantidad { get; set; }
        public double precio { get; set; }
        public double importe { get; set; }
    }
}
