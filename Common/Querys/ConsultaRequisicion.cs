/*
 * Builds MySQL text for requisitions: a list by required date and branch, the insert of a header
 * and then its product lines, updates to status, print count and driver, a lookup of one
 * requisition with its lines, and a lookup of an origin transfer with its products. Each method
 * returns a new StringBuilder whose named parameters the caller binds. The id read back by
 * guardarRequisicion is the @idRequisicion that guardarProductoRequisicion and the later updates
 * need. The idTraspaso that buscarOrigenTraspaso returns feeds productosTraspaso in the same way.
 */
using Common.Objetos;
using System;
using System.Linq;
using System.Text;

namespace Common.Querys {
    public class ConsultaRequisicion {
        /// <summary>
        /// Query para consultar requisiciones
        /// </summary>
        public StringBuilder obtenerRequisiciones() {
            StringBuilder sqlRequisicion = new StringBuilder();
            sqlRequisicion.Append("select	A.idRequisicion, ");
            sqlRequisicion.Append("A.consecutivo, ");
            sqlRequisicion.Append("A.idAreaOrigen as idOrigen, ");
            sqlRequisicion.Append("B.descripcion as origen, ");
            sqlRequisicion.Append("A.idAreaDestino as idDestino, ");
            sqlRequisicion.Append("C.descripcion as destino, ");
            sqlRequisicion.Append("A.estatus, ");
            sqlRequisicion.Append("A.comentarios ");
            sqlRequisicion.Append(String.Format("from {0} A ", Tablas.REQUISICION));
            // Area is joined twice, once for origin and once for destination; both must exist for
            // the requisition to show.
            sqlRequisicion.Append(String.Format("inner	join {0} B on (A.idAreaOrigen=B.idArea) ", Tablas.AREA));
            sqlRequisicion.Append(String.Format("inner	join {0} C on (A.idAreaDestino=C.idArea) ", Tablas.AREA));
            // Filters on the required date, not creation, with the bounds compared directly, so a
            // time part on fechaRequerida can drop rows on the last day.
            sqlRequisicion.Append("where A.fechaRequerida between @fechaInicio and @fechaFin ");
            // This fragment ends without a trailing space, so any text a caller appends must begin
            // with one.
            sqlRequisicion.Append("and A.idSucursal=@idSucursal");
            return sqlRequisicion;
        }

        /// <summary>
        /// Alta de la requisicion: el consecutivo sigue al mayor de la sucursal; regresa id y consecutivo.
        /// </summary>
        public StringBuilder guardarRequisicion() {
            StringBuilder sqlRequisicion = new StringBuilder();
            sqlRequisicion.Append(String.Format("insert into {0} (consecutivo,idSucursal,estatus,comentarios,comentariosEstatus,idOrigen,origen,consecutivoOrigen,fechaOrigen,", Tablas.REQUISICION));
            sqlRequisicion.Append("idSucursalOrigen,idSucursalDestino,idAreaOrigen,idAreaDestino,solicita,fechaRequerida,usuarioCreacion,fechaCreacion,usuarioModificacion,fechaModificacion) ");
            // The new consecutivo is the branch's highest plus one. For example, a highest of 41
            // gives 42, and a branch with no rows gets ifnull(null,0)+1 = 1.
            sqlRequisicion.Append("select ifnull(max(consecutivo),0)+1,@idSucursal,@estatus,@comentarios,@comentariosEstatus,@idOrigen,@origen,@consecutivoOrigen,@fechaOrigen,");
            // The creation user and date are also written into the modification columns, so a new
            // row starts out with matching creation and modification values.
            sqlRequisicion.Append("@idSucursalOrigen,@idSucursalDestino,@idAreaOrigen,@idAreaDestino,@solicita,@fechaRequerida,@usuarioCreacion,@fechaCreacion,@usuarioCreacion,@fechaCreacion ");
            // Filtering on idSucursal limits the max to this branch, so numbering restarts for
            // each branch. The semicolon makes the command a batch of two statements.
            sqlRequisicion.Append(String.Format("from {0} where idSucursal=@idSucursal; ", Tablas.REQUISICION));
            sqlRequisicion.Append(String.Format("select idRequisicion,consecutivo from {0} where idRequisicion=last_insert_id()", Tablas.REQUISICION));
            return sqlRequisicion;
        }

        public StringBuilder guardarProductoRequisicion() {
            StringBuilder sqlRequisicion = new StringBuilder();
            // Run once for each product line. renglon is the value that productosRequisicion later
            // sorts by.
            sqlRequisicion.Append(String.Format("insert into {0} (idRequisicion,idProducto,renglon,cantidadOrigen,cantidadRequisicion,precio) ", Tablas.PRODUCTO_REQUISICION));
            sqlRequisicion.Append("values (@idRequisicion,@idProducto,@renglon,@cantidadOrigen,@cantidadRequisicion,@precio)");
            return sqlRequisicion;
        }

        /// <summary>
        /// Cambio de estatus de una requisicion ya guardada.
        /// </summary>
        public StringBuilder actualizarEstatus() {
            StringBuilder sqlRequisicion = new StringBuilder();
            // Only the status, its comment and the audit fields change. An unknown idRequisicion
            // updates zero rows and raises no error.
            sqlRequisicion.Append(String.Format("update {0} set estatus=@estatus,comentariosEstatus=@comentariosEstatus,", Tablas.REQUISICION));
            sqlRequisicion.Append("usuarioModificacion=@usuarioModificacion,fechaModificacion=@fechaModificacion ");
            sqlRequisicion.Append("where idRequisicion=@idRequisicion");
            return sqlRequisicion;
        }

        public StringBuilder actualizarNumeroImpresion() {
            // Stores the number it is given without adding to the current value, so the caller
            // supplies the final count.
            return new StringBuilder(String.Format("update {0} set numeroImpresion=@numeroImpresion where idRequisicion=@idRequisicion", Tablas.REQUISICION));
        }

        public StringBuilder asignarChofer() {
            return new StringBuilder(String.Format("update {0} set chofer=@chofer where idRequisicion=@idRequisicion", Tablas.REQUISICION));
        }

        /// <summary>
        /// La requisicion por consecutivo y sucursal, o la ultima de un origen, con sus areas y sucursal origen.
        /// </summary>
        public StringBuilder buscarRequisicion(bool porIdOrigen) {
            StringBuilder sqlRequisicion = new StringBuilder();
            // A.* returns every requisition column. The ifnull calls turn a missing area or branch
            // from the left joins into '' rather than null.
            sqlRequisicion.Append("select A.*,ifnull(B.descripcion,'') as areaOrigen,ifnull(C.descripcion,'') as areaDestino,ifnull(D.descripcion,'') as sucursalOrigen ");
            sqlRequisicion.Append(String.Format("from {0} A ", Tablas.REQUISICION));
            sqlRequisicion.Append(String.Format("left join {0} B on (A.idAreaOrigen=B.idArea) ", Tablas.AREA));
            sqlRequisicion.Append(String.Format("left join {0} C on (A.idAreaDestino=C.idArea) ", Tablas.AREA));
            sqlRequisicion.Append(String.Format("left join {0} D on (A.idSucursalOrigen=D.idSucursal) ", Tablas.SUCURSAL));
            // With porIdOrigen true, the newest requisition for that origin by highest
            // idRequisicion is chosen, at most one row. Otherwise the branch is needed as well,
            // because consecutivo repeats across branches.
            if (porIdOrigen)
                sqlRequisicion.Append("where A.idOrigen=@idOrigen order by A.idRequisicion desc limit 1");
            else
                sqlRequisicion.Append("where A.consecutivo=@consecutivo and A.idSucursal=@idSucursal");
            return sqlRequisicion;
        }

        public StringBuilder productosRequisicion() {
            StringBuilder sqlRequisicion = new StringBuilder();
            // A product that no longer exists still shows its line, with an empty code and
            // description.
            sqlRequisicion.Append("select A.idProducto,ifnull(B.codigoInterno,'') as codigoInterno,ifnull(B.descripcion,'') as descripcion,A.cantidadOrigen,A.cantidadRequisicion,A.precio,A.renglon ");
            sqlRequisicion.Append(String.Format("from {0} A ", Tablas.PRODUCTO_REQUISICION));
            sqlRequisicion.Append(String.Format("left join {0} B on (A.idProducto=B.idProducto) ", Tablas.PRODUCTO));
            // Sorting by renglon returns the lines in the order they were numbered when saved.
            sqlRequisicion.Append("where A.idRequisicion=@idRequisicion order by A.renglon");
            return sqlRequisicion;
        }

        /// <summary>
        /// El traspaso origen: su consecutivo, enviado desde la sucursal origen o recibido en la sucursal destino; el mas reciente.
        /// </summary>
        public StringBuilder buscarOrigenTraspaso() {
            StringBuilder sqlRequisicion = new StringBuilder();
            sqlRequisicion.Append(String.Format("select idTraspaso,fechaCreacion from {0} ", Tablas.TRASPASO));
            // The or matches a transfer this branch either sent or received. The two ids are bound
            // separately, and several rows can come back, newest first.
            sqlRequisicion.Append("where consecutivo=@consecutivoOrigen and (idSucursalOrigen=@idSucursalOrigen or idSucursalDestino=@idSucursalDestino) order by fechaCreacion desc");
            return sqlRequisicion;
        }

        public StringBuilder productosTraspaso() {
            StringBuilder sqlRequisicion = new StringBuilder();
            sqlRequisicion.Append("select A.idProducto,ifnull(B.codigoInterno,'') as codigoInterno,ifnull(B.descripcion,'') as descripcion,A.cantidad,A.precio ");
            sqlRequisicion.Append(String.Format("from {0} A ", Tablas.PRODUCTO_TRASPASO));
            sqlRequisicion.Append(String.Format("left join {0} B on (A.idProducto=B.idProducto) ", Tablas.PRODUCTO));
            // Products come back in the order of their idProductoTraspaso values, and a missing
            // product gives empty text fields.
            sqlRequisicion.Append("where A.idTraspaso=@idTraspaso order by A.idProductoTraspaso");
            return sqlRequisicion;
        }
    }
}
