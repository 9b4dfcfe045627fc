/*
 * Builds the two selects that load an order: the header by branch, consecutive and order type,
 * then its product lines by idOrden. Both bind their values as parameters and take table names
 * from Tablas.
 */
using Common.Objetos;
using System.Text;

namespace Common.Querys
{
    public class ConsultaOrden
    {
        /// <summary>
        /// All three filters must match, so the same consecutive under a different tipoOrden or
        /// branch is a different order.
        /// </summary>
        public StringBuilder buscarOrden()
        {
            StringBuilder stringBuilder = new StringBuilder();
            stringBuilder.Append("select idOrden,consecutivo,tipoOrden,idProveedor,idSucursal,fechaEntrega, ");
            stringBuilder.Append("estatus,metodoSurtido,comentarios,maquina,referenciaOrden,solicitante, ");
            stringBuilder.Append("usuarioSurtido,fechaSurtido,motivoCancelacion,usuarioCancelacion,fechaCancelacion, ");
            stringBuilder.Append("usuarioCreacion,fechaCreacion,fechaModificacion,usuarioModificacion ");
            stringBuilder.Append($"from {Tablas.ORDEN} ");
            stringBuilder.Append("where idSucursal=@idSucursal ");
            stringBuilder.Append("and consecutivo=@consecutivo ");
            stringBuilder.Append("and tipoOrden=@tipoOrden ");
            return stringBuilder;
        }

        public StringBuilder buscarProductosOrden()
        {
            StringBuilder stringBuilder = new StringBuilder();
            stringBuilder.Append("select A.idProductoOrden,A.idOrden,A.idProducto,A.cantidadSolicitada,A.cantidadSurtida, ");
            stringBuilder.Append("A.precioCompraActual,A.precioCompraOrden,A.idSucursal,A.estatusProducto,A.productoReferencia, ");
            stringBuilder.Append("B.descripcion, B.codigoInterno, B.productoReferencia, B.cantidadVenta ");
            stringBuilder.Append($"from {Tablas.PRODUCTO_ORDEN} A ");
            stringBuilder.Append($"inner join {Tablas.PRODUCTO} B ");
            stringBuilder.Append("where A.idOrden=@idOrden ");
            stringBuilder.Append("and A.idProducto =B.idProducto ");
            return stringBuilder;
        }
    }
}
