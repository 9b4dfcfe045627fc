/*
 * Builds the SQL text that lists the product lines of one acquisition, each joined to its
 * product's internal code, description, reference product and sale quantity. The caller binds
 * @idAdquisicion and runs the returned builder.
 */
using Common.Objetos;
using System;
using System.Linq;
using System.Text;

namespace Common.Querys {
    public class ConsultaAdquisicion {
        /// <summary>
        /// Query para obtener los productos de la adquisicion
        /// </summary>
        public StringBuilder productosAdquisicion() {
            StringBuilder sqlAdquisicion = new StringBuilder();
            sqlAdquisicion.Append("select	A.idProductoAdquisicion,A.idAdquisicion,A.idProducto,A.cantidad,A.precio, ");
            sqlAdquisicion.Append("A.importe,B.codigoInterno,B.descripcion,B.productoReferencia,B.cantidadVenta ");
            sqlAdquisicion.Append(String.Format("from	{0} A ", Tablas.PRODUCTO_ADQUISICION));
            sqlAdquisicion.Append(String.Format("inner	join {0} B on (A.idProducto=B.idProducto) ",Tablas.PRODUCTO));
            // The always-true condition lets every filter after it begin with "and", so more
            // filters can be appended the same way.
            sqlAdquisicion.Append("where 1=1 ");
            sqlAdquisicion.Append("and idAdquisicion=@idAdquisicion ");
            return sqlAdquisicion;
        }
    }
}
