/*
 * Drives the invoicing dialog for one remisión. inicializar loads the client's fiscal data, the
 * catalogues, the issuer set for the current branch and the billable concepts, then shows the form
 * modally. facturar turns the on-screen values and grid rows into a Comprobante40 and writes it as
 * XML. It derives the original string through an XSLT, signs it, stores the record and posts it to
 * the stamping service. On success it renders a PDF and moves both files under names built from
 * the stamp UUID. The fields emisorComprobante, comprobanteTmp and existeDocumentoFallido decide
 * whether a new folio and a new row are used, or a pending comprobante is reused and updated.
 * Email sending and the document viewer both work from the list of stored comprobantes for the
 * remisión.
 */
using Common.Cache;
using Common.Entities;
using Common.Facturacion40;
using Common.FacturacionCommon;
using Common.Utils;
using Common.ValueObjects;
using Domain.Models;
using Newtonsoft.Json;
using RazorEngine;
using RestSharp;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Serialization;
using System.Xml.Xsl;

namespace Presentation.Formularios
{
    public partial class frmFacturacion : Form
    {
        /// <summary>
        /// Supplies every combo box data source and the issuer record; read in cargarCatalogos.
        /// </summary>
        private CatalogosFacturacionModelo catalogosFacturacionModelo = new CatalogosFacturacionModelo();
        /// <summary>
        /// Used only when the remisión arrives without its concepts, to fetch them by idRemision.
        /// </summary>
        private RemisionModelo remisionModelo = new RemisionModelo();
        /// <summary>
        /// Loads, saves and updates comprobantes and their messages, and hands out folios and the
        /// stored document list.
        /// </summary>
        private CFDIComprobanteModelo cFDIComprobanteModelo = new CFDIComprobanteModelo();
        /// <summary>
        /// Set once by inicializar; its idRemision names the XML and HTML files and keys every
        /// database call.
        /// </summary>
        private Common.Entities.Remision remision = null;
        /// <summary>
        /// Read only when tipoElemento is not remision; inicializar never assigns it.
        /// </summary>
        private Common.Entities.Ticket ticket = null;
        private TipoElemento tipoElemento;
        /// <summary>
        /// Base folder of the running application plus a trailing slash; the XSLT, the HTML
        /// template, wkhtmltopdf and the temporary HTML and PDF all live under it. Windows accepts
        /// the forward slash mixed with the backslashes appended later.
        /// </summary>
        private string rutaBase = $"{ AppDomain.CurrentDomain.BaseDirectory}/";
        /// <summary>
        /// Base names of the files already stored for this remisión; each entry gets .xml and .pdf
        /// appended when attaching or listing. Filled lazily and reused by the send and view
        /// buttons.
        /// </summary>
        private List<string> comprobantesRemision = null;
        /// <summary>
        /// When true, facturar keeps the folio already shown and updates comprobanteTmp's row
        /// instead of asking for a new folio and inserting. It is set by a pending comprobante at
        /// load, by a stored stamped one, or by a failed stamping attempt, and cleared after a
        /// successful stamp.
        /// </summary>
        bool existeDocumentoFallido = false;
        /// <summary>
        /// The comprobante being recovered: the pending (not stamped) one found at start, the
        /// stamped one found by validarExistenciaComprobantes, or the last attempt that the service
        /// rejected.
        /// </summary>
        private Comprobante40 comprobanteTmp = null;
        private DatosFiscales datosFiscales = null;
        private ClienteModelo clienteModelo = new ClienteModelo();
        /// <summary>
        /// Issuer configuration for the user's current branch: file paths, certificate files,
        /// private key password, service URL and key. When it is null the Generar button stays
        /// disabled.
        /// </summary>
        private Common.FacturacionCommon.CfdiEmisor emisorComprobante = null;
        /// <summary>
        /// Loaded with code "001"; enviarCorreo refuses to send while it is null.
        /// </summary>
        private ConfiguracionCorreo configuracionCorreo = null;

        public frmFacturacion()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Entry point used instead of Show. The order matters: cargarCatalogos must bind the combo
        /// boxes before cargarDatosReceptor and validarExistenciaComprobantes set SelectedValue on
        /// them. It also fills emisorComprobante, which the permission check below reads. The
        /// method blocks in ShowDialog until the form closes and always returns 0.
        /// </summary>
        public int inicializar(Remision remision, IWin32Window owner)
        {
            this.remision = remision;
            tipoElemento = TipoElemento.remision;
            //para comenzar se obtienen los datos fiscales
            datosFiscales = clienteModelo.obtenerDatosFiscales(remision.cliente.idCliente, 0, false, "", false);
            // Without fiscal data nothing else is loaded and the whole button strip, including
            // Salir, is disabled. emisorComprobante then stays null, so Generar is disabled as
            // well.
            if (datosFiscales == null)
            {
                Mensajes.alert("No se tienen datos fiscales para el cliente. favor de validar.", Text);
                layoutBotones.Enabled = false;
            }
            else
            {
                //Se valida que exista un comprobante previo fallido
                comprobanteTmp = cFDIComprobanteModelo.obtenerComprobante(this.remision.idRemision, EstatusCfdi.noTimbrada);
                //se carga la configuración del correo
                configuracionCorreo = new ConfiguracionModelo().configuracionCorreo("001");
                //se cargan los catalodos al objeto visual.
                cargarCatalogos(comprobanteTmp);
                // Zero-pads the consecutive number to six digits, for example 42 becomes "000042";
                // the same text is used in the email subject and body.
                txtConsecutivoRemision.Text = remision.consecutivo.ToString("000000");
                //se carga informacion del receptor
                cargarDatosReceptor(datosFiscales);
                //se carga informacion de concetpos.
                cargarConceptos(remision, remision.conceptosFacturacion);
                //se valida que no exista el documento, si existe se habilitan opciones.
                validarExistenciaComprobantes();
            }

            //se verifican permisos.
            btnFacturar.Enabled = emisorComprobante != null && UsuarioLoginCache.permisos.Contains("VEN_CFDI_GENERAR");
            // Permission codes are looked up as plain strings in the cached list for the logged-in
            // user. Visibility is handled separately by validarExistenciaComprobantes.
            btnComprobantes.Enabled = UsuarioLoginCache.permisos.Contains("VEN_CFDI_VER_DOC");
            btnEnviar.Enabled = UsuarioLoginCache.permisos.Contains("VEN_CFDI_ENVI_DOC");

            // Modal call; control returns here only after the form is closed.
            ShowDialog(owner);
            return 0;
        }

        /// <summary>
        /// If any comprobante is already stored for the remisión, Generar is hidden and the view
        /// and send buttons are shown. The stamped comprobante, when found, then overwrites the
        /// values that cargarCatalogos placed on the form and locks the combo boxes. Because it
        /// sets existeDocumentoFallido, any later facturar call would reuse its folio and update
        /// its row.
        /// </summary>
        private void validarExistenciaComprobantes()
        {
            // Picks the remisión id or the ticket id according to tipoElemento.
            comprobantesRemision = cFDIComprobanteModelo.comprobanteElemento(tipoElemento == TipoElemento.remision ? remision.idRemision : ticket.idTicket, tipoElemento);
            // A null result and an empty list are treated the same: the form stays in generate
            // mode.
            if (comprobantesRemision != null && comprobantesRemision.Count() > 0)
            {
                btnFacturar.Visible = false;
                btnComprobantes.Visible = true;
                btnEnviar.Visible = true;

                //solo es recuperacion, siempre va ser remision 
                comprobanteTmp = cFDIComprobanteModelo.obtenerComprobante(remision.idRemision, EstatusCfdi.timbrada);
                if (comprobanteTmp != null)
                {
                    existeDocumentoFallido = true;
                    cboVersion.Text = comprobanteTmp.Version;
                    cboTipoComprobante.SelectedValue = comprobanteTmp.TipoDeComprobante;
                    cboTipoComprobante.Enabled = false;
                    cboFormaPago.SelectedValue = comprobanteTmp.FormaPago;
                    cboFormaPago.Enabled = false;
                    cboMetodoPago.SelectedValue = comprobanteTmp.MetodoPago;
                    cboMetodoPago.Enabled = false;
                    cboMoneda.Text = comprobanteTmp.Moneda;
                    cboMoneda.Enabled = false;
                    txtLugarExpedicionCp.Text = comprobanteTmp.LugarExpedicion;
                    txtSerie.Text = comprobanteTmp.Serie;
                    txtFolio.Text = comprobanteTmp.Folio;
                    cboUsoCfdi.SelectedValue = comprobanteTmp.Receptor.UsoCFDI;
                    cboUsoCfdi.Enabled = false;

                    cboRegimenFiscalReceptor.SelectedValue = comprobanteTmp.Receptor.RegimenFiscalReceptor;
                    cboRegimenFiscalReceptor.Enabled = false;
                    cboExportacion.SelectedValue = comprobanteTmp.Exportacion;
                    cboExportacion.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Binds the concepts to the grid and fills the four totals. The totals text is later
        /// parsed back by facturar, so the form's amounts and the XML amounts come from the same
        /// sums. For example, lines with Importe 100 and 50, montoImpuesto 16 and 8 and Descuento 0
        /// and 10 give Subtotal 150.00, IVA 24.00, Descuento 10.00 and Total 116 + 48 = 164.00.
        /// </summary>
        private void cargarConceptos(Remision remision, IEnumerable<ComprobanteConcepto40> conceptosFacturacion)
        {
            // Turned off so only the designer columns appear; each one maps to a property through
            // DataPropertyName.
            dgvConceptos.AutoGenerateColumns = false;
            // Falls back to the database only when the caller passed null; an empty list is bound
            // as is and skips the fetch.
            if (conceptosFacturacion == null)
            {
                conceptosFacturacion = remisionModelo.conceptosFacturarRemision(remision.idRemision);
            }
            if (conceptosFacturacion != null && conceptosFacturacion.Count() > 0)
            {
                dgvConceptos.DataSource = conceptosFacturacion;
                // "N2" uses the current culture, for example 1234.5 becomes "1,234.50" where the
                // comma groups thousands. decimal.Parse in facturar reads the same culture back.
                txtSubtotal.Text = conceptosFacturacion.Select(x => x.Importe).Sum().ToString("N2");
                txtIva.Text = conceptosFacturacion.Select(x => x.montoImpuesto).Sum().ToString("N2");
                txtDescuento.Text = conceptosFacturacion.Select(x => x.Descuento).Sum().ToString("N2");
                txtTotal.Text = conceptosFacturacion.Select(x => (x.Importe + x.montoImpuesto) - x.Descuento).Sum().ToString("N2");
            }
        }

        /// <summary>
        /// Copies the client's fiscal data into the read-only receiver fields. Nothing here
        /// validates it; facturar reads these fields as they stand when building the receiver.
        /// </summary>
        private void cargarDatosReceptor(DatosFiscales datosFiscales)
        {
            txtRfcReceptor.Text = datosFiscales.rfc;
            txtNombreReceptor.Text = datosFiscales.nombreRazonSocial;
            // Joins street, exterior number, colony, postal code, municipality, state and country
            // into one line. The same text is copied into extras.domicilioReceptor for the PDF.
            txtDireccion.Text = string.Format("{0} No.{1}, {2}, C.P.{3}, {4}, {5}, {6}", datosFiscales.calle, datosFiscales.numeroExterior, datosFiscales.colonia, datosFiscales.codigoPostal, datosFiscales.municipio.descripcion, datosFiscales.estado.descripcion, datosFiscales.pais.descripcion);
            // The receiver's postal code goes into DomicilioFiscalReceptor of the XML, trimmed, in
            // facturar.
            txtDomicilioFiscalReceptor.Text = datosFiscales.codigoPostal;
            //correo
            StringBuilder correo = new StringBuilder(datosFiscales.correo);
            // The second and third addresses are added only when they contain something besides
            // spaces; each is joined with ";". For example "a", "b" and "" give "a;b".
            if (datosFiscales.correo2.Trim().Length > 0)
            {
                correo.Append(";" + datosFiscales.correo2);
            }
            if (datosFiscales.correo3.Trim().Length > 0)
            {
                correo.Append(";" + datosFiscales.correo3);
            }
            txtCorreo.Text = correo.ToString();
            // Works only because cargarCatalogos has already bound this combo box to the fiscal
            // regime catalogue.
            cboRegimenFiscalReceptor.SelectedValue = datosFiscales.regimenFiscal;
        }

        private void btnCerrar_Click_1(object sender, EventArgs e)
        {
            Close();
        }

        private void btnMinimizar_Click(object sender, EventArgs e)
        {
            WindowState = FormWindowState.Minimized;
        }

        private void panelControlBox_MouseMove(object sender, MouseEventArgs e)
        {
            moverVentana();
        }

        private void lblBarraTitulo_MouseMove(object sender, MouseEventArgs e)
        {
            moverVentana();
        }

        /// <summary>
        /// Releases the mouse capture and then sends the given message to this form's Handle, both
        /// through Common.Utils.Utils. The two MouseMove handlers above call it.
        /// </summary>
        private void moverVentana()
        {
            Common.Utils.Utils.ReleaseCapture();
            Common.Utils.Utils.SendMessage(Handle, 0x112, 0xF012, 0);
        }

        /// <summary>
        /// Builds, signs, stores, stamps and publishes the comprobante. The steps run in order:
        /// write unsigned XML, run the original-string XSLT over that file, sign, save or update
        /// with status noTimbrada, rewrite the XML with seal and certificate, post it, then on
        /// success replace the XML with the stamped one and render the PDF. Early returns leave the
        /// form as it was, with no file moved.
        /// </summary>
        private void facturar()
        {
            // rutaComprobantes is used as a plain prefix, so it must end in a folder separator.
            // For remisión 15 the working file is "<ruta>cfdi15.xml" until the UUID rename.
            string pathXml = $"{emisorComprobante.rutaComprobantes}cfdi{remision.idRemision}.xml";
            string data = string.Empty;

            //se lee el certificado para obtener cosas importantes.
            string certificado64 = "";

            //Generacion del documento
            SelloDigital.leerCER(emisorComprobante.rutaCsdCer,
                                out certificado64, out certificado64, out certificado64, out string noCertificado);

            // From here on every value is read from the controls, not from the database, so
            // whatever the form shows is what gets signed.
            Comprobante40 comprobante = new Comprobante40();
            ComprobanteEmisor40 emisor = new ComprobanteEmisor40();
            // The issuer id travels in the Tag of the RFC box: "0" from the designer, replaced by
            // cargarCatalogos when an issuer was found.
            emisor.idEmisor = int.Parse((string)txtRfcEmisor.Tag);

            if (emisor.idEmisor == 0)
            {
                Mensajes.alert("No se tiene cargada la informacion del Emisor, no se puede continuar. Favor de validar.", Text);
                return;
            }

            emisor.Rfc = txtRfcEmisor.Text;
            emisor.Nombre = txtNombreEmisor.Text;
            emisor.RegimenFiscal = cboRegimenFiscalEmisor.SelectedValue.ToString();

            comprobante.idRemision = remision.idRemision;
            comprobante.Version = (string)cboVersion.Text;
            comprobante.Serie = txtSerie.Text;
            comprobante.Exportacion = cboExportacion.SelectedValue.ToString();

            // A new folio is requested only for a fresh document. In recovery the folio already in
            // txtFolio is kept, so the retried XML carries the same serie and folio.
            if (!existeDocumentoFallido)
            {
                int folio = cFDIComprobanteModelo.obtenerFolioFiscal(comprobante.Serie, emisor.idEmisor);
                // A folio of 0 is treated as failure, and nothing has been written at this point.
                if (folio == 0)
                {
                    Mensajes.alert($"No se pudo obtener el folio para la serie {comprobante.Serie}, no se puede continuar. Favor de validar.", Text);
                    return;
                }
                txtFolio.Text = folio.ToString();
            }

            comprobante.Folio = txtFolio.Text;
            // Local time with no zone offset, to the second.
            comprobante.Fecha = DateTime.Now.ToString("yyyy-MM-ddTHH:mm:ss");
            comprobante.FormaPago = cboFormaPago.SelectedValue.ToString();
            comprobante.NoCertificado = noCertificado;
            // Parses the totals text that cargarConceptos formatted with "N2".
            comprobante.SubTotal = decimal.Parse(txtSubtotal.Text);
            // Descuento is assigned only when positive; otherwise the property is left unset.
            if (decimal.Parse(txtDescuento.Text) > 0)
            {
                comprobante.Descuento = decimal.Parse(txtDescuento.Text);
            }
            comprobante.Moneda = cboMoneda.SelectedValue.ToString();
            comprobante.Total = decimal.Parse(txtTotal.Text);
            comprobante.TipoDeComprobante = cboTipoComprobante.SelectedValue.ToString();
            comprobante.MetodoPago = cboMetodoPago.SelectedValue.ToString();
            comprobante.LugarExpedicion = txtLugarExpedicionCp.Text;
            // Confirmacion is set only when the box has non-blank text, and it is trimmed.
            if (txtConfirmacion.Text.Trim().Length > 0)
            {
                comprobante.Confirmacion = txtConfirmacion.Text.Trim();
            }

            ComprobanteReceptor40 receptor = new ComprobanteReceptor40();
            receptor.Rfc = txtRfcReceptor.Text;
            receptor.Nombre = txtNombreReceptor.Text;
            receptor.UsoCFDI = cboUsoCfdi.SelectedValue.ToString();
            receptor.DomicilioFiscalReceptor = txtDomicilioFiscalReceptor.Text.Trim();
            receptor.RegimenFiscalReceptor = cboRegimenFiscalReceptor.SelectedValue.ToString();

            comprobante.Emisor = emisor;
            comprobante.Receptor = receptor;

            #region llenar objeto para crear la factura

            List<ComprobanteConcepto40> conceptosDetalle = new List<ComprobanteConcepto40>();
            ComprobanteConcepto40 conceptoDetalle = null;
            List<ComprobanteConceptoImpuestosTraslado40> trasladosListado = new List<ComprobanteConceptoImpuestosTraslado40>();
            // Numbers the rows 1..n and stamps the same number on a line and on its traslado,
            // which ties each tax entry to its concept.
            int consecutivo = 0;

            // Reads the grid's bound values, hidden columns included, so the cell Value is the raw
            // number and not the "C2" display text.
            foreach (DataGridViewRow itemRow in dgvConceptos.Rows)
            {
                consecutivo++;
                conceptoDetalle = new ComprobanteConcepto40();
                conceptoDetalle.consecutivo = consecutivo;
                conceptoDetalle.Importe = decimal.Parse(itemRow.Cells[colImporte.Index].Value.ToString());
                conceptoDetalle.ClaveProdServ = itemRow.Cells[colClaveProdServ.Index].Value.ToString();
                conceptoDetalle.Cantidad = decimal.Parse(itemRow.Cells[colCantidad.Index].Value.ToString());
                // The column named colPrecionCompra is bound to claveUnidad in the designer, so
                // this reads the unit key.
                conceptoDetalle.ClaveUnidad = itemRow.Cells[colPrecionCompra.Index].Value.ToString();
                conceptoDetalle.Descripcion = itemRow.Cells[colDescripcion.Index].Value.ToString();
                conceptoDetalle.ValorUnitario = decimal.Parse(itemRow.Cells[colValorUnitario.Index].Value.ToString());
                conceptoDetalle.Descuento = decimal.Parse(itemRow.Cells[colDescuento.Index].Value.ToString());
                conceptoDetalle.Unidad = itemRow.Cells[colUnidad.Index].Value.ToString();
                conceptoDetalle.ObjetoImp = itemRow.Cells[colObjetoImp.Index].Value.ToString();

                // Each line carries exactly one traslado, whose Base is the line's Importe and
                // whose amount is the montoImpuesto column.
                ComprobanteConceptoImpuestosTraslado40 traslado = new ComprobanteConceptoImpuestosTraslado40
                    ()
                {
                    consecutivo = consecutivo,
                    Base = decimal.Parse(itemRow.Cells[colImporte.Index].Value.ToString()),
                    Impuesto = itemRow.Cells[colImpuesto.Index].Value.ToString(),
                    TipoFactor = itemRow.Cells[colTipoFactor.Index].Value.ToString(),
                    TasaOCuota = decimal.Parse(itemRow.Cells[colTasaOCuota.Index].Value.ToString()),
                    Importe = decimal.Parse(itemRow.Cells[colMontoImpuesto.Index].Value.ToString())
                };
                ComprobanteConceptoImpuestos40 impuestos = new ComprobanteConceptoImpuestos40() { Traslados = new List<ComprobanteConceptoImpuestosTraslado40>() { traslado }.ToArray() };

                conceptoDetalle.Impuestos = impuestos;
                conceptosDetalle.Add(conceptoDetalle);


                // Kept in a flat list so the document-level totals below can be grouped without
                // walking the concepts again.
                trasladosListado.Add(traslado);
            }

            comprobante.Conceptos = conceptosDetalle.ToArray();
            ComprobanteImpuestos40 cfdiImpuestos = new ComprobanteImpuestos40();

            // Sums every traslado amount of every line. For example, line taxes 16 and 8 give 24,
            // which should match the IVA box because both come from montoImpuesto.
            cfdiImpuestos.TotalImpuestosTrasladados = conceptosDetalle.Select(x => x.Impuestos).Select(x => x.Traslados).Sum(x => x.Sum(y => y.Importe));

            comprobante.Impuestos = cfdiImpuestos;

            // The document-level traslados are built for every Impuesto, TipoFactor and TasaOCuota
            // that the lines carry.
            List<string> listaImpuestos = trasladosListado.Select(x => x.Impuesto).Distinct().ToList();
            List<string> tipoFactor = trasladosListado.Select(x => x.TipoFactor).Distinct().ToList();
            List<ComprobanteImpuestosTraslado40> trasladosPadreListado = new List<ComprobanteImpuestosTraslado40>();
            foreach (string impuesto in listaImpuestos)
            {
                ComprobanteImpuestosTraslado40 trasladoPadre = null;
                foreach (string factor in tipoFactor)
                foreach (decimal tasa in trasladosListado.Where(x => x.Impuesto == impuesto && x.TipoFactor == factor).Select(x => x.TasaOCuota).Distinct())
                {
                    trasladoPadre = new ComprobanteImpuestosTraslado40();
                    // For each rate, Base and Importe are summed across the matching lines.
                    // Example: two lines with the same Impuesto, TipoFactor and TasaOCuota, bases
                    // 100 and 50 and importes 16 and 8, give Base 150 and Importe 24.
                    trasladoPadre.Base = trasladosListado.Where<ComprobanteConceptoImpuestosTraslado40>(x => x.Impuesto == impuesto && x.TipoFactor == factor && x.TasaOCuota == tasa).Select(x => x.Base).Sum();
                    trasladoPadre.Impuesto = impuesto;
                    trasladoPadre.TipoFactor = factor;
                    trasladoPadre.TasaOCuota = tasa;
                    trasladoPadre.Importe = trasladosListado.Where<ComprobanteConceptoImpuestosTraslado40>(x => x.Impuesto == impuesto && x.TipoFactor == factor && x.TasaOCuota == tasa).Select(x => x.Importe).Sum();
                    trasladosPadreListado.Add(trasladoPadre);
                }
            }

            // Assigned after the loop so that one entry exists per distinct Impuesto, TipoFactor
            // and TasaOCuota combination.
            comprobante.Impuestos.Traslados = trasladosPadreListado.ToArray();

            //generar el xml
            generaXml(comprobante, pathXml);

            #region sellado

            string cadenaoriginal = "";
            // The stylesheet is loaded from the xslt folder under the application base on every
            // call.
            string rutaXslt = $"{rutaBase}xslt\\cadenaoriginal_4_0.xslt";
            //definiendo la transformacion.
            XslCompiledTransform MyXslTransform = new XslCompiledTransform(enableDebug: true);
            // The transform reads the XML file just written to pathXml, which is why generaXml
            // must run before this step.
            MyXslTransform.Load(rutaXslt);
            using (StringWriter strOut = new StringWriter())
            using (XmlWriter xw = XmlWriter.Create(strOut, MyXslTransform.OutputSettings))
            {
                // Output goes through the stylesheet's own OutputSettings, so the original string
                // has the format the XSLT declares.
                MyXslTransform.Transform(pathXml, xw);
                cadenaoriginal = strOut.ToString();
            }
            //inicio proceso de creacion de sello.
            SelloDigital selloDigital = new SelloDigital();
            // Certificado is read from the .cer file and Sello is computed from the original
            // string with the .key file and its password. Both are set only after the first XML
            // was written, so they are not part of the signed data.
            comprobante.Certificado = selloDigital.Certificado(emisorComprobante.rutaCsdCer);
            comprobante.Sello = selloDigital.Sellar(cadenaoriginal, emisorComprobante.rutaCsdKey, emisorComprobante.clavePrivada);

            #endregion sellado

            #endregion llenar objeto para crear la factura

            // A null seal is the only signing failure checked; it skips saving and stamping and
            // shows the private key message.
            if (comprobante.Sello != null)
            {
                //se agregan extras
                CfdiDatosExtras extras = new CfdiDatosExtras();
                // extras holds the display texts of the combo boxes, not their codes, for the
                // Razor template to print.
                extras.tipoComprobante = cboTipoComprobante.Text;
                extras.regimenFiscalEmisor = cboRegimenFiscalEmisor.Text;
                extras.formaPagoComprobante = cboFormaPago.Text;
                extras.metodoPagoComprobante = cboMetodoPago.Text;
                extras.moneda = cboMoneda.Text;
                extras.usoCfdiReceptor = cboUsoCfdi.Text;
                extras.domicilioReceptor = txtDireccion.Text;
                comprobante.extras = extras;
                // Saved as not stamped first, so a rejected or interrupted attempt leaves a row
                // that obtenerComprobante(..., noTimbrada) can offer for recovery the next time
                // the form opens.
                comprobante.estatus = EstatusCfdi.noTimbrada;

                //se agrega el xml antes del timbado.
                long idComprobante = 0;
                if (!existeDocumentoFallido)
                {
                    //aqui es guardado total
                    idComprobante = cFDIComprobanteModelo.guardar(comprobante);
                    // A returned id of 0 means the insert failed; stamping is not attempted.
                    if (idComprobante == 0)
                    {
                        Mensajes.alert("No se pudo guardar la información el la Base de datos. Favor de interntarlo nuevamente o reportarlo.", Text);
                        return;
                    }
                }
                else
                {
                    //solo es recuperacion.
                    comprobante.idComprobante = comprobanteTmp.idComprobante;
                    comprobanteTmp = comprobante;
                    idComprobante = cFDIComprobanteModelo.actualizar(comprobanteTmp);
                    if (idComprobante == 0)
                    {
                        Mensajes.alert("No se pudo guardar la información el la Base de datos. Favor de interntarlo nuevamente o reportarlo.", Text);
                        return;
                    }
                }

                // Second write of the same file, now with Sello and Certificado, which is the
                // version posted to the service.
                generaXml(comprobante, pathXml);

                data = File.ReadAllText(pathXml);

                // Any exception from stamping, parsing, database update, PDF generation or file
                // moves lands in the single catch below as an alert.
                try
                {
                    //se obtiene la URL, la cual viene de base de datos. 
                    ResponseTimbrar responseTimbrar = PostItem(data, pathXml);
                    // The service's code and message are logged whatever the outcome, before
                    // correcto is checked.
                    guardarMensajes(comprobante, responseTimbrar);
                    // correcto is set by PostItem only for codes "200" and "307", and in both
                    // cases pathXml has been overwritten with the returned data.
                    if (responseTimbrar.correcto)
                    {
                        Comprobante40 comprobanteNuevo;
                        StreamReader reader = null;
                        //Apertura del archivo XML con el esquema del estandar.
                        XmlSerializer serializer = new XmlSerializer(typeof(Comprobante40));
                        // Reads the XML the service returned, not the one built here.
                        using (reader = new StreamReader(pathXml))
                        {
                            comprobanteNuevo = (Comprobante40)serializer.Deserialize(reader);
                            ComprobanteImpuestosTraslado40[] impuestosTraslados = comprobanteNuevo.Impuestos.Traslados;
                            // The stamp arrives as a raw element in Complemento.Any; the first
                            // element whose name contains TimbreFiscalDigital is deserialized into
                            // its own type so the UUID can be read.
                            foreach (XmlElement itemXml in comprobanteNuevo.Complemento.Any)
                            {
                                if (itemXml.Name.Contains("TimbreFiscalDigital"))
                                {
                                    XmlSerializer serializerXmlDigital = new XmlSerializer(typeof(TimbreFiscalDigital40));
                                    using (StringReader stringReader = new StringReader(itemXml.OuterXml))
                                    {
                                        comprobanteNuevo.TimbreFiscalDigital = (TimbreFiscalDigital40)serializerXmlDigital.Deserialize(stringReader);
                                    }
                                }
                            }
                        }
                        // extras is not part of the XML, so it is copied over from the built
                        // comprobante for the template.
                        comprobanteNuevo.extras = comprobante.extras;
                        // The UUID names both final files, for example "<uuid>.pdf" and
                        // "<uuid>.xml" in rutaComprobantes.
                        string nombreArchivo = comprobanteNuevo.TimbreFiscalDigital.UUID + ".pdf";
                        int verificaGuardadoXml = cFDIComprobanteModelo.actualizarUuidComprobante(comprobante.idComprobante, comprobanteNuevo.TimbreFiscalDigital.UUID);
                        // If the UUID cannot be stored, the method stops before the PDF is made
                        // and the stamped XML stays at cfdi<id>.xml.
                        if (verificaGuardadoXml == 0)
                        {
                            Mensajes.alert("No se pudo actualizar el UUID en la Base de datos. Favor de intentarlo nuevamente o reportarlo.", Text);
                            return;
                        }
                        comprobante.estatus = EstatusCfdi.timbrada;
                        comprobanteNuevo.estatus = EstatusCfdi.timbrada;

                        //INICIO RAZOR
                        string pathHtml = rutaBase + remision.idRemision + ".html";
                        // Template path under the application base; the template reads
                        // comprobanteNuevo as its model.
                        string html = rutaBase + "Plantillas\\Factura40.html";
                        string model = getStringOfFile(html);
                        var result = "";
                        result = Razor.Parse(model, comprobanteNuevo);

                        string urlcbb = comprobanteNuevo.QR;

                        // The HTML is written to rutaBase, the folder set as wkhtmltopdf's working
                        // directory below.
                        File.WriteAllText(pathHtml, result);
                        string app = rutaBase + "wkhtmltopdf\\wkhtmltopdf";
                        ProcessStartInfo details = new ProcessStartInfo();
                        // With UseShellExecute off, the process starts directly with
                        // WorkingDirectory as its current folder.
                        details.UseShellExecute = false;
                        details.FileName = app;
                        details.WorkingDirectory = rutaBase;

                        // The arguments are bare file names, with no folder. wkhtmltopdf resolves
                        // them against its working directory, rutaBase, where the HTML is written
                        // and from where the PDF is later moved.
                        string myArg = remision.idRemision.ToString() + ".html" + " " + nombreArchivo;

                        details.Arguments = myArg;
                        using (Process p = Process.Start(details))
                        {
                            // Waits for the converter to exit so the PDF exists before it is
                            // moved.
                            p.WaitForExit();
                        }

                        // The temporary HTML is removed, then both outputs are moved into
                        // rutaComprobantes under the UUID name. File.Move throws if the target
                        // already exists.
                        File.Delete(pathHtml);
                        File.Move(pathXml, emisorComprobante.rutaComprobantes + comprobanteNuevo.TimbreFiscalDigital.UUID + ".xml");
                        File.Move(rutaBase + nombreArchivo, emisorComprobante.rutaComprobantes + nombreArchivo);
                        //FIN RAZOR

                        btnFacturar.Visible = false;
                        btnComprobantes.Visible = true;
                        btnEnviar.Visible = true;
                        // Cleared so any further call on this form would be treated as a fresh
                        // document.
                        existeDocumentoFallido = false;
                        // Opens the moved PDF by its path through Process.Start.
                        Process.Start(emisorComprobante.rutaComprobantes + nombreArchivo);
                    }
                    else
                    {
                        //existe error y se omiten ciertos mensajes.
                        comprobanteTmp = comprobante;
                        existeDocumentoFallido = true;
                    }
                }
                catch (Exception error)
                {
                    Mensajes.alert($"Error al imprimir el html\nERROR:{error.Message}\nINNER EXCEPCION:{error.InnerException?.ToString()}", Text);
                }
            }
            else
            {
                Mensajes.alert("El sello no se pudo generar, favor de validar la clave privada proporcionada.", Text);
            }
        }

        /// <summary>
        /// Writes one log row per stamping response with serie, folio, code, message, time and
        /// user. Every exception, including an int.Parse failure on Folio, is swallowed, so logging
        /// never interrupts facturar.
        /// </summary>
        private void guardarMensajes(Comprobante40 comprobante, ResponseTimbrar responseTimbrar)
        {
            try
            {
                CfdiMensajes mensaje = new CfdiMensajes();
                mensaje.idComprobante = comprobante.idComprobante;
                mensaje.idRemision = comprobante.idRemision;
                mensaje.serie = comprobante.Serie;
                mensaje.folio = int.Parse(comprobante.Folio);
                mensaje.codigoMensaje = responseTimbrar.code;
                mensaje.mensaje = responseTimbrar.message;
                mensaje.fecha = DateTime.Now;
                mensaje.usuario = UsuarioLoginCache.username;
                cFDIComprobanteModelo.guardarMensaje(mensaje);
            }
            catch
            {

            }
        }

        /// <summary>
        /// Posts the signed XML and the issuer's API key as JSON to urlServicio + "/timbrar". On
        /// code "200", and also on "307", the response's data field replaces the file at pathXml
        /// and correcto is set. Any other code shows the code and message and leaves the file
        /// untouched. A null deserialization only shows an alert and is returned as null.
        /// </summary>
        private ResponseTimbrar PostItem(string data, string pathXml)
        {
            string url = $"{emisorComprobante.urlServicio}/timbrar";
            string result = "";
            RequestTimbrar aux = new RequestTimbrar();
            aux.apikey = emisorComprobante.apiKey;
            aux.xmlCFDI = data;
            result = JsonConvert.SerializeObject(aux);
            var client = new RestClient($"{url}");
            var request = new RestRequest();
            request.Method = Method.Post;
            request.AddHeader("content-type", "application/json");
            request.AddParameter("application/json", result, ParameterType.RequestBody);
            RestResponse resultResponse = client.Execute(request);
            // The response body is expected to be JSON with code, message and data fields.
            ResponseTimbrar responseTimbrar = JsonConvert.DeserializeObject<ResponseTimbrar>(resultResponse.Content);
            if (responseTimbrar != null)
            {
                if (responseTimbrar.code == "200")
                {
                    Mensajes.alert("El timbrado se llevo a cabo correctamente", Text);
                    using (System.IO.StreamWriter file = new System.IO.StreamWriter(pathXml, false))
                    {
                        // Overwrites the whole file (append is false) with the returned text plus
                        // a line break; facturar then deserializes this file.
                        file.WriteLine(string.Format($"{responseTimbrar.data}")); 

                        file.Flush();
                        file.Close();
                    }

                    responseTimbrar.correcto = true;
                }
                else
                {
                    Mensajes.alert($"Favor de validar la siguiente información:\nCódigo:{responseTimbrar.code},\nMensaje:{responseTimbrar.message}", Text);
                    if (responseTimbrar.code == "307")
                    {
                        using (System.IO.StreamWriter file = new System.IO.StreamWriter(pathXml, false))
                        {
                            file.WriteLine(string.Format($"{responseTimbrar.data}"));
                            file.Flush();
                            file.Close();
                        }
                        responseTimbrar.correcto = true;
                    }
                }

            }
            else
            {
                Mensajes.alert("No se pudo obtener la informacion para enviar a timbrar, favor de validar.", Text);
            }
            return responseTimbrar;
        }

        /// <summary>
        /// Serializes the comprobante with the cfdi and xsi prefixes and overwrites pathXml.
        /// StringWriterWithEncoding makes the XML declaration say UTF-8 instead of the UTF-16 that
        /// a plain StringWriter reports. File.WriteAllText then writes UTF-8 text, which the XSLT
        /// step and the service read.
        /// </summary>
        private void generaXml(Comprobante40 comprobante, string pathXml)
        {

            XmlSerializerNamespaces ns = new XmlSerializerNamespaces();
            ns.Add("cfdi", "http://www.sat.gob.mx/cfd/4");
            ns.Add("xsi", "http://www.w3.org/2001/XMLSchema-instance");

            XmlSerializer serializer = new XmlSerializer(typeof(Comprobante40));
            string xml = "";
            using (var sww = new Common.Utils.StringWriterWithEncoding(Encoding.UTF8))
            {
                using (XmlWriter writer = XmlWriter.Create(sww))
                {
                    serializer.Serialize(writer, comprobante, ns);
                    xml = sww.ToString(); // Your XML
                }
            }
            File.WriteAllText(pathXml, xml);
        }

        /// <summary>
        /// Returns the whole file as one string; used to read the Razor template.
        /// </summary>
        private static string getStringOfFile(string pathFile)
        {
            string contenido = File.ReadAllText(pathFile);
            return contenido;
        }

        /// <summary>
        /// Hooked to Load by the designer; the form's set-up happens in inicializar before
        /// ShowDialog.
        /// </summary>
        private void frmFacturacion_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Binds every combo box, loads the issuer for the current branch and, when a pending
        /// comprobante is passed in, restores its values and sets existeDocumentoFallido. It runs
        /// before the receiver and the stored-document checks, which both depend on these bindings.
        /// </summary>
        private void cargarCatalogos(Comprobante40 comprobante)
        {
            // Version is chosen by text, not by value, here and in the issuer and recovery
            // branches.
            cboVersion.DataSource = Listas.versionCFDI();
            //catalogoTipoComprobante;/*tipoComprobante, descripcion*/
            cboTipoComprobante.DisplayMember = "descripcion";
            cboTipoComprobante.ValueMember = "tipoDeComprobante";
            cboTipoComprobante.DataSource = catalogosFacturacionModelo.catalogoTipoComprobante(false);
            if (cboTipoComprobante.Items.Count > 0)
            {
                // Defaults the document type to code "I" whenever the catalogue is not empty.
                cboTipoComprobante.SelectedValue = "I";
            }
            //catalogoFormaPago;/*formaPago, descripcion, descripcionCorta*/
            cboFormaPago.DisplayMember = "descripcion";
            cboFormaPago.ValueMember = "formaPago";
            cboFormaPago.DataSource = catalogosFacturacionModelo.catalogoFormaPago(false);
            //catalogoMetodoPago;/*metodoPago, descripcion, descripcionCorta*/
            cboMetodoPago.DisplayMember = "descripcion";
            cboMetodoPago.ValueMember = "metodoPago";
            cboMetodoPago.DataSource = catalogosFacturacionModelo.catalogoMetodoPago(false);
            //catalogoMoneda;/*tipoCambioMXN, moneda, descripcion*/
            cboMoneda.DisplayMember = "descripcion";
            cboMoneda.ValueMember = "moneda";
            cboMoneda.DataSource = catalogosFacturacionModelo.catalogoMoneda(false);
            //catalogoRegimenFiscal;/*regimenFiscal, descripcion*/
            cboRegimenFiscalEmisor.DisplayMember = "descripcion";
            cboRegimenFiscalEmisor.ValueMember = "regimenFiscal";
            cboRegimenFiscalEmisor.DataSource = catalogosFacturacionModelo.catalogoRegimenFiscal(false);

            cboRegimenFiscalReceptor.DisplayMember = "descripcion";
            cboRegimenFiscalReceptor.ValueMember = "regimenFiscal";
            cboRegimenFiscalReceptor.DataSource = catalogosFacturacionModelo.catalogoRegimenFiscal(false);
            //catalogoUsoCfdi;/*usoCfdi, descripcion*/
            cboUsoCfdi.DisplayMember = "descripcion";
            cboUsoCfdi.ValueMember = "usoCfdi";
            cboUsoCfdi.DataSource = catalogosFacturacionModelo.catalogoUsoCfdi(false);

            cboExportacion.DisplayMember = "descripcion";
            cboExportacion.ValueMember = "claveExportacion";
            // validaciones rejects the value "00" from this list, so the user must pick another
            // entry before generating.
            cboExportacion.DataSource = catalogosFacturacionModelo.catalogoExportacion(true);

            txtFecha.Text = DateTime.Now.ToShortDateString();

            //se cargan los datos del Emisor.
            emisorComprobante = catalogosFacturacionModelo.emisorCfdi(UsuarioLoginCache.sucursalActual.idSucursal);
            if (emisorComprobante != null)
            {
                // Stored as text because facturar reads it back with int.Parse on the Tag.
                txtRfcEmisor.Tag = emisorComprobante.idEmisor.ToString();
                txtLugarExpedicionCp.Text = emisorComprobante.lugarExpedicionCp;
                txtLugarExpedicion.Text = emisorComprobante.lugarExpedicion;
                cboVersion.Text = emisorComprobante.version;
                txtSerie.Text = emisorComprobante.serie;
                txtRfcEmisor.Text = emisorComprobante.rfc;
                txtNombreEmisor.Text = emisorComprobante.nombre;
            }
            else
            {
                Mensajes.alert("No se pudo cargar la información del Emisor, favor de validar o reportarlo.", Text);
                // inicializar sets btnFacturar.Enabled again afterwards, from the same null check.
                btnFacturar.Enabled = false;
            }
            // Restoring a pending comprobante also fixes serie and folio, so facturar does not ask
            // for a new folio. cboUsoCfdi and cboExportacion are set here but stay enabled.
            if (comprobante != null)
            {
                existeDocumentoFallido = true;
                cboVersion.Text = comprobante.Version;
                cboTipoComprobante.SelectedValue = comprobante.TipoDeComprobante;
                cboTipoComprobante.Enabled = false;
                cboFormaPago.SelectedValue = comprobante.FormaPago;
                cboFormaPago.Enabled = false;
                cboMetodoPago.SelectedValue = comprobante.MetodoPago;
                cboMetodoPago.Enabled = false;
                cboMoneda.Text = comprobante.Moneda;
                cboMoneda.Enabled = false;
                txtLugarExpedicionCp.Text = comprobante.LugarExpedicion;
                txtSerie.Text = comprobante.Serie;
                txtFolio.Text = comprobante.Folio;
                cboUsoCfdi.SelectedValue = comprobante.Receptor.UsoCFDI;
                cboExportacion.SelectedValue = comprobante.Exportacion;
            }
        }

        private void btnSalir_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// facturar runs only when validaciones passes; otherwise its message box has already
        /// listed the problems. The wait cursor is shown during the call.
        /// </summary>
        private void btnFacturar_Click(object sender, EventArgs e)
        {
            if (!validaciones())
            {

            }
            else
            {
                Cursor.Current = Cursors.WaitCursor;
                facturar();
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Collects every problem found, not just the first, and shows them in one message box. It
        /// checks the exportación value, the comprobantes folder, the .cer and .key files, the key
        /// password and the service URL. It reads emisorComprobante directly, relying on Generar
        /// being enabled only when the issuer was loaded.
        /// </summary>
        private bool validaciones()
        {
            bool resultado = true;
            StringBuilder validar = new StringBuilder();
            //validar datos
            if (cboExportacion.SelectedValue.ToString().Equals("00"))
            {
                validar.Append("Un valor de exportación.\n");
            }
            // Folder and files are checked for existence now, not just for non-empty text, since
            // facturar writes and reads them.
            if (emisorComprobante.rutaComprobantes.Trim().Length == 0 || !Directory.Exists(emisorComprobante.rutaComprobantes))
            {
                validar.Append("No se ha especificado una ruta para los comprobantes válida.\n");
            }
            if (emisorComprobante.rutaCsdCer.Trim().Length == 0 || !File.Exists(emisorComprobante.rutaCsdCer))
            {
                validar.Append("La ruta especificada para el archivo .cer del CSD.\n");
            }
            if (emisorComprobante.rutaCsdKey.Trim().Length == 0 || !File.Exists(emisorComprobante.rutaCsdKey))
            {
                validar.Append("La ruta especificada para el archivo .key del CSD.\n");
            }
            if (emisorComprobante.clavePrivada.Trim().Length == 0)
            {
                validar.Append("No se ha especificado una clave privada para el CSD.\n");
            }
            if(emisorComprobante.urlServicio.Trim().Length == 0)
            {
                validar.Append("No se ha especificado la url del servicio de Timbrado.\n");
            }
            if (validar.ToString().Trim().Length > 0)
            {
                MessageBox.Show($"Favor de validar o reportar lo siguiente:\n\n{validar.ToString()}", Text);
                resultado = false;
            }
            return resultado;
        }

        private void btnEnviar_Click(object sender, EventArgs e)
        {
            enviarCorreo();
        }

        /// <summary>
        /// Sends the XML and PDF of every stored comprobante of the remisión to the receiver's
        /// address text as shown, which may hold several addresses joined by ";". It stops with an
        /// alert when the mail configuration is missing, the address is blank or no documents are
        /// found.
        /// </summary>
        private void enviarCorreo()
        {
            //verificacion de parametros
            if (configuracionCorreo == null)
            {
                Mensajes.alert("No se ha cargado la configuración del correo favor de validar el codigo '001'.", this.Text);
                return;
            }
            if (txtCorreo.Text.Trim().Length == 0)
            {
                Mensajes.alert("Favor de especificar un correo válido para el cliente.", this.Text);
                return;
            }
            //se obtiene el listado de documentos
            if (comprobantesRemision == null)
            {
                // Fetched only when the list was never loaded; a list already loaded, even an
                // empty one, is reused.
                comprobantesRemision = cFDIComprobanteModelo.comprobanteElemento(tipoElemento == TipoElemento.remision ? remision.idRemision : ticket.idTicket, tipoElemento);
            }
            if (comprobantesRemision != null && comprobantesRemision.Count() > 0)
            {
                List<string> archivosAdjuntar = new List<string>();
                //se van guardando las rutas a enviar.
                foreach (string item in comprobantesRemision)
                {
                    // Each stored name becomes two attachments in rutaComprobantes, for example
                    // "abc" gives "<ruta>abc.xml" and "<ruta>abc.pdf".
                    archivosAdjuntar.Add($"{emisorComprobante.rutaComprobantes}{item}.xml");
                    archivosAdjuntar.Add($"{emisorComprobante.rutaComprobantes}{item}.pdf");
                }

                //se envia el correo
                Common.Utils.Utils.enviarCorreo($"Comprobantes de la remisión {txtConsecutivoRemision.Text}", $"Se le comparten los Comprobantes de la remision {txtConsecutivoRemision.Text}", txtCorreo.Text.Trim(), archivosAdjuntar, configuracionCorreo, true, true, true);
            }
            else
            {
                Mensajes.alert("No se encontraron archivos para enviar.", Text);
            }
        }

        /// <summary>
        /// Shows the stored documents of the remisión in frmDocumentosRemision, passing the
        /// consecutive number, the names and the receiver's address, with this form as owner. The
        /// list is loaded on demand the same way as in enviarCorreo.
        /// </summary>
        private void btnComprobantes_Click(object sender, EventArgs e)
        {
            //buscamos los comprobantes
            if (comprobantesRemision == null)
            {
                comprobantesRemision = cFDIComprobanteModelo.comprobanteElemento(tipoElemento == TipoElemento.remision ? remision.idRemision : ticket.idTicket, tipoElemento);
            }
            if (comprobantesRemision != null && comprobantesRemision.Count() > 0)
            {
                //si ya lo tenemos preguntamos
                frmDocumentosRemision frmDocsRemision = new frmDocumentosRemision();
                frmDocsRemision.inicializar(remision.consecutivo, comprobantesRemision, txtCorreo.Text.Trim(), this);
            }
            else
            {
                //si no esta
                Mensajes.alert("No se encontraron archivos para enviar.", Text);
            }
        }
    }
}
