/*
 * Builds the SQL for supplier invoice payments: a filtered list with overdue days, a single
 * payment with its supplier name, its product lines, and an update of its editable fields. Each
 * method returns a StringBuilder. Most values travel as @-named parameters. listadoFaturas also
 * writes its status and supplier filters into the text directly from the report object.
 */
namespace Common.Querys
{
    using Common.Objetos;
    using Common.ValueObjects;
    using System.Text;

    public class ConsultaPagoLiquidacion
    {
        public StringBuilder listadoFaturas(ReporteDTO reporteDTO)
        {
            StringBuilder filtro = new StringBuilder();
            filtro.Append("select \tA.idPagoLiquidacion, concat(C.nombre,' ', C.apellidoPaterno, ' ', C.apellidoMaterno) as descripcionProveedor, ");
            filtro.Append("A.factura, A.importe, A.condicionesPago, A.fechaFactura, A.fechaRevision, A.fechaVencimiento, ");
            filtro.Append("A.observaciones, A.estatus, A.estatusFactura, A.fechaPago, ");
            // For invoices with estatusFactura 0, dias counts the days since the due date, which
            // is the invoice date plus condicionesPago days. For example, 30-day terms on an
            // invoice dated 40 days ago give 10, and a value below zero means the invoice is not
            // yet due. Every other status gets 0.
            filtro.Append("(case when A.estatusFactura = 0 then DATEDIFF(now(),DATE_ADD(A.fechaFactura,INTERVAL A.condicionesPago DAY)) else 0 end ) dias ");
            filtro.Append(string.Format("from \t{0} A ", Tablas.PAGO_LIQUIDACION));
            filtro.Append(string.Format("inner\tjoin {0} B on (A.idProveedor=B.idProveedor) ", Tablas.PROVEEDOR));
            filtro.Append(string.Format("inner\tjoin {0} C on (B.idPersona=C.idPersona) ", Tablas.PERSONA));
            filtro.Append("where 1=1 ");
            filtro.Append("and DATE_FORMAT(A.fechaCreacion,'%Y-%m-%d') between @fechaInicio and @fechaFin ");

            if (reporteDTO.estatusPagoLiquidacion != EstatusPagoLiquidacion.TODAS)
            {
                // The enum is written into the text as its integer value.
                filtro.Append(string.Format("and estatusFactura = {0} ", (int)reporteDTO.estatusPagoLiquidacion));
            }

            if (reporteDTO.idProveedor > 0)
            {
                filtro.Append(string.Format("and A.idProveedor = {0} ", reporteDTO.idProveedor));
            }

            return filtro;

        }//fin listadoFaturas

        /// <summary>
        /// Because both joins are inner, a payment whose supplier or person row is missing returns
        /// no row at all.
        /// </summary>
        public StringBuilder buscarPagoLiquidacionPorId()
        {
            StringBuilder filtro = new StringBuilder();
            filtro.Append("select\tA.idPagoLiquidacion,A.idProveedor,A.factura,A.importe,A.condicionesPago,A.fechaFactura,A.fechaRevision,A.fechaVencimiento, ");
            filtro.Append("A.observaciones,A.estatus,A.origen,A.fechaPago,A.idSucursal,A.estatusFactura,A.usuarioCreacion,A.fechaCreacion,A.fechaModificacion, ");
            filtro.Append("A.usuarioModificacion, concat(C.nombre,' ', C.apellidoPaterno, ' ', C.apellidoMaterno) as descripcionProveedor ");
            filtro.Append(string.Format("from \t{0} A ", Tablas.PAGO_LIQUIDACION));
            filtro.Append(string.Format("inner\tjoin {0} B on (A.idProveedor=B.idProveedor) ", Tablas.PROVEEDOR));
            filtro.Append(string.Format("inner\tjoin {0} C on (B.idPersona=C.idPersona) ", Tablas.PERSONA));
            filtro.Append("where \tA.idPagoLiquidacion = @idPagoLiquidacion ");

            return filtro;

        }//fin buscarPagoLiquidacionPorId

        /// <summary>
        /// importe is computed from cantidad times precio and ignores precioDescuento. For example,
        /// 3 at 12.5 gives 37.5 whatever the discount.
        /// </summary>
        public StringBuilder buscarProductosPagoLiquidacion()
        {
            StringBuilder filtro = new StringBuilder();
            filtro.Append("select \tA.idProductoPagoLiquidacion,A.idPagoLiquidacion,A.idProducto,A.cantidad,A.precio,A.precioDescuento, ");
            filtro.Append("A.descuento,(A.cantidad*A.precio) as importe,B.codigoInterno,B.descripcion,B.cantidadVenta,B.productoReferencia ");
            filtro.Append(string.Format("from \t{0} A ", Tablas.PRODUCTO_PAGO_LIQUIDACION));
            filtro.Append(string.Format("inner\tjoin {0} B on (A.idProducto=B.idProducto) ", Tablas.PRODUCTO));
            filtro.Append("where \tA.idPagoLiquidacion = @idPagoLiquidacion ");

            return filtro;

        }//fin buscarProductosPagoLiquidacion

        /// <summary>
        /// Overwrites the listed fields of one payment, so all twelve parameters must be bound.
        /// idProveedor, origen, idSucursal, estatus and the creation fields keep their stored
        /// values.
        /// </summary>
        public StringBuilder actualizarPagoLiquidacion()
        {
            StringBuilder filtro = new StringBuilder();
            filtro.Append(string.Format("update {0} ", Tablas.PAGO_LIQUIDACION));
            filtro.Append("set  factura = @factura, ");
            filtro.Append("importe = @importe, ");
            filtro.Append("condicionesPago = @condicionesPago, ");
            filtro.Append("fechaFactura = @fechaFactura, ");
            filtro.Append("fechaRevision = @fechaRevision, ");
            filtro.Append("fechaVencimiento = @fechaVencimiento, ");
            filtro.Append("observaciones = @observaciones, ");
            filtro.Append("fechaPago = @fechaPago, ");
            filtro.Append("estatusFactura = @estatusFactura, ");
            filtro.Append("fechaModificacion = @fechaModificacion, ");
            filtro.Append("usuarioModificacion = @usuarioModificacion ");
            filtro.Append("where idPagoLiquidacion = @idPagoLiquidacion ");

            return filtro;

        }//fin actualizarPagoLiquidacion

    }//fin ConsultaPagoLiquidacion
}
