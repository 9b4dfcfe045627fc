/*
 * Builds the query that lists the product lines of one voucher together with their product
 * details.
 */
namespace Common.Querys
{
    using Common.Objetos;
    using System.Text;

    public class ConsultaVale
    {

        public StringBuilder productosVale()
        {
            StringBuilder filtro = new StringBuilder();

            filtro.Append("select\tA.idProductoVale,A.idVale,A.idProducto,A.cantidad,A.precio, ");
            filtro.Append("A.importe,B.codigoInterno,B.descripcion,B.productoReferencia,B.cantidadVenta ");
            filtro.Append(string.Format("from\t{0} A ", Tablas.PRODUCTO_VALE));
            filtro.Append(string.Format("inner\tjoin {0} B on (A.idProducto=B.idProducto) ", Tablas.PRODUCTO));
            filtro.Append("where 1=1 ");
            filtro.Append("and idVale=@idVale ");

            return filtro;
        }//fin productosVale
    }//fin ConsultaVale
}
