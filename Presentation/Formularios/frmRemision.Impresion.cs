/*
 * Resets the remission screen, expands packages into product lines, prints or exports a remission
 * or quotation, issues red folios and redraws the delivery-flow indicator. Both print paths build
 * a dataset from the loaded remision and the screen text and bind it to a Crystal report. They
 * then either export a PDF under C:\Remisiones or send the report to the printer configured for
 * the user. After a real print, the stored print count, the flow state and the red folio are
 * updated. The form fields remision, envio, envioDTO, vieneDeEnvio and numeroViaje are shared by
 * these methods. cargarFlujo is called again after a reset, a first print or a new shipment so the
 * buttons match the new state.
 */
using Common.Cache;
using Common.Catalogs;
using Common.Contracts;
using Common.Entities;
using Common.Objetos;
using Common.Utils;
using CrystalDecisions.Shared;
using Domain.Models;
using Presentation.Reportes;
using System;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Common.ValueObjects;
using static Common.Objetos.Parametros;
using V = Common.Objetos.Parametros.VALIDACION;
using System.IO;

namespace Presentation.Formularios
{
    public partial class frmRemision : Form, IOpenerRegreso, IOpenerRegresoProducto, IOpenerImagenes
    {
        /// <summary>
        /// Looks up a package by its code and adds each of its products through the normal product
        /// search. For example, " paq-12 " becomes "12" because the text is trimmed and upper-cased
        /// before "PAQ-" is removed, so a lower-case prefix is stripped too.
        /// </summary>
        private void procesarPaquetes(string codigoInterno)
        {
            // The result is kept in the form field paquete. When it is null, no product is added
            // and the screen shows a not-found message.
            paquete = paqueteModelo.buscarPaquetePorIdCodigo(0, codigoInterno.Trim().ToUpper().Replace("PAQ-", ""), true);
            if (paquete != null)
            {
                foreach (var p in paquete.productosPaquete)
                {
                    // Each package line is sent in the same "quantity x code" form a user could
                    // type. For example, quantity 3 of code ABC becomes "3xABC".
                    buscarProducto(string.Format("{0}x{1}", p.cantidad, p.codigo), true,false, null);
                    // The message label is cleared and focus goes back to the code box after every
                    // package line.
                    Mensajes.mostrarOcultarMensaje(false, lblMensaje,"", Color.DarkRed);
                    txtCodigo.Focus();
                }
            }
            else
            {
                Mensajes.mostrarOcultarMensaje(true, lblMensaje, "EL paquete especificado no existe.", Color.DarkRed);
            }
        }      

        #region Botones
        /// <summary>
        /// Returns false only when validarLimpiado asked for confirmation and the user chose No; in
        /// that case nothing is reset. Otherwise it clears the loaded remission, client, shipment
        /// data and totals, sets the buttons to their new-document state and returns true.
        /// vieneDeClientes and borrarProductos decide whether the remission type, delivery date and
        /// product grid survive the reset.
        /// </summary>
        private bool nueva(string numeroCotizacion, string consecutivo, bool vieneDeClientes, bool borrarProductos, bool validarLimpiado)
        {
            if (validarLimpiado)
            {
                if (MessageBox.Show("Existe información sin guardar y se perderá.\n¿Desea continuar?.",
                        Text,
                        MessageBoxButtons.YesNo,
                        MessageBoxIcon.Warning,
                        MessageBoxDefaultButton.Button2) == DialogResult.No)
                {
                    return false;
                }
            }
            btnValidarPrecios.Visible = false;
            // limpiandoDatos stays true for the whole reset and is passed to Utils.diaSemanaString
            // below. It goes back to false just before returning.
            limpiandoDatos = true;
            diaEntregaRemision = null;
            modificandoCotizacion = false;
            domicilio = null;
            remision = null;
            cliente = null;
            // A shipment made on this screen belongs to the remission it was made for; a screen
            // opened from a shipment keeps its own.
            if (!vieneDeEnvio)
                envio = null;
            txtCliente.Tag = null;
            txtDireccion.Tag = null;
            btnCotizar.Enabled = false;
            btnCotizar.Visible = true;
            btnImprimir.Enabled = false;
            btnImprimeCeros.Enabled = false;
            btnImpresionAlternativa.Enabled = false;
            // Visibility copies the Enabled value just set, so the alternative-print button ends
            // hidden.
            btnImpresionAlternativa.Visible = btnImpresionAlternativa.Enabled;
            btnComentarios.Visible = false;
            btnCambiarDatos.Visible = false;
            btnEnviar.Visible = false;
            btnPagar.Enabled = false;
            btnCancelar.Enabled = false;
            btnPdf.Enabled = false;
            txtCodigo.Enabled = false;
            txtAtiende.Enabled = false;
            btnCotizar.Text = "Gen. &Cotización";
            btnModificar.Enabled = false;
            btnModificar.Visible = false;
            btnGenerarRemision.Enabled = false;
            btnCotizar.Visible = true;
            btnGenerarRemision.Visible = true;
            btnCfdi.Visible = false;
            btnEnviarPorCorreo.Visible = false;
            btnNumeroViajes.Visible = false;
            cboTipoRemision.Enabled = true;
            txtFechaEntrega.Enabled = true;
            chkEnvioExpress.Enabled = true;
            chkTransferencia.Enabled = true;
            chkMejoravit.Enabled = true;
            chkMontosCeros.Enabled = true;
            contieneEnvio = false;
            Mensajes.mostrarOcultarMensaje(false, lblEstatus,"", Color.DarkRed);
            // The type, date and cached catalogs are reset unless the call comes from the client
            // screen and also keeps the products. For example, vieneDeClientes true with
            // borrarProductos false skips this block. Both operands are plain bools, so the
            // non-short-circuit | gives the same result as ||.
            if (!vieneDeClientes | borrarProductos) {
                cboTipoRemision.SelectedValue = -1;
                txtFechaEntrega.Value = DateTime.Now;
                vieneTransformado = false;
                listaProductos = null;
                catalogoTipoRemision = null;
            }           
            chkEnvioExpress.Checked = false;
            chkTransferencia.Checked = false;
            chkMejoravit.Checked = false;
            chkMontosCeros.Checked = false;
            chkEnvioCredito.Checked = false;

            cambiarFechaCreacion(false, DateTime.Now.ToShortDateString());

            txtCotizacion.Text = numeroCotizacion;
            txtConsecutivo.Text = consecutivo;
            txtTelefono.Text = "";
            txtCliente.Text = "";
            txtCelular.Text = "";
            txtDireccion.Text = "";
            txtEntrecalles.Text = "";
            txtReferencias.Text = "";
            txtRecibe.Text = "";
            txtRecibe.ReadOnly = true;
            // Runs after the delivery date and the express and transfer boxes have been reset, so
            // the comment text and diaEntregaRemision are computed from the cleared values.
            Utils.diaSemanaString(txtFechaEntrega.Value, true, chkEnvioExpress.Checked, chkTransferencia.Checked, txtComentarios, ref diaEntregaRemision, limpiandoDatos);
            txtComentarios.ReadOnly = true;
            txtCodigo.Text = "";
            txtAtiende.Text = UsuarioLoginCache.atiende;
            // The grid is emptied only when borrarProductos is set and the order is not
            // transformed. vieneTransformado may already have been set to false above in the same
            // call.
            if (!vieneTransformado & borrarProductos) {                
                dgvProductos.Rows.Clear();
            }
            txtParametro.Text = "0.00";
            txtEnvio.Text = "0.00";
            txtSubtotal.Text = "0.00";
            txtIva.Text = "0.00";
            txtTotal.Text = "0.00";
            dgvProductos.ReadOnly = false;
            remisionDTO = null;
            chkEnvioExpress.Enabled = false;
            chkTransferencia.Enabled = false;
            chkMejoravit.Enabled = false;
            chkEnvioCredito.Enabled = false;
            chkMontosCeros.Enabled = false;
            // With remision now null, the NUEVO branch of cargarFlujo leaves the status image
            // disabled.
            cargarFlujo(FlujoPedido.NUEVO);
            imgEstatus.Enabled = false;
            lblCintaVacia.Visible = false;
            btnPagar.Text = "&Pagar";
            btnIncidencias.Visible = false;
            btnSaldoFavor.Visible = false;
            numeroViaje = 1;
            btnCopiar.Enabled = false;
            btnFolioRojo.Visible = false;
            // buscando copies vieneTransformado, which is false whenever the reset block above
            // ran.
            buscando = vieneTransformado;
            Mensajes.mostrarOcultarMensaje(false, lblMensaje, "", Color.DarkRed);
            limpiandoDatos = false;
            return true;
        }

        private void btnNueva_Click(object sender, EventArgs e)
        {
            // && binds tighter than ||, so confirmation is asked when grid rows exist with no
            // saved remission, when a client is chosen with no saved remission, or while a
            // quotation is being modified. For example, two rows and remision null asks first. A
            // loaded, saved remission does not ask.
            nueva("", "", false, true, dgvProductos.Rows.Count > 0 && remision == null || (cliente != null && remision == null) || modificandoCotizacion);
            // When the form runs inside a tab, the opener is told to update the tab title with
            // AccionesRemision.NO_PERMITIR.
            if (verBotonCerrar)
                iOpenerPrincipalRemision.setTabName(Tag.ToString(),AccionesRemision.NO_PERMITIR,textTabPage);
        }

        private void btnImprimir_Click(object sender, EventArgs e)
        {
            imprimirNuevoFormato(false, false);
        }

        /// <summary>
        /// Prints or exports the ImpresionRemisionUnCuarto report. It has a smaller page and uses
        /// the shorter informacionRemision overload, which takes only the client, the address and
        /// the zero-amounts flag.
        /// </summary>
        private void imprimirNuevoFormato(bool imprimirPdf, bool montosCeros = false)
        {
            try{
                PrintLayoutSettings printLayoutSettings = new PrintLayoutSettings();
                System.Drawing.Printing.PrinterSettings settings = new System.Drawing.Printing.PrinterSettings();

                ImpresionRemisionUnCuarto report = new ImpresionRemisionUnCuarto();

                // A null dataset stops the print with an alert. No count or state has been changed
                // at this point.
                var dataSet = Common.Utils.Impresiones.informacionRemision(remision, txtCliente.Text, txtDireccion.Text, montosCeros);

                if (dataSet == null)
                {
                    Cursor.Current = Cursors.Default;
                    Mensajes.alert("No se pudo obtener la información para imprimir la Remisión, favor de intentarlo nuevamente.", Text);
                    return;
                }

                report.SetDataSource(dataSet);

                System.Drawing.Printing.PageSettings pageSetting = new System.Drawing.Printing.PageSettings(settings);
                // PaperSize takes hundredths of an inch, so 400 x 550 is a 4 x 5.5 inch page.
                pageSetting.PaperSize = new System.Drawing.Printing.PaperSize("Custom", 400, 550);
                pageSetting.Margins.Left = 1;
                pageSetting.Margins.Top = 1;
                pageSetting.Margins.Right = 1;
                pageSetting.Margins.Bottom = 1;

                PageMargins pageMargins = new PageMargins(1, 1, 1, 1);

                report.PrintOptions.ApplyPageMargins(pageMargins);

                if (imprimirPdf)
                {
                    var ruta = @"C:\Remisiones";
                    // The file is named by type and zero-padded number. For example, type text X
                    // with consecutivo 42 gives C:\Remisiones\X_00042.pdf.
                    string path = String.Format(@"{0}\{1}_{2}.pdf", ruta, cboTipoRemision.Text, remision.consecutivo.ToString("00000"));

                    if (!Directory.Exists(ruta))
                    {
                        Directory.CreateDirectory(ruta);
                    }

                    // A consecutivo of 0 means the document is still a quotation. The name then
                    // uses the quotation number, for example COT_X_00007.pdf.
                    if (remision.consecutivo == 0)
                    {
                        path = String.Format(@"{0}\COT_{1}_{2}.pdf", ruta, cboTipoRemision.Text, remision.numeroCotizacion.ToString("00000"));
                    }

                    // An existing file with the same name is left as it is rather than exported
                    // again.
                    if (!File.Exists(path))
                    {
                        report.ExportToDisk(CrystalDecisions.Shared.ExportFormatType.PortableDocFormat, path);
                    }
                }
                else
                {
                    // The first printer entry in the user's cache whose element is
                    // "impresoraRemision" is used. With no match, the method returns after a
                    // message.
                    var impresora = UsuarioLoginCache.impresoras.Where(i => i.elementoImpresion.Equals("impresoraRemision")).FirstOrDefault();
                    if (impresora == null)
                    {
                        MessageBox.Show("No se encontró impresora configurada para las remisiones favor de validar", Text);
                        return;
                    }

                    settings.PrinterName = impresora.nombreImpresora;

                    pageSetting.PrinterSettings.DefaultPageSettings.PaperSize = pageSetting.PaperSize;
                    //Imprimir
                    report.PrintToPrinter(settings, pageSetting, false);
                    // Only a saved remission (consecutivo > 0) records the print. Here the local
                    // count goes up after the database update, so a value of 1 means this was the
                    // first print.
                    if (remision.consecutivo > 0) {
                        remisionModelo.actualizarNumeroImpresion(remision.idRemision, impresora.nombreImpresora, remision.estatus);
                        remision.numeroImpresion++;
                        if (remision.numeroImpresion == 1)
                        {
                            // A missing flow is created as trip 1 in NUEVO before it is moved to
                            // IMPRESO, so the later reads of remision.flujo find an object.
                            if(remision.flujo == null)
                            {
                                remision.flujo = new Common.Entities.FlujoRemision { numeroViaje = 1, estatus = FlujoPedido.NUEVO };
                            }
                            remision.flujo.estatus = FlujoPedido.IMPRESO;
                            remision.impreso = true;                            
                            Utils.pintarEstatus(remision.estatus, lblEstatus,remision.impreso,false,string.Empty,null);
                            cargarFlujo(FlujoPedido.IMPRESO);
                        }
                    }
                    // The red folio is checked only on the printer branch; a PDF export skips it.
                    validarFolioRojo(remision.idRemision);
                }
                btnCambiarDatos.Visible=false;
            }
            catch (Exception error)
            {
                // The alert shows the full exception text, including its stack trace.
                Mensajes.alert("Error al Imprimir el pedido: \n" + error,Text);
            }
        }

        

        // Forma con nombres de btnImprimeCeros_Click y btnEnviarPorCorreo_Click: vista = PDF, sin abrir el directorio.
        private string imprimir(bool vista = false, bool imprimirConMontosAceros = false, bool imprimirPaquete = false, bool esCorreo = false, bool imprimeCeros = false, bool paraPresupuesto = false)
        {
            // vista becomes imprimirPdf, and zero amounts are printed when either
            // imprimirConMontosAceros or imprimeCeros is set.
            return imprimir(vista, imprimirConMontosAceros || imprimeCeros, false, esCorreo);
        }

        private string imprimir(bool imprimirPdf, bool montosCeros, bool abrirDirectorio, bool enviarCorreo)
        {
            string impresora = "";
            // paso collects a breadcrumb of the step codes reached. The catch adds it to the error
            // alert so the failing step can be identified.
            StringBuilder paso = new StringBuilder("");
            CancelacionDTO cancelacion = new CancelacionDTO();
            // A remission printed before can be printed on paper again only with VEN_REM_REIMPRIM
            // authorization. If it is denied, the method returns before any count changes. PDF
            // exports skip this check, and cancelacion stays a fresh object that is still passed
            // to the audit calls.
            if (remision.numeroImpresion >= 1 && !imprimirPdf)
            {
                paso.Append("01-Autorizar");
                cancelacion = autorizar("VEN_REM_REIMPRIM",false);
                paso.Append("02-Autorizar");
                if (!cancelacion.autorizado)
                {
                    return "";
                }
            }

            Cursor.Current = Cursors.WaitCursor;

            // The count is raised before printing, so the first-print test below sees 1. The
            // dataset, printer lookup, printer status and exception paths lower it again.
            if (!enviarCorreo)
            {
                remision.numeroImpresion++;
            }

            paso.Append("03-Impresión sucursal");
            ImpresionSucursal impresionSucursal = UsuarioLoginCache.impresionSucursal;
            // For a screen opened from a shipment, the branch print data comes from the shipment's
            // origin branch instead of the user's branch.
            if (vieneDeEnvio)
            {
                paso.Append("04-Impresión sucursal");
                impresionSucursal = new ImpresionSucursalModelo().datosImpresionSucursal(envio.sucursalOrigen.idSucursal);
            }

            paso.Append("05-Información remisión");
            // envioDTO.leyendaModoEnvio is read on every call, so envioDTO must be set before this
            // method runs, even outside shipments.
            var dataSet = Common.Utils.Impresiones.informacionRemision(remision, cboTipoRemision.Text, txtCliente.Text, txtDireccion.Text, txtEntrecalles.Text, txtReferencias.Text, vieneDeEnvio, envioDTO.leyendaModoEnvio, montosCeros,envio, impresionSucursal, domicilio);
            paso.Append("06-Información remisión");
            if (dataSet == null)
            {
                Cursor.Current = Cursors.Default;
                Mensajes.alert("No se pudo obtener la información para imprimir la Remisión, favor de intentarlo nuevamente.", Text);
                remision.numeroImpresion--;
                return "";
            }

            try
            {
                PrintLayoutSettings printLayoutSettings = new PrintLayoutSettings();
                System.Drawing.Printing.PrinterSettings settings = new System.Drawing.Printing.PrinterSettings();

                ImpresionRemision report = new ImpresionRemision();
                report.SetDataSource(dataSet);

                System.Drawing.Printing.PageSettings pageSetting = new System.Drawing.Printing.PageSettings(settings);
                // In hundredths of an inch this is 8.5 x 11, a Letter page. The top margin below
                // is 0 on both the page settings and the report.
                pageSetting.PaperSize = new System.Drawing.Printing.PaperSize("Letter", 850, 1100);
                pageSetting.Margins.Left = 1;
                pageSetting.Margins.Top = 0;
                pageSetting.Margins.Right = 1;
                pageSetting.Margins.Bottom = 1;

                PageMargins pageMargins = new PageMargins(1, 0, 1, 1);

                report.PrintOptions.ApplyPageMargins(pageMargins);

                if (imprimirPdf)
                {
                    var ruta = @"C:\Remisiones";
                    string path = String.Format(@"{0}\{1}_{2}.pdf", ruta, cboTipoRemision.Text, remision.consecutivo.ToString("00000"));
                    
                    if (!Directory.Exists(ruta))
                    {
                        Directory.CreateDirectory(ruta);
                    }

                    if (remision.consecutivo == 0)
                    {
                        path = String.Format(@"{0}\COT_{1}_{2}.pdf", ruta, cboTipoRemision.Text, remision.numeroCotizacion.ToString("00000"));
                    }

                    // As in the quarter-page export, an existing PDF is kept and not exported
                    // again. The audit entry below is written either way.
                    if (!File.Exists(path))
                    {
                        report.ExportToDisk(CrystalDecisions.Shared.ExportFormatType.PortableDocFormat, path);
                    }
                    
                    if (abrirDirectorio)
                    {
                        // Passing the folder path to Process.Start lets the Windows shell open
                        // that folder.
                        System.Diagnostics.Process.Start(ruta);
                    }                    

                    auditoriaModelo.guardar(cancelacion, string.Format("Generación de PDF de Remisión:{0}, Cotización:{1}", remision.consecutivo, remision.numeroCotizacion), "");

                    // Only this branch returns a path. Every other outcome returns an empty
                    // string.
                    return path;
                }
                else
                {
                    // Internal exchange shipments print on the "impresoraReportes" entry.
                    // Everything else uses "impresoraRemision".
                    string nombreImpresora = envio != null && envio.tipo == TipoEnvio.INTERCAMBIO_INTERNO ? "impresoraReportes" : "impresoraRemision";
                    var impresora1 = UsuarioLoginCache.impresoras.Where(i => i.elementoImpresion.Equals(nombreImpresora)).FirstOrDefault();
                    if (impresora1 == null)
                    {
                        Mensajes.alert("No se encontró impresora configurada para las remisiones. Favor de validar", Text);
                        Cursor.Current = Cursors.Default;
                        remision.numeroImpresion--;
                        return "";
                    }

                    impresora = impresora1.nombreImpresora;
                    paso.Append("07-Validación de estatus");
                    // When the printer status check fails, a failed-print audit entry is written
                    // and the count is restored. The method then returns without printing.
                    if (!Common.Utils.Utils.validarEstatusImpresora(impresora1.nombreImpresora))
                    {
                        auditoriaModelo.guardar(cancelacion, string.Format("Impresión Fallida de Remisión:{0}, Cotización:{1} {2}", remision.consecutivo, remision.numeroCotizacion, montosCeros ? " MONTOS CEROS" : ""), impresora1.nombreImpresora);
                        remision.numeroImpresion--;
                        return "";
                    }

                    paso.Append("08-Auditoria");
                    auditoriaModelo.guardar(cancelacion, string.Format("Impresión de Remisión:{0}, Cotización:{1} {2}", remision.consecutivo, remision.numeroCotizacion, montosCeros ? " MONTOS CEROS" : ""), impresora1.nombreImpresora);

                    paso.Append("09-Para cobro");
                    if (envio != null && envio.tipo == TipoEnvio.INTERCAMBIO_INTERNO)
                    {
                        // Internal exchange shipments always print two copies, whatever the
                        // configured copy count.
                        impresora1.numeroCopias = NumeroCopias.DOS;
                    }

                    paso.Append("10-Asignación de Impresora");
                    report.PrintOptions.PrinterName = impresora1.nombreImpresora;

                    paso.Append("11-Agrupador de pagina");
                    // The report is printed once per distinct agrupadorPagina value, each time as
                    // that single page with the configured copies, collated. For example, lines
                    // grouped 1, 1, 2 give two print calls, for page 1 and page 2.
                    foreach (var agrupador in remision.productosRemision.Select(x => x.agrupadorPagina).Distinct())
                    {
                        paso.Append($"12-Impresión {agrupador} de {impresora1.numeroCopias}");
                        report.PrintToPrinter((int)impresora1.numeroCopias, true, agrupador, agrupador);
                    }

                    if (vieneDeEnvio)
                    {
                        paso.Append("13-Actualizar número de impresión");
                        // The shipment update runs on the remote connection. The local shipment is
                        // marked printed only when the update reports at least one affected row.
                        envioModelo.tipoConexion = TipoConexion.REMOTA;
                        int paso1 = envioModelo.actualizarNumeroImpresionEnvioRemision(envioDTO.idEnvio, envioDTO.idRemision);
                        if (paso1 > 0) {
                            envio.numeroImpresion++;
                            envio.remision.impreso = true;
                            paso.Append("14-Pintar Estatus");
                            Utils.pintarEstatus(envio.remision.estatus, lblEstatus, envio.remision.impreso, false, string.Empty, null);
                            btnNumeroViajes.Enabled = true;
                        }
                    }
                    else
                    {
                        // Quotations (consecutivo 0) are printed without recording a print count
                        // or changing the flow.
                        if (remision.consecutivo > 0)
                        {
                            paso.Append("15-Actualizar número de impresión");
                            remisionModelo.actualizarNumeroImpresion(remision.idRemision, impresora1.nombreImpresora, remision.estatus);
                            if (remision.numeroImpresion == 1)
                            {
                                //Si es la primera impresión guarda en el flujo de remisión
                                paso.Append("16-Actualizar estatus");
                                if(remision.flujo == null)
                                {
                                    remision.flujo = new Common.Entities.FlujoRemision { numeroViaje = 1, estatus = FlujoPedido.NUEVO };
                                } 
                                remision.flujo.estatus = FlujoPedido.IMPRESO;
                                remision.impreso = true;
                                paso.Append("17-Pintar estatus");
                                Utils.pintarEstatus(remision.estatus, lblEstatus,remision.impreso,false,string.Empty,null);
                                paso.Append("18-Cargar estatus");
                                cargarFlujo(FlujoPedido.IMPRESO);
                            }
                        }
                    }                                        
                
                }
                paso.Append("19-Validar Folio Rojo");
                // Reached only after printing to paper, because the PDF branch has already
                // returned.
                validarFolioRojo(remision.idRemision);
                btnCambiarDatos.Visible = false;
            }
            catch (Exception error)
            {
                // The printer name is added to the alert only when it was resolved before the
                // failure.
                if (impresora.Trim().Length > 0)
                {
                    impresora = "\nImpresora:" + impresora;
                }                
                Mensajes.alert("Error al Imprimir el pedido: \n" + error + "\n" + paso + impresora, Text);
                // The count raised before printing is undone, because the print did not complete.
                remision.numeroImpresion--;
            }
            Cursor.Current = Cursors.Default;
            return "";
        }

        /// <summary>
        /// Registers red folios for a printed remission or shipment the first time it is printed.
        /// Nothing is done when the FOLIO_ROJO_REMISIONES parameter is inactive, for an internal
        /// exchange shipment, or for a quotation with no remission number yet.
        /// </summary>
        private void validarFolioRojo(long idRemision) {
            if (!UsuarioLoginCache.parametrosActivos.Contains(Parametros.FOLIO_ROJO_REMISIONES))
                return;

            if (vieneDeEnvio && envio != null && envio.tipo == TipoEnvio.INTERCAMBIO_INTERNO)
                return;

            if (remision != null && remision.consecutivo == 0 && remision.numeroCotizacion > 0)
                return;

            Elemento elemento = vieneDeEnvio ? Elemento.ENVIO : Elemento.REMISION;

            // A result of 0 means no folios exist yet for this element. Any other value leaves the
            // existing folios as they are.
            int numero = folioRojoModelo.validarFolioRojo(idRemision, elemento);
            if (numero == 0) {
                // One folio is requested per page group. For example, groups 1, 2 and 3 give 3
                // folios. Max throws on an empty product list, so at least one line is required.
                int numeroPaginas = remision.productosRemision.Max(x => x.agrupadorPagina);                
                ImpresionSucursal impresionSucursal = UsuarioLoginCache.impresionSucursal;
                if (vieneDeEnvio) {
                    impresionSucursal = new ImpresionSucursalModelo().datosImpresionSucursal(envio.sucursalOrigen.idSucursal);
                }

                FolioRojo folioRojo=new FolioRojo {
                    idElemento=idRemision,
                    numeroFolios=numeroPaginas,
                    usuarioCreacion=UsuarioLoginCache.username,
                    fechaCreacion=DateTime.Now,
                    elemento=elemento,
                    consecutivoElemento=remision.consecutivo,
                    abreviaturaSucursal= impresionSucursal.abreviatura
                };
                // numeroPaginas is reused to hold the value returned by guardar. The folio button
                // appears only when that value is positive.
                numeroPaginas=folioRojoModelo.guardar(folioRojo);
                if (numeroPaginas > 0) {
                    btnFolioRojo.Visible = true;
                }
            }
        }
        #endregion

        #region Flujos

        /// <summary>
        /// Sets the status image and the send and cancel buttons for a flow state. The image first
        /// depends on the VEN_FLU_VENT permission, and sending is first disabled. States not listed
        /// in the switch keep those defaults. The CLIENTE_SE_LO_LLEVA and NO_ENTREGADO cases read
        /// dates from remision.flujo, so both remision and its flow must be loaded.
        /// </summary>
        private void cargarFlujo(FlujoPedido flujoPedido)
        {   
            imgEstatus.Enabled = UsuarioLoginCache.permisos.Contains("VEN_FLU_VENT");
            btnEnviar.Enabled = false;
            switch (flujoPedido)
            {
                case FlujoPedido.NUEVO:
                    btnEnviar.Enabled = true;                                        
                    imgEstatus.Image = Properties.Resources.envio;
                    // In NUEVO the image is clickable only after the remission has been printed at
                    // least once. After a reset, remision is null, so it stays disabled.
                    imgEstatus.Enabled = remision != null && remision.numeroImpresion > 0 && UsuarioLoginCache.permisos.Contains("VEN_FLU_VENT");
                    break;
                case FlujoPedido.IMPRESO:
                    btnEnviar.Enabled = true;
                    imgEstatus.Image = Properties.Resources.impreso;
                    break;
                case FlujoPedido.EN_PROCESO:
                    btnEnviar.Enabled = true;
                    imgEstatus.Image = Properties.Resources.preceso;
                    break;
                case FlujoPedido.EN_CARGA:
                    imgEstatus.Image = Properties.Resources.cargando;
                    break;
                case FlujoPedido.EN_RUTA:
                    imgEstatus.Image = Properties.Resources.ruta;    
                    break;
                case FlujoPedido.ENTREGADO:
                    imgEstatus.Image = Properties.Resources.entregado;
                    btnCancelar.Enabled = false;
                    break;
                case FlujoPedido.CANCELADO:
                    imgEstatus.Image = Properties.Resources.canceladoRojoGris;
                    btnCancelar.Enabled = false;
                    btnEnviarPorCorreo.Visible = false;
                    break;
                case FlujoPedido.BLOQUEADO:
                    imgEstatus.Image = Properties.Resources.bloqueado;
                    imgEstatus.Enabled = false;
                    btnCancelar.Enabled = false;
                    btnEnviarPorCorreo.Visible = false;
                    break;
                case FlujoPedido.CLIENTE_SE_LO_LLEVA:
                    imgEstatus.Image = Properties.Resources.envio;                    
                    lblCintaVacia.Text = "Cliente se lo lleva - [" + remision.flujo.fechaClienteLleva.ToString() + "]";
                    lblCintaVacia.Visible = true;
                    btnCancelar.Enabled = false;
                    btnEnviar.Visible = false;
                    break;
                case FlujoPedido.ENVIO:
                    btnEnviar.Enabled = true;
                    imgEstatus.Image = Properties.Resources.envio;
                    // The shipment data loaded here is kept in envioDTO, which imprimir reads
                    // later. Cancel is enabled only when that shipment exists and its status is
                    // CANCELADO.
                    envioDTO = obtenerInformacionEnvio(TipoEnvio.ENVIO);
                    lblCintaVacia.Visible = true;
                    btnCancelar.Enabled = envioDTO != null && envioDTO.existe && envioDTO.estatus == FlujoPedido.CANCELADO;
                    break;
                case FlujoPedido.NO_ENTREGADO:
                    imgEstatus.Image = Properties.Resources.envio;                    
                    lblCintaVacia.Text = "No entregado - [" + remision.flujo.fechaNoEntregado.ToString() + "]";
                    lblCintaVacia.Visible = true;
                    btnCancelar.Enabled = false;
                    btnEnviar.Visible = false;
                    break;

            }
        }

        /// <summary>
        /// A remission must have left the NUEVO state, that is, been printed, before it can be
        /// sent. The red-folio validation must also pass. remision.flujo is read directly, so it
        /// must not be null.
        /// </summary>
        private void btnEnviar_Click(object sender, EventArgs e)
        {           
            if (remision.flujo.estatus == FlujoPedido.NUEVO)
            {
                Mensajes.alert("Es necesario imprimir la remisión para poder enviarla a otra sucursal", Text);
                return;
            }

            if (!validacionFoliosRojos()) {
                return;
            }

            enviar();
        }

        /// <summary>
        /// Opens the shipment form. If validarEnvioExistente finds an existing shipment, that
        /// shipment is loaded from envioDTO. Otherwise a new shipment is started for a saved
        /// remission (idRemision &gt; 0), and nothing happens for an unsaved one.
        /// </summary>
        private void enviar() {
            var formulario = new frmEnvios();
            var envioExistente = validarEnvioExistente(true, TipoEnvio.ENVIO, false);
            if (envioExistente.Item1)
            {
                formulario.cargarEnvio(envioDTO, this);
                return;
            }
            if (remision!=null && remision.idRemision>0) {
                var envioNuevo=new Common.Entities.Envio{
                    remision=remision
                };
                long idEnvio=formulario.inicializar(envioNuevo, this);
                // After a shipment is created, the screen keeps it for this remission, and the flow
                // is read back for the current trip number so the status reflects ENVIO.
                if (idEnvio > 0) {                    
                    envio = envioNuevo;
                    remision.flujo = remisionModelo.obtenerFlujoRemision(remision.idRemision, numeroViaje);
                    cargarFlujo(FlujoPedido.ENVIO);
                }
                
            }
              
        }
        #endregion

    }
}
