/*
 * Builds the text of MySQL report queries and returns each one as a StringBuilder for the caller
 * to run. Every public method starts a fresh builder and appends fixed SQL fragments, mostly with
 * table names taken from Objetos.Tablas. Filters come either as named parameters such as
 * @idSucursal, @fechaInicio and @fechaFin, which the caller must bind, or as values formatted
 * straight into the text. Several reports join per-source selects with union all, which only works
 * while every branch keeps the same column count and order. The methods share no state:
 * reporteMovimientosAlmacen nests the text of reporteMovimientos as a subquery, reporteVentas
 * passes its seller name through escaparTexto, and two board queries read
 * Cache.UsuarioLoginCache.parametrosActivos.
 */
using Common.ValueObjects;
using System.Text;

namespace Common.Querys
{
    /// <summary>
    /// Holds no fields, so one instance can build any number of queries in any order. Each call
    /// returns a new builder, which the caller owns and may extend.
    /// </summary>
    public class ConsultaReporte
    {
        /// <summary>
        /// Doubles backslashes before quotes so a trailing backslash cannot escape the closing
        /// quote; null passes through unchanged.
        /// </summary>
        private static string escaparTexto(string valor)
        {
            // Backslashes are doubled before quotes are, so the input ab'c\ becomes ab''c\\: the
            // quote turns into two quotes and the trailing backslash into two backslashes. The
            // result is only ever placed between single quotes, in the usuarioCreacion filters of
            // reporteVentas.
            return valor == null ? valor : valor.Replace("\\", "\\\\").Replace("'", "''");
        }

        public StringBuilder reporteRecalculo()
        {
            StringBuilder resultado = new StringBuilder();
            resultado.Append("select \tA.codigoInterno as 'Codigo Interno', A.codigoBarra as 'Codigo de Barra', ");
            resultado.Append("A.descripcion as 'Nombre Producto',A.precioCompra as 'Precio de Compra', ");
            resultado.Append("A.precioVenta as 'Precio de Venta',B.existencia as Existencia ");
            // The derived table takes its id from B, the referenced product, but takes codes,
            // description and prices from A, the referencing one. distinct collapses repeats that
            // have the same id and descriptive columns.
            resultado.Append("from \t(select \tdistinct B.idProducto, A.codigoInterno ,A.codigoBarra,A.descripcion,A.precioCompra,A.precioVenta ");
            resultado.Append(string.Format("from {0} A ", Objetos.Tablas.PRODUCTO));
            resultado.Append(string.Format("left\tjoin {0} B on (A.productoReferencia=B.idProducto) where A.estatus=1) A ", Objetos.Tablas.PRODUCTO));
            resultado.Append(string.Format("inner\tjoin {0} B on (A.idProducto=B.idProducto) ", Objetos.Tablas.PRODUCTO_SUCURSAL));
            // Existencia is therefore the referenced product's stock at the branch. The branch
            // condition sits in the ON clause of an inner join, where it filters rows exactly as a
            // WHERE condition would.
            resultado.Append("and B.idSucursal=@idSucursal ");
            resultado.Append("order by A.descripcion ");
            return resultado;
        }

        public StringBuilder reporteReorden()
        {
            StringBuilder resultado = new StringBuilder();
            resultado.Append("select A.codigoInterno as 'Codigo Interno', ");
            resultado.Append("A.codigoBarra as 'Codigo de Barra', ");
            resultado.Append("A.descripcion as 'Nombre Producto', ");
            resultado.Append("A.precioCompra as 'Precio de Compra', ");
            resultado.Append("A.precioVenta as 'Precio de Venta', ");
            resultado.Append("B.existencia as Existencia, ");
            resultado.Append("B.reorden ");
            resultado.Append(string.Format("from {0} A ", Objetos.Tablas.PRODUCTO));
            resultado.Append(string.Format("inner join {0} B on (A.idproducto=B.idProducto) ", Objetos.Tablas.PRODUCTO_SUCURSAL));
            resultado.Append("and B.idSucursal=@idSucursal ");
            // The comparison is inclusive: with reorden 10, an existencia of 10 is listed and 11
            // is not. A product with reorden 0 appears only when its stock is 0 or negative.
            resultado.Append("and B.reorden>=B.existencia ");
            resultado.Append("order by A.descripcion ");
            return resultado;
        }

        /// <summary>
        /// Builds the sales report for one reporteDTO. idDocumento 1 gives tickets, 2 gives
        /// delivery notes together with rentals, and 3 gives both; each source is a select with the
        /// same 17 columns, joined by union all. Unless agrupar is set, a block of returns is
        /// appended and the rows are sorted. With agrupar, the whole text is wrapped in a per-user
        /// total. Dates, branch, folio and seller are written into the text, so nothing needs
        /// binding. reporteDTO.elemento and reporteDTO.atiende are read on every path, and sucursal
        /// on the ticket path.
        /// </summary>
        public StringBuilder reporteVentas(Objetos.ReporteDTO reporteDTO)
        {
            StringBuilder sql = new StringBuilder();
            // Remembers which document block was emitted last, 1 for tickets and 2 for notes, so
            // that the returns block further down can restrict itself to the matching return
            // types.
            int tipo = 0;
            //Tickets
            if (reporteDTO.elemento.idDocumento == 1 || reporteDTO.elemento.idDocumento == 3)
            {
                tipo = 1;
                sql.Append("select distinct idTicket as idElemento, ");
                // Ticket folios are padded to three digits, so consecutivo 7 renders as T-007.
                sql.Append("concat('T-',lpad(consecutivo,3,'0')) as consecutivo, ");
                sql.Append("'N/A' as cliente, ");
                sql.Append("upper(atiende) as atiende, ");
                sql.Append("DATE_FORMAT(fechaCreacion,'%d/%m/%Y %H:%i:%s') as fecha, ");
                sql.Append("monto, ");
                sql.Append("numeroImpresion, ");
                // pagado shows NO only for 0; any other value reads SI. The estatus codes 0 to 4
                // are spelled out, and a code outside that range leaves the column null.
                sql.Append("case pagado when 0 then 'NO' else 'SI' end as pagado, ");
                sql.Append("usuarioPago, ");
                sql.Append("case estatus when 0 then 'GUARDADO' when 1 then 'CANCELADO' when 2 then 'COTIZACION' when 3 then 'PAGADO' when 4 then 'PAGADO PARCIAL' end as estatus, ");
                // Tickets carry no separate print date here, so the creation time fills
                // fechaImpresion to keep the column aligned with the note and rental blocks.
                sql.Append("DATE_FORMAT(fechaCreacion,'%d/%m/%Y %H:%i:%s') as fechaImpresion, ");
                sql.Append("case pagado when 0 then '' else DATE_FORMAT(fechaPago,'%d/%m/%Y %H:%i:%s') end as fechaPago, ");
                // The constant 1 tags ticket rows; notes and rentals use 2, and returns use 3. The
                // detailed ordering sorts on this column first.
                sql.Append("1 as elemento, ");
                sql.Append("consecutivo as conse, ");
                // Tickets have no destination branch here, so frente is empty and esExpress is a
                // fixed NO. Both columns exist only to match the shape of the union.
                sql.Append("'' as frente, ");
                sql.Append("usuarioCreacion, ");
                sql.Append("'NO' as esExpress ");
                sql.Append(string.Format("from {0} A ", Objetos.Tablas.TICKET));
                // The identificador column is compared against dates rendered as yyMMdd, so
                // 2024-03-05 becomes 240305.
                sql.Append(string.Format("where identificador between {0:yyMMdd} and {1:yyMMdd} ", reporteDTO.fechaInicio, reporteDTO.fechaFin));
                // Only the ticket block carries a branch condition; the note, rental and returns
                // selects below have none.
                sql.Append(string.Format("and idSucursal={0} ", reporteDTO.sucursal.idSucursal));
                // atiende must not be null; an empty or blank value skips the seller filter.
                if (reporteDTO.atiende.Trim().Length > 0)
                {
                    // The seller is compared with usuarioCreacion, not with the atiende column
                    // that is shown. It goes through escaparTexto so that an embedded quote stays
                    // inside the literal.
                    sql.Append(string.Format("and usuarioCreacion='{0}' ", escaparTexto(reporteDTO.atiende)));
                }
            }
            // With idDocumento 3 both ticket and delivery-note blocks are emitted, so they must be
            // joined here before the second select starts.
            if (reporteDTO.elemento.idDocumento == 3)
            {
                // The leading and trailing spaces keep the keyword apart from the fragments on
                // either side.
                sql.Append(" union all ");
            }
            //Remisiones
            if (reporteDTO.elemento.idDocumento == 2 || reporteDTO.elemento.idDocumento == 3)
            {
                tipo = 2;
                // The folio prefix follows A.tipo: 1 gives R-, 2 gives C-, 4 gives L- and anything
                // else N-, followed by six-digit padding. So tipo 2 with consecutivo 45 renders as
                // C-000045.
                sql.Append("select distinct A.idRemision as idElemento, ");
                sql.Append("concat(case A.tipo when 1 then 'R-' when 2 then 'C-' when 4 then 'L-' else 'N-' end,lpad(A.consecutivo,6,'0')) as consecutivo, ");
                // MySQL concat returns null if any part is null, so a person missing a surname
                // gives a null customer.
                sql.Append("concat(C.nombre,' ', C.apellidoPaterno, ' ', C.apellidoMaterno) as cliente, ");
                sql.Append("upper(A.atiende) as atiende, ");
                sql.Append("DATE_FORMAT(A.fechaCreacion,'%d/%m/%Y %H:%i:%s') as fecha, ");
                sql.Append("A.total as monto, ");
                sql.Append("A.numeroImpresion, ");
                sql.Append("(case A.pagado when 0 then 'NO' else 'SI' end) as pagado, ");
                sql.Append("A.usuarioPago, ");
                sql.Append("case A.estatus when 0 then 'GUARDADO' when 1 then 'CANCELADO' when 2 then 'COTIZACION' when 3 then 'PAGADO' when 4 then 'PAGADO PARCIAL' end as estatus, ");
                // The print date comes from the flow row D and is shown only when the note's
                // impreso flag is 1; otherwise the column is an empty string.
                sql.Append("case A.impreso when 1 then DATE_FORMAT(D.fechaImpreso,'%d/%m/%Y %H:%i:%s') else '' end as fechaImpresion, ");
                sql.Append("case A.pagado when 0 then '' else DATE_FORMAT(A.fechaPago,'%d/%m/%Y %H:%i:%s') end as fechaPago, ");
                sql.Append("2 as elemento, ");
                sql.Append("A.consecutivo as conse, ");
                // When the note has a shipment row, frente shows the destination branch's
                // abbreviation; notes without one get an empty string.
                sql.Append("(case when E.idEnvio is null then '' else F.abreviatura end) as frente, ");
                sql.Append("A.usuarioCreacion, ");
                sql.Append("(case A.envioExpress when 0 then 'NO' else 'SI' end) as esExpress ");
                sql.Append(string.Format("from {0} A ", Objetos.Tablas.REMISION));
                // These three inner joins drop any note that lacks a customer, a person or a flow
                // row. The shipment and branch joins below are left joins, so notes without a
                // shipment still appear.
                sql.Append(string.Format("inner join {0} B on (A.idCliente=B.idCliente) ", Objetos.Tablas.CLIENTE));
                sql.Append(string.Format("inner join {0} C on (B.idPersona=C.idPersona) ", Objetos.Tablas.PERSONA));
                sql.Append(string.Format("inner join {0} D on (A.idRemision=D.idRemision) ", Objetos.Tablas.FLUJO_REMISION));
                sql.Append(string.Format("left join {0} E on (A.idRemision=E.idRemision) ", Objetos.Tablas.ENVIO));
                sql.Append(string.Format("left join {0} F on (E.idSucursalDestino=F.idSucursal) ", Objetos.Tablas.SUCURSAL));
                // where 1=1 lets each following condition start with and, whichever of them is
                // appended.
                sql.Append("where 1=1 ");
                // A folio search only applies when reporting delivery notes alone; with both
                // document types the date range is used instead.
                if (reporteDTO.consecutivo > 0 && reporteDTO.elemento.idDocumento == 2)
                {
                    // A folio search replaces the date range entirely, so the report then lists
                    // that folio regardless of when it was created.
                    sql.Append(string.Format("and A.consecutivo={0} ", reporteDTO.consecutivo));
                }
                else
                {
                    // Grouped reports filter only by creation date; detailed ones also include
                    // notes printed inside the range.
                    if (reporteDTO.agrupar)
                    {
                        // The C# format writes the bounds in the same yyyy-MM-dd pattern that
                        // DATE_FORMAT produces on the column side. Both ends of the range
                        // therefore compare as whole, inclusive days.
                        sql.Append(string.Format("and (DATE_FORMAT(A.fechaCreacion,'%Y-%m-%d') between '{0:yyyy-MM-dd}' and '{1:yyyy-MM-dd}') ", reporteDTO.fechaInicio, reporteDTO.fechaFin));
                    }
                    else
                    {
                        // Example: for a range of one week, a note created a month earlier but
                        // printed inside that week is listed through the second half of the or.
                        // The grouped version would skip it.
                        sql.Append(string.Format("and (DATE_FORMAT(A.fechaCreacion,'%Y-%m-%d') between '{0:yyyy-MM-dd}' and '{1:yyyy-MM-dd}' or DATE_FORMAT(D.fechaImpreso,'%Y-%m-%d') between '{0:yyyy-MM-dd}' and '{1:yyyy-MM-dd}') ", reporteDTO.fechaInicio, reporteDTO.fechaFin));
                    }
                }
                // The format renders and A.consecutivo > 0, which leaves out rows whose folio is 0
                // or negative.
                sql.Append(string.Format("and A.consecutivo > {0} ", 0));
                if (reporteDTO.atiende.Trim().Length > 0)
                {
                    sql.Append(string.Format("and A.usuarioCreacion='{0}' ", escaparTexto(reporteDTO.atiende)));
                }
                // Rentals are always reported together with delivery notes, under the same
                // elemento 2 but with their own A- prefix.
                sql.Append(" union all ");
                sql.Append("select \tdistinct A.idRenta as idElemento, ");
                // Rental 123 renders as A-000123.
                sql.Append("concat('A-',lpad(A.consecutivo,6,'0')) as consecutivo, ");
                sql.Append("concat(C.nombre,' ', C.apellidoPaterno, ' ', C.apellidoMaterno) as cliente, ");
                sql.Append("upper(A.atiende) as atiende, ");
                sql.Append("DATE_FORMAT(A.fechaCreacion,'%d/%m/%Y %H:%i:%s') as fecha, ");
                sql.Append("A.total as monto, A.numeroImpresion, (case A.pagado when 0 then 'NO' else 'SI' end) as pagado, ");
                sql.Append("A.usuarioPago, ");
                sql.Append("case A.estatus when 0 then 'GUARDADO' when 1 then 'CANCELADO' when 2 then 'COTIZACION' when 3 then 'PAGADO' when 4 then 'PAGADO PARCIAL' end as estatus, ");
                sql.Append("case A.impreso when 1 then DATE_FORMAT(D.fechaImpreso,'%d/%m/%Y %H:%i:%s') else '' end as fechaImpresion, ");
                // Rentals get elemento 2, the same tag as notes, so they sort together with them.
                sql.Append("case A.pagado when 0 then '' else DATE_FORMAT(A.fechaPago,'%d/%m/%Y %H:%i:%s') end as fechaPago, 2 as elemento, ");
                // Rentals have no shipment join here, so frente is always empty.
                sql.Append("A.consecutivo as conse, '' as frente, ");
                sql.Append("A.usuarioCreacion, (case A.envioExpress when 0 then 'NO' else 'SI' end) as esExpress ");
                sql.Append(string.Format("from {0} A ", Objetos.Tablas.RENTA));
                sql.Append(string.Format("inner join {0} B on (A.idCliente=B.idCliente) ", Objetos.Tablas.CLIENTE));
                sql.Append(string.Format("inner join {0} C on (B.idPersona=C.idPersona) ", Objetos.Tablas.PERSONA));
                // Rental flow rows are looked up in the same flow table as notes, by matching the
                // rental id against idRemision.
                sql.Append(string.Format("inner join {0} D on (A.idRenta=D.idRemision) ", Objetos.Tablas.FLUJO_REMISION));
                sql.Append("where 1=1 ");
                // With a folio search, the same number is matched in both notes and rentals, so a
                // note and a rental that share that consecutivo both appear.
                if (reporteDTO.consecutivo > 0 && reporteDTO.elemento.idDocumento == 2)
                {
                    sql.Append(string.Format("and A.consecutivo={0} ", reporteDTO.consecutivo));
                }
                else
                {
                    if (reporteDTO.agrupar)
                    {
                        sql.Append(string.Format("and (DATE_FORMAT(A.fechaCreacion,'%Y-%m-%d') between '{0:yyyy-MM-dd}' and '{1:yyyy-MM-dd}') ", reporteDTO.fechaInicio, reporteDTO.fechaFin));
                    }
                    else
                    {
                        sql.Append(string.Format("and (DATE_FORMAT(A.fechaCreacion,'%Y-%m-%d') between '{0:yyyy-MM-dd}' and '{1:yyyy-MM-dd}' or DATE_FORMAT(D.fechaImpreso,'%Y-%m-%d') between '{0:yyyy-MM-dd}' and '{1:yyyy-MM-dd}') ", reporteDTO.fechaInicio, reporteDTO.fechaFin));
                    }
                }
                sql.Append(string.Format("and A.consecutivo > {0} ", 0));
                if (reporteDTO.atiende.Trim().Length > 0)
                {
                    sql.Append(string.Format("and A.usuarioCreacion='{0}' ", escaparTexto(reporteDTO.atiende)));
                }
            }
            // Resetting tipo to 0 makes the returns block below unfiltered by document type when
            // both kinds were requested.
            if (reporteDTO.elemento.idDocumento == 3)
            {
                tipo = 0;
            }
            // Returns are only listed in the detailed report; the grouped totals exclude them.
            if (!reporteDTO.agrupar)
            {
                // Appending the returns block extends the union; its columns mirror the 17 columns
                // of the blocks above.
                sql.Append(" union all ");
                sql.Append("select distinct A.idElemento, concat('D-',lpad(consecutivo,3,'0')) as consecutivo, 'N/A' as cliente, ");
                // For a return, the atiende column is built from the seller in upper case and -
                // DEV[. It then adds the source type (1 TICKET, 2 REMISION, 3 FRENTE, 4 LIBRE,
                // else -), the source folio and its date as dd/mm/yyyy, then ].
                sql.Append("concat(upper(A.atiende),' - DEV[', (case elemento when 1 then 'TICKET' when 2 then 'REMISION' when 3 then 'FRENTE' when 4 then 'LIBRE' else '-' end ),' ',consecutivoElemento,'-',DATE_FORMAT(fechaElemento,'%d/%m/%Y'),']' ) as atiende, DATE_FORMAT(A.fechaCreacion,'%d/%m/%Y %H:%i:%s') as fecha, A.monto, 1 as numeroImpresion, ");
                sql.Append("'N/A' as pagado, 'N/A' as usuarioPago, 'DEVUELTO' as estatus, '' as fechaImpresion, '' as fechaPago, ");
                // Returns are tagged elemento 3, so in the detailed ordering they come after
                // tickets (1) and notes (2).
                sql.Append("3 as elemento, ");
                sql.Append("A.consecutivo as conse, ");
                sql.Append("'' as frente, ");
                sql.Append("A.usuarioCreacion, ");
                sql.Append("'NO' as esExpress ");
                sql.Append(string.Format("from {0} A ", Objetos.Tablas.DEVOLUCION));
                sql.Append("where 1=1 ");
                // Returns are filtered only by creation date; no branch or folio condition applies
                // to them.
                sql.Append(string.Format("and (DATE_FORMAT(A.fechaCreacion,'%Y-%m-%d') between '{0:yyyy-MM-dd}' and '{1:yyyy-MM-dd}' ) ", reporteDTO.fechaInicio, reporteDTO.fechaFin));
                // tipo is 1 or 2 only when a single document type was requested. For idDocumento 3
                // it was reset to 0, and returns of every type are kept.
                if (tipo > 0)
                {
                    // For this branch id, returns are kept only for the ticket report; "1 = 0"
                    // empties the returns block otherwise.
                    if (reporteDTO.sucursal.idSucursal == 100020)
                    {
                        if (tipo != 1)
                        {
                            sql.Append("and 1 = 0 ");
                        }
                    }
                    else
                    {
                        // Returns for delivery notes also take elemento 3, and for tickets
                        // elemento 4, in addition to their own type.
                        if (tipo == 2)
                        {
                            // With tipo 2 the text reads and elemento in (2,3).
                            sql.Append(string.Format("and elemento in ({0},3) ", tipo));
                        }
                        else
                        {
                            // With tipo 1 the text reads and elemento in (1,4).
                            sql.Append(string.Format("and elemento in ({0},4) ", tipo));
                        }
                    }
                }
            }
            // This filter attaches to whichever select was appended last, so every branch above
            // must end with an open where clause using alias A.
            if (reporteDTO.atiende.Trim().Length > 0)
            {
                // When no returns block was added, this repeats a condition the last select
                // already has, which leaves its rows unchanged.
                sql.Append(string.Format("and A.usuarioCreacion='{0}' ", escaparTexto(reporteDTO.atiende)));
            }
            // Ordering is added only to the detailed report. In the grouped report the text
            // becomes a derived table, which gets its own ordering clause.
            if (!reporteDTO.agrupar)
            {
                // Sorts by the elemento column, then by the folio descending; these ordinals
                // depend on the column order of every select.
                sql.Append("order by 13 asc,14 desc ");
            }
            if (reporteDTO.agrupar)
            {
                // Wraps everything built so far as a subquery and totals by user, folding every
                // non-cancelled status into PAGADO.
                sql.Insert(0, "select A.usuarioCreacion,sum(monto) as monto, (case A.estatus when 'CANCELADO' then A.estatus else 'PAGADO' end ) as estatus, count(0) as cuantos from ( ");
                // Example: one user has rows of 100 and 50 whose status is anything but CANCELADO,
                // and one CANCELADO row of 20. That user gets two rows: PAGADO with monto 150 and
                // cuantos 2, and CANCELADO with monto 20 and cuantos 1. order by 2 puts the
                // largest sums first.
                sql.Append(") A group by A.usuarioCreacion, (case A.estatus when 'CANCELADO' then A.estatus else 'PAGADO' end ) order by 2 desc");
            }
            return sql;
        }

        public StringBuilder reporteCalendarioConteo(TipoReporte tipoReporte, bool muestraExistencia, bool mostrarProductosReferenciados,string claveUbicacion)
        {
            StringBuilder resultado = new StringBuilder();
            resultado.Append("select A.codigoInterno as 'CODIGO', ");
            resultado.Append("A.descripcion as 'PRODUCTOS', ");

            if (!muestraExistencia)
            {
                resultado.Append("'' as 'PRIMER CONTEO', ");
                resultado.Append("'' as 'SEGUNDO CONTEO', ");
            }
            else
            {
            resultado.Append("'' as 'FISICO', ");
            // truncate cuts rather than rounds, so a stock of 12.349 shows as 12.34.
            resultado.Append("truncate(B.existencia,2) as 'SISTEMA',");

            }
            resultado.Append("'' as 'TRANSITO', ");
            resultado.Append("'' as 'DIFERENCIA', ");
            resultado.Append("'' as 'CAUSA DE LA DIFERENCIA', ");
            // The location description is aliased without as, which MySQL accepts.
            resultado.Append("C.descripcion UBICACION ");
            resultado.Append(string.Format("from {0} A ", Objetos.Tablas.PRODUCTO));
            resultado.Append(string.Format("inner join {0} B on (A.idProducto=B.idProducto) ", Objetos.Tablas.PRODUCTO_SUCURSAL));
            resultado.Append(string.Format("inner join {0} C on (C.idUbicacion=B.idUbicacion) ", Objetos.Tablas.UBICACION));

            if (mostrarProductosReferenciados)
            {
                StringBuilder subQuery = new StringBuilder();
                subQuery.Append("select productoReferencia as idProducto ");
                subQuery.Append(string.Format("from {0} A ", Objetos.Tablas.PRODUCTO));
                subQuery.Append("where A.estatus=1 ");
                // The subquery has no distinct, so a product referenced by two active products
                // joins twice and appears twice on the sheet.
                resultado.Append(string.Format("inner join ({0}) D on (D.idProducto=A.idProducto) ", subQuery));
            }
            resultado.Append("where 1=1 ");
            resultado.Append("and B.idSucursal=@idSucursal ");
            // Keys "A" and "B" filter by product classification instead of location, and then
            // @claveUbicacion is not used.
            if (claveUbicacion == "A" || claveUbicacion == "B")
            {
                // Only the literals A or B reach this line, so the formatted text is one of those
                // two values.
                resultado.Append(string.Format("and B.clasificacion='{0}' ", claveUbicacion));
            }
            else
            {
                // For any other key, including null, the caller must bind @claveUbicacion, which
                // is compared with the location's claveUbicacion.
                resultado.Append("and C.claveUbicacion=@claveUbicacion ");
            }
            resultado.Append("and A.estatus=1 ");
            resultado.Append("order by A.descripcion ");
            return resultado;
        }

        public StringBuilder reporteProductos(long idUbicacion)
        {
            StringBuilder resultado = new StringBuilder();
            resultado.Append("select A.codigoInterno,A.codigoBarra,A.descripcion,A.descripcion2,A.precioVenta,A.precioCompra,A.codigoCompuesto, ");
            resultado.Append("A.codigoFiscal,B.reorden,B.existencia,E.descripcion as ubicacion,B.clasificacion, ");
            resultado.Append("concat(D.nombre,' ',D.apellidoPaterno,' ',D.apellidoMaterno) as proveedor, ");
            resultado.Append("F.descripcion as Familia, ");
            resultado.Append("G.descripcion as SubFamilia ");
            resultado.Append(string.Format("from {0} A ", Objetos.Tablas.PRODUCTO));
            resultado.Append(string.Format("inner join {0} B on (A.idProducto=B.idProducto) ", Objetos.Tablas.PRODUCTO_SUCURSAL));
            resultado.Append(string.Format("inner join {0} C on (A.idProveedor=C.idProveedor) ", Objetos.Tablas.PROVEEDOR));
            resultado.Append(string.Format("inner join {0} D on (C.idPersona=D.idPersona) ", Objetos.Tablas.PERSONA));
            resultado.Append(string.Format("inner join {0} E on (B.idUbicacion=E.idUbicacion) ", Objetos.Tablas.UBICACION));
            resultado.Append(string.Format("inner join {0} F on (A.idLinea=F.IdLinea) ", Objetos.Tablas.LINEA));
            resultado.Append(string.Format("inner join {0} G on (A.idSubLinea=G.idSubLinea) ", Objetos.Tablas.SUBLINEA));
            resultado.Append("where 1=1 ");
            resultado.Append("and B.idSucursal=@idSucursal ");
            resultado.Append("and B.estatus=1 ");
            resultado.Append("and A.estatus=1 ");
            if (idUbicacion > 0)
            {
                resultado.Append(string.Format("and B.idUbicacion={0} ", idUbicacion));
            }
            resultado.Append("order by A.descripcion ");
            return resultado;
        }

        public StringBuilder reporteProductoAyB()
        {
            StringBuilder resultado = new StringBuilder();
            resultado.Append("Select B.codigoInterno as Codigo, ");
            resultado.Append("B.descripcion as Nombre, ");
            resultado.Append("C.descripcion as UnidadCompra, ");
            resultado.Append("A.montoVendido as Ventas, ");
            resultado.Append("A.cantidadVendida, ");
            resultado.Append("A.porcentaje as 'porcentaje', ");
            // The running percentage is read as stored; the query does not recompute it.
            resultado.Append("A.sumaPorcentaje as 'porcentajeAcumulado', ");
            resultado.Append("A.clasificacion as 'Clasificacion', ");
            resultado.Append("B.precioVenta as 'PrecioUnitario' ");
            resultado.Append(string.Format("from {0} A ", Objetos.Tablas.PRODUCTO_CLASIFICACION));
            resultado.Append(string.Format("inner join {0} B on (A.idProducto=B.idProducto) ", Objetos.Tablas.PRODUCTO));
            resultado.Append(string.Format("inner join {0} C on (B.idUnidadCompra=C.idUnidadCompra) ", Objetos.Tablas.UNIDAD_COMPRA));
            resultado.Append("where A.idCalendarioClasificacion=@idCalendarioClasificacion ");
            resultado.Append("and B.estatus=1 ");
            resultado.Append("and A.idSucursal=@idSucursal ");
            resultado.Append("order by A.clasificacion,A.porcentaje desc ");
            return resultado;
        }

        public StringBuilder reporteMaximosMinimos()
        {
            StringBuilder resultado = new StringBuilder();
            resultado.Append("select \tB.codigoInterno as 'CODIGO', ");//       0
            resultado.Append("B.descripcion as 'DESCRIPCION DEL PRODUCTO', ");//      1
            resultado.Append("D.descripcion as 'U.C', ");//      2
            // restriccionCompra carries no table alias, so it must exist in only one of the four
            // joined tables.
            resultado.Append("restriccionCompra as 'RESTRICCION DE COMPRA', ");//     3
            resultado.Append("A.cantidadVendida as 'VENTAS EN UNIDADES DE LOS ULTIMOS 6 MESES', ");//     4
            resultado.Append("truncate(A.porcentaje,3) as '% ', ");//     5
            resultado.Append("A.clasificacion as 'CLASIFICACION', ");//    6
            // Divides units sold by the calendar's length in days; a calendar whose start and end
            // dates match gives a zero divisor.
            resultado.Append("truncate(A.cantidadVendida/datediff(C.fechaFinal,C.fechaInicial),2) as 'PROM VENTA DIARIA (U.C.)', ");//   7
            resultado.Append("B.diasEntregaProveedor as 'DIAS DE ENTREGA DEL PROVEEDOR', ");//   8
            resultado.Append("B.diasSeguridad as 'DIAS DE SEGURIDAD', ");//  9
            resultado.Append("B.cicloRevision as 'CICLO DE REVISION', ");// 10
            resultado.Append("truncate(B.minimo,3) as 'INVENTARIO MINIMO', ");// 11
            resultado.Append("truncate(B.maximo,3) as 'INVENTARIO MAXIMO' ");// 12
            resultado.Append(string.Format("from {0} A ", Objetos.Tablas.PRODUCTO_CLASIFICACION));
            resultado.Append(string.Format("inner join {0} B on (A.idProducto=B.idProducto) ", Objetos.Tablas.PRODUCTO));
            resultado.Append(string.Format("inner join {0} C on (A.idCalendarioClasificacion=C.idCalendarioClasificacion) ", Objetos.Tablas.CALENDARIO_CLASIFICACION));
            resultado.Append(string.Format("inner join {0} D on (B.idUnidadCompra=D.idUnidadCompra) ", Objetos.Tablas.UNIDAD_COMPRA));
            resultado.Append("where A.idCalendarioClasificacion=@idCalendarioClasificacion ");
            resultado.Append("and B.estatus=1 ");
            resultado.Append("and A.idSucursal=@idSucursal ");
            return resultado;
        }

        public StringBuilder reporteReferenciados()
        {
            StringBuilder resultado = new StringBuilder();
            resultado.Append("select \tA.codigoInterno,A.descripcion,A.cantidadVenta,C.codigoInterno as codigoReferencia, ");
            resultado.Append("C.descripcion as descripcionReferencia,C.cantidadVenta as cantidadVentaReferencia ");
            resultado.Append(string.Format("from {0} A ", Objetos.Tablas.PRODUCTO));
            resultado.Append(string.Format("inner join {0} B on (A.idProducto=B.idProducto) ", Objetos.Tablas.PRODUCTO_SUCURSAL));
            resultado.Append(string.Format("inner join {0} C on (A.productoreferencia=C.idProducto and B.estatus=1) ", Objetos.Tablas.PRODUCTO));
            resultado.Append("where B.idSucursal=@idSucursal ");
            resultado.Append("and A.estatus=1 ");
            resultado.Append("order by A.descripcion ");
            return resultado;
        }

        public StringBuilder reporteValorInventario(long idUbicacion)
        {
            StringBuilder resultado = new StringBuilder();
            resultado.Append("select D.claveUbicacion as Zona,format(sum((A.existencia*A.precioCompra)),2) as ValorInventario ");
            resultado.Append(string.Format("from {0} A ", Objetos.Tablas.PRODUCTO));
            resultado.Append(string.Format("inner join {0} B on (A.idProducto=B.idProducto) ", Objetos.Tablas.PRODUCTO_SUCURSAL));
            resultado.Append(string.Format("inner join (select distinct productoReferencia as idProductoReferencia ", Objetos.Tablas.PROVEEDOR));
            resultado.Append(string.Format("from {0} A ", Objetos.Tablas.PRODUCTO));
            resultado.Append("where A.estatus=1) C on (A.idProducto=C.idProductoReferencia) ");
            resultado.Append(string.Format("inner join {0} D on (D.idUbicacion=B.idUbicacion) ", Objetos.Tablas.UBICACION));
            resultado.Append("where 1=1 ");
            resultado.Append("and A.estatus=1 ");
            resultado.Append("and B.idSucursal=@idSucursal ");
            if (idUbicacion > 0)
            {
                // An idUbicacion above 0 restricts the total to that location and is written into
                // the text.
                resultado.Append(string.Format("and B.idUbicacion={0} ", idUbicacion));
            }
            else
            {
                resultado.Append("and B.idUbicacion=B.idUbicacion ");
            }
            // Grouping by location key gives one row per key, so several locations sharing a key
            // are added together.
            resultado.Append("group by D.claveUbicacion ");
            resultado.Append("order by D.claveUbicacion,A.descripcion ");
            return resultado;
        }


        //Sección de reportes de cancelaciones
        //Tickets cancelados
        public StringBuilder reporteTicketsCancelados()
        {
            // Lists every product line of tickets at @idSucursal whose cancellation day falls
            // between @fechaInicio and @fechaFin, ordered by ticket id. Each row has seller,
            // canceller, folio, quantities, amounts and reason. The cancellation day is rendered
            // as yyyy-mm-dd text before the comparison. Ticket lines are matched on ticket id and
            // branch together.
            StringBuilder resultado = new StringBuilder();

            resultado.Append("select \tA.atiende as 'U. Venta', ");
            resultado.Append("A.usuarioCancelacion as 'U. Canc.', ");
            resultado.Append("A.consecutivo as Folio, ");
            resultado.Append("A.fechaCreacion as 'F. Creacion', ");
            resultado.Append("C.descripcion as Producto, ");
            resultado.Append("B.Cantidad as 'Cant.', ");
            resultado.Append("B.importe as Monto, ");
            resultado.Append("B.total as Total, ");
            resultado.Append("A.fechaCancelacion as 'F. Canc.', ");
            resultado.Append("A.motivoCancelacion as 'M. Cancelacion'");
            resultado.Append(string.Format("from {0} A ", Objetos.Tablas.TICKET));
            resultado.Append(string.Format("inner join {0} B on (A.idTicket=B.idTicket and A.idSucursal=B.idSucursal) ", Objetos.Tablas.PRODUCTO_TICKET));
            resultado.Append(string.Format("inner join {0} C on (B.idProducto=C.idProducto) ", Objetos.Tablas.PRODUCTO));
            resultado.Append("where DATE_FORMAT(A.fechaCancelacion,'%Y-%m-%d') between @fechaInicio and @fechaFin ");
            resultado.Append("and A.idSucursal=@idSucursal ");
            resultado.Append("order by A.idTicket ");
            return resultado;
        }

        //Remisiones cancelados y tickets
        public StringBuilder reporteRemisionesCanceladas()
        {
            // Lists the product lines of delivery notes cancelled at @idSucursal between
            // @fechaInicio and @fechaFin, followed by those of cancelled rentals, each with
            // customer name and phone. Both selects return the same 13 columns in the same order,
            // as union all requires. Rental rows get the fixed type ANDAMIO. Notes spell out
            // A.tipo: 1 PEDIDO, 2 CRÉDITO, 3 NOTA SIN ENVÍO, 4 CLIENTE SE LO LLEVA, else N/A. No
            // ORDER BY is set.
            StringBuilder resultado = new StringBuilder();

            resultado.Append("select \tA.atiende as 'U. Venta',");
            resultado.Append("A.usuarioCancelacion as 'U. Canc.', ");
            resultado.Append("A.consecutivo as Folio, ");
            resultado.Append("A.fechaCreacion as 'F. Creacion', ");
            resultado.Append("concat(E.nombre,' ',E.apellidoPaterno,' ',E.apellidoMaterno) as Cliente, ");
            resultado.Append("D.telefono as Telefono, ");
            resultado.Append("C.descripcion as Producto, ");
            resultado.Append("B.Cantidad as 'Cant.', ");
            resultado.Append("B.importe as Monto, ");
            resultado.Append("B.total as Total, ");
            resultado.Append("(case A.tipo when 1 then 'PEDIDO' when 2 then 'CRÉDITO' when 3 then 'NOTA SIN ENVÍO' when 4 then 'CLIENTE SE LO LLEVA' else 'N/A' end) as Tipo, ");
            resultado.Append("A.fechaCancelacion as 'F. Canc.', ");
            resultado.Append("A.motivoCancelacion as 'M. Cancelacion'");
            resultado.Append(string.Format("from {0} A ", Objetos.Tablas.REMISION));
            resultado.Append(string.Format("inner join {0} B on (A.idRemision=B.idRemision) ", Objetos.Tablas.PRODUCTO_REMISION));
            resultado.Append(string.Format("inner join {0} C on (B.idProducto=C.idProducto) ", Objetos.Tablas.PRODUCTO));
            resultado.Append(string.Format("inner join {0} D on (A.idCliente=D.idCliente) ", Objetos.Tablas.CLIENTE));
            resultado.Append(string.Format("inner join {0} E on (D.idPersona=E.idPersona) ", Objetos.Tablas.PERSONA));
            resultado.Append("where DATE_FORMAT(A.fechaCancelacion,'%Y-%m-%d') between @fechaInicio and @fechaFin ");
            resultado.Append("and A.idSucursal=@idSucursal ");
            // The column names of the result come from the first select; the aliases in the rental
            // select do not change them.
            resultado.Append("union all ");
            resultado.Append("select \tA.atiende as 'U. Venta', ");
            resultado.Append("A.usuarioCancelacion as 'U. Canc.', ");
            resultado.Append("A.consecutivo as Folio, ");
            resultado.Append("A.fechaCreacion as 'F. Creacion', ");
            resultado.Append("concat(E.nombre,' ',E.apellidoPaterno,' ',E.apellidoMaterno) as Cliente, ");
            resultado.Append("D.telefono as Telefono, ");
            resultado.Append("C.descripcion as Producto, ");
            resultado.Append("B.Cantidad as 'Cant.', ");
            resultado.Append("B.importe as Monto, ");
            resultado.Append("B.total as Total, ");
            resultado.Append("'ANDAMIO' as Tipo, ");
            resultado.Append("A.fechaCancelacion as 'F. Canc.', ");
            resultado.Append("A.motivoCancelacion as 'M. Cancelacion' ");
            resultado.Append(string.Format("from renta A ", Objetos.Tablas.RENTA));
            resultado.Append(string.Format("inner join {0} B on (A.idRenta=B.idRenta) ", Objetos.Tablas.PRODUCTO_RENTA));
            resultado.Append(string.Format("inner join {0} C on (B.idProducto=C.idProducto) ", Objetos.Tablas.PRODUCTO));
            resultado.Append(string.Format("inner join {0} D on (A.idCliente=D.idCliente) ", Objetos.Tablas.CLIENTE));
            resultado.Append(string.Format("inner join {0} E on (D.idPersona=E.idPersona) ", Objetos.Tablas.PERSONA));
            resultado.Append("where DATE_FORMAT(A.fechaCancelacion,'%Y-%m-%d') between @fechaInicio and @fechaFin ");
            resultado.Append("and A.idSucursal=@idSucursal ");
            return resultado;
        }

        public StringBuilder reporteTicketsRemisionesCancelaciones()
        {
            // Extends the report of cancelled notes and rentals with a third select of cancelled
            // ticket lines. Tickets have no customer, so Cliente and Telefono are empty strings
            // and Tipo is TICKET. All three selects keep the same 13 columns in the same order and
            // share the branch and cancellation-date conditions. The rows are returned without
            // ordering.
            StringBuilder resultado = new StringBuilder();

            resultado.Append("select \tA.atiende as 'U. Venta',");
            resultado.Append("A.usuarioCancelacion as 'U. Canc.', ");
            resultado.Append("A.consecutivo as Folio, ");
            resultado.Append("A.fechaCreacion as 'F. Creacion', ");
            resultado.Append("concat(E.nombre,' ',E.apellidoPaterno,' ',E.apellidoMaterno) as Cliente, ");
            resultado.Append("D.telefono as Telefono, ");
            resultado.Append("C.descripcion as Producto, ");
            resultado.Append("B.Cantidad as 'Cant.', ");
            resultado.Append("B.importe as Monto, ");
            resultado.Append("B.total as Total, ");
            resultado.Append("(case A.tipo when 1 then 'PEDIDO' when 2 then 'CRÉDITO' when 3 then 'NOTA SIN ENVÍO' when 4 then 'CLIENTE SE LO LLEVA' else 'N/A' end) as Tipo, ");
            resultado.Append("A.fechaCancelacion as 'F. Canc.', ");
            resultado.Append("A.motivoCancelacion as 'M. Cancelacion'");
            resultado.Append(string.Format("from {0} A ", Objetos.Tablas.REMISION));
            resultado.Append(string.Format("inner join {0} B on (A.idRemision=B.idRemision) ", Objetos.Tablas.PRODUCTO_REMISION));
            resultado.Append(string.Format("inner join {0} C on (B.idProducto=C.idProducto) ", Objetos.Tablas.PRODUCTO));
            resultado.Append(string.Format("inner join {0} D on (A.idCliente=D.idCliente) ", Objetos.Tablas.CLIENTE));
            resultado.Append(string.Format("inner join {0} E on (D.idPersona=E.idPersona) ", Objetos.Tablas.PERSONA));
            resultado.Append("where DATE_FORMAT(A.fechaCancelacion,'%Y-%m-%d') between @fechaInicio and @fechaFin ");
            resultado.Append("and A.idSucursal=@idSucursal ");
            resultado.Append("union all ");
            resultado.Append("select \tA.atiende as 'U. Venta', ");
            resultado.Append("A.usuarioCancelacion as 'U. Canc.', ");
            resultado.Append("A.consecutivo as Folio, ");
            resultado.Append("A.fechaCreacion as 'F. Creacion', ");
            resultado.Append("concat(E.nombre,' ',E.apellidoPaterno,' ',E.apellidoMaterno) as Cliente, ");
            resultado.Append("D.telefono as Telefono, ");
            resultado.Append("C.descripcion as Producto, ");
            resultado.Append("B.Cantidad as 'Cant.', ");
            resultado.Append("B.importe as Monto, ");
            resultado.Append("B.total as Total, ");
            resultado.Append("'ANDAMIO' as Tipo, ");
            resultado.Append("A.fechaCancelacion as 'F. Canc.', ");
            resultado.Append("A.motivoCancelacion as 'M. Cancelacion' ");
            resultado.Append(string.Format("from renta A ", Objetos.Tablas.RENTA));
            resultado.Append(string.Format("inner join {0} B on (A.idRenta=B.idRenta) ", Objetos.Tablas.PRODUCTO_RENTA));
            resultado.Append(string.Format("inner join {0} C on (B.idProducto=C.idProducto) ", Objetos.Tablas.PRODUCTO));
            resultado.Append(string.Format("inner join {0} D on (A.idCliente=D.idCliente) ", Objetos.Tablas.CLIENTE));
            resultado.Append(string.Format("inner join {0} E on (D.idPersona=E.idPersona) ", Objetos.Tablas.PERSONA));
            resultado.Append("where DATE_FORMAT(A.fechaCancelacion,'%Y-%m-%d') between @fechaInicio and @fechaFin ");
            resultado.Append("and A.idSucursal=@idSucursal ");
            resultado.Append("union all ");
            resultado.Append("select \tA.atiende as 'U. Venta', ");
            resultado.Append("A.usuarioCancelacion as 'U. Canc.', ");
            resultado.Append("A.consecutivo as Folio, ");
            resultado.Append("A.fechaCreacion as 'F. Creacion', ");
            resultado.Append("'' as Cliente, ");
            resultado.Append("'' as Telefono, ");
            resultado.Append("C.descripcion as Producto, ");
            resultado.Append("B.Cantidad as 'Cant.', ");
            resultado.Append("B.importe as Monto, ");
            resultado.Append("B.total as Total, ");
            resultado.Append("'TICKET' as Tipo, ");
            resultado.Append("A.fechaCancelacion as 'F. Canc.', ");
            resultado.Append("A.motivoCancelacion as 'M. Cancelacion'");
            resultado.Append(string.Format("from {0} A ", Objetos.Tablas.TICKET));
            resultado.Append(string.Format("inner join {0} B on (A.idTicket=B.idTicket and A.idSucursal=B.idSucursal) ", Objetos.Tablas.PRODUCTO_TICKET));
            resultado.Append(string.Format("inner join {0} C on (B.idProducto=C.idProducto) ", Objetos.Tablas.PRODUCTO));
            resultado.Append("where DATE_FORMAT(A.fechaCancelacion,'%Y-%m-%d') between @fechaInicio and @fechaFin ");
            resultado.Append("and A.idSucursal=@idSucursal ");
            return resultado;
        }

        //Devoluciones y cancelaciones
        public StringBuilder reporteDevoluciones()
        {
            // Lists every product line of returns created at @idSucursal between @fechaInicio and
            // @fechaFin, ordered by creation time. Elemento reads TICKET only for 1, so any other
            // source code shows as REMISION. Estatus is VIG for 0 and CAN otherwise. Monto comes
            // from the line's subtotal column.
            StringBuilder resultado = new StringBuilder();
            resultado.Append("select \tA.atiende as 'U. Dev', ");
            resultado.Append("A.usuarioCreacion as 'U. Autoriza', ");
            resultado.Append("A.consecutivo as Folio, ");
            resultado.Append("A.FechaCreacion as 'F. Creacion', ");
            resultado.Append("C.descripcion as Producto, ");
            resultado.Append("(case A.elemento when 1 then 'TICKET' else 'REMISION' end) as Elemento, ");
            resultado.Append("A.consecutivoElemento as 'No. Elemen.', ");
            resultado.Append("A.fechaElemento as 'F. Elemen.', ");
            resultado.Append("B.Cantidad, ");
            resultado.Append("B.subtotal as Monto, ");
            resultado.Append("B.total as Total, ");
            resultado.Append("(case A.estatus when 0 then 'VIG' else 'CAN' end) as Estatus ");
            resultado.Append(string.Format("from {0} A ", Objetos.Tablas.DEVOLUCION));
            resultado.Append(string.Format("inner join {0} B on (A.idDevolucion=B.idDevolucion) ", Objetos.Tablas.PRODUCTO_DEVOLUCION));
            resultado.Append(string.Format("inner join {0} C on (B.idProducto=C.idProducto) ", Objetos.Tablas.PRODUCTO));
            resultado.Append("where DATE_FORMAT(A.fechaCreacion,'%Y-%m-%d') between @fechaInicio and @fechaFin ");
            resultado.Append("and A.idSucursal=@idSucursal ");
            resultado.Append("order by A.fechaCreacion ");
            return resultado;
        }

        //Remisiones por cliente
        public StringBuilder reporteRemisionesPorCliente(long idCliente, int idSegmentoCliente)
        {
            // Lists delivery notes and rentals created at @idSucursal between @fechaInicio and
            // @fechaFin, one row per document, with customer, segment and address. idCliente and
            // idSegmentoCliente above 0 are written into both halves as filters; 0 or less skips
            // them. The union is wrapped in a derived table so a single descending order on
            // consecutivo covers both sources.
            StringBuilder resultado = new StringBuilder();
            resultado.Append("select * from (  ");
            resultado.Append("select A.idRemision, A.atiende,  ");
            resultado.Append("A.numeroCotizacion, ");
            resultado.Append("A.consecutivo,  ");
            resultado.Append("DATE_FORMAT(A.fechaCreacion,'%d/%m/%Y %H:%i:%s') as fechaCreacion, ");
            resultado.Append("DATE_FORMAT(A.fechaEntrega,'%d/%m/%Y') as fechaEntrega,  ");
            resultado.Append("concat(C.nombre,' ',C.apellidoPaterno,' ',C.apellidoMaterno) as cliente,  ");
            resultado.Append("B.telefono,  ");
            resultado.Append("A.total,  ");
            // Type 1 reads REMISION, 2 CREDITO, 3 NOTA SIN ENVIO, and every other value CLIENTE SE
            // LO LLEVA.
            resultado.Append("(case A.tipo when 1 then 'REMISION' when 2 then 'CREDITO' when 3 then 'NOTA SIN ENVIO' else 'CLIENTE SE LO LLEVA' end) as tipo,  ");
            resultado.Append("(case A.estatus when 0 then 'GUARDADO' when 1 then 'CANCELADO' when 2 then 'COTIZACION' when 3 then 'PAGADO' when 4 then 'PAGADO PARCIAL' end) as estatus, ");
            resultado.Append("D.descripcion as segmento, ");
            resultado.Append("concat(E.calle,', #',E.numero,', ',F.descripcion,', ',G.descripcion) as direccion, ");
            resultado.Append("(case A.envioExpress when 0 then 'NO' else 'SI' end) as esExpress ");
            resultado.Append(string.Format("from {0} A ", Objetos.Tablas.REMISION));
            resultado.Append(string.Format("inner join {0} B on (A.idCliente=B.idCliente) ", Objetos.Tablas.CLIENTE));
            resultado.Append(string.Format("inner join {0} C on (B.idPersona=C.idPersona) ", Objetos.Tablas.PERSONA));
            resultado.Append(string.Format("inner join {0} D on (B.idSegmentoCliente=D.idSegmentoCliente) ", Objetos.Tablas.SEGMENTO_CLIENTE));
            resultado.Append(string.Format("inner join {0} E on (A.idDomicilio=E.idDomicilio) ", Objetos.Tablas.DOMICILIO));
            resultado.Append(string.Format("inner join {0} F on (E.idColonia=F.idColonia) ", Objetos.Tablas.COLONIA));
            resultado.Append(string.Format("inner join {0} G on (F.idMunicipio=G.idMunicipio) ", Objetos.Tablas.MUNICIPIO));
            // The address is built from street, number, colony and municipality. The state join H
            // adds no column; it only requires that a matching state exists.
            resultado.Append(string.Format("inner join {0} H on (H.idEstado=G.idEstado) ", Objetos.Tablas.ESTADO));
            resultado.Append("where DATE_FORMAT(A.fechaCreacion,'%Y-%m-%d') between @fechaInicio and @fechaFin ");
            if (idCliente > 0)
            {
                resultado.Append(string.Format("and A.idCliente={0} ", idCliente));
            }
            if (idSegmentoCliente > 0)
            {
                resultado.Append(string.Format("and B.idSegmentoCliente={0} ", idSegmentoCliente));
            }
            resultado.Append("and A.idSucursal=@idSucursal ");
            resultado.Append(" union all ");
            resultado.Append("select \tA.idRenta, A.atiende,  ");
            // Rentals have no quotation number, so 0 fills that column, and the rental start date
            // fills fechaEntrega. This keeps both halves at the same 14 columns.
            resultado.Append("0 as numeroCotizacion,  ");
            resultado.Append("A.consecutivo,  ");
            resultado.Append("DATE_FORMAT(A.fechaCreacion,'%d/%m/%Y %H:%i:%s') as fechaCreacion,  ");
            resultado.Append("DATE_FORMAT(A.fechaInicio,'%d/%m/%Y') as fechaEntrega,  ");
            resultado.Append("concat(C.nombre,' ',C.apellidoPaterno,' ',C.apellidoMaterno) as cliente,  ");
            resultado.Append("B.telefono,  ");
            resultado.Append("A.total,  ");
            resultado.Append("'ANDAMIO' as tipo,  ");
            resultado.Append("(case A.estatus when 0 then 'GUARDADO' when 1 then 'CANCELADO' when 2 then 'COTIZACION' when 3 then 'PAGADO' when 4 then 'PAGADO PARCIAL' end) as estatus,  ");
            resultado.Append("D.descripcion as segmento,  ");
            resultado.Append("concat(E.calle,', #',E.numero,', ',F.descripcion,', ',G.descripcion) as direccion,  ");
            resultado.Append("(case A.envioExpress when 0 then 'NO' else 'SI' end) as esExpress  ");
            // Table names are written literally in this half instead of coming from
            // Objetos.Tablas.
            resultado.Append("from \trenta A  ");
            resultado.Append("inner \tjoin cliente B on (A.idCliente=B.idCliente)  ");
            resultado.Append("inner \tjoin persona C on (B.idPersona=C.idPersona)  ");
            resultado.Append("inner \tjoin segmentocliente D on (B.idSegmentoCliente=D.idSegmentoCliente)  ");
            resultado.Append("inner \tjoin domicilio E on (A.idDomicilio=E.idDomicilio)  ");
            resultado.Append("inner \tjoin colonia F on (E.idColonia=F.idColonia)  ");
            resultado.Append("inner \tjoin municipio G on (F.idMunicipio=G.idMunicipio)  ");
            resultado.Append("inner \tjoin estado H on (H.idEstado=G.idEstado)  ");
            resultado.Append("where \tDATE_FORMAT(A.fechaCreacion,'%Y-%m-%d') between @fechaInicio and @fechaFin  ");
            if (idCliente > 0)
            {
                resultado.Append(string.Format("and A.idCliente={0} ", idCliente));
            }
            if (idSegmentoCliente > 0)
            {
                resultado.Append(string.Format("and B.idSegmentoCliente={0} ", idSegmentoCliente));
            }
            resultado.Append("and A.idSucursal=@idSucursal ");

            resultado.Append(") A  ");
            // Notes and rentals are interleaved by folio number, highest first, since both use
            // consecutivo.
            resultado.Append("order by A.consecutivo desc");
            return resultado;
        }


        //Remisiones por producto
        public StringBuilder reportePorProductoRemisiones(long idProducto, int idLinea)
        {
            // Lists the product lines of delivery notes created at @idSucursal between
            // @fechaInicio and @fechaFin, ordered by creation time. Each row has customer, phone,
            // product, quantity, total, note type and product family. idProducto and idLinea above
            // 0 narrow the lines and are written into the text.
            StringBuilder resultado = new StringBuilder();
            resultado.Append("select\tA.atiende as Atiende,  ");
            resultado.Append("A.consecutivo as Folio,  ");
            resultado.Append("A.FechaCreacion as Fecha,  ");
            resultado.Append("concat(E.nombre,' ',E.apellidoPaterno,' ',E.apellidoMaterno) as Cliente,  ");
            resultado.Append("C.telefono as Telefono,  ");
            resultado.Append("D.descripcion as Producto,  ");
            resultado.Append("B.Cantidad,  ");
            resultado.Append("B.total as Total,  ");
            resultado.Append("(case A.tipo when 1 then 'REMISION' when 2 then 'CREDITO' when 3 then 'NOTA SIN ENVIO' else 'CLIENTE SE LO LLEVA' end) as Tipo,  ");
            resultado.Append("F.descripcion as Familia ");
            resultado.Append(string.Format("from {0} A ", Objetos.Tablas.REMISION));
            resultado.Append(string.Format("inner\tjoin {0} B on (A.idRemision=B.idRemision) ", Objetos.Tablas.PRODUCTO_REMISION));
            resultado.Append(string.Format("inner\tjoin {0} C on (A.idCliente=C.idCliente) ", Objetos.Tablas.CLIENTE));
            resultado.Append(string.Format("inner\tjoin {0} D on (B.idProducto=D.idProducto) ", Objetos.Tablas.PRODUCTO));
            resultado.Append(string.Format("inner\tjoin {0} E on (E.idPersona=C.idPersona) ", Objetos.Tablas.PERSONA));
            resultado.Append(string.Format("inner\tjoin {0} F on (F.idLinea=D.idLinea) ", Objetos.Tablas.LINEA));
            resultado.Append("where DATE_FORMAT(A.fechaCreacion,'%Y-%m-%d') between @fechaInicio and @fechaFin ");
            if (idProducto > 0)
            {
                resultado.Append(string.Format("and D.idProducto={0} ", idProducto));
            }
            if (idLinea> 0)
            {
                resultado.Append(string.Format("and D.idLinea={0} ", idLinea));
            }
            resultado.Append(" and A.idSucursal=@idSucursal ");
            resultado.Append("order by A.fechaCreacion ");
            return resultado;
        }

        //Tickets por producto
        public StringBuilder reportePorProductoTickets(long idProducto, int idLinea)
        {
            // Lists the product lines of tickets created at @idSucursal between @fechaInicio and
            // @fechaFin, ordered by creation time, with seller, folio, product, quantity, total
            // and family. Ticket lines are matched on ticket id and branch together. idProducto
            // and idLinea above 0 narrow the rows.
            StringBuilder resultado = new StringBuilder();
            resultado.Append("select \tA.atiende as Atiende,  ");
            resultado.Append("A.consecutivo as Folio,  ");
            resultado.Append("A.FechaCreacion as Fecha,  ");
            resultado.Append("C.descripcion as Producto,  ");
            resultado.Append("B.Cantidad,  ");
            resultado.Append("B.total as Total, ");
            resultado.Append("D.descripcion as Familia ");
            resultado.Append(string.Format("from {0} A ", Objetos.Tablas.TICKET));
            resultado.Append(string.Format("inner\tjoin {0} B on (A.idTicket=B.idTicket and A.idSucursal=B.idSucursal) ", Objetos.Tablas.PRODUCTO_TICKET));
            resultado.Append(string.Format("inner\tjoin {0} C on (C.idProducto=B.idProducto) ", Objetos.Tablas.PRODUCTO));
            resultado.Append(string.Format("inner\tjoin {0} D on (C.idLinea=D.idLinea) ", Objetos.Tablas.LINEA));
            resultado.Append("where DATE_FORMAT(A.fechaCreacion,'%Y-%m-%d') between @fechaInicio and @fechaFin ");
            if (idProducto > 0)
            {
                resultado.Append(string.Format("and B.idProducto={0} ", idProducto));
            }
            if (idLinea > 0)
            {
                resultado.Append(string.Format("and D.idLinea={0} ", idLinea));
            }
            resultado.Append(" and A.idSucursal=@idSucursal ");
            resultado.Append("order by A.fechaCreacion ");
            return resultado;
        }

        //Ventas productos por producto y rango de fechas
        public StringBuilder reportePorProductoContabilizar(long idProducto, int idLinea)
        {
            // Totals the units sold per product across delivery notes and tickets at @idSucursal
            // between @fechaInicio and @fechaFin, then values them at the product's current
            // purchase and sale prices. The inner union yields one row per product and source, and
            // the outer query adds them up. Example: 5 units on notes and 3 on tickets give C.
            // Vendida 8. With precioCompra 10 and precioVenta 15, that gives T. Compra 80 and T.
            // Venta 120.
            StringBuilder resultado = new StringBuilder();
            resultado.Append("select\tA.codigoInterno as 'C. Interno', A.Producto, A.Familia, sum(CantidadVendida) as 'C. Vendida', A.precioCompra as 'P. Compra', A.precioVenta as 'P. Venta', ");
            // Rango Fecha simply echoes the two bound parameters, joined by ' / '.
            resultado.Append("(A.precioCompra * sum(CantidadVendida)) as 'T. Compra', (A.precioVenta * sum(CantidadVendida)) as 'T. Venta', concat(@fechaInicio,' / ',@fechaFin) as 'Rango Fecha' ");
            resultado.Append("from \t(select\tD.idProducto, ");
            resultado.Append("D.codigoInterno, ");
            resultado.Append("D.descripcion as Producto, ");
            resultado.Append("E.descripcion as Familia, ");
            resultado.Append("sum(B.Cantidad) as CantidadVendida, ");
            resultado.Append("D.precioCompra,D.precioVenta ");
            resultado.Append(string.Format("from {0} A ", Objetos.Tablas.REMISION));
            resultado.Append(string.Format("inner\tjoin {0} B on (A.idRemision=B.idRemision) ", Objetos.Tablas.PRODUCTO_REMISION));
            resultado.Append(string.Format("inner\tjoin {0} D on (B.idProducto=D.idProducto) ", Objetos.Tablas.PRODUCTO));
            resultado.Append(string.Format("inner\tjoin {0} E on (D.idLinea=E.idLinea) ", Objetos.Tablas.LINEA));
            resultado.Append("where DATE_FORMAT(A.fechaCreacion,'%Y-%m-%d') between @fechaInicio and @fechaFin ");
            if (idProducto>0)
            {
                resultado.Append(string.Format("and B.idProducto={0} ", idProducto));
            }
            // Here -1 means all lines, unlike the other reports where any value of 0 or less skips
            // the filter.
            if (idLinea != -1)
            {
                resultado.Append(string.Format("and D.idLinea={0} ", idLinea));
            }
            resultado.Append("and A.idSucursal=@idSucursal ");
            resultado.Append("group  by D.idProducto ");
            resultado.Append("union all ");
            resultado.Append("select \tC.idProducto,C.codigoInterno, ");
            resultado.Append("C.descripcion as Producto, ");
            resultado.Append("D.descripcion as Familia, ");
            resultado.Append("sum(B.Cantidad) as CantidadVendida, ");
            resultado.Append("C.precioCompra,C.precioVenta ");
            resultado.Append(string.Format("from {0} A ", Objetos.Tablas.TICKET));
            resultado.Append(string.Format("inner\tjoin {0} B on (A.idTicket=B.idTicket and A.idSucursal=B.idSucursal) ", Objetos.Tablas.PRODUCTO_TICKET));
            resultado.Append(string.Format("inner\tjoin {0} C on (C.idProducto=B.idProducto) ", Objetos.Tablas.PRODUCTO));
            resultado.Append(string.Format("inner\tjoin {0} D on (C.idLinea=D.idLinea) ", Objetos.Tablas.LINEA));
            resultado.Append("where DATE_FORMAT(A.fechaCreacion,'%Y-%m-%d') between @fechaInicio and @fechaFin ");
            if (idProducto > 0)
            {
                resultado.Append(string.Format("and B.idProducto={0} ", idProducto));
            }
            if (idLinea != -1)
            {
                resultado.Append(string.Format("and C.idLinea={0} ", idLinea));
            }
            resultado.Append("and A.idSucursal=@idSucursal ");
            // The derived table is aliased A, so the outer columns read from it and not from the
            // ticket table.
            resultado.Append("group by C.idProducto) A ");
            // The inner query groups per source, so a product sold on both tickets and notes is
            // summed again here.
            resultado.Append("group by A.codigoInterno ");

            return resultado;
        }

        public StringBuilder reporteMovimientos(long idProducto)
        {
            StringBuilder resultado = new StringBuilder();
            resultado.Append("select \tA.atiende as Atiende,  ");
            resultado.Append("A.consecutivo as Folio,  ");
            resultado.Append("A.FechaCreacion as Fecha,  ");
            resultado.Append("C.descripcion as Producto,  ");
            resultado.Append("B.Cantidad,  ");
            resultado.Append("B.total as Total ");
            resultado.Append(string.Format("from {0} A ", Objetos.Tablas.TICKET));
            resultado.Append(string.Format("inner\tjoin {0} B on (A.idTicket=B.idTicket and A.idSucursal=B.idSucursal) ", Objetos.Tablas.PRODUCTO_TICKET));
            resultado.Append(string.Format("inner\tjoin {0} C on (C.idProducto=B.idProducto) ", Objetos.Tablas.PRODUCTO));
            resultado.Append("where DATE_FORMAT(A.fechaCreacion,'%Y-%m-%d') between @fechaInicio and @fechaFin ");
            if (idProducto > 0)
            {
                resultado.Append(string.Format("and B.idProducto={0} ", idProducto));
            }
            resultado.Append(" and A.idSucursal=@idSucursal ");
            resultado.Append("order by A.fechaCreacion ");
            return resultado;
        }

        /// <summary>
        /// The branch's stock movements between @fechaInicio and @fechaFin: of one reason (@idCatalogoMovimiento,
        /// with their contrary movements) and product (@idProducto, 0 all); under kardex every movement of
        /// the product or of those it is referenced by, with its ticket sales (reporteMovimientos) as SALIDA
        /// rows; the chart sums the quantities of one type (@tipo) by reason.
        /// </summary>
        public StringBuilder reporteMovimientosAlmacen(int operacion, long idProducto)
        {
            // The select list depends on operacion. The chart form returns two columns; every
            // other form returns the 16 detail columns, which the kardex union below matches one
            // for one.
            StringBuilder resultado = new StringBuilder();
            // The int is compared with the enum cast to int. Values other than the chart and
            // kardex codes fall through to the listing by reason.
            if (operacion == (int)Entities.Operacion.grafica)
                resultado.Append("select ifnull(C.descripcion,'SIN MOTIVO') as MOTIVO, sum(A.cantidad) as CANTIDAD ");
            else
            {
                resultado.Append("select A.consecutivo as 'CONSEC.', B.descripcion as PRODUCTO, A.fechaCreacion as 'F. SOLICITUD', ");
                resultado.Append("(case A.tipo when 1 then 'ENTRADA' else 'SALIDA' end) as TIPO, C.descripcion as MOTIVO, A.usuarioCreacion as Usuario, ");
                resultado.Append("A.cantidad as 'CANT.', A.cantidadVenta, A.productoReferenciado, A.descripcion as DESCRIPCION, A.identificador, ");
                resultado.Append("A.idCatalogoMovimiento, A.idAjusteAlmacen, A.idProducto, A.idOrigen, A.origen ");
            }
            resultado.Append(string.Format("from {0} A ", Objetos.Tablas.AJUSTE_ALMACEN));
            resultado.Append(string.Format("inner join {0} B on (A.idProducto=B.idProducto) ", Objetos.Tablas.PRODUCTO));
            resultado.Append(string.Format("left join {0} C on (A.idCatalogoMovimiento=C.idCatalogoMovimiento) ", Objetos.Tablas.CATALOGO_MOVIMIENTOS));
            resultado.Append("where A.idSucursal=@idSucursal and DATE_FORMAT(A.fechaCreacion,'%Y-%m-%d') between @fechaInicio and @fechaFin ");
            // The kardex form keeps movements of the product itself or of products that reference
            // it, then returns early. The @idProducto and reason filters below therefore never
            // apply to it.
            if (operacion == (int)Entities.Operacion.kardex)
            {
                resultado.Append("and (A.idProducto=@idProducto or A.productoReferenciado=@idProducto) ");
                // Each ticket sale becomes an exit row. It takes folio, product and date from the
                // sale, SALIDA and VENTA as type and reason, the seller as user, and the quantity
                // in both quantity columns. The product id fills the referenced-product and
                // product columns, TICKET plus the folio fills the description, and zeros fill the
                // remaining id columns.
                resultado.Append("union all select V.Folio, V.Producto, V.Fecha, 'SALIDA', 'VENTA', V.Atiende, V.Cantidad, V.Cantidad, @idProducto, concat('TICKET ',V.Folio), 0, 0, 0, @idProducto, 0, 0 ");
                // The whole text of reporteMovimientos is nested, its own order by included. Its
                // product filter is written in from the argument, while this query uses the bound
                // @idProducto, so the caller supplies the product twice.
                resultado.Append(string.Format("from ({0}) V ", reporteMovimientos(idProducto)));
                // order by 3 sorts the combined rows by their third column, the movement or sale
                // date.
                resultado.Append("order by 3 ");
                return resultado;
            }
            // Binding @idProducto to 0 lists movements of every product.
            resultado.Append("and (@idProducto=0 or A.idProducto=@idProducto) ");
            // Chart rows sum the quantities of movement type @tipo per reason. The left join to
            // the reason catalog leaves unmatched rows with a null description, shown as SIN
            // MOTIVO. The listing keeps one reason, @idCatalogoMovimiento, in creation order, with
            // the adjustment id breaking ties.
            if (operacion == (int)Entities.Operacion.grafica)
                resultado.Append("and A.tipo=@tipo group by A.idCatalogoMovimiento, C.descripcion order by C.descripcion ");
            else
                resultado.Append("and A.idCatalogoMovimiento=@idCatalogoMovimiento order by A.fechaCreacion, A.idAjusteAlmacen ");
            return resultado;
        }

        public StringBuilder reporteOrdenes(Objetos.ReporteDTO reporteDTO)
        {
            StringBuilder resultado = new StringBuilder();
            resultado.Append("select\tA.consecutivo as Orden, ");
            resultado.Append("(case A.tipoOrden when 0 then 'O. Compra' when 1 then 'O. Traspaso' end) 'Tipo Orden', ");
            resultado.Append("(case A.tipoOrden ");
            resultado.Append("when (0) then concat(C.nombre,' ',C.apellidoPaterno,' ',C.apellidoMaterno) ");
            resultado.Append("when (1) then concat('Sucursal: ',D.descripcion) ");
            resultado.Append("end) as Proveedor, ");
            resultado.Append("A.comentarios as Descripcion, ");
            resultado.Append("A.fechaCreacion as Fecha, ");
            // Statuses 0 to 4 read Emitida, Parcial, Surtida, Descontinuada and Cancelada. Supply
            // method 1 reads Remisión, 2 Factura, and anything else is empty.
            resultado.Append("(Case A.estatus when 0 then 'Emitida' when 1 then 'Parcial' when 2 then 'Surtida' when 3 then 'Descontinuada' when 4 then 'Cancelada' end) as 'Estatus', ");
            resultado.Append("(Case A.metodoSurtido when 1 then 'Remisión' when 2 then 'Factura' else '' end) as 'M. Surtido', ");
            resultado.Append("A.fechaModificacion as 'F. Estatus', ");
            resultado.Append("referenciaOrden as Referencia, ");
            resultado.Append("A.motivoCancelacion as 'Motivo Cancelacion' ");
            resultado.Append(string.Format("from {0} A ", Objetos.Tablas.ORDEN));
            // The tipoOrden condition inside each join keeps a transfer's branch id from being
            // matched against suppliers, and a supplier id from being matched against branches.
            resultado.Append(string.Format("left \tjoin {0} B on (A.idProveedor=B.idProveedor and A.tipoOrden = 0) ", Objetos.Tablas.PROVEEDOR));
            resultado.Append(string.Format("left\tjoin {0} C on (B.idPersona=C.idPersona) ", Objetos.Tablas.PERSONA));
            resultado.Append(string.Format("left\tjoin {0} D on (A.idProveedor=D.idSucursal and A.tipoOrden = 1) ", Objetos.Tablas.SUCURSAL));
            resultado.Append("where A.idSucursal=@idSucursal ");
            // The supplier filter only applies when the order type is set to purchase or transfer,
            // since idProveedor holds a branch id for transfers.
            if (!reporteDTO.orden.tipoOrden.Equals(TipoOrden.TODAS))
            {
                // The enum's integer value is written straight into the comparison.
                resultado.Append(string.Format("and A.tipoOrden={0} ", (int)reporteDTO.orden.tipoOrden));
            }
            if (reporteDTO.orden.consecutivo > 0)
            {
                resultado.Append(string.Format("and A.consecutivo={0} ", reporteDTO.orden.consecutivo));
            }
            else
            {
                resultado.Append("and DATE_FORMAT(A.fechaCreacion,'%Y-%m-%d') between @fechaInicio and @fechaFin ");
                if (!reporteDTO.orden.metodoSurtido.Equals(MetodoSurtido.TODOS))
                {
                    resultado.Append(string.Format("and A.metodoSurtido={0} ", (int)reporteDTO.orden.metodoSurtido));
                }
                if (!reporteDTO.orden.estatus.Equals(EstatusOrden.TODOS))
                {
                    resultado.Append(string.Format("and A.estatus={0} ", (int)reporteDTO.orden.estatus));
                }
                // A supplier id applies only when the order type is purchase, and a branch id only
                // when it is transfer. With TODAS, neither narrows the list.
                if (reporteDTO.orden.tipoOrden.Equals(TipoOrden.ORDEN_COMPRA) && reporteDTO.orden.proveedor.idProveedor > 0)
                {
                    resultado.Append(string.Format("and A.idProveedor={0} ", reporteDTO.orden.proveedor.idProveedor));
                }
                if (reporteDTO.orden.tipoOrden.Equals(TipoOrden.ORDEN_TRASPASO) && reporteDTO.orden.sucursal.idSucursal > 0)
                {
                    resultado.Append(string.Format("and A.idProveedor={0} ", reporteDTO.orden.sucursal.idSucursal));
                }
            }
            resultado.Append("order by A.tipoOrden,A.consecutivo");
            return resultado;
        }

        public StringBuilder reporteFormasPago()
        {
            StringBuilder resultado = new StringBuilder();
            resultado.Append("select \t(case A.elemento when 0 then C.consecutivo when 1 then D.consecutivo end) as 'Numero Elemento', ");
            resultado.Append("(case A.elemento when 0 then 'Ticket' when 1 then 'Remisión' end) as Elemento, ");
            resultado.Append("DATE_FORMAT((case A.elemento when 0 then C.fechaCreacion when 1 then D.fechaCreacion end),'%d/%m/%Y %H:%i:%s') as 'Fecha Elemento', ");
            resultado.Append("DATE_FORMAT(A.fecha,'%d/%m/%Y %H:%i:%s') as 'Fecha Pago', ");
            resultado.Append("(case A.elemento when 0 then format(sum(C.monto),2) when 1 then format(sum(D.total),2) end) as 'Monto Total Elemento', ");
            resultado.Append("format(A.monto,2) as 'Monto Forma Pago', ");
            resultado.Append("format(A.cambio,2) as Cambio, ");
            resultado.Append("B.descripcion as 'Forma de Pago', ");
            resultado.Append("A.referencia as Referencia ");
            resultado.Append(string.Format("from {0} A ", Objetos.Tablas.PAGO));
            resultado.Append(string.Format("inner join {0} B on (A.idFormaPago=B.idFormaPago) ", Objetos.Tablas.FORMA_PAGO));
            resultado.Append(string.Format("left join {0} C on (A.idElemento=C.idTicket and A.elemento = 0) ", Objetos.Tablas.TICKET));
            resultado.Append(string.Format("left join {0} D on (A.idElemento=D.idRemision and A.elemento = 1) ", Objetos.Tablas.REMISION));
            resultado.Append("where DATE_FORMAT(A.fecha,'%Y-%m-%d') between @fechaInicio and @fechaFin ");
            resultado.Append("group by A.idElemento,A.idFormaPago ");
            return resultado;
        }

        public StringBuilder reporteSeguimientoEnvio()
        {
            StringBuilder resultado = new StringBuilder();
            resultado.Append("select \tDATE_FORMAT(A.fechaCreacion,'%Y-%m-%d') AS FECHA, ");
            resultado.Append("B.consecutivo as '# REMISION', ");
            resultado.Append("B.consecutivo as 'NOTA', ");
            resultado.Append("A.total as IMPORTE, ");
            resultado.Append("A.abono as 'PAGADO', ");
            resultado.Append("A.restante as'POR COBRAR', ");
            resultado.Append("'' as 'CREDITO', ");
            resultado.Append("'' as 'ZONA', ");
            resultado.Append("DATE_FORMAT(A.fechaCreacion,'%d/%m/%Y %H:%i:%s') as 'HORA RECEPCION DE PEDIDO', ");
            resultado.Append("concat(D.nombre,' ',D.apellidoPaterno,' ',D.apellidoMaterno) as CLIENTE, ");
            // The promised delivery time is the constant text 5 horas on every row.
            resultado.Append("'5 horas' as 'PROMESA DE ENTREGA', ");
            resultado.Append("concat(F.nombre,' ',F.apellidoPaterno,' ',F.apellidoMaterno) as CHOFER, ");
            resultado.Append("DATE_FORMAT(A.fechaCargado,'%d/%m/%Y %H:%i:%s') as 'HORA CARGA WELLARIX', ");
            resultado.Append("DATE_FORMAT(A.fechaEnRuta, '%d/%m/%Y %H:%i:%s') as 'HORA SALIDA WELLARIX', ");
            resultado.Append("DATE_FORMAT(A.fechaEntregado,'%d/%m/%Y %H:%i:%s') as 'HORA LLEGADA A LA OBRA', ");
            resultado.Append("A.numeroViaje as 'NUMERO VIAJE', ");
            resultado.Append("'' as 'HORA SALIDA DE LA OBRA', ");
            resultado.Append("'' as 'HORA DE LLEGADA A WELLARIX' ");
            resultado.Append(string.Format("from {0} A ", Objetos.Tablas.ENVIO));
            resultado.Append(string.Format("inner\tjoin {0} B on (A.idRemision=B.idRemision) ", Objetos.Tablas.REMISION));
            resultado.Append(string.Format("inner\tjoin {0} C on (B.idCliente = C.idCliente) ", Objetos.Tablas.CLIENTE));
            resultado.Append(string.Format("inner\tjoin {0} D on (C.idPersona = D.idPersona) ", Objetos.Tablas.PERSONA));
            resultado.Append(string.Format("left\tjoin {0} E on (A.chofer = E.idEmpleado) ", Objetos.Tablas.EMPLEADO));
            resultado.Append(string.Format("left\tjoin {0} F on (E.idPersona = F.idPersona) ", Objetos.Tablas.PERSONA));
            resultado.Append("where DATE_FORMAT(A.fechaCreacion,'%Y-%m-%d') between @fechaInicio and @fechaFin ");
            // FECHA is yyyy-mm-dd text, which sorts chronologically; then come the note folio and
            // the trip number.
            resultado.Append("ORDER by 1,2,A.numeroViaje ");
            return resultado;
        }

        public StringBuilder reportePedidosChofer()
        {
            StringBuilder resultado = new StringBuilder();
            resultado.Append("select \tconcat('P-',(case when numeroViaje>1 then concat(LPAD(B.consecutivo, 6, '0'),'-',numeroViaje) else LPAD(B.consecutivo, 6, '0') end)) as pedido, ");
            resultado.Append("DATE_FORMAT(A.fechaGuardado, '%d/%m/%Y') as fechaPedido, ");
            // Driver code '00000' is shown as the customer collecting the goods.
            resultado.Append("upper(case when A.chofer='00000' then 'CLIENTE' else concat(D.nombre,' ', D.apellidoPaterno, ' ', D.apellidoMaterno) end) as chofer, ");
            resultado.Append("DATE_FORMAT(A.fechaEntregado, '%d/%m/%Y') as fechaEntrega, ");
            resultado.Append("A.observacionSalida, ");
            resultado.Append("A.observacionEntrega, ");
            resultado.Append("F.codigoInterno as camion, ");
            resultado.Append("E.descripcion as SucursalOrigen, ");
            resultado.Append("'Pedido' as tipo, ");
            resultado.Append("A.costoViaje, ");
            resultado.Append("A.usuarioEntregado ");
            resultado.Append(string.Format("from {0} A ", Objetos.Tablas.FLUJO_REMISION));
            resultado.Append(string.Format("inner\tjoin {0} B on (A.idRemision=B.idRemision) ", Objetos.Tablas.REMISION));
            resultado.Append(string.Format("left\tjoin {0} C on (A.chofer=C.idEmpleado) ", Objetos.Tablas.EMPLEADO));
            resultado.Append(string.Format("inner\tjoin {0} D on (C.idPersona=D.idPersona) ", Objetos.Tablas.PERSONA));
            resultado.Append(string.Format("inner\tjoin {0} E on (B.idSucursal=E.idSucursal) ", Objetos.Tablas.SUCURSAL));
            resultado.Append(string.Format("inner\tjoin {0} F on (A.idCamion=F.idCamion) ", Objetos.Tablas.CAMION));
            resultado.Append("where A.estatus=5 ");
            resultado.Append("and B.idSucursal=@idSucursal ");
            resultado.Append("and DATE_FORMAT(A.fechaEntregado,'%Y-%m-%d') between @fechaInicio and @fechaFin ");
            resultado.Append("union all ");
            resultado.Append("select \tconcat('T-',(case when numeroViaje>1 then concat(LPAD(B.consecutivo, 6, '0'),'-',numeroViaje) else LPAD(B.consecutivo, 6, '0') end)) as pedido, ");
            resultado.Append("DATE_FORMAT(A.fechaGuardado, '%d/%m/%Y') as fechaPedido, ");
            resultado.Append("upper(case when A.chofer='00000' then 'CLIENTE' else concat(D.nombre,' ', D.apellidoPaterno, ' ', D.apellidoMaterno) end) as chofer, ");
            resultado.Append("DATE_FORMAT(A.fechaEntregado, '%d/%m/%Y') as fechaEntrega, ");
            resultado.Append("A.observacionSalida, ");
            resultado.Append("A.observacionEntrega, ");
            resultado.Append("F.codigoInterno as camion, ");
            resultado.Append("E.descripcion as SucursalOrigen, ");
            resultado.Append("'Traspaso' as tipo, ");
            resultado.Append("A.costoViaje, ");
            resultado.Append("A.usuarioEntregado ");
            resultado.Append(string.Format("from flujotraspaso A  ", Objetos.Tablas.FLUJO_TRASPASO));
            resultado.Append(string.Format("inner join traspaso B on (A.idTraspaso=B.idTraspaso)  ", Objetos.Tablas.TRASPASO));
            resultado.Append(string.Format("left join empleado C on (A.chofer=C.idEmpleado)  ", Objetos.Tablas.EMPLEADO));
            resultado.Append(string.Format("inner join persona D on (C.idPersona=D.idPersona)  ", Objetos.Tablas.PERSONA));
            resultado.Append(string.Format("inner join sucursal E on (B.idSucursalOrigen=E.idSucursal)  ", Objetos.Tablas.SUCURSAL));
            resultado.Append(string.Format("inner join camion F on (A.idCamion=F.idCamion)  ", Objetos.Tablas.CAMION));
            resultado.Append("where A.estatus=5 ");
            resultado.Append("and B.idSucursalOrigen=@idSucursal ");
            // The statement ends with a semicolon, so any clause appended later would land after
            // the end of the statement.
            resultado.Append("and DATE_FORMAT(A.fechaEntregado,'%Y-%m-%d') between @fechaInicio and @fechaFin; ");
            return resultado;
        }

        public StringBuilder reporteFrentesChofer()
        {
            StringBuilder resultado = new StringBuilder();
            resultado.Append("select concat('F-',LPAD(A.consecutivo, 6, '0'), '-', A.numeroViaje) as pedido, ");
            resultado.Append("DATE_FORMAT(B.fechaCreacion, '%d/%m/%Y') as fechaPedido, ");
            resultado.Append("upper(case when A.chofer='00000' then 'CLIENTE' else concat(D.nombre,' ', D.apellidoPaterno, ' ', D.apellidoMaterno) end) as chofer, ");
            resultado.Append("DATE_FORMAT(A.fechaEntregado, '%d/%m/%Y') as fechaEntrega, ");
            resultado.Append("A.observacionesSalida as observacionSalida, ");
            resultado.Append("A.observacionesEntrega as observacionEntrega, ");
            resultado.Append("F.codigoInterno as camion, ");
            resultado.Append("E.descripcion as SucursalOrigen, ");
            resultado.Append("'Frente' as tipo, ");
            resultado.Append("A.costoViaje, ");
            resultado.Append("A.usuarioModificacion as usuarioEntregado ");
            resultado.Append(string.Format("from {0} A ", Objetos.Tablas.ENVIO));
            resultado.Append(string.Format("inner join {0} B on (A.idRemision=B.idRemision) ", Objetos.Tablas.REMISION));
            resultado.Append(string.Format("left join {0} C on (A.chofer=C.idEmpleado) ", Objetos.Tablas.EMPLEADO));
            resultado.Append(string.Format("inner\tjoin {0} D on (C.idPersona=D.idPersona) ", Objetos.Tablas.PERSONA));
            resultado.Append(string.Format("inner\tjoin {0} E on (E.idSucursal=A.idSucursalOrigen) ", Objetos.Tablas.SUCURSAL));
            resultado.Append(string.Format("inner\tjoin {0} F on (A.idCamion=F.idCamion) ", Objetos.Tablas.CAMION));
            resultado.Append("where A.estatus=5 ");
            resultado.Append("and A.idSucursalDestino=@idSucursal ");
            resultado.Append("and DATE_FORMAT(A.fechaEntregado,'%Y-%m-%d') between @fechaInicio and @fechaFin ");
            resultado.Append("order by chofer; ");
            return resultado;
        }

        public StringBuilder reporteTraspasoChofer()
        {
            StringBuilder resultado = new StringBuilder();
            resultado.Append("select concat('T-',LPAD(A.consecutivo, 6, '0')) as pedido, ");
            resultado.Append("DATE_FORMAT(A.fechaCreacion, '%d/%m/%Y') as fechaPedido, ");
            resultado.Append("upper(case when A.chofer='00000' then 'CLIENTE' else concat(D.nombre,' ', D.apellidoPaterno, ' ', D.apellidoMaterno) end) as chofer, ");
            resultado.Append("DATE_FORMAT(A.fechaEntrega, '%d/%m/%Y') as fechaEntrega, ");
            resultado.Append("'Salida de traspaso' as observacionSalida, ");
            resultado.Append("'Traspaso entregado' as observacionEntrega, ");
            resultado.Append("F.codigoInterno as camion, ");
            resultado.Append("E.descripcion as SucursalOrigen, ");
            resultado.Append("'Traspaso' as tipo  ");
            resultado.Append(string.Format("from {0} A ", Objetos.Tablas.TRASPASO));
            resultado.Append(string.Format("inner\tjoin {0} C on (A.chofer=C.idEmpleado) ", Objetos.Tablas.EMPLEADO));
            resultado.Append(string.Format("inner\tjoin {0} D on (C.idPersona=D.idPersona) ", Objetos.Tablas.PERSONA));
            resultado.Append(string.Format("inner\tjoin {0} E on (A.idSucursalOrigen=E.idSucursal) ", Objetos.Tablas.SUCURSAL));
            resultado.Append(string.Format("inner\tjoin {0} F on (A.idCamion=F.idCamion) ", Objetos.Tablas.CAMION));
            resultado.Append("where A.estatus not in (1) ");
            resultado.Append("and A.idSucursalOrigen=@idSucursal ");
            resultado.Append("and DATE_FORMAT(A.fechaEntrega,'%Y-%m-%d') between @fechaInicio and @fechaFin ");
            resultado.Append("order by chofer; ");
            return resultado;
        }

        public StringBuilder reporteVentaAtipica(Elemento elementoAtipico)
        {
            StringBuilder resultado = new StringBuilder();
            resultado.Append("select A.idVentaAtipica, ");
            resultado.Append("A.consecutivo, ");
            resultado.Append("A.consecutivoElemento, ");
            resultado.Append("DATE_FORMAT(A.fechaElemento,'%d/%m/%Y %H:%i:%s') as fechaElemento, ");
            resultado.Append("A.comentarios, ");
            resultado.Append("DATE_FORMAT(A.fechaCreacion,'%d/%m/%Y %H:%i:%s') as fechaCreacion, ");
            resultado.Append("A.usuarioCreacion, ");
            resultado.Append("(case elemento when 0 then 'TICKET' else 'REMISIÓN' end) as tipo ");
            resultado.Append(string.Format("from {0} A ", Objetos.Tablas.VENTA_ATIPICA));
            resultado.Append("where DATE_FORMAT(A.fechaCreacion,'%Y-%m-%d') between @fechaInicio and @fechaFin ");
            if (elementoAtipico == Elemento.TICKET)
            {
                resultado.Append("and A.elemento=0 ");
            }
            else if (elementoAtipico == Elemento.REMISION)
            {
                resultado.Append("and A.elemento=1 ");
            }
            resultado.Append("ORDER by 1 desc");
            return resultado;
        }

        public StringBuilder reporteTraspasos()
        {
            StringBuilder resultado = new StringBuilder();
            resultado.Append("select A.idTraspaso,A.consecutivo,A.numeroOrden,B.descripcion as origen,C.descripcion as destino,A.monto, ");
            resultado.Append("A.total,A.usuarioCreacion,A.fechaCreacion,A.usuarioCancelacion, ");
            resultado.Append("(case when A.usuarioCancelacion is null then null else A.fechaCancelacion end) as fechaCancelacion, ");
            resultado.Append("A.motivoCancelacion, ");
            resultado.Append("(case A.estatus when 0 then 'GUARDADO' when 1 then 'IMPRESO' when 2 then 'CANCELADO' when 3 then 'COTIZACION' when 4 then 'PAGADO' end) as estatus ");
            resultado.Append(string.Format("from {0} A ", Objetos.Tablas.TRASPASO));
            resultado.Append(string.Format("inner join {0} B on (A.idSucursalOrigen=B.idSucursal)", Objetos.Tablas.SUCURSAL));
            resultado.Append(string.Format("inner join {0} C on (A.idSucursalDestino=C.idSucursal)", Objetos.Tablas.SUCURSAL));
            resultado.Append("where DATE_FORMAT(A.fechaCreacion,'%Y-%m-%d') between @fechaInicio and @fechaFin ");
            resultado.Append("ORDER by 1 desc");
            return resultado;
        }

        public StringBuilder reporteMaterialDaniado()
        {
            StringBuilder resultado = new StringBuilder();
            resultado.Append("select consecutivo,consecutivoOrigen, ");
            resultado.Append("cliente,comentarios,DATE_FORMAT(fechaCreacion,'%d/%m/%Y %H:%i:%s') as fechaCreacion, ");
            resultado.Append("(case origen when 0 then 'REMISION' else 'FRENTE' END) as origen, ");
            resultado.Append("(case estatus when 0 then 'GENERADO' when 1 then 'ATENDIDO' else 'CANCELADO' END) as estatus ");
            resultado.Append(string.Format("from {0} A ", Objetos.Tablas.MATERIAL_DANIADO));
            resultado.Append("where DATE_FORMAT(A.fechaCreacion,'%Y-%m-%d') between @fechaInicio and @fechaFin ");
            resultado.Append("ORDER by 1 desc");
            return resultado;
        }

        /// <summary>
        /// Feeds the order board with one row per delivery note and flow row: status codes,
        /// customer, full address, dates, user, folio prefix and trip number. A note with no flow
        /// row reports flow 0 and trip 1. All joins are left joins, so notes missing a customer or
        /// address still appear with null text. Rows are ordered by creation day, delivery date and
        /// flow status.
        /// </summary>
        public StringBuilder reportePedidosTablero()
        {
            StringBuilder resultado = new StringBuilder();
            resultado.Append("select distinct A.idRemision,A.consecutivo, ");
            resultado.Append("A.estatus as estatusRemision,ifnull(G.estatus,0) as flujoPedido, ");
            resultado.Append("concat(C.nombre,' ', C.apellidoPaterno, ' ', C.apellidoMaterno) as cliente, ");
            // MySQL concat returns null if any part is null, so a missing cross-street or
            // reference blanks the whole address.
            resultado.Append("concat(D.calle,', ', D.numero, ', ', E.descripcion, ', ', F.descripcion, ', ', E.codigoPostal,', ', D.entrecalles, ', REF: ', D.referencias) as direccion, ");
            resultado.Append("DATE_FORMAT(A.fechaCreacion,'%d/%m/%Y %H:%i:%s') as fechaCreacion, ");
            resultado.Append("DATE_FORMAT(A.fechaEntrega,'%d/%m/%Y') as fechaEntrega, ");
            resultado.Append("A.usuarioCreacion as usuario, ");
            resultado.Append("(case A.tipo when 1 then 'R-' when 2 then 'C-' when 4 then 'L-' else 'N-' end) as tipo, ");
            resultado.Append("ifnull(G.numeroViaje,1) as numeroViaje ");
            resultado.Append(string.Format("from {0} A ", Objetos.Tablas.REMISION));
            resultado.Append(string.Format("left\tjoin {0} B on (A.idCliente=B.idCliente) ", Objetos.Tablas.CLIENTE));
            resultado.Append(string.Format("left\tjoin {0} C on (B.idPersona=C.idPersona) ", Objetos.Tablas.PERSONA));
            resultado.Append(string.Format("left\tjoin {0} D on (A.idDomicilio=D.idDomicilio) ", Objetos.Tablas.DOMICILIO));
            resultado.Append(string.Format("left\tjoin {0} E on (D.idColonia=E.idColonia) ", Objetos.Tablas.COLONIA));
            resultado.Append(string.Format("left\tjoin {0} F on (F.idMunicipio=E.idMunicipio) ", Objetos.Tablas.MUNICIPIO));
            resultado.Append(string.Format("left\tjoin {0} G on (A.idRemision=G.idRemision) ", Objetos.Tablas.FLUJO_REMISION));
            // A note is kept in any of three cases: created in range with a flow status other than
            // 7, 8 or 14; delivered in range; or a flow status outside 5, 6, 7, 8, 9 and 14,
            // whatever the dates. Example: a note created long before the range with no flow row
            // has status 0, which passes the third case, so it stays on the board.
            resultado.Append("where ((DATE_FORMAT(A.fechaCreacion,'%Y-%m-%d') between @fechaInicio and @fechaFin and ifnull(G.estatus,0) not in (7,8,14)) or (DATE_FORMAT(G.fechaEntregado,'%Y-%m-%d') between @fechaInicio and @fechaFin) or ifnull(G.estatus,0) not in (5,6,7,8,9,14)) ");
            resultado.Append(string.Format("and A.consecutivo > {0} ", 0));
            // Credit notes are hidden from the board unless the branch has that parameter enabled.
            if (!Cache.UsuarioLoginCache.parametrosActivos.Contains(Objetos.Parametros.CREDITOS_EN_TABLERO_PEDIDOS))
            {
                resultado.Append("and A.tipo not in (2) ");
            }
            resultado.Append("order by DATE_FORMAT(A.fechaCreacion,'%Y-%m-%d'),A.fechaEntrega, ifnull(G.estatus,0)");
            return resultado;
        }

        /// <summary>
        /// Builds the same board rows for rentals, with the same columns and conditions as
        /// reportePedidosTablero. The start date serves as the delivery date, the prefix is fixed
        /// as A-, and flow rows are looked up in the note flow table by rental id. There is no
        /// credit-parameter check here.
        /// </summary>
        public StringBuilder reporteAndamiosTablero()
        {
            StringBuilder resultado = new StringBuilder();
            resultado.Append("select distinct A.idRenta,A.consecutivo, ");
            resultado.Append("A.estatus as estatusRemision,ifnull(G.estatus,0) as flujoPedido, ");
            resultado.Append("concat(C.nombre,' ', C.apellidoPaterno, ' ', C.apellidoMaterno) as cliente, ");
            resultado.Append("concat(D.calle,', ', D.numero, ', ', E.descripcion, ', ', F.descripcion, ', ', E.codigoPostal,', ', D.entrecalles, ', REF: ', D.referencias) as direccion, ");
            resultado.Append("DATE_FORMAT(A.fechaCreacion,'%d/%m/%Y %H:%i:%s') as fechaCreacion, ");
            resultado.Append("DATE_FORMAT(A.fechaInicio,'%d/%m/%Y') as fechaEntrega, ");
            resultado.Append("A.usuarioCreacion as usuario, ");
            resultado.Append("'A-' as tipo, ");
            resultado.Append("ifnull(G.numeroViaje,1) as numeroViaje ");
            resultado.Append(string.Format("from {0} A ", Objetos.Tablas.RENTA));
            resultado.Append(string.Format("left\tjoin {0} B on (A.idCliente=B.idCliente) ", Objetos.Tablas.CLIENTE));
            resultado.Append(string.Format("left\tjoin {0} C on (B.idPersona=C.idPersona) ", Objetos.Tablas.PERSONA));
            resultado.Append(string.Format("left\tjoin {0} D on (A.idDomicilio=D.idDomicilio) ", Objetos.Tablas.DOMICILIO));
            resultado.Append(string.Format("left\tjoin {0} E on (D.idColonia=E.idColonia) ", Objetos.Tablas.COLONIA));
            resultado.Append(string.Format("left\tjoin {0} F on (F.idMunicipio=E.idMunicipio) ", Objetos.Tablas.MUNICIPIO));
            resultado.Append(string.Format("left\tjoin {0} G on (A.idRenta=G.idRemision) ", Objetos.Tablas.FLUJO_REMISION));
            resultado.Append("where ((DATE_FORMAT(A.fechaCreacion,'%Y-%m-%d') between @fechaInicio and @fechaFin and ifnull(G.estatus,0) not in (7,8,14)) or (DATE_FORMAT(G.fechaEntregado,'%Y-%m-%d') between @fechaInicio and @fechaFin) or ifnull(G.estatus,0) not in (5,6,7,8,9,14)) ");
            resultado.Append("and A.consecutivo > 0 ");
            resultado.Append("order by DATE_FORMAT(A.fechaCreacion,'%Y-%m-%d'),A.fechaInicio, ifnull(G.estatus,0)");
            return resultado;
        }

        /// <summary>
        /// Builds board rows for transfers in the same shape. The destination branch's name serves
        /// as customer, and direccion and municipio come from its IMPRESION_SUCURSAL row, with runs
        /// of four spaces collapsed to one. The inner join drops a transfer whose destination has
        /// no such row.
        /// </summary>
        public StringBuilder reporteTraspasosTablero()
        {
            StringBuilder resultado = new StringBuilder();
            resultado.Append("select distinct A.idTraspaso as idRemision, A.consecutivo, ");
            resultado.Append("A.estatus as estatusRemision, ifnull(D.estatus,0) as flujoPedido, concat('TRASPASO ',B.descripcion) as cliente, ");
            resultado.Append("replace(concat(C.direccion,' ',C.municipio),'    ',' ') as direccion,DATE_FORMAT(A.fechaCreacion,'%d/%m/%Y %H:%i:%s') as fechaCreacion, DATE_FORMAT(A.fechaEntrega,'%d/%m/%Y') as fechaEntrega, ");
            resultado.Append("A.usuarioCreacion as usuario, 'T-' as tipo, ifnull(D.numeroViaje,1) as numeroViaje ");
            resultado.Append(string.Format("from {0} A ", Objetos.Tablas.TRASPASO));
            resultado.Append(string.Format("inner\tjoin {0} B on (A.idSucursalDestino=B.idSucursal) ", Objetos.Tablas.SUCURSAL));
            resultado.Append(string.Format("inner\tjoin {0} C on (B.idSucursal=C.idSucursal) ", Objetos.Tablas.IMPRESION_SUCURSAL));
            resultado.Append(string.Format("left\tjoin {0} D on (A.idTraspaso=D.idTraspaso) ", Objetos.Tablas.FLUJO_TRASPASO));
            resultado.Append("where ");
            resultado.Append("( ");
            // AND binds tighter than OR, so this reads as: (created in range and status not 7 or
            // 8), or delivered in range, or status outside 5 to 9. These are the same three cases
            // as the other boards, without code 14.
            resultado.Append("DATE_FORMAT(A.fechaCreacion,'%Y-%m-%d') between @fechaInicio and @fechaFin ");
            resultado.Append("and \tifnull(D.estatus,0) not in (7,8) ");
            resultado.Append("or (DATE_FORMAT(D.fechaEntregado,'%Y-%m-%d') between @fechaInicio and @fechaFin)  ");
            resultado.Append("or ifnull(D.estatus,0) not in (5,6,7,8,9) ");
            resultado.Append(") ");
            resultado.Append("order \tby DATE_FORMAT(A.fechaCreacion,'%Y-%m-%d'),A.fechaEntrega, ifnull(D.estatus,0)");
            return resultado;
        }

        public StringBuilder reporteImpresionVentaDiaria()
        {
            StringBuilder resultado = new StringBuilder();
            // When a note is marked paid and its amount column is positive, the paid amount
            // replaces the computed total.
            resultado.Append("select distinct fechaCreacion, consecutivo, case when sum(total) > 0 and esPagado = 1 then sum(montoPagado) else sum(total) end total, ");
            // pagado and porCobrar follow the same rule: when their sum is positive and the note
            // counts as paid, the summed payment replaces them.
            resultado.Append("case when sum(pagado) > 0 and esPagado = 1 then sum(montoPagado) else sum(pagado) end pagado, ");
            resultado.Append("case when sum(porCobrar) > 0 and esPagado = 1 then sum(montoPagado) else sum(porCobrar) end porCobrar, ");
            // max(monto) keeps a single value per group, while montoPagado is summed across the
            // grouped rows.
            resultado.Append("tipo, estatus, fechaEntrega, max(monto) monto, formaPago, sum(montoPagado)montoPagado, modoEnvio, usuarioReportar, fechaPago,esPagado,conse from ( ");
            resultado.Append("select\tA.fechaCreacion, ");
            // The folio carries type prefix, six-digit number and print count, so a tipo 1 note 45
            // printed twice reads R-000045-2.
            resultado.Append("concat(case A.tipo when 1 then 'R-' when 2 then 'C-' when 4 then 'L-' else 'N-' end,lpad(A.consecutivo,6,'0'),'-',A.numeroImpresion) as consecutivo, ");
            // A note without a shipment counts its payment net of change; failing that, the
            // consolidated payment; failing that, its own total. A payment of 500 with 20 change
            // gives 480. Notes with a shipment count 0 here and show their amounts through the
            // paid and outstanding columns.
            resultado.Append("sum((case when B.idEnvio is null then ifnull(ifnull(D.monto-D.cambio,G.monto),A.total) else 0 end)) as total, ");
            resultado.Append("ifnull(B.abono,0) as pagado, ");
            resultado.Append("ifnull(B.restante,0) as porCobrar, ");
            resultado.Append("(case A.tipo when 1 then 'Pedido' when 2 then 'Crédito' when 3 then 'Sin Envío' else 'Cliente Lleva' end) as tipo, ");
            // Cancelled without a shipment gives Cancelado. Active with a shipment gives Frente-
            // plus the destination branch. Cancelled with a shipment gives Cancelado/Frente;
            // anything else gives an empty string.
            resultado.Append("        (case when A.estatus = 1 and B.idEnvio is null then 'Cancelado' when A.estatus not in (1) and B.idEnvio is not null then concat('Frente-',C.descripcion) when A.estatus in (1) and B.idEnvio is not null then 'Cancelado/Frente' else '' end) as estatus, ");
            resultado.Append("A.fechaEntrega, ");
            resultado.Append("A.monto, ");
            resultado.Append("(case when G.idPagoConsolidado is not null then 'Pago Consolidado' else ifnull(E.descripcion,'No Pagado') end) as formaPago, ");
            resultado.Append("sum(ifnull(D.monto-D.cambio,A.total)) as montoPagado, ");
            resultado.Append("ifnull(B.modoEnvio,0) as modoEnvio, ");
            resultado.Append("ifnull(D.usuarioReportar,ifnull(G.usuarioReportar,'N/A')) as usuarioReportar, ");
            resultado.Append("A.fechaPago, ");
            // esPagado is 1 when a consolidated payment or a matching form-of-payment row is
            // found, which is what lets the outer query substitute montoPagado.
            resultado.Append("(case when G.idPagoConsolidado is not null then 1 when E.descripcion is not null then 1 else 0 end) as esPagado, ");
            resultado.Append("A.consecutivo as conse ");
            resultado.Append(string.Format("from {0} A ", Objetos.Tablas.REMISION));
            resultado.Append(string.Format("left\tjoin {0} B on (A.idRemision=B.idRemision) ", Objetos.Tablas.ENVIO));
            resultado.Append(string.Format("left\tjoin {0} C on (B.idSucursalDestino=C.idSucursal) ", Objetos.Tablas.SUCURSAL));
            // Payments are matched only when made on the same day as the note's payment date.
            resultado.Append(string.Format("left\tjoin {0} D on (A.idRemision=D.idElemento and DATE_FORMAT(A.fechaPago,'%Y-%m-%d')=DATE_FORMAT(D.fecha,'%Y-%m-%d')) ", Objetos.Tablas.PAGO));
            resultado.Append(string.Format("left\tjoin {0} E on (E.idFormaPago=D.idFormaPago) ", Objetos.Tablas.FORMA_PAGO));
            // Only the flow row of the first trip is joined, so the print date tested below is
            // that of trip 1.
            resultado.Append(string.Format("left \tjoin {0} F on (A.idRemision=F.idRemision and F.numeroViaje=1) ", Objetos.Tablas.FLUJO_REMISION));
            resultado.Append(string.Format("left\tjoin {0} G on (A.idRemision=G.idElemento) ", Objetos.Tablas.PAGO_CONSOLIDADO));
            resultado.Append(string.Format("where A.consecutivo>{0} ", 0));
            resultado.Append("and ((DATE_FORMAT(A.fechaCreacion,'%Y-%m-%d') between @fechaInicio and @fechaFin) ");
            resultado.Append("or (DATE_FORMAT(A.fechaEntrega,'%Y-%m-%d') between @fechaInicio and @fechaFin) ");
            resultado.Append("or (DATE_FORMAT(A.fechaPago,'%Y-%m-%d') between @fechaInicio and @fechaFin) ");
            resultado.Append("or (DATE_FORMAT(F.fechaImpreso,'%Y-%m-%d') between @fechaInicio and @fechaFin)) ");
            resultado.Append("and A.estatus not in (2) ");
            // Grouping by note folio and form of payment yields one inner row for each payment
            // method used on the note.
            resultado.Append("group by A.consecutivo,E.idFormaPago ");
            resultado.Append(") A  ");
            resultado.Append("where 1=1 ");
            // The outer grouping uses the formatted folio from the inner query, so rows with the
            // same note and form of payment reported by one user merge.
            resultado.Append("group by A.usuarioReportar,A.consecutivo,A.formaPago ");
            resultado.Append("order by A.conse ");
            return resultado;
        }

        public StringBuilder reporteVales()
        {
            StringBuilder resultado = new StringBuilder();
            resultado.Append("select distinct idVale, ");
            resultado.Append("concat(identificador,'-',consecutivo) as consecutivo, ");
            resultado.Append("A.montoVale as monto, ");
            resultado.Append("DATE_FORMAT(A.fechaCreacion,'%d/%m/%Y %H:%i:%s') as fechaCreacion, ");
            resultado.Append("A.concepto, ");
            resultado.Append("(case A.origen when 1 then 'TICKET' when 2 then 'REMISION' when 3 then 'FRENTE' else 'LIBRE' end) as origen, ");
            resultado.Append("A.consecutivoOrigen, ");
            resultado.Append("(case A.estatus when 0 then 'EMITIDO' when 1 then 'CANJEADO' when 2 then 'VENCIDO' when 3 then 'CANCELADO' else '' end) as estatus, ");
            resultado.Append("B.descripcion as sucursalEstatus, ");
            resultado.Append("A.fechaModificacion, ");
            resultado.Append("A.comentarioEstatus ");
            resultado.Append(string.Format("from {0} A ", Objetos.Tablas.VALE));
            resultado.Append(string.Format("left join sucursal B on (A.sucursalEstatus=B.idSucursal) ", Objetos.Tablas.SUCURSAL));
            resultado.Append("where DATE_FORMAT(A.fechaCreacion,'%Y-%m-%d') between @fechaInicio and @fechaFin ");
            resultado.Append("ORDER by 1");
            return resultado;
        }

        /// <summary>
        /// Lists all promotions ordered by folio, with no date condition. The base and promotional
        /// product descriptions are left-joined, so a missing product gives null. An estatus of 0
        /// or above is written in as a filter; a negative value lists every status.
        /// </summary>
        public StringBuilder reportePromociones(int estatus)
        {
            StringBuilder resultado = new StringBuilder();
            resultado.Append("select distinct A.codigo, ");
            resultado.Append("A.consecutivo, ");
            resultado.Append("A.descripcion, ");
            resultado.Append("A.descripcionLarga, ");
            resultado.Append("DATE_FORMAT(A.inicioVigencia,'%d/%m/%Y') as inicioVigencia, ");
            resultado.Append("A.finVigencia, ");
            resultado.Append("B.descripcion as productoBaseDescripcion, ");
            resultado.Append("A.cantidadProductoBase, ");
            resultado.Append("C.descripcion as productoPromocionDescripcion, ");
            resultado.Append("A.cantidadProductoPromocion, ");
            resultado.Append("(case A.tipoPromocion when 0 then 'DOS_POR_UNO' when 1 then 'PORCENTAJE' when 2 then 'PRODUCTO_GRATIS' else '' end) as tipoPromocion, ");
            resultado.Append("(case A.estatus when 0 then 'GENERADO' when 1 then 'ACTIVO' when 2 then 'VENCIDO' when 3 then 'CANCELADO' else '' end) as estatus ");
            resultado.Append(string.Format("from {0} A ", Objetos.Tablas.PROMOCION));
            resultado.Append(string.Format("left join {0} B on (A.productoBase=B.idProducto) ", Objetos.Tablas.PRODUCTO));
            resultado.Append(string.Format("left join {0} C on (A.productoPromocion=C.idProducto) ", Objetos.Tablas.PRODUCTO));
            if (estatus >= 0)
            {
                resultado.Append(string.Format("where A.estatus={0} ", estatus));
            }
            resultado.Append("ORDER by A.consecutivo");
            return resultado;
        }

        public StringBuilder reporteIncidenciasCliente(bool soloGeneradas)
        {
            StringBuilder resultado = new StringBuilder();
            resultado.Append("select\tA.idIncidenciaCliente,A.descripcion,A.consecutivoRemision,A.fechaCreacion,B.descripcion as sucursal, ");
            resultado.Append("case A.estatus when 0 then 'GENERADA' when 1 then 'PROCESADA' when 2 then 'CANCELADA' end as estatus, ");
            resultado.Append("C.descripcion as sucursalEstatus, ");
            resultado.Append("case A.tipo when 0 then 'INFORMATIVA' when 1 then 'EN_CONTRA' when 2 then 'A_FAVOR' end as tipo, ");
            resultado.Append("A.monto, ");
            resultado.Append("case when A.sucursalEstatus is null then null else A.fechaModificacion end as fechaEstatus, ");
            resultado.Append("A.comentarioEstatus ");
            resultado.Append(string.Format("from \t{0} A ", Objetos.Tablas.INCIDENCIA_CLIENTE));
            resultado.Append(string.Format("inner\tjoin {0} B on (A.idSucursal=B.idSucursal) ", Objetos.Tablas.SUCURSAL));
            resultado.Append(string.Format("left\tjoin {0} C on (A.sucursalEstatus=C.idSucursal) ", Objetos.Tablas.SUCURSAL));
            resultado.Append("where A.idCliente=@idCliente ");
            if (soloGeneradas)
            {
                resultado.Append("and A.estatus=0 ");
            }
            resultado.Append("ORDER by A.idIncidenciaCliente desc");
            return resultado;
        }

        public StringBuilder reporteIncidenciasGeneral(int estatusIncidenciaCliente)
        {
            StringBuilder resultado = new StringBuilder();
            resultado.Append("select\tA.idIncidenciaCliente,A.descripcion,A.consecutivoRemision,A.fechaCreacion,B.descripcion as sucursal, ");
            resultado.Append("case A.estatus when 0 then 'GENERADA' when 1 then 'PROCESADA' when 2 then 'CANCELADA' end as estatus, ");
            resultado.Append("C.descripcion as sucursalEstatus, ");
            resultado.Append("case A.tipo when 0 then 'INFORMATIVA' when 1 then 'PENALIZADA' end as tipo, ");
            resultado.Append("A.monto, ");
            resultado.Append("case when A.sucursalEstatus is null then null else A.fechaModificacion end as fechaEstatus, ");
            resultado.Append("A.comentarioEstatus ");
            resultado.Append(string.Format("from \t{0} A ", Objetos.Tablas.INCIDENCIA_CLIENTE));
            resultado.Append(string.Format("inner\tjoin {0} B on (A.idSucursal=B.idSucursal) ", Objetos.Tablas.SUCURSAL));
            resultado.Append(string.Format("left\tjoin {0} C on (A.sucursalEstatus=C.idSucursal) ", Objetos.Tablas.SUCURSAL));
            resultado.Append("where DATE_FORMAT(A.fechaCreacion,'%Y-%m-%d') between @fechaInicio and @fechaFin ");
            if (estatusIncidenciaCliente >= 0)
            {
                resultado.Append("and A.estatus=@estatus ");
            }
            resultado.Append("ORDER by A.idIncidenciaCliente ");
            return resultado;
        }

        /// <summary>
        /// Lists every customer balance record with the customer's name, current balance, creation
        /// date and user. With no filter and no order, the caller gets all rows in database order.
        /// </summary>
        public StringBuilder reporteSaldoFavor()
        {
            StringBuilder resultado = new StringBuilder();
            resultado.Append("select distinct A.idSaldoFavor, ");
            resultado.Append("A.idCliente, ");
            resultado.Append("concat(C.nombre,' ', C.apellidoPaterno, ' ', C.apellidoMaterno) as cliente, ");
            resultado.Append("A.saldoActual, ");
            resultado.Append("DATE_FORMAT(A.fechaCreacion,'%d/%m/%Y %H:%i:%s') as fechaCreacion, ");
            resultado.Append("A.usuarioCreacion ");
            resultado.Append(string.Format("from \t{0} A ", Objetos.Tablas.SALDO_FAVOR));
            resultado.Append(string.Format("inner\tjoin {0} B on (A.idCliente=B.idCliente) ", Objetos.Tablas.CLIENTE));
            resultado.Append(string.Format("inner\tjoin {0} C on (B.idPersona=C.idPersona) ", Objetos.Tablas.PERSONA));
            return resultado;
        }

        /// <summary>
        /// Lists credit records of customers whose aplicaCredito flag is 1, with current credit
        /// next to the customer's maximum. Rows are ordered by the third column, the customer's
        /// name.
        /// </summary>
        public StringBuilder reporteCreditos()
        {
            StringBuilder resultado = new StringBuilder();
            resultado.Append("select \tA.idCredito,A.idCliente, ");
            resultado.Append("concat(C.nombre,' ', C.apellidoPaterno, ' ', C.apellidoMaterno) as cliente, ");
            resultado.Append("A.creditoActual,B.creditoMaximo, ");
            resultado.Append("DATE_FORMAT(A.fechaCreacion,'%d/%m/%Y %H:%i:%s') as fechaCreacion,A.usuarioCreacion ");
            resultado.Append(string.Format("from \t{0} A ", Objetos.Tablas.CREDITO));
            resultado.Append(string.Format("inner\tjoin {0} B on (A.idCliente=B.idCliente) ", Objetos.Tablas.CLIENTE));
            resultado.Append(string.Format("inner\tjoin {0} C on (B.idPersona=C.idPersona) ", Objetos.Tablas.PERSONA));
            resultado.Append("where \tB.aplicaCredito=1 ");
            resultado.Append("order by 3 ");
            return resultado;
        }

        public StringBuilder reporteRetiros()
        {
            StringBuilder resultado = new StringBuilder();
            resultado.Append("select \tifnull(B.identificador,A.identificador) as identificador, ");
            resultado.Append("ifnull(B.consecutivo,0) as consecutivo, ");
            resultado.Append("round(ifnull(B.montoRetirado,0),2) as montoRetirado, ");
            resultado.Append("round(ifnull(B.montoDisponible,A.montoActual),2) as montoDisponible, ");
            resultado.Append("ifnull(B.fechaCreacion,A.fechaCreacion) as fechaCreacion, ");
            resultado.Append("ifnull(B.usuarioCreacion,A.usuarioCreacion) as usuarioCreacion, ");
            resultado.Append("ifnull(B.usuarioReportar,A.usuarioReportar) as usuarioReportar, ");
            resultado.Append("ifnull(B.numeroImpresion,0) as numeroImpresion, ");
            resultado.Append("round((case ");
            // Example: montoActual is 300 and there are two withdrawals, folios 1 and 2, with
            // folio 2 holding the higher id. Folio 1 finds no C row and gets 0 from the second
            // case. Folio 2 matches C and falls to else, giving 300. With no withdrawal at all,
            // the first case gives 300.
            resultado.Append("when C.idRetiro is null and B.idRetiro is null and B.montoDisponible is null then A.montoActual ");
            resultado.Append("when C.idRetiro is null and B.idRetiro is not null then 0 ");
            resultado.Append("else A.montoActual ");
            resultado.Append("end),2) as montoNoRetirado ");
            resultado.Append(string.Format("from \t{0} A ", Objetos.Tablas.RETIRO_DIARIO));
            resultado.Append(string.Format("left\tjoin {0} B on (A.identificador=B.identificador and A.usuarioCreacion=B.usuarioCreacion) ", Objetos.Tablas.RETIRO));
            resultado.Append("left\tjoin ( select \tmax(idRetiro) as idRetiro, ");
            resultado.Append("max(consecutivo) as consecutivo ");
            resultado.Append(string.Format("from \t{0} ", Objetos.Tablas.RETIRO));
            // The retirement identificador is compared directly with @fechaInicio and @fechaFin,
            // so the caller must pass values in the same format that column stores.
            resultado.Append("where \tidentificador between @fechaInicio and @fechaFin ");
            resultado.Append("group\tby usuarioCreacion,identificador ");
            resultado.Append("order \tby usuarioCreacion,idRetiro) C on (B.idRetiro=C.idRetiro and B.consecutivo=C.consecutivo) ");
            // The daily rows and the withdrawals considered by C are bounded by the same
            // identificador range.
            resultado.Append("where \tA.identificador between @fechaInicio and @fechaFin ");
            // Rows without a withdrawal have null B columns, which MySQL sorts before non-null
            // values in ascending order.
            resultado.Append("order \tby B.identificador,B.usuarioCreacion,B.fechaCreacion ");
            return resultado;
        }

        /// <summary>
        /// Payments collected between @fechaInicio and @fechaFin by the user they are reported for and
        /// form of payment: usuario, formaPago, cobros (how many) and total (amount less change).
        /// </summary>
        public StringBuilder reporteCobros()
        {
            // The left join keeps payments whose form is not in the catalog, listed with an empty
            // form name. Rows come sorted by user and then by form.
            StringBuilder resultado = new StringBuilder();
            resultado.Append("select \tA.usuarioReportar as usuario, ifnull(B.descripcion,'') as formaPago, count(*) as cobros, round(sum(A.monto-A.cambio),2) as total ");
            resultado.Append(string.Format("from {0} A ", Objetos.Tablas.PAGO));
            resultado.Append(string.Format("left\tjoin {0} B on (A.idFormaPago=B.idFormaPago) ", Objetos.Tablas.FORMA_PAGO));
            resultado.Append("where DATE_FORMAT(A.fecha,'%Y-%m-%d') between @fechaInicio and @fechaFin ");
            resultado.Append("group \tby A.usuarioReportar,A.idFormaPago ");
            resultado.Append("order \tby 1,2 ");
            return resultado;
        }


        /// <summary>
        /// Feeds the payments board with unpaid tickets, unpaid notes without a shipment and unpaid
        /// rentals, all with status outside 1, 2 and 3. Every select gives eight columns: id,
        /// padded folio, amount, date, a reference such as T#12, R#45 or A#7, a type code, the
        /// printed flag and status. The type code is 0 for tickets, the note's own tipo for notes
        /// and 5 for rentals; tickets carry -1 as printed flag. The union is wrapped so one order
        /// by idElemento covers all three sources.
        /// </summary>
        public StringBuilder reportePedidosTableroPagos()
        {
            StringBuilder resultado = new StringBuilder();
            resultado.Append("select * from ");
            resultado.Append("(select distinct A.idTicket as idElemento,lpad(A.consecutivo,3,'0') as Folio,A.monto as Monto,DATE_FORMAT(A.fechaCreacion,'%d/%m/%Y') as fecha, ");
            resultado.Append("concat('T#',A.consecutivo) as referencia, 0 as tipo, -1 as impreso, A.estatus ");
            resultado.Append(string.Format("from {0} A ", Objetos.Tablas.TICKET));
            resultado.Append("where A.pagado = 0 ");
            resultado.Append("and A.estatus not in (1,2,3) ");
            resultado.Append("union all ");
            resultado.Append("select distinct A.idRemision as idElemento,lpad(A.consecutivo,6,'0') as Folio,A.total as Monto,DATE_FORMAT(A.fechaCreacion,'%d/%m/%Y') as fecha, ");
            resultado.Append("concat( (case A.tipo when 1 then 'R#' when 2 then 'C#' when 4 then 'L#' else 'N#' end),A.consecutivo) as referencia, A.tipo,A.impreso, A.estatus ");
            resultado.Append(string.Format("from {0} A ", Objetos.Tablas.REMISION));
            // The left join, together with the null shipment-id test below, keeps only notes that
            // have no shipment row.
            resultado.Append(string.Format("left join {0} B on (A.idRemision=B.idRemision) ", Objetos.Tablas.ENVIO));
            resultado.Append("where A.pagado = 0 ");
            resultado.Append(string.Format("and A.consecutivo > {0} ", 0));
            // Credit notes stay off the payments board unless the branch has that parameter
            // enabled.
            if (!Cache.UsuarioLoginCache.parametrosActivos.Contains(Objetos.Parametros.CREDITOS_EN_TABLERO_PAGOS))
            {
                resultado.Append("and A.tipo not in (2)");
            }
            resultado.Append("and A.estatus not in (1,2,3) ");
            resultado.Append("and \tB.idEnvio is null  ");
            resultado.Append("union all ");
            resultado.Append("select distinct A.idRenta as idElemento,lpad(A.consecutivo,6,'0') as Folio,A.total as Monto,DATE_FORMAT(A.fechaCreacion,'%d/%m/%Y') as fecha, ");
            resultado.Append("concat('A#',A.consecutivo) as referencia, 5 as tipo,A.impreso, A.estatus ");
            resultado.Append(string.Format("from {0} A ", Objetos.Tablas.RENTA));
            resultado.Append("where A.pagado = 0 ");
            resultado.Append(string.Format("and A.consecutivo > {0} ", 0));
            resultado.Append("and A.estatus not in (1,2,3) ");
            resultado.Append(" ) A ");
            resultado.Append("order by idElemento ");
            return resultado;
        }

        public StringBuilder reporteAdquisiciones()
        {
            StringBuilder resultado = new StringBuilder();
            resultado.Append("select\tA.idAdquisicionEmpleado, D.descripcion as descripcionConcepto, A.monto, A.fecha, (case A.estatus when 0 then 'VIGENTE' when 1 then 'PAGADO' when 2 then 'CANCELADO' else '' end ) as estatus, ");
            resultado.Append("(case A.tipo when 0 then 'CARGO' else 'ABONO' end) as tipo, upper(A.comentarios) as comentarios,A.codigoConcepto, ");
            resultado.Append("(case A.periodos when 1 then 'UNA' when 2 then 'DOS' when 3 then 'TRES' when 4 then 'CUATRO' when 5 then 'CINCO' when 6 then 'SEIS' ");
            resultado.Append(" when 7 then 'SIETE' when 8 then 'OCHO' when 9 then 'NUEVE' when 10 then 'DIEZ' when 11 then 'ONCE' when 12 then 'DOCE' else 'CERO' end) as periodos, ");
            resultado.Append(" concat(C.nombre,' ', C.apellidoPaterno, ' ', C.apellidoMaterno) as descripcionEmpleado, E.descripcion as descripcionSucursal, A.consecutivo ");
            resultado.Append(string.Format("from {0} A  ", Objetos.Tablas.ADQUISICION_EMPLEADO));
            resultado.Append(string.Format("inner\tjoin {0} B on (A.idEmpleado=B.idEmpleado)  ", Objetos.Tablas.EMPLEADO));
            resultado.Append(string.Format("inner\tjoin {0} C on (B.idPersona=C.idPersona)  ", Objetos.Tablas.PERSONA));
            resultado.Append(string.Format("inner\tjoin {0} D on (A.codigoConcepto=D.codigo)  ", Objetos.Tablas.CATALOGO_ADQUISICION));
            resultado.Append(string.Format("inner\tjoin {0} E on (A.idSucursal=E.idSucursal) ", Objetos.Tablas.SUCURSAL));
            resultado.Append("where DATE_FORMAT(A.fecha,'%Y-%m-%d') between @fechaInicio and @fechaFin ");
            return resultado;
        }

        public StringBuilder reporteMontoVales(Objetos.ReporteDTO reporteDTO)
        {
            StringBuilder resultado = new StringBuilder();
            resultado.Append("select\tidElemento, ");
            resultado.Append("monto-cambio as montoVale ");
            resultado.Append(string.Format("from {0} ", Objetos.Tablas.PAGO));
            resultado.Append("where idFormaPago = 9 ");
            resultado.Append("and DATE_FORMAT(fecha,'%Y-%m-%d') between @fechaInicio and @fechaFin ");
            if (reporteDTO.elemento.idDocumento == 1)
            {
                resultado.Append("and elemento = 0 ");
            }
            else if (reporteDTO.elemento.idDocumento == 2)
            {
                resultado.Append("and elemento = 1 ");
            }
            return resultado;
        }

        public StringBuilder reporteUsoInterno()
        {
            StringBuilder resultado = new StringBuilder();
            resultado.Append("select \tA.idUsoInterno,A.consecutivo, A.solicita, A.autoriza, A.entrega, A.comentarios, DATE_FORMAT(A.fechaCreacion,'%d/%m/%Y') as fechaCreacion, ");
            resultado.Append("(case A.estatus when 0 then 'GUARDADO' when 1 then 'IMPRESO' when 2 then 'CANCELADO' else 'NINGUNO' end) as estatus ");
            resultado.Append(string.Format("from {0} A ", Objetos.Tablas.USO_INTERNO));
            resultado.Append("where 1 = 1 ");
            resultado.Append("and DATE_FORMAT(A.fechaCreacion,'%Y-%m-%d') between @fechaInicio and @fechaFin ");
            resultado.Append("order \tby 1 desc ");
            return resultado;
        }

        //Remisiones por cliente
        public StringBuilder reporteRemisionesPorClienteProducto(long idCliente, int idSegmentoCliente)
        {
            // Lists every product line of delivery notes and rentals created at @idSucursal
            // between @fechaInicio and @fechaFin, with customer, segment and address, newest folio
            // first across both sources. Both halves keep the same 17 columns, and the customer
            // and segment filters apply to both when above 0. Codes other than 1, 2 and 4 read
            // NOTA SIN ENVIO here, whereas reporteRemisionesPorCliente maps unknown codes to
            // CLIENTE SE LO LLEVA.
            StringBuilder resultado = new StringBuilder();
            resultado.Append("select * from ( ");
            resultado.Append("select I.idProductoRemision,A.idRemision, A.atiende, ");
            resultado.Append("A.numeroCotizacion, ");
            resultado.Append("A.consecutivo,  ");
            resultado.Append("DATE_FORMAT(A.fechaCreacion,'%d/%m/%Y %H:%i:%s') as fechaCreacion, ");
            resultado.Append("DATE_FORMAT(A.fechaEntrega,'%d/%m/%Y') as fechaEntrega,  ");
            resultado.Append("concat(C.nombre,' ',C.apellidoPaterno,' ',C.apellidoMaterno) as cliente,  ");
            resultado.Append("B.telefono,  ");
            resultado.Append("(case A.tipo when 1 then 'REMISION' when 2 then 'CREDITO' when 4 then 'CLIENTE SE LO LLEVA' else 'NOTA SIN ENVIO' end) as tipo,  ");
            resultado.Append("(case A.estatus when 0 then 'GUARDADO' when 1 then 'CANCELADO' when 2 then 'COTIZACION' when 3 then 'PAGADO' when 4 then 'PAGADO PARCIAL' end) as estatus, ");
            resultado.Append("D.descripcion as segmento, ");
            resultado.Append("concat(E.calle,', #',E.numero,', ',F.descripcion,', ',G.descripcion) as direccion, ");
            resultado.Append("J.descripcion as producto, ");
            resultado.Append("I.cantidad, ");
            // The unit price is exposed under the name monto, next to the line total.
            resultado.Append("I.precio as monto, ");
            resultado.Append("I.total  ");
            resultado.Append(string.Format("from {0} A ", Objetos.Tablas.REMISION));
            resultado.Append(string.Format("inner join {0} B on (A.idCliente=B.idCliente) ", Objetos.Tablas.CLIENTE));
            resultado.Append(string.Format("inner join {0} C on (B.idPersona=C.idPersona) ", Objetos.Tablas.PERSONA));
            resultado.Append(string.Format("inner join {0} D on (B.idSegmentoCliente=D.idSegmentoCliente) ", Objetos.Tablas.SEGMENTO_CLIENTE));
            resultado.Append(string.Format("inner join {0} E on (A.idDomicilio=E.idDomicilio) ", Objetos.Tablas.DOMICILIO));
            resultado.Append(string.Format("inner join {0} F on (E.idColonia=F.idColonia) ", Objetos.Tablas.COLONIA));
            resultado.Append(string.Format("inner join {0} G on (F.idMunicipio=G.idMunicipio) ", Objetos.Tablas.MUNICIPIO));
            resultado.Append(string.Format("inner join {0} H on (H.idEstado=G.idEstado) ", Objetos.Tablas.ESTADO));
            resultado.Append(string.Format("inner join {0} I on (A.idRemision=I.idRemision) ", Objetos.Tablas.PRODUCTO_REMISION));
            resultado.Append(string.Format("inner join {0} J on (I.idProducto=J.idProducto) ", Objetos.Tablas.PRODUCTO));
            resultado.Append("where DATE_FORMAT(A.fechaCreacion,'%Y-%m-%d') between @fechaInicio and @fechaFin ");
            if (idCliente > 0)
            {
                resultado.Append(string.Format("and A.idCliente={0} ", idCliente));
            }
            if (idSegmentoCliente > 0)
            {
                resultado.Append(string.Format("and B.idSegmentoCliente={0} ", idSegmentoCliente));
            }
            resultado.Append("and A.idSucursal=@idSucursal ");
            resultado.Append(" union all ");
            resultado.Append("select \tI.idProductoRenta,A.idRenta, A.atiende, ");
            resultado.Append("0 as numeroCotizacion, A.consecutivo,  DATE_FORMAT(A.fechaCreacion,'%d/%m/%Y %H:%i:%s') as fechaCreacion, ");
            resultado.Append("DATE_FORMAT(A.fechaInicio,'%d/%m/%Y') as fechaEntrega,  concat(C.nombre,' ',C.apellidoPaterno,' ',C.apellidoMaterno) as cliente, ");
            resultado.Append("B.telefono, 'ANDAMIO' as tipo, ");
            resultado.Append("(case A.estatus when 0 then 'GUARDADO' when 1 then 'CANCELADO' when 2 then 'COTIZACION' when 3 then 'PAGADO' when 4 then 'PAGADO PARCIAL' end) as estatus, ");
            resultado.Append("D.descripcion as segmento, concat(E.calle,', #',E.numero,', ',F.descripcion,', ',G.descripcion) as direccion, ");
            resultado.Append("J.descripcion as producto, I.cantidad, I.precio as monto, I.total ");
            resultado.Append(string.Format("from {0} A ", Objetos.Tablas.RENTA));
            resultado.Append(string.Format("inner join {0} B on (A.idCliente=B.idCliente) ", Objetos.Tablas.CLIENTE));
            resultado.Append(string.Format("inner join {0} C on (B.idPersona=C.idPersona) ", Objetos.Tablas.PERSONA));
            resultado.Append(string.Format("inner join {0} D on (B.idSegmentoCliente=D.idSegmentoCliente) ", Objetos.Tablas.SEGMENTO_CLIENTE));
            resultado.Append(string.Format("inner join {0} E on (A.idDomicilio=E.idDomicilio) ", Objetos.Tablas.DOMICILIO));
            resultado.Append(string.Format("inner join {0} F on (E.idColonia=F.idColonia) ", Objetos.Tablas.COLONIA));
            resultado.Append(string.Format("inner join {0} G on (F.idMunicipio=G.idMunicipio) ", Objetos.Tablas.MUNICIPIO));
            resultado.Append(string.Format("inner join {0} H on (H.idEstado=G.idEstado) ", Objetos.Tablas.ESTADO));
            resultado.Append(string.Format("inner join {0} I on (A.idRenta=I.idRenta) ", Objetos.Tablas.PRODUCTO_RENTA));
            resultado.Append(string.Format("inner join {0} J on (I.idProducto=J.idProducto) ", Objetos.Tablas.PRODUCTO));
            resultado.Append("where DATE_FORMAT(A.fechaCreacion,'%Y-%m-%d') between @fechaInicio and @fechaFin ");
            if (idCliente > 0)
            {
                resultado.Append(string.Format("and A.idCliente={0} ", idCliente));
            }
            if (idSegmentoCliente > 0)
            {
                resultado.Append(string.Format("and B.idSegmentoCliente={0} ", idSegmentoCliente));
            }
            resultado.Append("and A.idSucursal=@idSucursal ");

            resultado.Append(") A ");
            resultado.Append("order by A.consecutivo desc");
            return resultado;
        }

        public StringBuilder reporteAuditoria()
        {
            StringBuilder resultado = new StringBuilder();
            resultado.Append("select idAuditoria,evento,usuarioCreacion,fechaCreacion,usuarioAutorizacion,impresora,maquina ");
            resultado.Append(string.Format("from {0} ", Objetos.Tablas.AUDITORIA));
            resultado.Append("where 1 = 1 ");
            resultado.Append("and DATE_FORMAT(fechaCreacion,'%Y-%m-%d') between @fechaInicio and @fechaFin ");
            resultado.Append("order \tby 1 desc ");
            return resultado;
        }

        // NOTIFICACIONES
        public StringBuilder reporteNotificaciones(bool folioRojoRemision, bool folioRojoTraspaso)
        {
            // Collects pending notifications into one list of 12 columns. Unprinted notes are tipo
            // 0; undelivered express notes, unprinted rentals and undelivered express rentals are
            // tipo 1. When their flags are set, notes and transfers whose folioRojo is still 0 are
            // added as tipo 2. elemento marks the source: 1 for notes, 6 for rentals and 5 for
            // transfers. Every block except the folio rojo ones keeps only folios above 0 and
            // status other than 1. The union is wrapped so one ordering, by tipo then folio
            // descending, covers every block.
            StringBuilder resultado = new StringBuilder();
            resultado.Append("select * from ( ");
            resultado.Append("select estatus,consecutivo,fechaEntrega,fechaCreacion,atiende,usuarioCreacion,idSucursal as idSucursalOrigen, concat('La remisión ',consecutivo,' no se ha impreso') as mensaje, 0 as esExpress, (case A.esTransferencia when 0 then 'No' else 'Si' end) as esTransferencia, 1 as elemento, 0 as tipo ");
            resultado.Append(string.Format("from {0} A ", Objetos.Tablas.REMISION));
            resultado.Append("where impreso = 0 ");
            resultado.Append("and consecutivo > 0 ");
            resultado.Append("and estatus not in (1) ");
            resultado.Append("union all ");
            resultado.Append("select \tA.estatus,A.consecutivo,A.fechaEntrega,A.fechaCreacion,A.atiende,A.usuarioCreacion,A.idSucursal as idSucursalOrigen, concat('Pedido EXPRESS ',consecutivo,' no entregado') as mensaje, 1 as esExpress, (case A.esTransferencia when 0 then 'No' else 'Si' end) as esTransferencia, 1 as elemento, 1 as tipo  ");
            resultado.Append(string.Format("from {0} A ", Objetos.Tablas.REMISION));
            // The join keeps flow rows whose status is not 6, 7, 8 or 9, and the where clause also
            // drops 5. An express note is therefore listed only while its flow status is outside 5
            // to 9.
            resultado.Append(string.Format("inner\tjoin {0} B on (A.idRemision=B.idRemision and B.estatus not in (6,7,8,9)) ", Objetos.Tablas.FLUJO_REMISION));
            resultado.Append("where A.envioExpress = 1 ");
            resultado.Append("and A.consecutivo > 0 ");
            resultado.Append("and A.estatus not in (1) ");
            resultado.Append("and B.estatus not in (5) ");

            resultado.Append("union all ");
            // Unprinted rentals take tipo 1, not 0, and the rental start date fills the
            // delivery-date column.
            resultado.Append("select estatus,consecutivo,fechaInicio,fechaCreacion,atiende,usuarioCreacion,idSucursal as idSucursalOrigen, concat('La remisión ',consecutivo,' no se ha impreso - ANDAMIOS') as mensaje, 0 as esExpress, (case A.esTransferencia when 0 then 'No' else 'Si' end) as esTransferencia, 6 as elemento, 1 as tipo ");
            resultado.Append(string.Format("from {0} A ", Objetos.Tablas.RENTA));
            resultado.Append("where impreso = 0 ");
            resultado.Append("and consecutivo > 0 ");
            resultado.Append("and estatus not in (1) ");
            resultado.Append("union all ");
            resultado.Append("select \tA.estatus,A.consecutivo,A.fechaInicio,A.fechaCreacion,A.atiende,A.usuarioCreacion,A.idSucursal as idSucursalOrigen, concat('Pedido EXPRESS ',consecutivo,' no entregado - ANDAMIOS') as mensaje, 1 as esExpress, (case A.esTransferencia when 0 then 'No' else 'Si' end) as esTransferencia, 6 as elemento, 1 as tipo  ");
            resultado.Append(string.Format("from {0} A ", Objetos.Tablas.RENTA));
            resultado.Append(string.Format("inner\tjoin {0} B on (A.idRenta=B.idRemision and B.estatus not in (6,7,8,9)) ", Objetos.Tablas.FLUJO_REMISION));
            resultado.Append("where A.envioExpress = 1 ");
            resultado.Append("and A.consecutivo > 0 ");
            resultado.Append("and A.estatus not in (1) ");
            resultado.Append("and B.estatus not in (5) ");

            if (folioRojoRemision)
            {
                resultado.Append("union all ");
                // distinct collapses several folio rojo rows for the same note into one
                // notification, since every selected value comes from the note or is a constant.
                resultado.Append("select\tdistinct B.estatus, B.consecutivo, B.fechaEntrega, B.fechaCreacion, B.atiende, B.usuarioCreacion, B.idSucursal as idSucursalOrigen, concat('No se ha capturado folio rojo de la REMISIÓN ',B.consecutivo) as mensaje, 0 as esExpress, 'No' as esTransferencia, 1 as elemento, 2 as tipo  ");
                resultado.Append(string.Format("from {0} A ", Objetos.Tablas.FOLIO_ROJO));
                resultado.Append(string.Format("inner\tjoin {0} B on (A.idElemento=B.idRemision) ", Objetos.Tablas.REMISION));
                resultado.Append("where A.folioRojo=0 ");
                resultado.Append("and A.elemento = 1 ");
            }

            if (folioRojoTraspaso)
            {
                resultado.Append("union all ");
                resultado.Append("select\tdistinct B.estatus, B.consecutivo, B.fechaEntrega, B.fechaCreacion, B.atendio as atiende, B.usuarioCreacion, B.idSucursalOrigen, concat('No se ha capturado folio rojo del TRASPASO ',B.consecutivo) as mensaje, 0 as esExpress, 'No' as esTransferencia, 5 as elemento, 2 as tipo  ");
                resultado.Append(string.Format("from {0} A ", Objetos.Tablas.FOLIO_ROJO));
                resultado.Append(string.Format("inner\tjoin {0} B on (A.idElemento=B.idTraspaso) ", Objetos.Tablas.TRASPASO));
                resultado.Append("where A.folioRojo=0 ");
                resultado.Append("and A.elemento = 5 ");
            }
            resultado.Append(") A ");
            resultado.Append("order by A.tipo, A.consecutivo desc ");
            return resultado;
        }

        public StringBuilder reporteFolioRojo(int consecutivo)
        {
            StringBuilder resultado = new StringBuilder();
            resultado.Append("select A.idFolioRojo, A.idElemento, A.folioRojo, A.consecutivo, A.comentarios, case A.elemento when 5 then 'TRASPASO' when 4 then 'FRENTE' else 'REMISION' end as elemento , concat(A.abreviaturaSucursal,'-',A.consecutivoElemento) as consecutivoElemento, A.usuarioCaptura, ifnull(DATE_FORMAT(A.fechaCaptura,'%d/%m/%Y %H:%i:%s'), '') as fechaCaptura, A.usuarioCreacion, DATE_FORMAT(A.fechaCreacion,'%d/%m/%Y %H:%i:%s') as fechaCreacion ");
            resultado.Append(string.Format("from {0} A ", Objetos.Tablas.FOLIO_ROJO));
            resultado.Append("where 1=1 ");

            if (consecutivo > 0)
            {
                resultado.Append(string.Format("and A.folioRojo={0} ", consecutivo));
            }
            else
            {
                resultado.Append("and DATE_FORMAT(A.fechaCreacion,'%Y-%m-%d') between @fechaInicio and @fechaFin ");
            }
            resultado.Append("order by A.elemento, A.consecutivoElemento ");
            return resultado;
        }

        /// <summary>
        /// Exports every active product with code, name, description, codigoFiscal as claveSat, and
        /// the unit. It adds constants: today's date from NOW() as fechaAlta, and 1 for product
        /// type and stock control. The unit join is inner, so a product without a matching unit is
        /// left out.
        /// </summary>
        public StringBuilder reporteCatalogoContpaq()
        {
            StringBuilder resultado = new StringBuilder();
            resultado.Append("select \tA.codigoInterno, ");
            resultado.Append("A.descripcion as nombreProducto, ");
            resultado.Append("DATE_FORMAT(NOW(),'%d/%m/%Y') as fechaAlta, ");
            resultado.Append("A.descripcion as descripcionProducto, ");
            resultado.Append("1 as tipoProducto, ");
            resultado.Append("A.codigoFiscal as claveSat, ");
            resultado.Append("1 as controlExistencia, ");
            resultado.Append("B.unidad as unidadBase ");
            resultado.Append(string.Format("from {0} A ", Objetos.Tablas.PRODUCTO));
            resultado.Append(string.Format("inner join {0} B on (A.idUnidad=B.idUnidad) ", Objetos.Tablas.CFDI_UNIDAD));
            resultado.Append("where 1=1 ");
            resultado.Append("and A.estatus=1 ");
            return resultado;
        }

        public StringBuilder reporteMovimientosNomina(string codigoConcepto, long idEmpleado, bool verPercepciones, bool filtroFechaCreacion)
        {
            StringBuilder resultado = new StringBuilder();
            resultado.Append("select\tconcat(D.nombre,' ', D.apellidoPaterno, ' ', D.apellidoMaterno) as empleado, ");
            resultado.Append("B.semana, ");
            resultado.Append("concat(E.codigoConcepto,'-', E.descripcion) as concepto, ");
            resultado.Append("DATE_FORMAT(A.fechaMovimiento,'%d/%m/%Y %H:%i:%s') as fechaMovimiento, ");
            resultado.Append("A.monto, ");
            resultado.Append("A.referencia, ");
            resultado.Append("A.comentarios, ");
            resultado.Append("A.periodoSemanas, ");
            resultado.Append("A.usuarioCreacion ");
            resultado.Append(string.Format("from {0} A ", Objetos.Tablas.NOMINA_MOVIMIENTO));
            resultado.Append(string.Format("inner join {0} B on (A.idNomina=B.idNomina) ", Objetos.Tablas.NOMINA));
            resultado.Append(string.Format("inner join {0} C on (A.idEmpleado=C.idEmpleado) ", Objetos.Tablas.EMPLEADO));
            resultado.Append(string.Format("inner join {0} D on (C.idPersona=D.idPersona) ", Objetos.Tablas.PERSONA));
            resultado.Append(string.Format("inner join {0} E on (E.codigoConcepto=A.codigoConcepto) ", Objetos.Tablas.NOMINA_CONCEPTO));
            resultado.Append("where 1=1 ");
            if (filtroFechaCreacion)
            {
                resultado.Append("and DATE_FORMAT(A.fechaCreacion,'%Y-%m-%d') between @fechaInicio and @fechaFin ");
            }
            else
            {
                resultado.Append("and DATE_FORMAT(A.fechaMovimiento,'%Y-%m-%d') between @fechaInicio and @fechaFin ");
            }
            // Concept code "000" means all concepts; codigoConcepto must not be null.
            if (!codigoConcepto.Equals("000"))
            {
                // string.Format with no arguments returns the literal unchanged. The code value is
                // not written into the text; only @codigoConcepto carries it.
                resultado.Append(string.Format("and A.codigoConcepto=@codigoConcepto "));
            }
            if (idEmpleado>0)
            {
                resultado.Append(string.Format("and A.idEmpleado=@idEmpleado "));
            }
            if (!verPercepciones)
            {
                // Codes 001–003 are left out when percepciones are hidden.
                resultado.Append(string.Format("and E.codigoConcepto not in ('001','002','003') "));
            }
            resultado.Append(string.Format("order by 1, 3 "));
            return resultado;
        }
        public StringBuilder reportePorProductoAmbas(long idProducto, int idLinea)
        {
            StringBuilder resultado = new StringBuilder();
            resultado.Append("select \tA.atiende as Atiende,  ");
            resultado.Append("A.consecutivo as Folio,  ");
            resultado.Append("A.FechaCreacion as Fecha,  ");
            resultado.Append("'Cliente ventanilla' as Cliente,  ");
            resultado.Append("'N/A' as Telefono,  ");
            resultado.Append("C.descripcion as Producto,  ");
            resultado.Append("B.Cantidad,  ");
            resultado.Append("B.total as Total, ");
            resultado.Append("'TICKET' as Tipo,  ");
            resultado.Append("D.descripcion as Familia, ");
            resultado.Append("C.precioCompra as 'P. Compra' ");
            resultado.Append(string.Format("from {0} A ", Objetos.Tablas.TICKET));
            resultado.Append(string.Format("inner\tjoin {0} B on (A.idTicket=B.idTicket and A.idSucursal=B.idSucursal) ", Objetos.Tablas.PRODUCTO_TICKET));
            resultado.Append(string.Format("inner\tjoin {0} C on (C.idProducto=B.idProducto) ", Objetos.Tablas.PRODUCTO));
            resultado.Append(string.Format("inner\tjoin {0} D on (C.idLinea=D.idLinea) ", Objetos.Tablas.LINEA));
            resultado.Append("where DATE_FORMAT(A.fechaCreacion,'%Y-%m-%d') between @fechaInicio and @fechaFin ");
            if (idProducto > 0)
            {
                resultado.Append(string.Format("and B.idProducto={0} ", idProducto));
            }
            if (idLinea > 0)
            {
                resultado.Append(string.Format("and D.idLinea={0} ", idLinea));
            }
            resultado.Append(" and A.idSucursal=@idSucursal ");
            resultado.Append("union all ");
            resultado.Append("select\tA.atiende as Atiende,  ");
            resultado.Append("A.consecutivo as Folio,  ");
            resultado.Append("A.FechaCreacion as Fecha,  ");
            resultado.Append("concat(E.nombre,' ',E.apellidoPaterno,' ',E.apellidoMaterno) as Cliente,  ");
            resultado.Append("C.telefono as Telefono,  ");
            resultado.Append("D.descripcion as Producto,  ");
            resultado.Append("B.Cantidad,  ");
            resultado.Append("B.total as Total,  ");
            resultado.Append("(case A.tipo when 1 then 'REMISION' when 2 then 'CREDITO' when 3 then 'NOTA SIN ENVIO' else 'CLIENTE SE LO LLEVA' end) as Tipo,  ");
            resultado.Append("F.descripcion as Familia, ");
            resultado.Append("D.precioCompra as 'P. Compra' ");
            resultado.Append(string.Format("from {0} A ", Objetos.Tablas.REMISION));
            resultado.Append(string.Format("inner\tjoin {0} B on (A.idRemision=B.idRemision) ", Objetos.Tablas.PRODUCTO_REMISION));
            resultado.Append(string.Format("inner\tjoin {0} C on (A.idCliente=C.idCliente) ", Objetos.Tablas.CLIENTE));
            resultado.Append(string.Format("inner\tjoin {0} D on (B.idProducto=D.idProducto) ", Objetos.Tablas.PRODUCTO));
            resultado.Append(string.Format("inner\tjoin {0} E on (E.idPersona=C.idPersona) ", Objetos.Tablas.PERSONA));
            resultado.Append(string.Format("inner\tjoin {0} F on (F.idLinea=D.idLinea) ", Objetos.Tablas.LINEA));
            resultado.Append("where DATE_FORMAT(A.fechaCreacion,'%Y-%m-%d') between @fechaInicio and @fechaFin ");
            if (idProducto > 0)
            {
                resultado.Append(string.Format("and D.idProducto={0} ", idProducto));
            }
            if (idLinea > 0)
            {
                resultado.Append(string.Format("and D.idLinea={0} ", idLinea));
            }
            resultado.Append(" and A.idSucursal=@idSucursal ");
            resultado.Append("order by 9 desc, 3  ");
            return resultado;
        }

        /// <summary>
        /// Lists every product, whatever its status, ordered by description. The id is cast to text
        /// of up to 20 characters. Each price appears twice, the second time under another name,
        /// and three empty text columns follow.
        /// </summary>
        public StringBuilder reporteProductosActualizarPrecios()
        {
            StringBuilder resultado = new StringBuilder();
            resultado.Append("select cast(A.idProducto as char(20)) as idProducto,A.codigoInterno,A.descripcion,A.precioCompra,A.precioVenta,A.precioCompra as precioCompra2,A.precioVenta as precioVenta2, ");
            resultado.Append("'' as validacionCompra,'' as validacionVenta,'' as validacion ");
            resultado.Append(string.Format("from {0} A ", Objetos.Tablas.PRODUCTO));
            resultado.Append("order by A.descripcion ");
            return resultado;
        }

        /// <summary>
        /// Counts the branch's shipments (operacion 0-2) or orders, remisiones of type 1 (3-5), by day,
        /// ISO week or month (operacion % 3) between @fechaInicio and @fechaFin: periodo, total.
        /// </summary>
        public StringBuilder reporteGraficas(int operacion)
        {
            // Index 0 groups by calendar day, 1 by yearweek mode 1 (Monday-first weeks), and 2 by
            // year and month. etiquetas holds the matching labels in the same order, each built
            // from the earliest creation date in its group.
            string[] grupos = { "date(A.fechaCreacion)", "yearweek(A.fechaCreacion,1)", "date_format(A.fechaCreacion,'%Y-%m')" };
            string[] etiquetas = { "date_format(min(A.fechaCreacion),'%d/%m')", "concat('Sem. ',week(min(A.fechaCreacion),1))", "date_format(min(A.fechaCreacion),'%m/%Y')" };
            StringBuilder resultado = new StringBuilder();
            // operacion % 3 picks the period, so 4 gives weekly labels such as Sem. 12. A negative
            // operacion gives a negative remainder, and the array access throws
            // IndexOutOfRangeException.
            resultado.Append(string.Format("select {0} as periodo, count(*) as total ", etiquetas[operacion % 3]));
            // Values below 3 count shipments sent from the branch; 3 and above count delivery
            // notes of tipo 1 at the branch.
            if (operacion < 3)
                resultado.Append(string.Format("from {0} A where A.idSucursalOrigen=@idSucursal ", Objetos.Tablas.ENVIO));
            else
                resultado.Append(string.Format("from {0} A where A.idSucursal=@idSucursal and A.tipo=1 ", Objetos.Tablas.REMISION));
            resultado.Append("and DATE_FORMAT(A.fechaCreacion,'%Y-%m-%d') between @fechaInicio and @fechaFin ");
            // Ordering by the earliest creation date in each group keeps the periods in
            // chronological order, which sorting the text labels alone would not.
            resultado.Append(string.Format("group by {0} order by min(A.fechaCreacion)", grupos[operacion % 3]));
            return resultado;
        }
    }
}
