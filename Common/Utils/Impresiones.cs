/*
 * Builds the System.Data DataSets that the print layouts read for transfers, purchase or transfer
 * orders, remissions, rentals, and the delivery, daily sales, collections and supplier statement
 * reports. Each public static method works alone: it creates named DataTables whose column names
 * and order the layout relies on, fills one header row from entity fields, arguments or the static
 * UsuarioLoginCache values, then adds one row per detail item. The transfer and remission methods
 * share a paging rule driven by Mensajes.numeroFilasPorPagina, and that rule writes
 * agrupadorPagina back onto the caller's product objects. No method depends on another having been
 * called first.
 */
using Common.Cache;
using Common.Catalogs;
using Common.Entities;
using Common.ValueObjects;
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;

namespace Common.Utils
{
    /// <summary>
    /// Clase estatica encargada de guardar los dataset de la impresion de una orden o remision
    /// </summary>
    public static class Impresiones
    {
        /// <summary>
        /// Builds a two-table DataSet for a transfer: a single header row and one row per product.
        /// The company heading comes from the static UsuarioLoginCache.impresionSucursal, which
        /// must already be loaded. The telephone comes from the sucursal argument. The destination
        /// name and address are taken as already formatted strings. Paging is recalculated only
        /// when traspaso.impreso is false, so a reprint keeps the page groups stored from the first
        /// print.
        /// </summary>
        public static DataSet informacionTraspaso(Traspaso traspaso, Sucursal sucursal, String sucursalDestino, String direccionSucursalDestino,bool vieneDeViajes,String textoPaginado){
            //Se crea el Dataset
            DataSet dataSetTraspaso = new DataSet("ImpresionTraspaso");
            //Se crean las columnas de la tabla de los datos del traspaso
            DataTable dataTableDatosTraspaso = new DataTable("dataTableDatosTraspaso");
            // DataRowCollection.Add fills columns by position, so the values in the Rows.Add call
            // below must stay in exactly this column order. A value of the wrong kind for a typed
            // column such as total makes the add fail.
            dataTableDatosTraspaso.Columns.Add("tituloEmpresa", typeof(string));
            dataTableDatosTraspaso.Columns.Add("subTituloEmpresa", typeof(string));
            dataTableDatosTraspaso.Columns.Add("direccionEmpresa", typeof(string));
            dataTableDatosTraspaso.Columns.Add("municipioEmpresa", typeof(string));
            dataTableDatosTraspaso.Columns.Add("rfcEmpresa", typeof(string));
            // The consecutive is zero-padded to five digits and the print count is appended. For
            // example, consecutivo 42 printed for the third time gives "00042-3".
            dataTableDatosTraspaso.Columns.Add("folio", typeof(string));
            // Built from the same consecutive without the print count, for example "T-00042".
            dataTableDatosTraspaso.Columns.Add("folio2", typeof(string));
            dataTableDatosTraspaso.Columns.Add("telefono", typeof(string));
            dataTableDatosTraspaso.Columns.Add("direccion", typeof(string));
            dataTableDatosTraspaso.Columns.Add("fecha", typeof(string));
            dataTableDatosTraspaso.Columns.Add("hora", typeof(string));
            dataTableDatosTraspaso.Columns.Add("fechaEntrega", typeof(string));
            dataTableDatosTraspaso.Columns.Add("leyendaEstatus", typeof(string));
            dataTableDatosTraspaso.Columns.Add("sucursalDestino", typeof(string));
            // This column is filled with sucursal.rfc from the sucursal argument, not from any
            // data about the destination.
            dataTableDatosTraspaso.Columns.Add("rfcSucursalDestino", typeof(string));
            dataTableDatosTraspaso.Columns.Add("total", typeof(double));
            dataTableDatosTraspaso.Columns.Add("sucursalOrigen", typeof(string));
            dataTableDatosTraspaso.Columns.Add("atendio", typeof(string));
            dataTableDatosTraspaso.Columns.Add("ordenTraspaso", typeof(string));
            // The flag is stored as the text "1" or "0" rather than as a boolean, and the layout
            // reads it in that form.
            dataTableDatosTraspaso.Columns.Add("vieneDeViajes", typeof(string));
            dataTableDatosTraspaso.Columns.Add("textoPaginado", typeof(string));
            //Se añade el registro a la tabla
            dataTableDatosTraspaso.Rows.Add(UsuarioLoginCache.impresionSucursal.titulo,
                UsuarioLoginCache.impresionSucursal.subTitulo,
                UsuarioLoginCache.impresionSucursal.direccion,
                UsuarioLoginCache.impresionSucursal.municipio,
                UsuarioLoginCache.impresionSucursal.rfc,
                traspaso.consecutivo.ToString("00000") + "-" + traspaso.numeroImpresion.ToString(),
                "T-" + traspaso.consecutivo.ToString("00000"),
                sucursal.telefono,
                direccionSucursalDestino,
                traspaso.fechaCreacion.ToShortDateString(),
                traspaso.fechaCreacion.ToShortTimeString(),
                traspaso.fechaEntrega.ToShortDateString(),
                "leyendaEstatus",
                sucursalDestino,
                sucursal.rfc, traspaso.total, traspaso.sucursalOrigen.descripcion, traspaso.atendio,traspaso.numeroOrden,vieneDeViajes?"1":"0",textoPaginado
             );

            //Se crea la tabla de productos del traspaso
            DataTable dataTableProductosTraspaso = new DataTable("dataTableProductosTraspaso");
            //Se agregan las columnas
            dataTableProductosTraspaso.Columns.Add("idProductoTraspaso", typeof(int));
            // Product columns in the order that the Rows.Add call inside the loop fills them.
            dataTableProductosTraspaso.Columns.Add("idTraspaso", typeof(long));
            dataTableProductosTraspaso.Columns.Add("idProducto", typeof(long));
            dataTableProductosTraspaso.Columns.Add("cantidad", typeof(double));
            dataTableProductosTraspaso.Columns.Add("precio", typeof(double));
            dataTableProductosTraspaso.Columns.Add("importe", typeof(double));
            dataTableProductosTraspaso.Columns.Add("iva", typeof(double));
            dataTableProductosTraspaso.Columns.Add("subtotal", typeof(double));
            dataTableProductosTraspaso.Columns.Add("descuento", typeof(double));
            dataTableProductosTraspaso.Columns.Add("total", typeof(double));
            dataTableProductosTraspaso.Columns.Add("idSucursal", typeof(long));
            dataTableProductosTraspaso.Columns.Add("codigoInterno", typeof(string));
            dataTableProductosTraspaso.Columns.Add("descripcion", typeof(string));
            dataTableProductosTraspaso.Columns.Add("agrupadorPagina", typeof(int));
            dataTableProductosTraspaso.Columns.Add("productoReferencia", typeof(long));
            dataTableProductosTraspaso.Columns.Add("cantidadVenta", typeof(double));
            // cantidadPagina is the page group being filled. contador is the position of the
            // current item within that group, starting at 1.
            int cantidadPagina = 1;
            int contador = 1;
            //Se ligan los valores
            foreach (ProductoTraspaso productoTraspaso in traspaso.productosTraspaso)
            {
                // A traspaso that was already printed keeps each product's existing
                // agrupadorPagina. This is why the counters are advanced below even when this
                // block is skipped.
                if (!traspaso.impreso)
                {
                    // When contador reaches numeroFilasPorPagina, a new group starts before the
                    // current item is placed. With a value of 5, items 1 to 4 land on page 1,
                    // items 5 to 8 on page 2, and item 9 opens page 3. So each page holds one row
                    // fewer than the setting. A setting below 1 never matches, and every item
                    // stays on page 1.
                    if ((Mensajes.numeroFilasPorPagina - contador) == 0)
                    {
                        contador = 1;
                        cantidadPagina++;
                    }
                    // ProductoTraspaso must be a reference type, because a member of a foreach
                    // variable is being assigned. The new page group therefore stays on the
                    // caller's object after this method returns.
                    productoTraspaso.agrupadorPagina = cantidadPagina;
                }
                dataTableProductosTraspaso.Rows.Add(
                    productoTraspaso.idProductoTraspaso,
                    productoTraspaso.idTraspaso,
                    productoTraspaso.idProducto,
                    productoTraspaso.cantidad,
                    productoTraspaso.precio,
                    productoTraspaso.importe,
                    productoTraspaso.iva,
                    productoTraspaso.subtotal,
                    productoTraspaso.descuento,
                    productoTraspaso.total,
                    productoTraspaso.idSucursal,
                    productoTraspaso.codigoInterno,
                    productoTraspaso.descripcion,
                    productoTraspaso.agrupadorPagina,
                    productoTraspaso.productoReferencia,
                    productoTraspaso.cantidadVenta
                    );
                // Incremented after the row is added, so the comparison above always tests the
                // position the next item would take.
                contador++;
            }
            //Se añaden las tablas al dataset
            dataSetTraspaso.Tables.Add(dataTableDatosTraspaso);
            // The header table goes in first and the products second, under the names given when
            // they were created. Those names are how the layout finds its data.
            dataSetTraspaso.Tables.Add(dataTableProductosTraspaso);
            return dataSetTraspaso;
        }
        /// <summary>
        /// Contruye el dataset de la impresion de la orden
        /// </summary>
        /// <param name="orden"></param>
        /// <param name="proveedor"></param>
        /// <param name="direccion"></param>
        /// <param name="fechaEntrega"></param>
        /// <param name="estatus"></param>
        /// <returns></returns>
        public static DataSet informacionOrden(Orden orden, String proveedor, String direccion, String fechaEntrega, String estatus)
        {
            //Se crea el Dataset
            DataSet dataSetOrden = new DataSet("ImpresionOrden");
            //Se crean las columnas de la tabla de los datos de la orden
            DataTable dataTableDatosOrden = new DataTable("dataTableDatosOrden");
            // Unlike the remission builder, the company heading here always comes from the static
            // UsuarioLoginCache.impresionSucursal and not from a parameter.
            dataTableDatosOrden.Columns.Add("tituloEmpresa", typeof(string));
            dataTableDatosOrden.Columns.Add("subTituloEmpresa", typeof(string));
            dataTableDatosOrden.Columns.Add("direccionEmpresa", typeof(string));
            dataTableDatosOrden.Columns.Add("municipioEmpresa", typeof(string));
            dataTableDatosOrden.Columns.Add("rfcEmpresa", typeof(string));
            // The order folio is the five-digit padded consecutive with no print count, and folio2
            // adds the "No. " prefix to the same value.
            dataTableDatosOrden.Columns.Add("folio", typeof(string));
            dataTableDatosOrden.Columns.Add("folio2", typeof(string));
            dataTableDatosOrden.Columns.Add("proveedor", typeof(string));
            // The direccion argument is copied after removing every occurrence of the literal text
            // " numero, PROVEEDOR". Any other text in the address is left unchanged.
            dataTableDatosOrden.Columns.Add("direccion", typeof(string));
            dataTableDatosOrden.Columns.Add("fecha", typeof(string));
            dataTableDatosOrden.Columns.Add("hora", typeof(string));
            dataTableDatosOrden.Columns.Add("fechaEntrega", typeof(string));
            dataTableDatosOrden.Columns.Add("leyendaEstatus", typeof(string));
            // Filled with "ORDEN DE COMPRA" when tipoOrden is TipoOrden.COMPRA. Every other order
            // type gets "ORDEN DE TRASPASO".
            dataTableDatosOrden.Columns.Add("textoOrden", typeof(string));
            //Se añade el registro a la tabla
            dataTableDatosOrden.Rows.Add(UsuarioLoginCache.impresionSucursal.titulo, 
                UsuarioLoginCache.impresionSucursal.subTitulo, 
                UsuarioLoginCache.impresionSucursal.direccion, 
                UsuarioLoginCache.impresionSucursal.municipio, 
                UsuarioLoginCache.impresionSucursal.rfc, 
                orden.consecutivo.ToString("00000"),
                "No. " + orden.consecutivo.ToString("00000"),
                proveedor, direccion.Replace(" numero, PROVEEDOR", ""),
                orden.fechaCreacion.ToShortDateString(),
                orden.fechaCreacion.ToShortTimeString(), 
                fechaEntrega, 
                estatus,
                "ORDEN DE " + (orden.tipoOrden == TipoOrden.COMPRA ? "COMPRA" : "TRASPASO")
             );
            //Se crea la tabla de productos de la orden
            DataTable dataTableProductosOrden = new DataTable("dataTableProductosOrden");
            //Se agregan las columnas
            dataTableProductosOrden.Columns.Add("idProductoOrden", typeof(int));
            // The product columns include agrupadorPagina and contador, but this method does not
            // calculate them. They are copied from each ProductoOrden exactly as the caller set
            // them.
            dataTableProductosOrden.Columns.Add("idOrden", typeof(long));
            dataTableProductosOrden.Columns.Add("idProducto", typeof(long));
            dataTableProductosOrden.Columns.Add("cantidadSolicitada", typeof(double));
            dataTableProductosOrden.Columns.Add("cantidadSurtida", typeof(double));
            dataTableProductosOrden.Columns.Add("precioCompraActual", typeof(double));
            dataTableProductosOrden.Columns.Add("precioCompraOrden", typeof(double));
            dataTableProductosOrden.Columns.Add("idSucursal", typeof(long));
            dataTableProductosOrden.Columns.Add("descripcion", typeof(string));
            dataTableProductosOrden.Columns.Add("codigoInterno", typeof(string));
            dataTableProductosOrden.Columns.Add("agrupadorPagina", typeof(int));
            dataTableProductosOrden.Columns.Add("productoReferencia", typeof(long));
            dataTableProductosOrden.Columns.Add("estatusProducto", typeof(int));
            dataTableProductosOrden.Columns.Add("contador", typeof(int));
            dataTableProductosOrden.Columns.Add("cantidadVenta", typeof(double));
            //Se ligan los valores en la tabla de productos
            foreach (ProductoOrden productoOrden in orden.productosOrden)
            {
                // One row per product, in list order. An empty productosOrden list produces an
                // empty products table alongside the header row.
                dataTableProductosOrden.Rows.Add(
                    productoOrden.idProductoOrden,
                    productoOrden.idOrden,
                    productoOrden.idProducto,
                    productoOrden.cantidadSolicitada,
                    productoOrden.cantidadSurtida,
                    productoOrden.precioCompraActual,
                    productoOrden.precioCompraOrden,
                    productoOrden.idSucursal,
                    productoOrden.descripcion,
                    productoOrden.codigoInterno,
                    productoOrden.agrupadorPagina,
                    productoOrden.productoReferencia,
                    productoOrden.estatusProducto,
                    productoOrden.contador,
                    productoOrden.cantidadVenta
                    );
            }
            //Se añaden las tablas al dataset
            dataSetOrden.Tables.Add(dataTableDatosOrden);
            dataSetOrden.Tables.Add(dataTableProductosOrden);
            return dataSetOrden;
        }
        /// <summary>
        /// Contruye el dataset para la impresion de la remision/envio
        /// </summary>
        /// <param name="remision"></param>
        /// <param name="tipoRemision"></param>
        /// <param name="cliente"></param>
        /// <param name="direccion"></param>
        /// <param name="entrecalles"></param>
        /// <param name="referencias"></param>
        /// <param name="vieneDeEnvio"></param>
        /// <param name="leyendaModoEnvio"></param>
        /// <param name="montosCeros"></param>
        /// <param name="envio"></param>
        /// <param name="impresionSucursal"></param>
        /// <param name="domicilio"></param>
        /// <returns></returns>
        public static DataSet informacionRemision(
            Remision remision, 
            String tipoRemision, 
            String cliente, 
            String direccion, 
            String entrecalles, 
            String referencias,
            bool vieneDeEnvio, 
            String leyendaModoEnvio, 
            bool montosCeros, 
            Envio envio, 
            ImpresionSucursal impresionSucursal, 
            Domicilio domicilio,
            bool vieneDeViajes = false,
            String textoPaginado = "")
        {
            //Se crea el Dataset
            DataSet dataSetRemision = new DataSet("ImpresionRemision");
            //Se crean las columnas de la tabla de los datos de la remision
            DataTable dataTableDatosRemision = new DataTable("dataTableDatosRemision");
            // Header schema for the remission layout. The renta overload uses the same names
            // except for the last two columns, vieneDeViajes and textoPaginado.
            dataTableDatosRemision.Columns.Add("tituloEmpresa", typeof(string));
            dataTableDatosRemision.Columns.Add("subTituloEmpresa", typeof(string));
            dataTableDatosRemision.Columns.Add("direccionEmpresa", typeof(string));
            dataTableDatosRemision.Columns.Add("municipioEmpresa", typeof(string));
            dataTableDatosRemision.Columns.Add("rfcEmpresa", typeof(string));
            dataTableDatosRemision.Columns.Add("folio", typeof(string));
            dataTableDatosRemision.Columns.Add("folio2", typeof(string));
            dataTableDatosRemision.Columns.Add("telefono", typeof(string));
            dataTableDatosRemision.Columns.Add("cliente", typeof(string));
            dataTableDatosRemision.Columns.Add("direccion", typeof(string));
            dataTableDatosRemision.Columns.Add("entrecalles", typeof(string));
            dataTableDatosRemision.Columns.Add("recibe", typeof(string));
            dataTableDatosRemision.Columns.Add("referencias", typeof(string));
            dataTableDatosRemision.Columns.Add("fecha", typeof(string));
            dataTableDatosRemision.Columns.Add("hora", typeof(string));
            dataTableDatosRemision.Columns.Add("fechaEntrega", typeof(string));
            dataTableDatosRemision.Columns.Add("atiende", typeof(string));
            dataTableDatosRemision.Columns.Add("celular", typeof(string));
            dataTableDatosRemision.Columns.Add("leyendaEstatus", typeof(string));
            dataTableDatosRemision.Columns.Add("esFrente", typeof(string));
            dataTableDatosRemision.Columns.Add("total", typeof(double));
            dataTableDatosRemision.Columns.Add("comentarios", typeof(string));
            dataTableDatosRemision.Columns.Add("textoAbono", typeof(string));
            dataTableDatosRemision.Columns.Add("montoAbonado", typeof(double));
            dataTableDatosRemision.Columns.Add("textoTotal", typeof(string));
            dataTableDatosRemision.Columns.Add("abreviatura", typeof(string));
            dataTableDatosRemision.Columns.Add("textoAdicional", typeof(string));
            dataTableDatosRemision.Columns.Add("vieneDeViajes", typeof(string));
            dataTableDatosRemision.Columns.Add("textoPaginado", typeof(string));
            // When montosCeros is true, every amount printed by this method becomes 0. That covers
            // this total, the deposit and balance from the envio, and each product's price, VAT,
            // subtotal, discount and totals.
            double total = montosCeros ? 0 : remision.total;
            String textoAbono = "";
            double montoAbonado = 0;
            String textoTotal = "Total:";
            // The customer's phone numbers are used by default. A non-blank number on domicilio
            // replaces each one separately.
            String telefono = remision.cliente.telefono;
            String celular = remision.cliente.celular;
            
            // If domicilio is supplied, its telefono and celular must not be null, because Trim is
            // called on them. Values that are only whitespace are treated as empty and do not
            // replace the customer's numbers.
            if (domicilio != null)
            {
                if (domicilio.telefono.Trim().Length > 0)
                {
                    telefono = domicilio.telefono;
                }

                if (domicilio.celular.Trim().Length > 0)
                {
                    celular = domicilio.celular;
                }
            }

            // Builds the extra label from the remission flags. The possible results are "",
            // "Express", "Transferencia", or "Express&Transferencia" when both flags are set.
            System.Text.StringBuilder adicional = new System.Text.StringBuilder("");
            
            if (remision.envioExpress)
            {
                adicional.Append("Express");
            }
            if (remision.esTransferencia)
            {
                // Only "Express" can already be in the builder at this point, so the "&" separator
                // is added exactly when envioExpress was true.
                if (adicional.ToString().Trim().Length > 0)
                {
                    adicional.Append("&");
                }

                adicional.Append("Transferencia");
            }

            // envio is read only inside this branch. Callers that pass vieneDeEnvio as false may
            // therefore pass no envio at all.
            if (vieneDeEnvio)
            {
                // For modoEnvio id 1, only the label changes to "Cobrar:". The printed amount
                // stays the remission total.
                if (envio.modoEnvio.idModoEnvio == 1)
                {
                    textoTotal = "Cobrar:";
                }
                else if (envio.modoEnvio.idModoEnvio == 2 || envio.modoEnvio.idModoEnvio == 3)
                {
                    // For modoEnvio ids 2 and 3, the deposit is shown and the printed amount
                    // becomes the envio balance. With abono 300 and restante 700, for example, the
                    // slip shows "Abonado:" 300 and "Cobrar:" 700 instead of the remission total.
                    // Any other id keeps the default "Total:" label and the remission total.
                    textoAbono = "Abonado:";
                    montoAbonado = montosCeros ? 0 : envio.abono;
                    textoTotal = "Cobrar:";
                    total = montosCeros ? 0 : envio.restante;
                }
                else if(envio.modoEnvio.idModoEnvio == 4)
                {
                    textoTotal = "Total:";
                }

                // This can overwrite the leyendaModoEnvio passed in by the caller. The two steps
                // below can overwrite it again, so the later rule always wins.
                if (envio.tipo == TipoEnvio.PARA_COBRO)
                {
                    leyendaModoEnvio = "Solo para Cobro";
                }
            }

            // The text "CLIENTE SE LO LLEVA" maps to "L". Any other text is reduced to its first
            // character, so tipoRemision must not be null or empty, or this line throws.
            tipoRemision = tipoRemision.Equals("CLIENTE SE LO LLEVA") ? "L" : tipoRemision.Substring(0, 1);
            // For remissions the customer takes away, the legend is set here and overrides any
            // legend from the envio.
            if (tipoRemision.Equals("L"))
            {
                leyendaModoEnvio = "Cliente se lo Lleva";
            }

            // A real remission (consecutivo above 0) gets the type letter plus the padded
            // consecutive, for example "D-00015". Otherwise it is treated as a quotation, and
            // quotation number 7 gives "COT-00007".
            String consecutivo = remision.consecutivo > 0 ? tipoRemision + "-" + remision.consecutivo.ToString("00000") : "COT-" + remision.numeroCotizacion.ToString("00000");

            // Travel prints suppress the legend completely. This runs after every earlier
            // assignment, so it takes precedence over all of them.
            if (vieneDeViajes)
            {
                leyendaModoEnvio = "";
            }
            // When consecutivo is 0, the company heading and abbreviation are blanked out. The
            // legend column shows leyendaModoEnvio only for a real remission that comes from an
            // envio or is of type "L". A quotation shows "Cotización", and any other remission
            // shows an empty legend.
            dataTableDatosRemision.Rows.Add(
                remision.consecutivo == 0 ? "" : impresionSucursal.titulo,
                remision.consecutivo == 0 ? "" : impresionSucursal.subTitulo,
                remision.consecutivo == 0 ? "" : impresionSucursal.direccion,
                remision.consecutivo == 0 ? "" : impresionSucursal.municipio,
                remision.consecutivo == 0 ? "" : impresionSucursal.rfc,
                (remision.consecutivo > 0 ? remision.consecutivo.ToString("00000") : remision.numeroCotizacion.ToString("00000")) + "-" + remision.numeroImpresion.ToString(),
                consecutivo,
                telefono,
                cliente,
                direccion,
                entrecalles,
                remision.recibe,
                referencias,
                remision.fechaCreacion.ToShortDateString(),
                remision.fechaCreacion.ToShortTimeString(),
                remision.fechaEntrega.ToShortDateString(),
                remision.atiende,
                celular,
                ((vieneDeEnvio || tipoRemision.Equals("L")) && remision.consecutivo > 0 ? leyendaModoEnvio : (remision.consecutivo == 0 ? "Cotización" : "")),
                vieneDeEnvio ? "FRENTE" : "",
                total,
                remision.comentarios,
                textoAbono,
                montoAbonado,
                textoTotal,
                remision.consecutivo == 0 ? "" : impresionSucursal.abreviatura,
                adicional.ToString(),
                vieneDeViajes ? "1" : "0",
                textoPaginado
             );

            //Se crea la tabla de productos de la remision
            DataTable dataTableProductosRemision = new DataTable("dataTableProductosRemision");
            //Se agregan las columnas
            dataTableProductosRemision.Columns.Add("idProductoRemision", typeof(int));
            dataTableProductosRemision.Columns.Add("idRemisionEnvio", typeof(long));
            dataTableProductosRemision.Columns.Add("idProducto", typeof(long));
            // The two quantity columns are text, so that a half unit can be printed as "1/2"
            // instead of a number.
            dataTableProductosRemision.Columns.Add("cantidad", typeof(string));
            dataTableProductosRemision.Columns.Add("cantidadEnviar", typeof(string));
            dataTableProductosRemision.Columns.Add("precio", typeof(double));
            // This column is typed decimal while the others are double. DataTable converts each
            // supplied value to decimal when the row is added.
            dataTableProductosRemision.Columns.Add("importe", typeof(decimal));
            dataTableProductosRemision.Columns.Add("iva", typeof(double));
            dataTableProductosRemision.Columns.Add("subtotal", typeof(double));
            dataTableProductosRemision.Columns.Add("descuento", typeof(double));
            dataTableProductosRemision.Columns.Add("total", typeof(double));
            dataTableProductosRemision.Columns.Add("idSucursal", typeof(long));
            dataTableProductosRemision.Columns.Add("descripcion", typeof(string));
            dataTableProductosRemision.Columns.Add("codigoInterno", typeof(string));
            dataTableProductosRemision.Columns.Add("agrupadorPagina", typeof(int));
            dataTableProductosRemision.Columns.Add("productoReferencia", typeof(long));
            dataTableProductosRemision.Columns.Add("cantidadVenta", typeof(double));
            int cantidadPagina = 1;
            int contador = 1;
            //Se ligan los valores en la tabla de productos
            foreach (ProductoRemision productoRemision in remision.productosRemision)
            {
                // Uses the same paging rule as the transfer builder: each page gets
                // numeroFilasPorPagina minus one rows. An already printed remission keeps the
                // groups that were stored on its products.
                if (!remision.impreso)
                {
                    if ((Mensajes.numeroFilasPorPagina - contador) == 0)
                    {
                        contador = 1;
                        cantidadPagina++;
                    }
                    productoRemision.agrupadorPagina = cantidadPagina;
                }
                // A quantity of exactly 0.5 or 0.6 is printed as "1/2" in both quantity columns,
                // and the cantidadEnviar column also depends on that same cantidad test. Any other
                // value is printed with double.ToString in the current culture.
                dataTableProductosRemision.Rows.Add(
                    productoRemision.idProductoRemision,
                    productoRemision.idRemisionEnvio,
                    productoRemision.idProducto,
                    (productoRemision.cantidad == 0.5 || productoRemision.cantidad == 0.6) ? "1/2" : productoRemision.cantidad.ToString(),
                    (productoRemision.cantidad == 0.5 || productoRemision.cantidad == 0.6) ? "1/2" : productoRemision.cantidadEnviar.ToString(),
                    montosCeros ? 0 : productoRemision.precio,
                    montosCeros ? 0 : productoRemision.importe,
                    montosCeros ? 0 : productoRemision.iva,
                    montosCeros ? 0 : productoRemision.subtotal,
                    montosCeros ? 0 : productoRemision.descuento,
                    montosCeros ? 0 : productoRemision.total,
                    productoRemision.idSucursal,
                    productoRemision.descripcion,
                    productoRemision.codigoInterno,
                    productoRemision.agrupadorPagina,
                    productoRemision.productoReferencia,
                    productoRemision.cantidadVenta
                    );
                contador++;
            }
            //Se añaden las tablas al dataset
            dataSetRemision.Tables.Add(dataTableDatosRemision);
            dataSetRemision.Tables.Add(dataTableProductosRemision);
            return dataSetRemision;
        }
        /// <summary>
        /// Se utiliza en la remision que se imprime cuando se concreta un envio por cobrar
        /// </summary>
        /// <remarks>Todos los montos de la remision, se ven como $ 0.00</remarks>
        /// <param name="remision"></param>
        /// <param name="cliente"></param>
        /// <param name="direccion"></param>
        /// <param name="montosCeros"></param>
        /// <returns></returns>
        public static DataSet informacionRemision(Remision remision, String cliente, String direccion, bool montosCeros) {
            //Se crea el dataset
            DataSet dataSetRemision = new DataSet("ImpresionRemisionUnCuarto");
            //Se crea la tabla de datos de la Remision
            DataTable dataTableDatosRemision = new DataTable("dataTableDatosRemision");
            // This overload feeds a smaller layout named "ImpresionRemisionUnCuarto". Its header
            // has only six columns and no company heading.
            dataTableDatosRemision.Columns.Add("idRemision", typeof(string));
            dataTableDatosRemision.Columns.Add("consecutivo", typeof(string));
            dataTableDatosRemision.Columns.Add("fecha", typeof(string));
            dataTableDatosRemision.Columns.Add("nombre", typeof(string));
            dataTableDatosRemision.Columns.Add("direccion", typeof(string));
            dataTableDatosRemision.Columns.Add("total", typeof(double));
            // The consecutive below is padded without a type letter, for example "00015". When
            // consecutivo is not above 0, the quotation number is used instead, for example
            // "COT-00007".
            double total = montosCeros ? 0 : remision.total;
            //Se añaden los valores en la tabla
            dataTableDatosRemision.Rows.Add(
                remision.idRemision,
                remision.consecutivo > 0 ? remision.consecutivo.ToString("00000") : "COT-" + remision.numeroCotizacion.ToString("00000"),
                remision.fechaCreacion.ToShortDateString(),
                cliente,
                direccion,
                total
                );
            //Se crea la tabla de productos de la remision
            DataTable dataTableProductosRemision = new DataTable("dataTableProductosRemision");
            //Se añaden las columnas
            dataTableProductosRemision.Columns.Add("idProducto", typeof(string));
            // This products table holds no VAT, discount or identifier columns apart from
            // idProducto. That column is typed string and receives the product id converted to
            // text.
            dataTableProductosRemision.Columns.Add("cantidad", typeof(double));
            dataTableProductosRemision.Columns.Add("precio", typeof(double));
            dataTableProductosRemision.Columns.Add("importe", typeof(double));
            dataTableProductosRemision.Columns.Add("subtotal", typeof(double));
            dataTableProductosRemision.Columns.Add("total", typeof(double));
            dataTableProductosRemision.Columns.Add("descripcion", typeof(string));
            dataTableProductosRemision.Columns.Add("codigoInterno", typeof(string));
            dataTableProductosRemision.Columns.Add("agrupadorPagina", typeof(int));
            int cantidadPagina = 1;
            int contador = 1;
            //Se añaden los valores a la tabla 
            foreach (ProductoRemision productoRemision in remision.productosRemision)
            {
                // Unlike the other remission builder, this one recalculates page groups whatever
                // the value of impreso. It therefore always overwrites agrupadorPagina on the
                // caller's products.
                if ((Mensajes.numeroFilasPorPagina - contador) == 0)
                {
                    contador = 1;
                    cantidadPagina++;
                }
                // Each page again holds numeroFilasPorPagina minus one rows. With a setting of 5,
                // the fifth product starts page 2.
                productoRemision.agrupadorPagina = cantidadPagina;
                dataTableProductosRemision.Rows.Add(
                    productoRemision.idProducto,
                    productoRemision.cantidad,
                    productoRemision.precio,
                    productoRemision.importe,
                    productoRemision.subtotal,
                    productoRemision.total,
                    productoRemision.descripcion,
                    productoRemision.codigoInterno,
                    productoRemision.agrupadorPagina
                    );
                contador++;
            }
            //Se añaden las tablas al Dataset
            dataSetRemision.Tables.Add(dataTableDatosRemision);
            dataSetRemision.Tables.Add(dataTableProductosRemision);
            return dataSetRemision;
        }
        /// <summary>
        /// Prints a rental with the same DataSet and table names as the remission builder, so the
        /// same layout can read it. The rental's start date fills the fechaEntrega column, and its
        /// own sucursal supplies idSucursal for every product row.
        /// </summary>
        public static DataSet informacionRemision(Renta renta, String tipoRemision, String cliente, String direccion, String entrecalles, String referencias,
            bool vieneDeEnvio, String leyendaModoEnvio, bool montosCeros, Envio envio, ImpresionSucursal impresionSucursal, Domicilio domicilio)
        {
            //Se crea el Dataset
            DataSet dataSetRemision = new DataSet("ImpresionRemision");
            //Se crean las columnas de la tabla de los datos de la remision
            DataTable dataTableDatosRemision = new DataTable("dataTableDatosRemision");
            // The header has the first 27 columns of the remission header. There are no
            // vieneDeViajes or textoPaginado columns, so the Rows.Add call below supplies exactly
            // 27 values.
            dataTableDatosRemision.Columns.Add("tituloEmpresa", typeof(string));
            dataTableDatosRemision.Columns.Add("subTituloEmpresa", typeof(string));
            dataTableDatosRemision.Columns.Add("direccionEmpresa", typeof(string));
            dataTableDatosRemision.Columns.Add("municipioEmpresa", typeof(string));
            dataTableDatosRemision.Columns.Add("rfcEmpresa", typeof(string));
            dataTableDatosRemision.Columns.Add("folio", typeof(string));
            dataTableDatosRemision.Columns.Add("folio2", typeof(string));
            dataTableDatosRemision.Columns.Add("telefono", typeof(string));
            dataTableDatosRemision.Columns.Add("cliente", typeof(string));
            dataTableDatosRemision.Columns.Add("direccion", typeof(string));
            dataTableDatosRemision.Columns.Add("entrecalles", typeof(string));
            dataTableDatosRemision.Columns.Add("recibe", typeof(string));
            dataTableDatosRemision.Columns.Add("referencias", typeof(string));
            dataTableDatosRemision.Columns.Add("fecha", typeof(string));
            dataTableDatosRemision.Columns.Add("hora", typeof(string));
            dataTableDatosRemision.Columns.Add("fechaEntrega", typeof(string));
            dataTableDatosRemision.Columns.Add("atiende", typeof(string));
            dataTableDatosRemision.Columns.Add("celular", typeof(string));
            dataTableDatosRemision.Columns.Add("leyendaEstatus", typeof(string));
            dataTableDatosRemision.Columns.Add("esFrente", typeof(string));
            dataTableDatosRemision.Columns.Add("total", typeof(double));
            dataTableDatosRemision.Columns.Add("comentarios", typeof(string));
            dataTableDatosRemision.Columns.Add("textoAbono", typeof(string));
            dataTableDatosRemision.Columns.Add("montoAbonado", typeof(double));
            dataTableDatosRemision.Columns.Add("textoTotal", typeof(string));
            dataTableDatosRemision.Columns.Add("abreviatura", typeof(string));
            dataTableDatosRemision.Columns.Add("textoAdicional", typeof(string));

            // The amounts, the phone numbers, the extra label and the envio-based labels follow
            // the same rules as the remission overload above, applied here to the renta fields.
            double total = montosCeros ? 0 : renta.total;
            String textoAbono = "";
            double montoAbonado = 0;
            String textoTotal = "Total:";
            String telefono = renta.cliente.telefono;
            String celular = renta.cliente.celular;

            if (domicilio != null)
            {
                if (domicilio.telefono.Trim().Length > 0)
                {
                    telefono = domicilio.telefono;
                }

                if (domicilio.celular.Trim().Length > 0)
                {
                    celular = domicilio.celular;
                }
            }

            System.Text.StringBuilder adicional = new System.Text.StringBuilder("");

            if (renta.envioExpress)
            {
                adicional.Append("Express");
            }
            if (renta.esTransferencia)
            {
                if (adicional.ToString().Trim().Length > 0)
                {
                    adicional.Append("&");
                }

                adicional.Append("Transferencia");
            }

            if (vieneDeEnvio)
            {
                if (envio.modoEnvio.idModoEnvio == 1)
                {
                    textoTotal = "Cobrar:";
                }
                else if (envio.modoEnvio.idModoEnvio == 2 || envio.modoEnvio.idModoEnvio == 3)
                {
                    textoAbono = "Abonado:";
                    montoAbonado = montosCeros ? 0 : envio.abono;
                    textoTotal = "Cobrar:";
                    total = montosCeros ? 0 : envio.restante;
                }
                else if (envio.modoEnvio.idModoEnvio == 4)
                {
                    textoTotal = "Total:";
                }

                if (envio.tipo == TipoEnvio.PARA_COBRO)
                {
                    leyendaModoEnvio = "Solo para Cobro";
                }
            }

            // The "Cliente se lo Lleva" legend is decided from the caller's tipoRemision before
            // the next step replaces it. tipoRemision must therefore not be null or empty here
            // either.
            tipoRemision = tipoRemision.Equals("CLIENTE SE LO LLEVA") ? "L" : tipoRemision.Substring(0, 1);
            if (tipoRemision.Equals("L"))
            {
                leyendaModoEnvio = "Cliente se lo Lleva";
            }

            // The letter used in the folio is always "A", whatever tipoRemision was passed in.
            tipoRemision = "A";
            // A rental with consecutivo 12 gets "A-00012". A rental whose consecutivo is not above
            // 0 gets the fixed text "COT-00000".
            String consecutivo = renta.consecutivo > 0 ? tipoRemision + "-" + renta.consecutivo.ToString("00000") : "COT-00000";

            // Unlike the remission overload, the legend column receives leyendaModoEnvio whatever
            // the consecutive. The company heading and abbreviation are still blanked when
            // consecutivo is 0.
            dataTableDatosRemision.Rows.Add(
                renta.consecutivo == 0 ? "" : impresionSucursal.titulo,
                renta.consecutivo == 0 ? "" : impresionSucursal.subTitulo,
                renta.consecutivo == 0 ? "" : impresionSucursal.direccion,
                renta.consecutivo == 0 ? "" : impresionSucursal.municipio,
                renta.consecutivo == 0 ? "" : impresionSucursal.rfc,
                (renta.consecutivo > 0 ? renta.consecutivo.ToString("00000") : "00000") + "-" + renta.numeroImpresion.ToString(),
                consecutivo,
                telefono,
                cliente,
                direccion,
                entrecalles,
                renta.recibe,
                referencias,
                renta.fechaCreacion.ToShortDateString(),
                renta.fechaCreacion.ToShortTimeString(),
                renta.fechaInicio.ToShortDateString(),
                renta.atiende,
                celular,
                leyendaModoEnvio,
                vieneDeEnvio ? "FRENTE" : "",
                total,
                renta.comentarios,
                textoAbono,
                montoAbonado,
                textoTotal,
                renta.consecutivo == 0 ? "" : impresionSucursal.abreviatura,
                adicional.ToString()
             );
            //Se crea la tabla de productos de la renta
            DataTable dataTableProductosRemision = new DataTable("dataTableProductosRemision");
            //Se agregan las columnas
            dataTableProductosRemision.Columns.Add("idProductoRemision", typeof(int));
            dataTableProductosRemision.Columns.Add("idRemisionEnvio", typeof(long));
            dataTableProductosRemision.Columns.Add("idProducto", typeof(long));
            dataTableProductosRemision.Columns.Add("cantidad", typeof(string));
            dataTableProductosRemision.Columns.Add("cantidadEnviar", typeof(string));
            dataTableProductosRemision.Columns.Add("precio", typeof(double));
            dataTableProductosRemision.Columns.Add("importe", typeof(decimal));
            dataTableProductosRemision.Columns.Add("iva", typeof(double));
            dataTableProductosRemision.Columns.Add("subtotal", typeof(double));
            dataTableProductosRemision.Columns.Add("descuento", typeof(double));
            dataTableProductosRemision.Columns.Add("total", typeof(double));
            dataTableProductosRemision.Columns.Add("idSucursal", typeof(long));
            dataTableProductosRemision.Columns.Add("descripcion", typeof(string));
            dataTableProductosRemision.Columns.Add("codigoInterno", typeof(string));
            dataTableProductosRemision.Columns.Add("agrupadorPagina", typeof(int));
            dataTableProductosRemision.Columns.Add("productoReferencia", typeof(long));
            dataTableProductosRemision.Columns.Add("cantidadVenta", typeof(double));
            int cantidadPagina = 1;
            int contador = 1;
            //Se ligan los valores en la tabla de productos
            foreach (ProductoRenta productoRenta in renta.productosRenta)
            {
                if (!renta.impreso)
                {
                    if ((Mensajes.numeroFilasPorPagina - contador) == 0)
                    {
                        contador = 1;
                        cantidadPagina++;
                    }
                }
                // Each product row carries a fixed page group of 1 and zero for productoReferencia
                // and cantidadVenta. The quantity is used for both quantity columns, with the same
                // "1/2" rule for exactly 0.5 or 0.6.
                dataTableProductosRemision.Rows.Add(
                    productoRenta.idProductoRenta,
                    productoRenta.idRenta,
                    productoRenta.idProducto,
                    (productoRenta.cantidad == 0.5 || productoRenta.cantidad == 0.6) ? "1/2" : productoRenta.cantidad.ToString(),
                    (productoRenta.cantidad == 0.5 || productoRenta.cantidad == 0.6) ? "1/2" : productoRenta.cantidad.ToString(),
                    montosCeros ? 0 : productoRenta.precio,
                    montosCeros ? 0 : productoRenta.importe,
                    montosCeros ? 0 : productoRenta.iva,
                    montosCeros ? 0 : productoRenta.subtotal,
                    montosCeros ? 0 : productoRenta.descuento,
                    montosCeros ? 0 : productoRenta.total,
                    renta.sucursal.idSucursal,
                    productoRenta.descripcion,
                    productoRenta.codigoInterno,
                    1,
                    0,
                    0
                    );
                contador++;
            }
            //Se añaden las tablas al dataset
            dataSetRemision.Tables.Add(dataTableDatosRemision);
            dataSetRemision.Tables.Add(dataTableProductosRemision);
            return dataSetRemision;
        }
        /// <summary>
        /// Builds the delivery report. The header holds the report total, the date range, the
        /// cached username and the print time. Each detail row shows signed amounts, while separate
        /// Tmp columns hold the values meant for summing.
        /// </summary>
        public static DataSet informacionFrente(List<CatalogoEnvio> pedidosRecibidos, DateTime fechaInicio, DateTime fechaFin, double totalReporte)
        {
            //Se declara e instancia el dataSet por el cual se pasaran los datos a la factura de los productos
            DataSet dataSetRecibo = new DataSet("ImpresionFrentes");
            //Se declara una tabla la cual contendra los datos del encabezado de los datos a mostrar
            DataTable dataTableEncabezado = new DataTable("DataTableEncabezadoFrentes");
            //se añaden las columnas de la tabla
            dataTableEncabezado.Columns.Add("totalReporte", typeof(String));
            // The totalReporte argument is a double and the print time is a DateTime, but these
            // columns are strings. DataTable stores the converted text.
            dataTableEncabezado.Columns.Add("fechaInicio", typeof(String));
            dataTableEncabezado.Columns.Add("fechaFin", typeof(String));
            dataTableEncabezado.Columns.Add("usuarioImpresion", typeof(String));
            dataTableEncabezado.Columns.Add("fechaImpresion", typeof(String));


            //Se declaran las filas de la tabla de encabezado y se le asignan los datos a mostrar
            dataTableEncabezado.Rows.Add(
                totalReporte,
                fechaInicio.ToShortDateString(),
                fechaFin.ToShortDateString(),
                UsuarioLoginCache.username,
                DateTime.Now);
            //Ahora se declara la tabla donde se guardaran los datos para la tabla
            DataTable dataTableReporteFrente = new DataTable("DataTableFrentes");
            //Se añaden las columnas a la tabla 
            dataTableReporteFrente.Columns.Add("fechaEntrega", typeof(String));
            dataTableReporteFrente.Columns.Add("consecutivo", typeof(String));
            dataTableReporteFrente.Columns.Add("total", typeof(double));
            dataTableReporteFrente.Columns.Add("abono", typeof(double));
            dataTableReporteFrente.Columns.Add("restante", typeof(double));
            dataTableReporteFrente.Columns.Add("origen", typeof(String));
            dataTableReporteFrente.Columns.Add("modoEnvio", typeof(String));
            dataTableReporteFrente.Columns.Add("fechaPago", typeof(String));
            dataTableReporteFrente.Columns.Add("estatus", typeof(String));
            dataTableReporteFrente.Columns.Add("fechaCreacion", typeof(String));
            dataTableReporteFrente.Columns.Add("tipo", typeof(String));
            dataTableReporteFrente.Columns.Add("idSucursal", typeof(long));
            dataTableReporteFrente.Columns.Add("totalTmp", typeof(double));
            dataTableReporteFrente.Columns.Add("abonoTmp", typeof(double));
            dataTableReporteFrente.Columns.Add("restanteTmp", typeof(double));
            dataTableReporteFrente.Columns.Add("estatusTmp", typeof(int));

            //se crea la variable donde se guardaran los datos previamente calculados
            double total = 0;
            double abono = 0;
            double restante = 0;
            double totalDividir = 0, abonoDividir = 0, restanteDividir = 0;
            int estatusTmp = 0;
            DataView datosDataView;

            // Each entry whose idRemision is -1 is skipped before anything else is read, so it
            // produces no row.
            foreach (CatalogoEnvio envio in pedidosRecibidos)
            {
                estatusTmp = 0;
                //Se checa si no es una remision
                if (envio.idRemision == -1)
                    continue;
                //Cuando el estatus de tipo de modo envio esta pendiente de pago
                if (envio.modoEnvio.Equals("Por Cobrar"))
                {
                    // For "Por Cobrar" only the balance still to be collected is reported.
                    total = 0;
                    abono = 0;
                    restante = envio.restante;
                }
                //Cuando el estatus de tipo de modo envio es pago parcial o pagado
                else if ((envio.modoEnvio.Equals("Pago Parcial")) || (envio.modoEnvio.Equals("Pagado")))
                {
                    // For "Pago Parcial" and "Pagado" the deposit and the remaining balance are
                    // reported, and the total is shown as 0.
                    total = 0;
                    abono = envio.abono;
                    restante = envio.restante;
                }
                //Cuando el estatus de tipo de modo envio es a firma (solo se reporta el total)
                else if (envio.modoEnvio.Equals("Firma"))
                {
                    // For "Firma" only the full total is reported. The deposit and balance are 0.
                    total = envio.total;
                    abono = 0;
                    restante = 0;
                }

                // A cancelled entry is printed with its values negated, and its Tmp columns and
                // estatusTmp are 0. For example, a cancelled "Firma" entry with total 500 shows
                // -500 but contributes 0 to the summable columns.
                if (envio.estatus == FlujoPedido.CANCELADO)
                {
                    //cuando el envio es cancelado, los totales no se suman en el reporte
                    totalDividir = 0;
                    abonoDividir = 0;
                    restanteDividir = 0;
                    //si es cancelado, se muestra como si estuviera restando el total a los totales del reporte
                    total = total * (-1);
                    abono = abono * (-1);
                    restante = restante * (-1);
                }
                else
                {
                    // A live entry copies its displayed values into the Tmp columns and is marked
                    // with estatusTmp 1.
                    totalDividir = total;
                    abonoDividir = abono;
                    restanteDividir = restante;
                    estatusTmp = 1;
                }


                // consecutivo is stored as five-digit zero-padded text. That makes the string sort
                // below match numeric order for values up to 99999.
                dataTableReporteFrente.Rows.Add(
                    envio.fechaEntrega.ToShortDateString(),
                    envio.consecutivo.ToString("00000"),
                    total,
                    abono,
                    restante,
                    envio.origen,
                    envio.modoEnvio,
                    envio.fechaPago.ToShortDateString(),
                    envio.estatusDescripcion,
                    envio.fechaCreacion.ToString(),
                     envio.tipoCadena,
                     envio.idSucursal,
                     totalDividir,
                    abonoDividir,
                    restanteDividir,
                    estatusTmp
                );

            }
            // se asigna el valor a una dataview que permitira ordenar los datos de la tabla
            datosDataView = dataTableReporteFrente.DefaultView;

            //Se ordenan los datos primero por sucursal, despues por consecutivo de la venta
            datosDataView.Sort = "idSucursal,consecutivo";
            //se asigna los valores ordenados
            dataTableReporteFrente = datosDataView.ToTable();

            //se añaden las tablas al dataset
            dataSetRecibo.Tables.Add(dataTableEncabezado);
            // The table added here is the sorted copy produced by DataView.ToTable, ordered by
            // idSucursal and then by consecutivo, not the table that was filled in the loop.
            dataSetRecibo.Tables.Add(dataTableReporteFrente);


            return dataSetRecibo;
        }

        /// <summary>
        /// Turns a daily sales query result into the report DataSet. The input table must have the
        /// columns estatus, modoEnvio, porCobrar, tipo, pagado, montoPagado, total, fechaCreacion,
        /// consecutivo, formaPago, usuarioReportar and fechaPago.
        /// </summary>
        public static DataSet informacionVentaDiaria(DataTable ventaDiaria)
        {
            //Se declara e instancia el dataSet por el cual se pasaran los datos a la factura de los productos
            DataSet dataSetVenta = new DataSet("ImpresionVentaDiaria");
            //Se declara una tabla la cual contendra los datos del encabezado de los datos a mostrar
            DataTable dataTableEncabezado = new DataTable("DataTableEncabezadoReporte");
            //se añaden las columnas de la tabla
            dataTableEncabezado.Columns.Add("fechaInicio", typeof(String));
            // Both range columns and the print column in the header receive the current time,
            // stored as text.
            dataTableEncabezado.Columns.Add("fechaFin", typeof(String));
            dataTableEncabezado.Columns.Add("usuarioImpresion", typeof(String));
            dataTableEncabezado.Columns.Add("fechaImpresion", typeof(String));
            //Se declaran las filas de la tabla de encabezado y se le asignan los datos a mostrar
            dataTableEncabezado.Rows.Add(DateTime.Now, DateTime.Now, UsuarioLoginCache.username, DateTime.Now);
            //Ahora se declara la tabla donde se guardaran los datos para la tabla
            DataTable dataTableReporteVenta = new DataTable("DataTableVentas");
            //Se añaden las columnas a la tabla 
            dataTableReporteVenta.Columns.Add("fechaCreacion", typeof(String));
            dataTableReporteVenta.Columns.Add("consecutivo", typeof(String));
            dataTableReporteVenta.Columns.Add("total", typeof(double));
            dataTableReporteVenta.Columns.Add("credito", typeof(double));
            dataTableReporteVenta.Columns.Add("porCobrar", typeof(double));
            dataTableReporteVenta.Columns.Add("tipo", typeof(String));
            dataTableReporteVenta.Columns.Add("estatus", typeof(String));
            dataTableReporteVenta.Columns.Add("formaPago", typeof(String));
            dataTableReporteVenta.Columns.Add("montoPagado", typeof(String));
            dataTableReporteVenta.Columns.Add("usuarioReportar", typeof(String));
            dataTableReporteVenta.Columns.Add("fechaPago", typeof(String));
            dataTableReporteVenta.Columns.Add("sumar", typeof(String));

            // These values are reset for every row, so each row reports only its own split between
            // cash, credit and amount to collect.
            double efectivo = 0;
            double credito = 0;
            double porCobrar = 0;
            String sumar = "";
            foreach (System.Data.DataRow dataRowVenta in ventaDiaria.Rows)
            {
                // The sumar flag is "si" by default and becomes "NO" when the status contains
                // "cancelado" in any letter case. The layout can use it to leave cancelled sales
                // out of its sums.
                sumar = "si";
                efectivo = 0;
                credito = 0;
                porCobrar = 0;
                if (dataRowVenta["estatus"].ToString().ToLower().Contains("cancelado"))
                {
                    sumar = "NO";
                }
                // modoEnvio must hold an integer, or int.Parse throws. A value of 0 or below means
                // a sale without an envio and takes the else branch.
                int modoEnvio = int.Parse(dataRowVenta["modoEnvio"].ToString());
                if (modoEnvio > 0)
                {
                    if (modoEnvio == 1)
                    {
                        // For mode 1, only the amount still to collect is filled, and efectivo and
                        // credito stay 0.
                        porCobrar = double.Parse(dataRowVenta["porCobrar"].ToString());
                    }
                    else if (modoEnvio == 2)
                    {
                        porCobrar = double.Parse(dataRowVenta["porCobrar"].ToString());
                        // For mode 2, the paid amount goes to credit when tipo is exactly
                        // "Crédito" and to cash otherwise. For example, pagado 300 and porCobrar
                        // 200 on a cash sale give efectivo 300, credito 0 and porCobrar 200.
                        efectivo = !dataRowVenta["tipo"].ToString().Equals("Crédito") ? double.Parse(dataRowVenta["pagado"].ToString()) : 0;
                        credito = dataRowVenta["tipo"].ToString().Equals("Crédito") ? double.Parse(dataRowVenta["pagado"].ToString()) : 0;
                    }
                    else if (modoEnvio == 3)
                    {
                        // For mode 3, montoPagado is split between cash and credit by tipo, with
                        // nothing left to collect.
                        efectivo = !dataRowVenta["tipo"].ToString().Equals("Crédito") ? double.Parse(dataRowVenta["montoPagado"].ToString()) : 0;
                        credito = dataRowVenta["tipo"].ToString().Equals("Crédito") ? double.Parse(dataRowVenta["montoPagado"].ToString()) : 0;
                    }
                    else if (modoEnvio == 4)
                    {
                        // For mode 4, the whole montoPagado is reported as credit, whatever the
                        // tipo.
                        credito = double.Parse(dataRowVenta["montoPagado"].ToString());
                    }
                }
                else
                {
                    // For a sale without an envio, the whole total goes to credit for "Crédito"
                    // and to cash for any other tipo.
                    efectivo = !dataRowVenta["tipo"].ToString().Equals("Crédito") ? double.Parse(dataRowVenta["total"].ToString()) : 0;
                    credito = dataRowVenta["tipo"].ToString().Equals("Crédito") ? double.Parse(dataRowVenta["total"].ToString()) : 0;
                }
                // The cash amount fills the column named "total". A fechaPago whose text contains
                // "0001", such as a minimum DateTime printed with a four-digit year, is shown
                // blank. Any other value must parse with Convert.ToDateTime.
                dataTableReporteVenta.Rows.Add(
                    dataRowVenta["fechaCreacion"].ToString(),
                    dataRowVenta["consecutivo"].ToString(),
                    efectivo,
                    credito,
                    porCobrar,
                    dataRowVenta["tipo"].ToString(),
                    dataRowVenta["estatus"].ToString(),
                    dataRowVenta["formaPago"].ToString(),
                    dataRowVenta["montoPagado"].ToString(),
                    dataRowVenta["usuarioReportar"].ToString(),
                    dataRowVenta["fechaPago"].ToString().Contains("0001") ? "" : Convert.ToDateTime(dataRowVenta["fechaPago"].ToString()).ToShortDateString(),
                    sumar
                );
            }

            //se añaden las tablas al dataset
            dataSetVenta.Tables.Add(dataTableEncabezado);
            dataSetVenta.Tables.Add(dataTableReporteVenta);

            return dataSetVenta;
        }


        /// <summary>
        /// Método para obtener la información para la impresión del reporte de cobros por usuario
        /// </summary>
        /// <param name="cobros">Información de los cobros por usuario</param>
        /// <param name="fechaInicio">Fecha de inicio</param>
        /// <param name="fechaFin">Fecha de fin</param>
        /// <returns>Conjunto de datos para la impresión del reporte</returns>
        public static DataSet informacionCobros(DataTable cobros,  DateTime fechaInicio, DateTime fechaFin)
        {
            //Se declara e instancia el dataSet por el cual se pasaran los datos a la factura de los productos
            DataSet dataSetCobros = new DataSet("ImpresionCobroUsuario");
            //Se declara una tabla la cual contendra los datos del encabezado de los datos a mostrar
            DataTable dataTableEncabezado = new DataTable("encabezadoReporte");
            //se añaden las columnas de la tabla
            dataTableEncabezado.Columns.Add("rangoFecha", typeof(String));
            //Se declaran las filas de la tabla de encabezado y se le asignan los datos a mostrar
            String rangoFecha;
            // The dates are compared by their short text, so two times on the same day produce the
            // single-date form of the title.
            if (fechaInicio.ToShortDateString() == fechaFin.ToShortDateString())
                rangoFecha = " del " + fechaInicio.ToShortDateString() ;
            else
                rangoFecha = " del " + fechaInicio.ToShortDateString() + " al " + fechaFin.ToShortDateString();

            // The header has one column holding the full title, for example "Reporte de cobros por
            // usuario del <inicio> al <fin>".
            dataTableEncabezado.Rows.Add("Reporte de cobros por usuario" + rangoFecha);
            DataTable dataTableCobros = new DataTable("cobroUsuario");
            dataTableCobros = cobros;
            // The caller's own table is renamed and placed in the new DataSet. The caller's object
            // therefore changes, and DataSet.Tables.Add throws if that table already belongs to
            // another DataSet.
            dataTableCobros.TableName = "cobroUsuario";

            //se añaden las tablas al dataset
            dataSetCobros.Tables.Add(dataTableEncabezado);
            // The cobros table is added with its existing columns and rows. This method adds no
            // column and drops none.
            dataSetCobros.Tables.Add(dataTableCobros);
            return dataSetCobros;
        }
       
        /// <summary>
        /// Builds the supplier statement, with one row per payment item and no header table. The
        /// diasVencido values are adjusted in place on the caller's items.
        /// </summary>
        public static DataSet informacionProveedorFacturas(IEnumerable<PagoLiquidacion> pagoLiquidaciones)
        {
            //Se declara e instancia el dataSet por el cual se pasaran los datos a la impresion
            DataSet dataSetestadoCuenta = new DataSet("ImpresionEstadoCuentaProveedor");
            //Se declara la tabla de los datos a mostrar
            DataTable dataTableInformacion = new DataTable("informacionFacturaProveedor");
            //se añaden las columnas de la tabla
            dataTableInformacion.Columns.Add("fechaDocumento", typeof(String));
            dataTableInformacion.Columns.Add("noDocumento", typeof(String));
            dataTableInformacion.Columns.Add("tipoDocumento", typeof(String));
            dataTableInformacion.Columns.Add("estatus", typeof(String));
            dataTableInformacion.Columns.Add("fechaVencimiento", typeof(String));
            dataTableInformacion.Columns.Add("diasVencido", typeof(String));
            dataTableInformacion.Columns.Add("cargo", typeof(double));
            dataTableInformacion.Columns.Add("abono", typeof(double));
            dataTableInformacion.Columns.Add("acumuladoPendiente", typeof(double));
            dataTableInformacion.Columns.Add("proveedor", typeof(String));
            dataTableInformacion.Columns.Add("fechaPago", typeof(String));

            
            double cargo = 0;
            double abono = 0;
            double total = 0;
            String fechaPago = "";
            foreach (PagoLiquidacion item in pagoLiquidaciones) {
                
                    fechaPago = "";
                    
                    // The charge is always the full invoice amount. For example, importe 1000
                    // gives cargo 1000 and, unless the invoice is paid, an outstanding amount of
                    // 1000.
                    cargo = item.importe;
                    //Si la factura aun no se paga, el total de la factura es igual al importe de la factura
                    total = cargo;
                    //Toda factura que ya se pago en el proviene completa
                if (item.estatusFactura == EstatusPagoLiquidacion.PAGADA)
                {
                     // A paid invoice is treated as paid in full: the credit equals the charge,
                     // nothing is outstanding, and the payment date is printed. The slashes in the
                     // format are replaced by the current culture's date separator.
                     abono = cargo;
                     total = 0;
                     fechaPago = item.fechaPago.ToString("dd/MM/yyyy");
                }
                    //Sino el abono es 0 porque aun no se hace ningun pago en contra de la factura
                    if (item.estatusFactura == EstatusPagoLiquidacion.PENDIENTE)
                    {
                        // A pending invoice shows no credit, so its outstanding amount stays equal
                        // to the charge.
                        abono = 0;
                    }
                
                    // Negative day counts are printed as 0 and a count of exactly 0 as 1. These
                    // values are written back to the item itself.
                    if (item.dias < 0)
                    {
                        item.dias = 0;
                }else if(item.dias == 0)
                {
                    item.dias = 1;
                }
                    // acumuladoPendiente receives this row's own outstanding amount, and no
                    // running sum is kept here. The integer day count is stored as text in the
                    // string column diasVencido.
                    dataTableInformacion.Rows.Add(
                    item.fechaFactura.ToString("dd/MM/yyyy"),
                    item.factura,
                    item.origen,
                    item.estatusFactura.ToString(),
                    item.fechaVencimiento.ToString("dd/MM/yyyy"),
                    item.dias,
                    cargo,
                    abono,
                    total,
                    item.descripcionProveedor,
                    fechaPago
                    );
                
        }

            //se añaden las tablas al dataset
            dataSetestadoCuenta.Tables.Add(dataTableInformacion);


            return dataSetestadoCuenta;
        }
    }
}
