/*
 * Shows a modal dialog that prints a delivery note (Remision) through a Crystal report, or exports
 * it to PDF, on a chosen printer with a chosen copy count. inicializar stores the note, the
 * optional shipment and its DTO in fields, fills the read-only text boxes and the combos, and then
 * blocks in ShowDialog. While the dialog is open, the two print buttons call imprimir, either with
 * prices or with zeroed amounts, and the same note instance is handed back to the caller
 * afterward. imprimir asks for confirmation, requires an authorization for reprints, raises the
 * note's print counter, builds a DataSet, and then either writes a PDF or sends one printer job
 * per page group. Successful prints, failed prints and PDF generation are audited, and a
 * successful print stores the new count on the shipment or on the note, depending on where the
 * dialog was opened from.
 */
using Common.Cache;
using Common.Entities;
using Common.ValueObjects;
using Common.Objetos;
using Common.Utils;
using CrystalDecisions.Shared;
using Domain.Models;
using Presentation.Reportes;
using System;
using System.Data;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace Presentation.Formularios
{
    /// <summary>
    /// Only usable through inicializar, which supplies the note and shipment data that imprimir
    /// reads from the fields below.
    /// </summary>
    public class frmImpresionAlternativa : Form
    {
        /// <summary>
        /// The client, address, cross-street and reference text boxes are read-only here, and their
        /// text is passed as is into the report data set.
        /// </summary>
        FlowLayoutPanel layoutBotones;
        Button btnImprimir;
        Button btnImprimeCeros;
        ComboBox cboNumeroCopias;
        Label lblNumeroCopias;
        ComboBox cboImpresoras;
        Label lblImpresoras;
        Button btnSalir;
        Label lblCliente;
        TextBox txtCliente;
        TextBox txtDireccion;
        Label lblDireccion;
        Label lblEntrecalles;
        TextBox txtEntrecalles;
        Label lblReferencias;
        TextBox txtReferencias;
        /// <summary>
        /// Its displayed text is the type description, which is printed on the report and also
        /// becomes part of the PDF file name.
        /// </summary>
        ComboBox cboTipoRemision;
        Label lblTipoRemision;
        Panel panel2;
        /// <summary>
        /// Set by inicializar before the dialog is shown. imprimir changes its numeroImpresion,
        /// flujo and impreso in place, and the caller sees those changes through the returned
        /// reference.
        /// </summary>
        private Remision remision = null;
        private Envio envio = null;
        /// <summary>
        /// Read without a null check when the data set is built, so a caller must pass it even when
        /// vieneDeEnvio is false.
        /// </summary>
        private EnvioDTO envioDTO = null;
        /// <summary>
        /// Each form instance creates its own model objects, and they are used only by imprimir.
        /// </summary>
        private AuditoriaModelo auditoriaModelo = new AuditoriaModelo();
        private RemisionModelo remisionModelo = new RemisionModelo();
        private EnvioModelo envioModelo = new EnvioModelo();
        /// <summary>
        /// When true, the branch print data comes from the shipment's origin branch and the
        /// shipment's counter is updated instead of the note's. Both paths require envio to be set.
        /// </summary>
        private bool vieneDeEnvio = false;
        public frmImpresionAlternativa()
        {
            InitializeComponent();
        }

        private void btnCancelar_Click(object sender, EventArgs e)
        {

        }

        private void btnSalir_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// KeyPreview is enabled on the form, so Escape reaches this handler even when a child
        /// control has focus.
        /// </summary>
        private void frmImpresionAlternativa_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyData includes modifiers, so Escape pressed together with Shift or Ctrl does not
            // close the form.
            if (e.KeyData == Keys.Escape)
            {
                Close();
            }
        }

        private void btnImprimir_Click(object sender, EventArgs e)
        {
            // The cursor is reset after the call returns. This also covers the paths inside
            // imprimir that return without restoring it, such as the PDF branch and the
            // unavailable-printer branch.
            Cursor.Current = Cursors.WaitCursor;
            // Prints with prices to the selected printer. The returned path is always empty on
            // this path and is discarded.
            imprimir(false, false, false, false);
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Shows the dialog modally and blocks until it closes. It then returns the same Remision
        /// instance, whose print counter and flags may have changed.
        /// </summary>
        public Remision inicializar(Remision remision, string cliente, string direccion, string entrecalles, string referencias, Envio envio, bool vieneDeEnvio, EnvioDTO envioDTO, IWin32Window owner)
        {
            // The fields must be assigned before cargarCombos, because it reads remision.tipo and
            // envio.
            this.remision = remision;
            this.envio = envio;
            this.vieneDeEnvio = vieneDeEnvio;
            this.envioDTO = envioDTO;
            txtCliente.Text = cliente;
            txtDireccion.Text = direccion;
            txtEntrecalles.Text = entrecalles;
            txtReferencias.Text = referencias;

            cargarCombos();

            // Printing happens only while this call is blocked, triggered from the buttons.
            // Closing the form, with Salir or Escape, is what lets inicializar return.
            ShowDialog(owner);
            return this.remision;
        }

        private void cargarCombos()
        {
            // Binds the NumeroCopias enum values. imprimir later unboxes the selected item to int
            // to get the copy count.
            cboNumeroCopias.DataSource = Enum.GetValues(typeof(NumeroCopias));
            cboTipoRemision.DisplayMember = "descripcion";
            cboTipoRemision.ValueMember = "idTipo";
            cboTipoRemision.DataSource = Listas.catalogoTipoRemision();
            // The note's own type is selected after the list is bound, since SelectedValue only
            // resolves against bound items. The combo is disabled, so the type cannot be changed
            // here.
            cboTipoRemision.SelectedValue = remision.tipo.idTipo;
            try
            {
                // Lists every printer installed on the machine. Setting cboImpresoras.Text below
                // only has an effect if a matching name is already in this list.
                foreach (String impresora in PrinterSettings.InstalledPrinters)
                {
                    cboImpresoras.Items.Add(impresora);
                }

                if (cboImpresoras.Items.Count == 0)
                {
                    MessageBox.Show("No se encontró ninguna impresora instalada en el equipo.", "Configuración de Impresoras");
                }
                else
                {
                    // Which configured printer is the default depends on the shipment type.
                    // Shipments of type Remisiones use the reports printer, and everything else
                    // uses the delivery-note printer.
                    var nombreImpresora = (envio != null && envio.tipo == TipoEnvio.Remisiones) ? "impresoraReportes" : "impresoraRemision";

                    // FirstOrDefault yields null when the user's cached printer configuration has
                    // no entry for this element. The next line then throws, and the catch block
                    // shows the generic printer error instead.
                    var impresoraDefecto = UsuarioLoginCache.impresoras
                                                .Where(i => i.elementoImpresion.Equals(nombreImpresora))
                                                .FirstOrDefault();

                    cboImpresoras.Text = impresoraDefecto.nombreImpresora;
                    cboNumeroCopias.SelectedItem = impresoraDefecto.numeroCopias;

                }

            }
            catch
            {
                MessageBox.Show("Ocurrió un error mientras se buscaban las impresoras instaladas en el equipo.", "Configuración de Impresoras");
            }
        }


        /// <summary>
        /// Shows the confirmation and authorization dialog owned by this form. The returned
        /// CancelacionDTO is checked for autorizado and then passed to every audit record of this
        /// print.
        /// </summary>
        private CancelacionDTO autorizar(string permisoValidar, bool requiereComentarios)
        {
            frmConfirmarAccion frm = new frmConfirmarAccion();

            // The second argument tells the dialog whether comments are required. Reprints pass
            // false.
            return frm.confirmarAccion(permisoValidar, requiereComentarios, this);
        }

        /// <summary>
        /// Returns the PDF path when exporting and an empty string in every other case, including a
        /// cancel or a failure. The flags select PDF export, zeroed amounts, opening the folder
        /// after export, and whether the print counter is left untouched.
        /// </summary>
        private string imprimir(bool imprimirPdf, bool montosCeros, bool abrirDirectorio, bool enviarCorreo)
        {
            // The message echoes the printer and copy count exactly as they are displayed, so the
            // user confirms the values that will be used.
            StringBuilder sb = new StringBuilder("¿Confirma que desea imprimir la remisión con los siguientes datos?\n");
            sb.Append("IMPRESORA: " + this.cboImpresoras.Text + "\n");
            sb.Append("COPIAS: " + this.cboNumeroCopias.Text + "\n");
            if (montosCeros)
            {
                sb.Append("IMPRIMIR EN CEROS\n");
            }
            else
            {
                sb.Append("IMPRIMIR PRECIOS\n");
            }

            // Answering No returns before any authorization, counter change or audit.
            if (MessageBox.Show(sb.ToString(), Text, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.No)
            {
                return "";
            }

            // A blank DTO is what gets audited when no authorization was requested, as on a first
            // print or a PDF export.
            var cancelacionDTO = new CancelacionDTO();
            // A reprint is any print after the first (numeroImpresion of 1 or more). It needs the
            // VEN_REM_REIMPRIM authorization. PDF export skips this check, so a PDF can be
            // generated any number of times without authorization.
            if (remision.numeroImpresion >= 1 && !imprimirPdf)
            {
                // Cancelling or failing authorization returns before the counter is touched, so no
                // rollback is needed here.
                cancelacionDTO = autorizar("VEN_REM_REIMPRIM", false);
                if (!cancelacionDTO.autorizado)
                {
                    return "";
                }
            }

            Cursor.Current = Cursors.WaitCursor;
            if (!enviarCorreo)
            {
                // The counter is raised before printing so the report data is built with the new
                // count. Every failure path below lowers it again, so the in-memory value only
                // grows on a print that was not aborted. When enviarCorreo is true it is never
                // raised, but those failure paths still lower it.
                remision.numeroImpresion++;
            }

            // Defaults to the branch print data cached for the logged-in user.
            var impresionSucursal = UsuarioLoginCache.impresionSucursal;
            // When called from a shipment, the branch print data comes from the shipment's origin
            // branch instead of the logged-in user's branch.
            if (vieneDeEnvio)
            {
                ImpresionSucursalModelo impresionSucursalModelo = new ImpresionSucursalModelo();
                impresionSucursal = impresionSucursalModelo.datosImpresionSucursal(envio.sucursalOrigen.idSucursal);
            }

            // The note's own domicilio is passed alongside the text box values. The montosCeros
            // flag is forwarded so the report data can carry zeroed amounts.
            DataSet remisionDataSet = Impresiones.informacionRemision(
                                                            this.remision,
                                                            this.cboTipoRemision.Text,
                                                            this.txtCliente.Text,
                                                            this.txtDireccion.Text,
                                                            this.txtEntrecalles.Text,
                                                            this.txtReferencias.Text,
                                                            vieneDeEnvio,
                                                            envioDTO.leyendaModoEnvio,
                                                            montosCeros,
                                                            envio,
                                                            impresionSucursal,
                                                            remision.domicilio,
                                                            false,
                                                            ""
                                                          );

            if (remisionDataSet == null)
            {
                Cursor.Current = Cursors.Default;
                Mensajes.alert("No se pudo obtener la información para imprimir la Remisión, favor de intentarlo nuevamente.", this.Text);
                // Undoes the increment made before building the data set.
                remision.numeroImpresion--;
                return "";
            }
            // Declared outside the try so the finally block can close and dispose it on every
            // path, including the returns inside the try.
            ImpresionRemision ticketCompraReport = null;
            try
            {
                //Imprimiendo

                CrystalDecisions.Shared.PrintLayoutSettings printLayoutSettings = new PrintLayoutSettings();

                // A new PrinterSettings refers to the system default printer. The page settings
                // derived from it are not the ones that select the target printer.
                PrinterSettings printerSettings = new PrinterSettings();

                ticketCompraReport = new ImpresionRemision();

                ticketCompraReport.SetDataSource(remisionDataSet);

                PageSettings pageSettings = new PageSettings(printerSettings);

                // PaperSize takes hundredths of an inch, so 850 x 1100 is 8.5 x 11 inches
                // (Letter). Margins here are also in hundredths of an inch.
                pageSettings.PaperSize = new PaperSize("Letter", 850, 1100);
                pageSettings.Margins.Left = 1;
                pageSettings.Margins.Top = 0;
                pageSettings.Margins.Right = 1;
                pageSettings.Margins.Bottom = 1;
                // The Crystal report margins are set separately, because the PageSettings built
                // above are never passed to the report.
                CrystalDecisions.Shared.PageMargins crMargin = new CrystalDecisions.Shared.PageMargins(1, 0, 1, 1);
                ticketCompraReport.PrintOptions.ApplyPageMargins(crMargin);

                if (imprimirPdf)
                {
                    // A fixed folder on drive C. It is created on demand below.
                    var rutaDestino = @"C:\Remisiones";
                    // For example, type "A" with consecutivo 42 becomes C:\Remisiones\A_00042.pdf.
                    // Numbers wider than five digits are written in full.
                    var rutaCompletaArchivo = String.Format("{0}\\{1}_{2}.pdf", rutaDestino, this.cboTipoRemision.Text, remision.consecutivo.ToString("00000"));

                    if (!Directory.Exists(rutaDestino))
                    {
                        Directory.CreateDirectory(rutaDestino);
                    }

                    if(remision.consecutivo == 0)
                    {
                        // A consecutivo of 0 switches to the quotation number with a COT_ prefix,
                        // for example COT_A_00007.pdf.
                        rutaCompletaArchivo = String.Format("{0}\\COT_{1}_{2}.pdf", rutaDestino, this.cboTipoRemision.Text, remision.numeroCotizacion.ToString("00000"));
                    }

                    // An existing file is never overwritten. Its path is still returned and the
                    // generation is still audited.
                    if (!File.Exists(rutaCompletaArchivo))
                    {
                        ticketCompraReport.ExportToDisk(ExportFormatType.PortableDocFormat, rutaCompletaArchivo);
                    }
                    if (abrirDirectorio)
                    {
                        // Opens the folder in the shell, not the PDF file itself.
                        System.Diagnostics.Process.Start(@rutaDestino);
                    }
                    // PDF audits pass an empty printer name. When enviarCorreo is false, this path
                    // keeps the counter that was raised earlier, because nothing here lowers it
                    // again.
                    auditoriaModelo.guardar(cancelacionDTO, string.Format("Generación de PDF de Remisión:{0}, Cotización:{1}", remision.consecutivo, remision.numeroCotizacion), "");
                    return rutaCompletaArchivo;
                }
                var cboImp = cboImpresoras.Text;
                // The enum value is unboxed directly to its integer value.
                var nCopias = (int)cboNumeroCopias.SelectedItem;
                // The combo is a drop-down list, so its text is empty when no installed printer
                // was selected.
                if (cboImp == null || cboImp.Trim().Length == 0)
                {
                    Mensajes.alert("Favor de seleccionar una impresora", Text);

                    Cursor.Current = Cursors.Default;
                    // Undoes the increment made before building the data set.
                    remision.numeroImpresion--;
                    return "";
                }

                // An unavailable printer is audited as a failed print and the counter is rolled
                // back. No message is shown from this method.
                if (!Utils.validarEstatusImpresora(cboImp))
                {
                    auditoriaModelo.guardar(cancelacionDTO, string.Format("Impresión Fallida de Remisión:{0}, Cotización:{1} {2}", remision.consecutivo, remision.numeroCotizacion, montosCeros ? " MONTOS CEROS" : ""), cboImp);
                    // Undoes the increment made before building the data set.
                    remision.numeroImpresion--;
                    return "";
                }
                // The success audit is written before PrintToPrinter runs. An exception thrown
                // while printing still leaves this record behind, and the catch block only rolls
                // back the counter.
                auditoriaModelo.guardar(cancelacionDTO, string.Format("Impresión de Remisión:{0}, Cotización:{1} {2}", remision.consecutivo, remision.numeroCotizacion, montosCeros ? " MONTOS CEROS" : ""), cboImp);


                // This assignment is what routes the jobs to the chosen printer.
                ticketCompraReport.PrintOptions.PrinterName = cboImp;
                // Each distinct agrupadorPagina is sent as its own one-page job (start page equals
                // end page), and each job carries nCopias collated copies. For example, products
                // grouped as 1, 1, 2 produce two jobs, page 1 and page 2.
                var listaPaginas = remision.productosRemision.Select(x => x.agrupadorPagina).Distinct().ToArray();
                foreach(var pagina in listaPaginas){
                    // The second argument asks for collated copies, and the third and fourth
                    // arguments are the first and last page of the range.
                    ticketCompraReport.PrintToPrinter(nCopias, true, pagina, pagina);

                }

                if (vieneDeEnvio)
                {
                    // The connection type is set just before the update call that depends on it.
                    envioModelo.tipoConexion = TipoConexion.DataBase;
                    // The shipment's in-memory counter and printed flag change only when the
                    // database reports at least one updated row.
                    int rows = envioModelo.actualizarNumeroImpresionEnvioRemision(envioDTO.idEnvio, envioDTO.idRemision);
                    if (rows > 0)
                    {
                        envio.numeroImpresion++;
                        envio.remision.impreso = true;
                    }
                }
                else
                {
                    // A consecutivo of 0 is handled as a quotation, as the COT_ file name below
                    // shows, so no print count is stored for it.
                    if (remision.consecutivo > 0)
                    {
                        // Persists the print together with the printer name and the note's current
                        // estatus.
                        remisionModelo.actualizarNumeroImpresion(remision.idRemision, cboImp, remision.estatus);
                        // The counter reaching exactly 1 means this was the first successful
                        // print. Only then does the flow move to Impreso and the note get marked
                        // as printed.
                        if (remision.numeroImpresion == 1)
                        {
                            remision.flujo.estatus = FlujoPedido.Impreso;
                            remision.impreso = true;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // The message includes the full exception text, stack trace included.
                Mensajes.alert("Error al Imprimir el pedido: \n" + ex, Text);
                // Undoes the increment made before building the data set. The audit record written
                // before printing stays in place.
                remision.numeroImpresion--;
            }
            finally
            {
                // Closing and disposing the report releases the report document after each
                // attempt, whether it succeeded or failed.
                if (ticketCompraReport != null)
                {
                    ticketCompraReport.Close();
                    ticketCompraReport.Dispose();
                }
            }
            Cursor.Current = Cursors.Default;
            return "";

        }

        /// <summary>
        /// The same flow as the price button, except that the confirmation says IMPRIMIR EN CEROS
        /// and both audit texts append MONTOS CEROS.
        /// </summary>
        private void btnImprimeCeros_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            imprimir(false, true, false, false);
            Cursor.Current = Cursors.Default;
        }
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmImpresionAlternativa));
            this.layoutBotones = new System.Windows.Forms.FlowLayoutPanel();
            this.btnImprimir = new System.Windows.Forms.Button();
            this.btnImprimeCeros = new System.Windows.Forms.Button();
            this.btnSalir = new System.Windows.Forms.Button();
            this.cboNumeroCopias = new System.Windows.Forms.ComboBox();
            this.lblNumeroCopias = new System.Windows.Forms.Label();
            this.cboImpresoras = new System.Windows.Forms.ComboBox();
            this.lblImpresoras = new System.Windows.Forms.Label();
            this.lblCliente = new System.Windows.Forms.Label();
            this.txtCliente = new System.Windows.Forms.TextBox();
            this.txtDireccion = new System.Windows.Forms.TextBox();
            this.lblDireccion = new System.Windows.Forms.Label();
            this.lblEntrecalles = new System.Windows.Forms.Label();
            this.txtEntrecalles = new System.Windows.Forms.TextBox();
            this.lblReferencias = new System.Windows.Forms.Label();
            this.txtReferencias = new System.Windows.Forms.TextBox();
            this.cboTipoRemision = new System.Windows.Forms.ComboBox();
            this.lblTipoRemision = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.layoutBotones.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // layoutBotones
            // 
            this.layoutBotones.Controls.Add(this.btnImprimir);
            this.layoutBotones.Controls.Add(this.btnImprimeCeros);
            this.layoutBotones.Controls.Add(this.btnSalir);
            this.layoutBotones.Controls.Add(this.panel2);
            this.layoutBotones.Dock = System.Windows.Forms.DockStyle.Top;
            this.layoutBotones.Location = new System.Drawing.Point(0, 0);
            this.layoutBotones.Name = "layoutBotones";
            this.layoutBotones.Size = new System.Drawing.Size(622, 45);
            this.layoutBotones.TabIndex = 0;
            this.layoutBotones.TabStop = true;
            // 
            // btnImprimir
            // 
            this.btnImprimir.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnImprimir.Font = new System.Drawing.Font("Arial Black", 10F, System.Drawing.FontStyle.Bold);
            this.btnImprimir.Image = ((System.Drawing.Image)(resources.GetObject("btnImprimir.Image")));
            this.btnImprimir.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnImprimir.Location = new System.Drawing.Point(3, 3);
            this.btnImprimir.Name = "btnImprimir";
            this.btnImprimir.Size = new System.Drawing.Size(178, 39);
            this.btnImprimir.TabIndex = 0;
            this.btnImprimir.Text = "Imprimir precios";
            this.btnImprimir.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnImprimir.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnImprimir.UseVisualStyleBackColor = true;
            this.btnImprimir.Click += new System.EventHandler(this.btnImprimir_Click);
            // 
            // btnImprimeCeros
            // 
            this.btnImprimeCeros.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnImprimeCeros.Font = new System.Drawing.Font("Arial Black", 10F, System.Drawing.FontStyle.Bold);
            this.btnImprimeCeros.Image = ((System.Drawing.Image)(resources.GetObject("btnImprimeCeros.Image")));
            this.btnImprimeCeros.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnImprimeCeros.Location = new System.Drawing.Point(187, 3);
            this.btnImprimeCeros.Name = "btnImprimeCeros";
            this.btnImprimeCeros.Size = new System.Drawing.Size(95, 39);
            this.btnImprimeCeros.TabIndex = 1;
            this.btnImprimeCeros.Text = "Ceros";
            this.btnImprimeCeros.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnImprimeCeros.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnImprimeCeros.UseVisualStyleBackColor = true;
            this.btnImprimeCeros.Click += new System.EventHandler(this.btnImprimeCeros_Click);
            // 
            // btnSalir
            // 
            this.btnSalir.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSalir.Font = new System.Drawing.Font("Arial Black", 10F, System.Drawing.FontStyle.Bold);
            this.btnSalir.Image = ((System.Drawing.Image)(resources.GetObject("btnSalir.Image")));
            this.btnSalir.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSalir.Location = new System.Drawing.Point(288, 3);
            this.btnSalir.Name = "btnSalir";
            this.btnSalir.Size = new System.Drawing.Size(87, 39);
            this.btnSalir.TabIndex = 2;
            this.btnSalir.Text = "Salir";
            this.btnSalir.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSalir.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnSalir.UseVisualStyleBackColor = true;
            this.btnSalir.Click += new System.EventHandler(this.btnSalir_Click);
            // 
            // cboNumeroCopias
            // 
            this.cboNumeroCopias.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboNumeroCopias.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboNumeroCopias.FormattingEnabled = true;
            this.cboNumeroCopias.Location = new System.Drawing.Point(540, 76);
            this.cboNumeroCopias.Name = "cboNumeroCopias";
            this.cboNumeroCopias.Size = new System.Drawing.Size(70, 28);
            this.cboNumeroCopias.TabIndex = 4;
            // 
            // lblNumeroCopias
            // 
            this.lblNumeroCopias.AutoSize = true;
            this.lblNumeroCopias.BackColor = System.Drawing.Color.Transparent;
            this.lblNumeroCopias.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNumeroCopias.Location = new System.Drawing.Point(536, 53);
            this.lblNumeroCopias.Name = "lblNumeroCopias";
            this.lblNumeroCopias.Size = new System.Drawing.Size(58, 20);
            this.lblNumeroCopias.TabIndex = 37;
            this.lblNumeroCopias.Text = "Copias";
            // 
            // cboImpresoras
            // 
            this.cboImpresoras.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboImpresoras.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboImpresoras.FormattingEnabled = true;
            this.cboImpresoras.Location = new System.Drawing.Point(7, 76);
            this.cboImpresoras.Name = "cboImpresoras";
            this.cboImpresoras.Size = new System.Drawing.Size(527, 28);
            this.cboImpresoras.TabIndex = 3;
            // 
            // lblImpresoras
            // 
            this.lblImpresoras.AutoSize = true;
            this.lblImpresoras.BackColor = System.Drawing.Color.Transparent;
            this.lblImpresoras.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblImpresoras.Location = new System.Drawing.Point(3, 53);
            this.lblImpresoras.Name = "lblImpresoras";
            this.lblImpresoras.Size = new System.Drawing.Size(81, 20);
            this.lblImpresoras.TabIndex = 35;
            this.lblImpresoras.Text = "Impresora";
            // 
            // lblCliente
            // 
            this.lblCliente.AutoSize = true;
            this.lblCliente.BackColor = System.Drawing.Color.Transparent;
            this.lblCliente.Location = new System.Drawing.Point(4, 118);
            this.lblCliente.Name = "lblCliente";
            this.lblCliente.Size = new System.Drawing.Size(39, 13);
            this.lblCliente.TabIndex = 39;
            this.lblCliente.Text = "Cliente";
            // 
            // txtCliente
            // 
            this.txtCliente.BackColor = System.Drawing.SystemColors.ControlLight;
            this.txtCliente.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold);
            this.txtCliente.Location = new System.Drawing.Point(7, 134);
            this.txtCliente.MaxLength = 150;
            this.txtCliente.Name = "txtCliente";
            this.txtCliente.ReadOnly = true;
            this.txtCliente.Size = new System.Drawing.Size(603, 24);
            this.txtCliente.TabIndex = 38;
            // 
            // txtDireccion
            // 
            this.txtDireccion.BackColor = System.Drawing.SystemColors.ControlLight;
            this.txtDireccion.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold);
            this.txtDireccion.Location = new System.Drawing.Point(7, 184);
            this.txtDireccion.MaxLength = 150;
            this.txtDireccion.Name = "txtDireccion";
            this.txtDireccion.ReadOnly = true;
            this.txtDireccion.Size = new System.Drawing.Size(603, 24);
            this.txtDireccion.TabIndex = 40;
            // 
            // lblDireccion
            // 
            this.lblDireccion.AutoSize = true;
            this.lblDireccion.BackColor = System.Drawing.Color.Transparent;
            this.lblDireccion.Location = new System.Drawing.Point(4, 168);
            this.lblDireccion.Name = "lblDireccion";
            this.lblDireccion.Size = new System.Drawing.Size(52, 13);
            this.lblDireccion.TabIndex = 41;
            this.lblDireccion.Text = "Dirección";
            // 
            // lblEntrecalles
            // 
            this.lblEntrecalles.AutoSize = true;
            this.lblEntrecalles.BackColor = System.Drawing.Color.Transparent;
            this.lblEntrecalles.Location = new System.Drawing.Point(4, 217);
            this.lblEntrecalles.Name = "lblEntrecalles";
            this.lblEntrecalles.Size = new System.Drawing.Size(59, 13);
            this.lblEntrecalles.TabIndex = 43;
            this.lblEntrecalles.Text = "Entrecalles";
            // 
            // txtEntrecalles
            // 
            this.txtEntrecalles.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtEntrecalles.BackColor = System.Drawing.SystemColors.ControlLight;
            this.txtEntrecalles.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold);
            this.txtEntrecalles.Location = new System.Drawing.Point(7, 233);
            this.txtEntrecalles.MaxLength = 50;
            this.txtEntrecalles.Name = "txtEntrecalles";
            this.txtEntrecalles.ReadOnly = true;
            this.txtEntrecalles.Size = new System.Drawing.Size(603, 24);
            this.txtEntrecalles.TabIndex = 42;
            // 
            // lblReferencias
            // 
            this.lblReferencias.AutoSize = true;
            this.lblReferencias.BackColor = System.Drawing.Color.Transparent;
            this.lblReferencias.Location = new System.Drawing.Point(4, 265);
            this.lblReferencias.Name = "lblReferencias";
            this.lblReferencias.Size = new System.Drawing.Size(64, 13);
            this.lblReferencias.TabIndex = 45;
            this.lblReferencias.Text = "Referencias";
            // 
            // txtReferencias
            // 
            this.txtReferencias.BackColor = System.Drawing.SystemColors.ControlLight;
            this.txtReferencias.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold);
            this.txtReferencias.Location = new System.Drawing.Point(7, 283);
            this.txtReferencias.MaxLength = 50;
            this.txtReferencias.Name = "txtReferencias";
            this.txtReferencias.ReadOnly = true;
            this.txtReferencias.Size = new System.Drawing.Size(603, 24);
            this.txtReferencias.TabIndex = 44;
            // 
            // cboTipoRemision
            // 
            this.cboTipoRemision.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboTipoRemision.Enabled = false;
            this.cboTipoRemision.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.cboTipoRemision.FormattingEnabled = true;
            this.cboTipoRemision.Location = new System.Drawing.Point(37, 8);
            this.cboTipoRemision.Name = "cboTipoRemision";
            this.cboTipoRemision.Size = new System.Drawing.Size(192, 24);
            this.cboTipoRemision.TabIndex = 8;
            // 
            // lblTipoRemision
            // 
            this.lblTipoRemision.AutoSize = true;
            this.lblTipoRemision.BackColor = System.Drawing.Color.Transparent;
            this.lblTipoRemision.Location = new System.Drawing.Point(3, 13);
            this.lblTipoRemision.Name = "lblTipoRemision";
            this.lblTipoRemision.Size = new System.Drawing.Size(28, 13);
            this.lblTipoRemision.TabIndex = 9;
            this.lblTipoRemision.Text = "Tipo";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.cboTipoRemision);
            this.panel2.Controls.Add(this.lblTipoRemision);
            this.panel2.Location = new System.Drawing.Point(381, 3);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(234, 39);
            this.panel2.TabIndex = 136;
            // 
            // frmImpresionAlternativa
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(622, 324);
            this.Controls.Add(this.lblReferencias);
            this.Controls.Add(this.txtReferencias);
            this.Controls.Add(this.lblEntrecalles);
            this.Controls.Add(this.txtEntrecalles);
            this.Controls.Add(this.txtDireccion);
            this.Controls.Add(this.lblDireccion);
            this.Controls.Add(this.lblCliente);
            this.Controls.Add(this.txtCliente);
            this.Controls.Add(this.cboNumeroCopias);
            this.Controls.Add(this.lblNumeroCopias);
            this.Controls.Add(this.cboImpresoras);
            this.Controls.Add(this.lblImpresoras);
            this.Controls.Add(this.layoutBotones);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmImpresionAlternativa";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Impresión alternativa";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmImpresionAlternativa_KeyDown);
            this.layoutBotones.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
