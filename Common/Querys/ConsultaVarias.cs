/*
 * Builds SQL text for two duplicate checks and one listing. The checks find whether a phone
 * number, or a supplier and product pair, already exists; they select matching ids, so an empty
 * result means no other row holds the value. When an existing record is edited, passing its id
 * above zero adds a clause that leaves that record out. The listing returns a product's active
 * suppliers with their contact data.
 */
using Common.Objetos;
using System;
using System.Linq;
using System.Text;

namespace Common.Querys {
    public class ConsultaVarias {
        /// <summary>
        /// Query para validar que el telefono no este repetido vigente.
        /// </summary>
        public StringBuilder validarTelefonoExistente(Int64 idTelefono) {
            StringBuilder sqlTelefono = new StringBuilder();
            sqlTelefono.Append("select idTelefono ");
            sqlTelefono.Append(String.Format("from {0} ", Tablas.TELEFONO));
            sqlTelefono.Append("where 1=1 ");
            sqlTelefono.Append("and telefono=@telefono ");
            // With idTelefono 0, as for a new phone, any row with the same number counts. With an
            // id such as 15, row 15 itself is skipped, and the caller must also bind @idTelefono.
            if (idTelefono > 0) {
                sqlTelefono.Append("and idTelefono <>@idTelefono ");
            }
            return sqlTelefono;
        }
        /// <summary>
        /// Query para validar proveedor
        /// </summary>
        public StringBuilder validarProveedorExistente(Int64 idProveedorProducto) {
            StringBuilder sqlProveedor = new StringBuilder();
            sqlProveedor.Append("select idProveedor ");
            sqlProveedor.Append(String.Format("from {0} ",Tablas.PROVEEDOR_PRODUCTO));
            sqlProveedor.Append("where 1=1 ");
            sqlProveedor.Append("and idProveedor=@idProveedor ");
            sqlProveedor.Append("and idProducto=@idProducto ");
            // Same rule as the phone check: a positive idProveedorProducto leaves that link's own
            // row out of the match.
            if (idProveedorProducto>0) {
                sqlProveedor.Append("and idProveedorProducto <>@idProveedorProducto ");
            }
            return sqlProveedor;
        }
        /// <summary>
        /// Query para obtener proveedores por producto
        /// </summary>
        public StringBuilder proveedoresProducto() {
            StringBuilder sqlProducto = new StringBuilder();
            sqlProducto.Append("select A.idProveedorProducto,A.idProveedor, ");
            // For tipoPersona 'F' the supplier name joins the first name and both surnames with
            // spaces. For any other type only nombre is used.
            sqlProducto.Append("case C.tipoPersona when 'F' then concat(C.nombre, ' ', C.apellidoPaterno, ' ', C.apellidoMaterno) else C.nombre end as proveedor, ");
            sqlProducto.Append("B.telefono, B.contacto, B.condicion, B.correo, A.idProducto, C.idPersona,A.fechaCreacion ");
            sqlProducto.Append(String.Format("from {0} A ",Tablas.PROVEEDOR_PRODUCTO));
            sqlProducto.Append(String.Format("inner join {0} B on A.idProveedor=B.idProveedor ",Tablas.PROVEEDOR));
            sqlProducto.Append(String.Format("inner join {0} C on B.idPersona=C.idPersona ",Tablas.PERSONA));
            // Only suppliers with estatus 1 are listed. The supplier-product link itself has no
            // status filter.
            sqlProducto.Append("where B.estatus=1 ");
            sqlProducto.Append("and A.idProducto=@idProducto ");
            return sqlProducto;
        }
    }
}
