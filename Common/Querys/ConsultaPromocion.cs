/*
 * Builds SQL text for reading promotions by consecutive number, by id, or as the active promotions
 * of a base product. The lookups by consecutivo and by id share the same select list and joins,
 * which add the base and promotion products' codes and descriptions; they differ only in the where
 * clause. The product lookup returns only the promotion row's own columns. Each query names one @
 * parameter for the caller to bind.
 */
using Common.Objetos;
using System;
using System.Linq;
using System.Text;

namespace Common.Querys {
    public class ConsultaPromocion {
        /// <summary>
        /// Query para buscar promocion
        /// </summary>
        public StringBuilder buscarPromocion() {
            StringBuilder sqlPromocion = new StringBuilder();
            sqlPromocion.Append("select A.idPromocion,A.codigo,A.consecutivo,A.descripcion,A.descripcionLarga, ");
            sqlPromocion.Append("A.inicioVigencia,A.finVigencia,A.estatus,A.tipoPromocion, ");
            sqlPromocion.Append("A.cantidadProductoBase,A.productoPromocion,A.cantidadProductoPromocion, ");
            sqlPromocion.Append("A.procentajePromocion,A.sucursalAlta,A.fechaCreacion,A.usuarioCreacion, ");
            sqlPromocion.Append("A.fechaModificacion,A.usuarioModificacion, ");
            sqlPromocion.Append("B.codigoInterno as codigoInternoBase,B.idProducto as productoBase,B.descripcion as productoBaseDescripcion, ");
            // productoBase here comes from B.idProducto. productoPromocion appears twice, once
            // from A and once from C.idProducto; the two match when the product is found, and C's
            // copy is null when it is not.
            sqlPromocion.Append("C.codigoInterno as codigoInternoPromocion,C.idProducto as productoPromocion,C.descripcion as productoPromocionDescripcion, A.cantidadBase ");
            sqlPromocion.Append(String.Format("from {0} A ", Tablas.PROMOCION));
            // Both product joins are left joins, so a promotion with no base or promotion product
            // still comes back, with those product columns null.
            sqlPromocion.Append(String.Format("left join {0} B on (A.productoBase=B.idProducto) ", Tablas.PRODUCTO));
            sqlPromocion.Append(String.Format("left join {0} C on (A.productoPromocion=C.idProducto) ", Tablas.PRODUCTO));
            // Only consecutivo is matched, so every promotion sharing that value is returned.
            sqlPromocion.Append("where A.consecutivo=@consecutivo ");
            return sqlPromocion;
        }
        /// <summary>
        /// Query para buscar promocion por producto
        /// </summary>
        public StringBuilder buscarPromocionProducto() {
            StringBuilder sqlPromocion = new StringBuilder();
            sqlPromocion.Append("select A.idPromocion,A.codigo,A.consecutivo,A.descripcion,A.descripcionLarga, ");
            sqlPromocion.Append("A.inicioVigencia,A.finVigencia,A.estatus,A.tipoPromocion, ");
            sqlPromocion.Append("A.cantidadProductoBase,A.productoPromocion,A.cantidadProductoPromocion, ");
            sqlPromocion.Append("A.procentajePromocion,A.sucursalAlta,A.fechaCreacion,A.usuarioCreacion, ");
            sqlPromocion.Append("A.fechaModificacion,A.usuarioModificacion, ");
            // No product table is joined here, so productoBase is read straight from the promotion
            // row, and no codes or descriptions come back.
            sqlPromocion.Append("A.productoBase, A.cantidadBase ");
            sqlPromocion.Append(String.Format("from {0} A ",Tablas.PROMOCION));
            // A base product can match several active promotions. No ordering or limit is applied,
            // so all of them are returned.
            sqlPromocion.Append("where A.productoBase=@productoBase ");
            // Only active promotions whose validity range includes today; today is taken at
            // midnight, so the start is cut to its day and both ends of the range count as valid.
            sqlPromocion.Append("and estatus=1 and DATE_FORMAT(now(),'%Y-%m-%d') between date(inicioVigencia) and finVigencia ");
            return sqlPromocion;
        }
        /// <summary>
        /// Query para buscar promocion por idPromocion
        /// </summary>
        public StringBuilder promocionPorId() {
            StringBuilder sqlPromocion = new StringBuilder();
            sqlPromocion.Append("select A.idPromocion,A.codigo,A.consecutivo,A.descripcion,A.descripcionLarga, ");
            sqlPromocion.Append("A.inicioVigencia,A.finVigencia,A.estatus,A.tipoPromocion, ");
            sqlPromocion.Append("A.cantidadProductoBase,A.productoPromocion,A.cantidadProductoPromocion, ");
            sqlPromocion.Append("A.procentajePromocion,A.sucursalAlta,A.fechaCreacion,A.usuarioCreacion, ");
            sqlPromocion.Append("A.fechaModificacion,A.usuarioModificacion, ");
            sqlPromocion.Append("B.codigoInterno as codigoInternoBase,B.idProducto as productoBase,B.descripcion as productoBaseDescripcion, ");
            sqlPromocion.Append("C.codigoInterno as codigoInternoPromocion,C.idProducto as productoPromocion,C.descripcion as productoPromocionDescripcion, A.cantidadBase ");
            sqlPromocion.Append(String.Format("from {0} A ", Tablas.PROMOCION));
            sqlPromocion.Append(String.Format("left join {0} B on (A.productoBase=B.idProducto) ", Tablas.PRODUCTO));
            sqlPromocion.Append(String.Format("left join {0} C on (A.productoPromocion=C.idProducto) ", Tablas.PRODUCTO));
            // Same select list and joins as buscarPromocion with a different filter. A column
            // change made in one query needs to be made in the other as well.
            sqlPromocion.Append("where A.idPromocion=@idPromocion ");
            return sqlPromocion;
        }
    }
}
