/*
 * Produces SQL text for products. It covers inserting and updating the global product row,
 * inserting and updating its per-branch row, price-only updates, code lookups, a single-product
 * read and a branch catalog that also lists packages. Each method returns a new StringBuilder
 * whose @-named parameters the caller binds, and boolean arguments only change which text is
 * emitted. Stock, location and reorder values live both in the product row and in the per-branch
 * row, and the read and catalog queries return the branch versions.
 */
using Common.Objetos;
using System.Text;

namespace Common.Querys{
    public class ConsultaProducto{
        /// <summary>
        /// With vieneDeActualizacionInternet true, the fourteen stock and replenishment assignments
        /// from existencia to esEstacionario are left out. Those columns then keep their stored
        /// values and their parameters need not be bound. Every other listed column is always
        /// overwritten.
        /// </summary>
        public StringBuilder actualizarProducto(bool vieneDeActualizacionInternet){
            StringBuilder sb=new StringBuilder();
            sb.Append(string.Format("update {0} ",Tablas.PRODUCTO));
			sb.Append("set codigoBarra=@codigoBarra, ");
			sb.Append("codigoInterno=@codigoInterno, ");
			sb.Append("descripcion=@descripcion, ");
			sb.Append("descripcion2=@descripcion2, ");
			sb.Append("precioVenta=@precioVenta, ");
			sb.Append("precioCompra=@precioCompra, ");
			sb.Append("cantidadVenta=@cantidadVenta, ");
			sb.Append("idLinea=@idLinea, ");
			sb.Append("idSublinea=@idSublinea, ");
			sb.Append("idMarca=@idMarca, ");
			sb.Append("idProveedor=@idProveedor, ");
			sb.Append("reorden=@reorden, ");
			sb.Append("productoReferencia=@productoReferencia, ");
            sb.Append("codigoCompuesto=@codigoCompuesto, ");
            // Every line in this block ends with a comma, and so does the line before it, so the
            // statement stays valid whether or not the block is emitted.
            if (!vieneDeActualizacionInternet){
                sb.Append("existencia=@existencia, ");
                sb.Append("idUbicacion=@idUbicacion, ");
                sb.Append("diasEntregaProveedor=@diasEntregaProveedor, ");
                sb.Append("diasSeguridad=@diasSeguridad, ");
                sb.Append("cicloRevision=@cicloRevision, ");
                sb.Append("minimo=@minimo, ");
                sb.Append("maximo=@maximo, ");
                sb.Append("clasificacion=@clasificacion, ");
                sb.Append("promedioVentaDiario=@promedioVentaDiario, ");
                sb.Append("restriccionCompra=@restriccionCompra, ");
                sb.Append("idDisponibilidadProducto=@idDisponibilidadProducto, ");
                sb.Append("disponibleEnSucursal=@disponibleEnSucursal, ");
                sb.Append("esPropio=@esPropio, ");
                sb.Append("esEstacionario=@esEstacionario, ");
            }
            sb.Append("idUnidadCompra=@idUnidadCompra, ");
            sb.Append("codigoFiscal=@codigoFiscal, ");
            sb.Append("idUnidadMedida=@idUnidadMedida, ");
            sb.Append("porcentajePrecio=@porcentajePrecio, ");
            sb.Append("aplicaIva=@aplicaIva, ");
            sb.Append("estatus=@estatus, ");
            sb.Append("fechaModificacion=@fechaModificacion, ");
            sb.Append("usuarioModificacion=@usuarioModificacion, ");
            sb.Append("idUnidad=@idUnidad, ");
            sb.Append("objImpuesto=@objImpuesto, ");
            sb.Append("impuesto=@impuesto, ");
            sb.Append("tipoFactor=@tipoFactor, ");
            sb.Append("tasaCuota=@tasaCuota ");
            sb.Append("where idProducto=@idProducto");
            return sb;
        }

        public StringBuilder actualizarProductoSucursal(){
            StringBuilder sb=new StringBuilder();
            sb.Append(string.Format("update {0} ",Tablas.PRODUCTO_SUCURSAL));
            sb.Append("set reorden=@reorden, ");
            sb.Append("existencia=@existencia, ");
            sb.Append("idUbicacion=@idUbicacion, ");
            sb.Append("estatus=@estatus, ");
            sb.Append("fechaModificacion=@fechaModificacion ");
            sb.Append("where idProducto=@idProducto ");
            sb.Append("and idSucursal=@idSucursal");
            return sb;
        }

        public StringBuilder obtenerProductoPorId(){
            StringBuilder sb=new StringBuilder();
			sb.Append("select A.idProducto, A.codigoInterno, A.codigoBarra, A.descripcion, A.descripcion2, A.precioVenta, A.precioCompra, A.cantidadVenta, A.idLinea, A.idSublinea, A.idMarca, A.idProveedor, ");
            sb.Append("A.productoReferencia, A.codigoCompuesto, A.diasEntregaProveedor, A.diasSeguridad, A.cicloRevision, A.minimo, A.maximo, B.clasificacion, A.promedioVentaDiario, A.restriccionCompra, A.idUnidadCompra, ");
            sb.Append("A.idDisponibilidadProducto, A.codigoFiscal, A.idUnidadMedida, A.porcentajePrecio, A.disponibleEnSucursal, A.esPropio, A.esEstacionario, A.aplicaIva, A.usuarioCreacion, A.fechaCreacion, A.fechaModificacion, A.usuarioModificacion, ");
			sb.Append("B.idSucursal, B.reorden, B.existencia, B.idUbicacion, B.estatus, B.fechaModificacion,A.idUnidad,A.objImpuesto,A.impuesto,A.tipoFactor,A.tasaCuota  ");
			sb.Append(string.Format("from {0} A ",Tablas.PRODUCTO));
			sb.Append(string.Format("inner join {0} B on (A.idProducto=B.idProducto)",Tablas.PRODUCTO_SUCURSAL));
			sb.Append("where A.idProducto=@idProducto ");
			sb.Append("and B.idSucursal=@idSucursal");
            return sb;
        }

        public StringBuilder guardarProductoSucursal(){
            StringBuilder sb=new StringBuilder();
            // Creates the branch row for a product; without it, obtenerProductoPorId and
            // obtenerCatalogoProducto return nothing for that product at that branch.
            sb.Append(string.Format("insert into {0} (idProducto,idSucursal,reorden,existencia,idUbicacion,clasificacion,estatus,fechaModificacion,promedioVentaDiario) values ",Tablas.PRODUCTO_SUCURSAL));
            sb.Append("(@idProducto,@idSucursal,@reorden,@existencia,@idUbicacion,@clasificacion,@estatus,@fechaModificacion,@promedioVentaDiario)");
            return sb;
        }

        public StringBuilder guardarProducto(){
            StringBuilder sb=new StringBuilder();
            // idProducto is supplied by the caller, not generated. This statement also writes the
            // product-level stock columns, separate from the branch row inserted by
            // guardarProductoSucursal.
            sb.Append(string.Format("insert into {0} (idProducto,codigoInterno,codigoBarra,descripcion,descripcion2,precioVenta,precioCompra,cantidadVenta,idLinea,idSublinea,idMarca,idProveedor,reorden,existencia,idUbicacion,productoReferencia,codigoCompuesto,diasEntregaProveedor,diasSeguridad,cicloRevision,minimo,maximo,clasificacion,promedioVentaDiario,restriccionCompra,idUnidadCompra,idDisponibilidadProducto,codigoFiscal,idUnidadMedida,porcentajePrecio,disponibleEnSucursal,esPropio,esEstacionario,aplicaIva,estatus,usuarioCreacion,fechaCreacion,fechaModificacion,usuarioModificacion,idUnidad,objImpuesto,impuesto,tipoFactor,tasaCuota) values ",Tablas.PRODUCTO));
            sb.Append("(@idProducto,@codigoInterno,@codigoBarra,@descripcion,@descripcion2,@precioVenta,@precioCompra,@cantidadVenta,@idLinea,@idSublinea,@idMarca,@idProveedor,@reorden,@existencia,@idUbicacion,@productoReferencia,@codigoCompuesto,@diasEntregaProveedor,@diasSeguridad,@cicloRevision,@minimo,@maximo,@clasificacion,@promedioVentaDiario,@restriccionCompra,@idUnidadCompra,@idDisponibilidadProducto,@codigoFiscal,@idUnidadMedida,@porcentajePrecio,@disponibleEnSucursal,@esPropio,@esEstacionario,@aplicaIva,@estatus,@usuarioCreacion,@fechaCreacion,@fechaModificacion,@usuarioModificacion,@idUnidad,@objImpuesto,@impuesto,@tipoFactor,@tasaCuota)");
            return sb;
        }

        /// <summary>
        /// Changes both prices and the modification audit; actualizarPrecioCompraProducto below
        /// changes only the purchase price and leaves precioVenta as stored.
        /// </summary>
        public StringBuilder actualizarPrecioProducto() {
            StringBuilder sb=new StringBuilder();
            sb.Append(string.Format( "update {0} ",Tablas.PRODUCTO));
            sb.Append("set precioVenta=@precioVenta, ");
            sb.Append("precioCompra=@precioCompra, ");
            sb.Append("fechaModificacion=@fechaModificacion, ");
            sb.Append("usuarioModificacion=@usuarioModificacion ");
            sb.Append("where idProducto=@idProducto");
            return sb;
        }

        public StringBuilder actualizarPrecioCompraProducto() {
            StringBuilder sb=new StringBuilder();
            sb.Append(string.Format("update {0} ",Tablas.PRODUCTO));
            sb.Append("set precioCompra=@precioCompra, ");
            sb.Append("fechaModificacion=@fechaModificacion, ");
            sb.Append("usuarioModificacion=@usuarioModificacion ");
            sb.Append("where idProducto=@idProducto");
            return sb;
        }

        public StringBuilder buscarCodigoInternoBarra(bool validarCodigoInterno){
            StringBuilder sb=new StringBuilder();
            if(validarCodigoInterno){
                sb.Append(string.Format("select idProducto from {0} where trim(codigoInterno)=@codigoInterno and estatus=1",Tablas.PRODUCTO));
            }else{
                sb.Append(string.Format("select idProducto from {0} where trim(codigoBarra)=@codigoBarra and estatus=1",Tablas.PRODUCTO));
            }
            return sb;
        }

        public StringBuilder obtenerCatalogoProducto(){
            StringBuilder sb=new StringBuilder();
            sb.Append("select \tA.idProducto,A.codigoInterno,A.descripcion,A.descripcion2,A.precioVenta,A.precioCompra,B.existencia,concat('[',C.claveUbicacion,']-',C.descripcion) as zona, (case when D.tienePromo is null then '' else 'SI' end) as tienePromo, 0 as esPaquete ");
            // The derived table keeps active products whose productoReferencia points at an active
            // product, and its productoReferencia column is taken from that referenced product.
            // Example: product 10 refers to 5 and product 5 refers to 5, which yields
            // productoReferencia 5.
            sb.Append("from \t(select distinct A.idProducto,A.codigoInterno,A.descripcion,A.descripcion2,A.precioVenta,A.precioCompra,B.productoReferencia ");
            sb.Append(string.Format("from \t{0} A ",Tablas.PRODUCTO));
            sb.Append(string.Format("inner\tjoin (select distinct idProducto,productoReferencia from {0} where estatus=1) B on (A.productoReferencia=B.idProducto) ",Tablas.PRODUCTO));
            sb.Append("where \tA.estatus=1 ) A ");
            // Stock and location therefore come from the referenced product's branch row, so
            // products sharing a reference show the same existencia and zona.
            sb.Append(string.Format("inner\tjoin {0} B on (A.productoReferencia=B.idProducto) ",Tablas.PRODUCTO_SUCURSAL));
            sb.Append(string.Format("inner\tjoin {0} C on (B.idUbicacion=C.idUbicacion) ",Tablas.UBICACION));
            sb.Append("left\tjoin ( ");
            // Counts, per base product, the promotions with estatus 0 or 1 whose validity range
            // includes today's date, formatted as a year-month-day string. The left join leaves
            // NULL when there are none, which shows as '', and otherwise 'SI'.
            sb.Append("select \tcount(0) as tienePromo, ");
            sb.Append("productoBase as idProducto ");
            sb.Append(string.Format("from \t{0} ",Tablas.PROMOCION));
            sb.Append("where \testatus in (0,1) ");            
            sb.Append("and \tDATE_FORMAT(now(),'%Y-%m-%d') between inicioVigencia and finVigencia ");
            sb.Append("group\tby productoBase ");
            sb.Append(string.Format(") D on (A.idProducto=D.idProducto) ",Tablas.PROMOCION));
            // This filter belongs to the first select only; the package select after union all has
            // no branch or status condition.
            sb.Append("where\tB.idSucursal=@idSucursal ");

            sb.Append(" union all ");
            // Columns line up by position. idPaquete, codigo and the 'PAQ-'-prefixed descripcion
            // fill idProducto, codigoInterno and descripcion, and the plain description fills
            // descripcion2. Prices and existencia are 0, zona is 'N/A', tienePromo is 'NO' and
            // esPaquete is 1.
            sb.Append(" select \tidPaquete,codigo,concat('PAQ-',descripcion),descripcion,0,0, 0,'N/A','NO',1 ");
            sb.Append(string.Format(" from {0} ",Tablas.PAQUETE));

            // Applies to the whole union and uses the first select's column names, so packages
            // sort by their 'PAQ-' description among the products.
            sb.Append("order \tby descripcion ");
            return sb;
        }
    }
}
