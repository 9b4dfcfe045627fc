/*
 * Runs one batch cycle for a branch, started by a button or a timer tick. procesar first stamps
 * the scheduled invoices for tickets and delivery notes on the UI thread: it builds a Documento,
 * sends it through facturaModelo and saves the outcome on the schedule record. It then starts
 * migraDescarga on a worker thread, which uploads local movements, registers delivery notes and
 * downloads central movements. Each movement is routed by codigoModelo to a helper that reads an
 * entity from one connection and saves it to the other. enProceso, procesoCancelado and
 * Procesos.procesandoBatch coordinate the two threads, and inicializar must load configuracion on
 * Load before invoices can run.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Common.Cache;
using Common.Entities;
using Common.Objetos;
using Common.Utils;
using Common.ValueObjects;
using Domain;
using Domain.Models;
using Newtonsoft.Json;
using Common.FacturacionCommon;
using Common.Response;
using Common.Contpaqi;
using System.IO;

namespace Presentation.Formularios
{
    public partial class frmBatch : Form
    {
        /// <summary>
        /// Shared by migrar, migrarRemisiones and descargar. Each listing phase sets tipoConexion
        /// on it before reading, and descargar switches it to LOCAL inside its loop, so the
        /// connection it holds depends on which phase ran last.
        /// </summary>
        MovimientoSucursalModelo movimientoSucursalModelo = new MovimientoSucursalModelo();
        CFDIComprobanteModelo cFDIComprobanteModelo = new CFDIComprobanteModelo();
        /// <summary>
        /// Built when the form is constructed, from UsuarioLoginCache.sistema and the current
        /// branch id. The login cache must already hold sucursalActual at that point; if it is
        /// null, creating the form throws.
        /// </summary>
        FacturaModelo facturaModelo = new FacturaModelo(UsuarioLoginCache.sistema, UsuarioLoginCache.sucursalActual.idSucursal);
        TicketModelo ticketModelo = new TicketModelo();
        RemisionModelo remisionModelo = new RemisionModelo();
        /// <summary>
        /// Used only to load the fiscal data for invoices. The migration helpers create their own
        /// ClienteModelo on each call, so the connection switches they make never touch this
        /// instance.
        /// </summary>
        ClienteModelo clienteModeloFacturas = new ClienteModelo();
        /// <summary>
        /// enProceso is set on the UI thread in procesar and cleared on the worker thread in the
        /// completion callback. procesoCancelado is set by the cancel button and read by the worker
        /// loops between items.
        /// </summary>
        bool enProceso = false, procesoCancelado = false;
        /// <summary>
        /// Holds the delegate and async result of the current background run, both replaced on each
        /// run. It also provides modificarControles, the single entry through which the label and
        /// buttons are changed from either thread.
        /// </summary>
        private readonly Delegados delegados = new Delegados();
        /// <summary>
        /// Receives a text line at each step of invoice processing. Every line starts with
        /// "FACTURAS" and, per item, the schedule's consecutive number, so the steps of one invoice
        /// can be followed in order.
        /// </summary>
        private AuditoriaModelo auditoriaModelo = new AuditoriaModelo();

        /// <summary>
        /// Hold the ticket or delivery note last looked up by procesarProgramacion. Each call
        /// overwrites them, and a failed lookup leaves them null.
        /// </summary>
        Ticket ticket = null;
        Remision remision = null;

        /// <summary>
        /// Shared between procesarProgramacion, which fills it as the request, and
        /// procesarRespuesta, which replaces it with the response Data when there is any. When Data
        /// is null and Exito is 2, procesarRespuesta reads the request object still held here.
        /// </summary>
        Documento documento = null;
        /// <summary>
        /// Supplies the company id and the two SDK paths used for invoicing. Its tipo is compared
        /// with "WS" and "LOCAL" in procesarRespuesta. procesar runs invoices only when this is not
        /// null.
        /// </summary>
        ConfiguracionContpaqi configuracion = null;
        /// <summary>
        /// Passed to Utils.enviarCorreo when the stamped files are mailed.
        /// </summary>
        ConfiguracionCorreo configuracionCorreo;
        /// <summary>
        /// Only builds the controls; the settings are loaded on Load, not here.
        /// </summary>
        public frmBatch()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Called only from frmBatch_Load, so a failed load is not retried. Invoices stay off for
        /// as long as this form instance is open, while the migration phases still run.
        /// </summary>
        private void inicializar()
        {
            try
            {
                // If loading the settings throws, configuracion is set to null and the user is
                // warned; procesar then leaves the scheduled invoices for a later run.
                configuracion = cFDIComprobanteModelo.obtenerConfiguracionContpaqi(UsuarioLoginCache.sistema, Mensajes.getServerName(UsuarioLoginCache.sucursalActual.idSucursal), UsuarioLoginCache.sucursalActual.idSucursal);
                // "001" is passed unchanged to select the email settings. If this line throws,
                // configuracion is still set to null even though the Contpaqi part loaded.
                configuracionCorreo = new ConfiguracionModelo().configuracionCorreo("001");
            }
            catch
            {
                configuracion = null;
            }

            if (configuracion == null)
            {
                Mensajes.alert("No se pudo cargar la configuración del Contpaqi. Favor de validar.", Text);
            }
        }

        /// <summary>
        /// Closing the form raises frmBatch_FormClosing, which clears Procesos.procesandoBatch.
        /// </summary>
        private void btnCerrar_Click_1(object sender, EventArgs e)
        {
            Close();
        }

        private void btnMinimizar_Click(object sender, EventArgs e)
        {
            WindowState = FormWindowState.Minimized;
        }

        /// <summary>
        /// Runs on every mouse move over the panel, with or without a button held, and calls
        /// moverVentana each time. The title label's handler below does the same.
        /// </summary>
        private void panelControlBox_MouseMove(object sender, MouseEventArgs e)
        {
            moverVentana();
        }

        private void lblBarraTitulo_MouseMove(object sender, MouseEventArgs e)
        {
            moverVentana();
        }

        /// <summary>
        /// Método para mover la ventana en cada acción de los mouse
        /// </summary>
        void moverVentana()
        {
            //Libera la ventana para moverla
            Utils.ReleaseCapture();
            //Mueve la ventana a la posición correspondiente del mouse
            Utils.SendMessage(Handle, 0x112, 0xF012, 0);
        }

        private void btnCancelar_Click(object sender, EventArgs e)
        {
            // This only sets a flag. The background loops check it and stop at the next item, and
            // the completion callback clears it again.
            procesoCancelado = true;
        }

        /// <summary>
        /// procesar reads configuracion, which is set only in inicializar, so the settings are
        /// loaded here once, when the form opens.
        /// </summary>
        private void frmBatch_Load(object sender, EventArgs e)
        {
            inicializar();
        }

        /// <summary>
        /// Takes the same path as a timer tick. While a background run is in progress the button is
        /// disabled, and the enProceso guard in procesar ignores any extra call.
        /// </summary>
        private void btnActualizar_Click(object sender, EventArgs e)
        {
            procesar();
        }

        /// <summary>
        /// Starts one batch cycle. Invoices are handled first and synchronously when allowed. The
        /// buttons then switch so only cancel is enabled, and migraDescarga is started in the
        /// background; the call returns before the migration finishes.
        /// </summary>
        private void procesar()
        {
            // This guard only stops a second run while the first is still going. enProceso is
            // cleared only in the completion callback, so a timer tick that comes during a long
            // run does nothing.
            if (!enProceso)
            {
                // Set before the invoice stage, so other code that reads this shared flag sees the
                // batch as busy through both stages. It is cleared in the completion callback and
                // when the form closes.
                Procesos.procesandoBatch = true;
                enProceso = true;
                // Both conditions are needed: the PROCESAR_FACTURAS_PROGRAMADAS parameter must be
                // active for the logged-in user, and configuracion must have loaded, because
                // procesarProgramacion reads its company id and paths directly.
                if (UsuarioLoginCache.parametrosActivos.Contains(Parametros.PROCESAR_FACTURAS_PROGRAMADAS) && configuracion != null)
                {
                    // The scheduled invoices are processed on the UI thread and finish before the
                    // background work starts. A slow run of invoices blocks the form, and the
                    // timer cannot fire again until it returns.
                    procesarFacturas();
                }
                // The buttons change only after the invoice stage. While invoices run the UI
                // thread is busy, so neither button can be pressed then anyway.
                activarDesactivar(btnActualizar, false);
                activarDesactivar(btnCancelar, true);
                // The delegate wraps migraDescarga and is replaced on every run. Calling
                // BeginInvoke on it below is what moves the work off the UI thread.
                delegados.llamadaActualizacionAutomatica = new Delegados.LlamadaActualizacionAutomatica(migraDescarga);
                // The migration, upload and download run on a thread-pool thread through
                // BeginInvoke, so procesar returns straight away. This callback runs on that
                // worker thread when migraDescarga ends. It resets the flags and the buttons so
                // the next timer tick or click can start another run. EndInvoke is never called,
                // so an exception thrown inside migraDescarga is not rethrown here.
                delegados.asyncronaActualizacionAutomatica = delegados.llamadaActualizacionAutomatica.BeginInvoke(res =>
                {
                    activarDesactivar(btnActualizar, true);
                    activarDesactivar(btnCancelar, false);
                    muestraOculta(lblMensaje, false);
                    // Cleared after the buttons are reset, and from here the next click or tick
                    // can start a new run. Clearing procesoCancelado too keeps a cancel from one
                    // run from stopping the next.
                    enProceso = false;
                    procesoCancelado = false;
                    Procesos.procesandoBatch = false;
                }, null);
            }
        }

        /// <summary>
        /// Runs the three background phases in a fixed order: upload local movements, register
        /// local delivery notes, then download central movements. Nothing here catches exceptions,
        /// so one that escapes a phase skips the later ones, while the completion callback still
        /// runs and resets the flags.
        /// </summary>
        void migraDescarga()
        {
            // Cancelling only takes effect between phases, and between items inside the migrar and
            // descargar loops. The call already in progress always runs to the end.
            if (procesoCancelado)
                return;
            migrar();
            if (procesoCancelado)
                return;
            migrarRemisiones();
            if (procesoCancelado)
                return;
            descargar();
        }


        #region FACTURAS

        /// <summary>
        /// Runs on the UI thread. It lists the schedules from the date picker up to now, asking to
        /// leave out stamped items and earlier attempts. Each remaining item goes to
        /// procesarProgramacion, which decides for itself whether the element can be invoiced.
        /// </summary>
        private void procesarFacturas()
        {
            // The wait cursor shows while the UI thread is busy with the invoice loop and is set
            // back to the default after it.
            Cursor.Current = Cursors.WaitCursor;
            auditoriaModelo.guardar(null, "FACTURAS - Buscando facturas para procesar");
            // The window starts at the date picker's value and ends at the current moment. Both
            // ends and both exclusion flags are written to the audit log just after.
            ReporteDTO reporteDTO = new ReporteDTO
            {
                fechaInicio = txtFechaInicio.Value,
                fechaFin = DateTime.Now,
                excluirTimbradas = true,
                excluirIntentos = true
            };
            auditoriaModelo.guardar(null, $"FACTURAS - fechaInicio={reporteDTO.fechaInicio}, fechaFin={reporteDTO.fechaFin},excluirTimbradas={reporteDTO.excluirTimbradas},excluirIntentos={reporteDTO.excluirIntentos}");
            IEnumerable<ProgramacionFactura> programaciones = cFDIComprobanteModelo.listadoProgramacion(reporteDTO);
            // With zero items only this count is logged and nothing else happens. The Count()
            // calls and the foreach each go over the returned sequence.
            auditoriaModelo.guardar(null, $"FACTURAS - total de facturas = {programaciones.Count()}");
            if (programaciones.Count() > 0)
            {
                // Items are handled one at a time in list order. A return inside
                // procesarProgramacion ends only that item, and the loop moves on to the next.
                foreach (ProgramacionFactura programacionFactura in programaciones)
                {
                    // The query already asks to exclude stamped items. This check also skips any
                    // that are still returned.
                    if (programacionFactura.estatus == EstatusCfdi.TIMBRADO)
                    {
                        continue;
                    }
                    auditoriaModelo.guardar(null, $"FACTURAS {programacionFactura.consecutivo} - procesar estatus = {programacionFactura.estatus}");
                    procesarProgramacion(programacionFactura);
                }
            }

            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Invoices one scheduled element. It rebuilds the product lines from the ticket or
        /// delivery note, fills a Documento with the fiscal settings from the stored schedule,
        /// calls GenerarDocumento and passes the result to procesarRespuesta. For an element type
        /// other than TICKET or REMISION, no lines are added and the document is still sent with an
        /// empty product list.
        /// </summary>
        private void procesarProgramacion(ProgramacionFactura programacionFactura)
        {
            // A new list per call, so lines never carry over from the previous element.
            List<ProductoVenta> productos = new List<ProductoVenta>();

            TipoElemento tipoElemento = programacionFactura.elemento;
            long idElemento = programacionFactura.idElemento;
            int consecutivo = programacionFactura.consecutivo;
            string correo = programacionFactura.correo;

            muestraOculta(lblMensaje, true);
            // The consecutive number is padded to five digits for the log and the label; for
            // example, 42 is shown as "00042".
            auditoriaModelo.guardar(null, $"FACTURAS {programacionFactura.consecutivo} - factura {tipoElemento} {consecutivo.ToString("00000")} de la fecha {programacionFactura.fechaElemento.ToShortDateString()}");
            cambiarMensaje(lblMensaje, $"Generando factura {tipoElemento} {consecutivo.ToString("00000")} de la fecha {programacionFactura.fechaElemento.ToShortDateString()}");

            // Looked up again by element type and id. The record used for the fiscal settings and
            // the later update is the stored one, not the copy from the listing.
            ProgramacionFactura existeProgramacion = cFDIComprobanteModelo.validarElementoProgramacionFactura(tipoElemento, idElemento);
            // Only elements that still have a schedule record get invoiced. The fiscal settings
            // come from that record and not from the listed item.
            if (existeProgramacion != null)
            {
                auditoriaModelo.guardar(null, $"FACTURAS {programacionFactura.consecutivo} - programacionExistente SI");
                if (tipoElemento == TipoElemento.TICKET)
                {
                    // The ticket identifier is the sale date written as yyMMdd and read as an int.
                    // For example, 2024-03-07 becomes "240307", which gives 240307. The
                    // consecutive number alone does not identify a ticket.
                    ticket = new Ticket { identificador = int.Parse(Convert.ToDateTime(programacionFactura.fechaElemento.ToString()).ToString("yyMMdd")), consecutivo = consecutivo, idSucursal = UsuarioLoginCache.sucursalActual.idSucursal };
                    // The search returns the full ticket with its lines. Null means it was not
                    // found, and the method returns without touching the schedule, so the item
                    // comes back on the next run.
                    ticket = ticketModelo.buscarTicket(ticket);
                    if (ticket == null)
                    {
                        return;
                    }
                    // Each ticket line becomes one ProductoVenta with its internal code and
                    // quantity, and precioVenta is filled from the line's total field.
                    foreach (ProductoTicket productoTicket in ticket.productosTicket)
                    {
                        productos.Add(new ProductoVenta { codigoInterno = productoTicket.codigoInterno, cantidadVenta = productoTicket.cantidadVenta, precioVenta = productoTicket.total });
                    }
                }
                else if (tipoElemento == TipoElemento.REMISION)
                {
                    // Delivery notes are always looked up as trip 1. If the note is not found, the
                    // method returns without updating the schedule, so it is picked up again on
                    // the next run.
                    RemisionDTO remisionDTO = new RemisionDTO { consecutivo = consecutivo, numeroViaje = 1 };
                    remision = remisionModelo.buscar(remisionDTO);
                    if (remision == null)
                    {
                        return;
                    }
                    // Delivery note lines are copied the same way as ticket lines, with
                    // precioVenta taken from the line total.
                    foreach (ProductoRemision productoRemision in remision.productosRemision)
                    {
                        productos.Add(new ProductoVenta { codigoInterno = productoRemision.codigoInterno, cantidadVenta = productoRemision.cantidadVenta, precioVenta = productoRemision.total });
                    }
                }
                // The line count is logged, so an item whose ticket or note had no lines shows 0
                // here before it is sent.
                auditoriaModelo.guardar(null, $"FACTURAS {programacionFactura.consecutivo} - productos {productos.Count()}");

                // The currency, payment method, payment form, tax regime and CFDI use come from
                // the stored schedule. The exchange rate is fixed at 1, and the instalment count
                // starts at 1.
                documento = new Documento
                {
                    moneda = existeProgramacion.moneda,
                    tipoCambio = 1,
                    metodoPago = existeProgramacion.metodoPago,
                    formaPago = existeProgramacion.formaPago,
                    regimenFiscal = existeProgramacion.regimenFiscal,
                    usoCfdi = existeProgramacion.usoCfdi,
                    parcialidades = 1
                };
                // Any payment method other than "PUE" gets two instalments. "PUE" keeps the single
                // instalment set above.
                if (!existeProgramacion.metodoPago.Equals("PUE"))
                {
                    documento.parcialidades = 2;
                }
                // The branch, element and consecutive number also come from the stored record, and
                // all three user fields take the logged-in username.
                documento.idSucursal = existeProgramacion.idSucursal;
                documento.elemento = existeProgramacion.elemento;
                documento.idElemento = existeProgramacion.idElemento;
                documento.consecutivoElemento = existeProgramacion.consecutivo;
                documento.usuarioCreacion = UsuarioLoginCache.username;
                documento.usuarioModificacion = UsuarioLoginCache.username;
                documento.usuarioTimbrado = UsuarioLoginCache.username;
                // The fiscal data is read with the schedule's idDatosFiscales as the second
                // argument, the same call shape migraDescargaDatosFiscales uses with a movement's
                // entity id.
                documento.datosFiscales = clienteModeloFacturas.obtenerDatosFiscales(0, existeProgramacion.idDatosFiscales, true, "", false);
                documento.productos = productos;

                // configuracion is not null here, since procesar only reaches the invoice stage
                // when it loaded.
                documento.idEmpresaContpaq = configuracion.idEmpresaContpaq;
                documento.rutaDocumentos = configuracion.SdkRutaComprobantes;

                auditoriaModelo.guardar(null, $"FACTURAS {programacionFactura.consecutivo} - antes de facturar");
                // The response's Exito code, Mensage text and Data are all read by
                // procesarRespuesta. If the log has the line before this call but not the one
                // after it, the call did not return normally.
                Respuesta respuesta = facturaModelo.GenerarDocumento(documento);
                auditoriaModelo.guardar(null, $"FACTURAS {programacionFactura.consecutivo} - despues de facturar");

                // A null response leaves the schedule untouched, so the same invoice is tried
                // again on the next run.
                if (respuesta == null)
                {
                    return;
                }
                auditoriaModelo.guardar(null, $"FACTURAS {programacionFactura.consecutivo} - Antes de procesarRespuesta");
                procesarRespuesta(respuesta, existeProgramacion, tipoElemento, consecutivo, correo);
                auditoriaModelo.guardar(null, $"FACTURAS {programacionFactura.consecutivo} - Despues de procesarRespuesta");
            }
        }

        /// <summary>
        /// Records the outcome of one invoice on its schedule. With Data, the document is taken
        /// from it; without Data, only Exito 2 goes on. For example, Exito 0 with Data saves ERROR
        /// with the response text, while Exito 2 saves "Documento generado correctamente" and can
        /// reach TIMBRADO.
        /// </summary>
        private void procesarRespuesta(Respuesta respuesta, ProgramacionFactura programacionFactura, TipoElemento tipoElemento, int consecutivo, string correo)
        {
            if (respuesta.Data != null)
            {
                auditoriaModelo.guardar(null, $"FACTURAS {programacionFactura.consecutivo} - respuesta.Data diferente a null");
                // With the WS setting, Data arrives as JSON text and has to be deserialized.
                // Otherwise it is already a Documento object.
                if (configuracion.tipo.Equals("WS"))
                {
                    // The payload is turned into text with ToString and parsed as JSON into a new
                    // Documento, which replaces the request object in the field.
                    documento = JsonConvert.DeserializeObject<Documento>(respuesta.Data.ToString());
                }
                else
                {
                    documento = (Documento)respuesta.Data;
                }
            }
            else
            {
                // The Exito value is logged when Data is null, which is how a skipped item shows
                // up in the audit log.
                auditoriaModelo.guardar(null, $"FACTURAS {programacionFactura.consecutivo} - respuesta.Data igual a null respuesta.Exito={respuesta.Exito}");
                // Exito 2 with no Data still goes on to the update below, using the Documento left
                // over from the request.
                if (respuesta.Exito != 2)
                {
                    return;
                }
            }

            // Stores the id of the document created in Contpaqi. documento here is either the
            // response or, for Exito 2 without Data, the request.
            programacionFactura.idDocumentoContpaq = documento.idDocumentoContpaqi;
            // The status starts as ERROR and changes to TIMBRADO only when the document was
            // stamped, so failed attempts are saved as well.
            programacionFactura.estatus = EstatusCfdi.ERROR;
            // Any Exito other than 2 stores the response's own Mensage, so the reason for an ERROR
            // is kept on the schedule.
            programacionFactura.mensaje = respuesta.Exito == 2 ? "Documento generado correctamente" : respuesta.Mensage;
            programacionFactura.usuarioModificacion = UsuarioLoginCache.username;
            programacionFactura.fechaModificacion = DateTime.Now;

            if (respuesta.Exito == 1 || respuesta.Exito == 2)
            {
                auditoriaModelo.guardar(null, $"FACTURAS {programacionFactura.consecutivo} - procesar archivos {respuesta.Mensage}");
                // A document that comes back not stamped keeps the ERROR status, and the schedule
                // is still saved below with the response message.
                if (documento.timbrado)
                {
                    programacionFactura.estatus = EstatusCfdi.TIMBRADO;

                    // Only the LOCAL setting moves the files and sends the mail. A failed file copy
                    // returns before actualizarProgramacionFactura, so the item is processed again
                    // on the next run.
                    if (documento.documentosGenerados && configuracion.tipo.Equals("LOCAL"))
                    {
                        auditoriaModelo.guardar(null, $"FACTURAS {programacionFactura.consecutivo} - antes de mover archivos");
                        if (!moverArchivosaRepositorio(documento))
                        {
                            return;
                        }
                        auditoriaModelo.guardar(null, $"FACTURAS {programacionFactura.consecutivo} - antes de enviar correo");
                        // The subject uses the consecutive number padded to six digits. The log
                        // lines above use five.
                        enviarCorreo(tipoElemento, consecutivo.ToString("000000"), $"{documento.serie}{documento.folio}", correo);
                    }
                }
            }
            auditoriaModelo.guardar(null, $"FACTURAS {programacionFactura.consecutivo} - antes de actualizar programacion");
            // The saved status is what procesarFacturas filters on next time, since it asks the
            // listing to leave out stamped items.
            cFDIComprobanteModelo.actualizarProgramacionFactura(programacionFactura);
            auditoriaModelo.guardar(null, $"FACTURAS {programacionFactura.consecutivo} - despues de actualizar programacion");
        }

        /// <summary>
        /// Mails the XML and PDF of one invoice. The attachment paths are SdkRutaComprobantes
        /// joined by plain concatenation to serie and folio, the same names
        /// moverArchivosaRepositorio copies to. For example, a ticket with consecutive "000042",
        /// serie "A" and folio "100" gets the subject "Comprobantes del ticket 000042" and
        /// attachments ending in "A100.xml" and "A100.pdf".
        /// </summary>
        private void enviarCorreo(TipoElemento tipoElemento, string consecutivo, string nombreArchivo, string correo)
        {
            List<string> archivos = new List<string>();
            archivos.Add($"{configuracion.SdkRutaComprobantes}{nombreArchivo}.xml");
            archivos.Add($"{configuracion.SdkRutaComprobantes}{nombreArchivo}.pdf");
            // The subject says ticket only for TICKET, and the body says pedido only for REMISION.
            // Any other type gets remisión in the subject and ticket in the body.
            Utils.enviarCorreo($"Comprobantes {(tipoElemento == TipoElemento.TICKET ? "del ticket" : "de la remisión")} {consecutivo}", $"Se le comparten los comprobantes CFDI del {(tipoElemento == TipoElemento.REMISION ? "pedido" : "ticket")} {consecutivo}", correo, archivos, configuracionCorreo, false, false, false);
        }

        /// <summary>
        /// Copies the stamped PDF and XML from the company's XML_SDK folder into the repository
        /// folder under serie plus folio. For example, with SdkRutaEmpresa "C:\Emp", serie "A" and
        /// folio "100", the PDF source is "C:\Emp\XML_SDK\A100.pdf". It returns false only when
        /// something inside the try throws.
        /// </summary>
        private bool moverArchivosaRepositorio(Documento documento)
        {
            string extension = "pdf";
            // No separator is added after SdkRutaComprobantes, so that setting must end with one.
            // The SDK path adds its own backslashes around XML_SDK.
            string archivoRepo = $"{configuracion.SdkRutaComprobantes}{documento.serie}{documento.folio}";
            string archivoCopia;
            try
            {
                archivoCopia = archivoRepo + "." + extension;
                string archivoSDK = $"{configuracion.SdkRutaEmpresa}\\XML_SDK\\{documento.serie}{documento.folio}";
                // The logged value is true when the repository copy is not there yet, not when it
                // exists.
                auditoriaModelo.guardar(null, $"FACTURAS {documento.consecutivoElemento} - existe pdf {!File.Exists(archivoCopia)}");
                // Each file is copied only if the SDK produced it and it is not already in the
                // repository. This lets a rerun go ahead without File.Copy failing on an existing
                // file.
                if (File.Exists(archivoSDK + ".pdf") && !File.Exists(archivoCopia))
                {
                    File.Copy(archivoSDK + ".pdf", archivoCopia);
                    // Called only on a file just copied; a copy that already existed is left as it
                    // is.
                    Utils.GrantAccess(archivoCopia);
                }

                // The same steps then run for the XML, reusing extension and archivoCopia.
                extension = "xml";
                archivoCopia = archivoRepo + "." + extension;
                auditoriaModelo.guardar(null, $"FACTURAS {documento.consecutivoElemento} - existe xml {!File.Exists(archivoCopia)}");
                if (File.Exists(archivoSDK + ".xml") && !File.Exists(archivoCopia))
                {
                    File.Copy(archivoSDK + ".xml", archivoCopia);
                    Utils.GrantAccess(archivoCopia);
                }
                
                // The method returns true even when neither file existed, so the email may go out
                // without its attachments.
                return true;
            }
            catch (Exception)
            {

            }
            // Reached only through the catch, which covers the copies, the access grants and the
            // audit calls alike.
            return false;
        }

        #endregion

        #region MIGRACIONES

        /// <summary>
        /// Hands the whole delivery note registration to one call with the picker date and the
        /// branch id, so a cancel cannot stop it midway. The shared model is not switched here and
        /// still holds the LOCAL connection that migrar set.
        /// </summary>
        void migrarRemisiones()
        {
            muestraOculta(lblMensaje, true);
            cambiarMensaje(lblMensaje, "Migrando remisiones locales");
            movimientoSucursalModelo.registrarRemisionSucursal(txtFechaInicio.Value, UsuarioLoginCache.sucursalActual.idSucursal);
            muestraOculta(lblMensaje, false);
        }

        /// <summary>
        /// These three helpers pass every change through delegados.modificarControles with their
        /// own option. They are called from the UI thread during invoices and from the worker
        /// thread during migration.
        /// </summary>
        void cambiarMensaje(Control control, string texto)
        {
            delegados.modificarControles(OpcionesModificarControles.MODIFICAR_MENSAJE, control, texto, true);
        }

        void activarDesactivar(Control control, bool activo)
        {
            delegados.modificarControles(OpcionesModificarControles.ACTIVAR_BOTON, control, "", activo);
        }

        void muestraOculta(Control cotrol, bool visible)
        {
            delegados.modificarControles(OpcionesModificarControles.VISIBLE, cotrol, "", visible);
        }

        /// <summary>
        /// Uploads local movements. It lists the branch's movements from the picker date and shows
        /// progress for each. Each movement is sent by codigoModelo to the matching helper in
        /// SUCURSAL mode, which reads LOCAL and writes INTERNET, and is then closed. Every handled
        /// code needs AFECTAR_INTERNET, and all but 34, 38 and 41 also need a parameter for their
        /// area.
        /// </summary>
        void migrar()
        {
            muestraOculta(lblMensaje, true);
            cambiarMensaje(lblMensaje, "Buscando movimientos para migrar");
            movimientoSucursalModelo.tipoConexion = TipoConexion.LOCAL;
            // The start date is passed as a yyMMdd integer. For example, 2024-03-07 becomes
            // 240307. Movements before that day are not listed.
            IEnumerable<MovimientoSucursal> movimientosSucursal = movimientoSucursalModelo.listaMovimientos(ModoMovimiento.SUCURSAL, int.Parse(txtFechaInicio.Value.ToString("yyMMdd")));
            // The count is taken once for the progress text, and i starts from 1. The third of ten
            // items shows "Migrando 3 de 10 Movimiento(s)" followed by its date and element text.
            int count = movimientosSucursal.Count(), i = 0;
            string elementoProcesar = "";
            foreach (MovimientoSucursal movimientoSucursal in movimientosSucursal)
            {
                // Checked before each item, so the item under way always finishes and is closed
                // before the loop stops.
                if (procesoCancelado)
                    break;
                i++;
                elementoProcesar = obtenerElementoProcesar(movimientoSucursal.codigoModelo, movimientoSucursal.idEntidad, movimientoSucursal.descripcion, movimientoSucursal.idSucursalOrigen);
                cambiarMensaje(lblMensaje, $"Migrando {i} de {count} Movimiento(s)\n{movimientoSucursal.fechaCreacion.ToShortDateString()}\n{elementoProcesar}");
                // Setting modoMovimiento to INTERNET and status 1 before the save marks the row as
                // uploaded. Status 1 is set here and then replaced by -1 at the end of the loop
                // body.
                movimientoSucursal.modoMovimiento = ModoMovimiento.INTERNET;
                movimientoSucursal.fechaModificacion = DateTime.Now;
                movimientoSucursal.estatus = 1;
                switch (movimientoSucursal.codigoModelo)
                {
                    case 10:
                        if (UsuarioLoginCache.parametrosActivos.Contains(Parametros.AFECTAR_INTERNET) && UsuarioLoginCache.parametrosActivos.Contains(Parametros.AFECTAR_INTERNET_EMPLEADOS))
                            migraDescargaEmpleado(movimientoSucursal, ModoMovimiento.SUCURSAL);
                        break;
                    case 11:
                        // Persons (11) and addresses (12) go up when any one of the client,
                        // supplier or employee parameters is active, unlike employees (10), which
                        // need the employee parameter itself.
                        if (UsuarioLoginCache.parametrosActivos.Contains(Parametros.AFECTAR_INTERNET) && (UsuarioLoginCache.parametrosActivos.Contains(Parametros.AFECTAR_INTERNET_CLIENTES) || UsuarioLoginCache.parametrosActivos.Contains(Parametros.AFECTAR_INTERNET_PROVEEDORES) || UsuarioLoginCache.parametrosActivos.Contains(Parametros.AFECTAR_INTERNET_EMPLEADOS)))
                            migraDescargaPersona(movimientoSucursal, ModoMovimiento.SUCURSAL);
                        break;
                    case 12:
                        if (UsuarioLoginCache.parametrosActivos.Contains(Parametros.AFECTAR_INTERNET) && (UsuarioLoginCache.parametrosActivos.Contains(Parametros.AFECTAR_INTERNET_CLIENTES) || UsuarioLoginCache.parametrosActivos.Contains(Parametros.AFECTAR_INTERNET_EMPLEADOS) || UsuarioLoginCache.parametrosActivos.Contains(Parametros.AFECTAR_INTERNET_PROVEEDORES)))
                            migraDescargaDomicilio(movimientoSucursal, ModoMovimiento.SUCURSAL);
                        break;
                    case 13:
                        if (UsuarioLoginCache.parametrosActivos.Contains(Parametros.AFECTAR_INTERNET) && UsuarioLoginCache.parametrosActivos.Contains(Parametros.AFECTAR_INTERNET_COLONIAS))
                            migraDescargaColonia(movimientoSucursal, ModoMovimiento.SUCURSAL);
                        break;
                    case 14:
                        if (UsuarioLoginCache.parametrosActivos.Contains(Parametros.AFECTAR_INTERNET) && UsuarioLoginCache.parametrosActivos.Contains(Parametros.AFECTAR_INTERNET_USUARIOS))
                            migraDescargaUsuario(movimientoSucursal, ModoMovimiento.SUCURSAL);
                        break;
                    case 15:
                        if (UsuarioLoginCache.parametrosActivos.Contains(Parametros.AFECTAR_INTERNET) && UsuarioLoginCache.parametrosActivos.Contains(Parametros.AFECTAR_INTERNET_CLIENTES))
                            migraDescargaCliente(movimientoSucursal, ModoMovimiento.SUCURSAL);
                        break;
                    case 17:
                        if (UsuarioLoginCache.parametrosActivos.Contains(Parametros.AFECTAR_INTERNET) && UsuarioLoginCache.parametrosActivos.Contains(Parametros.AFECTAR_INTERNET_UBICACIONES))
                            migraDescargaUbicacion(movimientoSucursal, ModoMovimiento.SUCURSAL);
                        break;
                    case 18:
                        if (UsuarioLoginCache.parametrosActivos.Contains(Parametros.AFECTAR_INTERNET) && UsuarioLoginCache.parametrosActivos.Contains(Parametros.AFECTAR_INTERNET_PROVEEDORES))
                            migraDescargaProveedor(movimientoSucursal, ModoMovimiento.SUCURSAL);
                        break;
                    case 19:
                        if (UsuarioLoginCache.parametrosActivos.Contains(Parametros.AFECTAR_INTERNET) && UsuarioLoginCache.parametrosActivos.Contains(Parametros.AFECTAR_INTERNET_CAMIONES))
                            migraDescargaCamion(movimientoSucursal, ModoMovimiento.SUCURSAL);
                        break;
                    case 20:
                        if (UsuarioLoginCache.parametrosActivos.Contains(Parametros.AFECTAR_INTERNET) && UsuarioLoginCache.parametrosActivos.Contains(Parametros.AFECTAR_INTERNET_PRODUCTOS))
                            migraDescargaProducto(movimientoSucursal, ModoMovimiento.SUCURSAL);
                        break;
                    case 34:
                        // Codes 34, 38 and 41 need only AFECTAR_INTERNET, with no area parameter.
                        if (UsuarioLoginCache.parametrosActivos.Contains(Parametros.AFECTAR_INTERNET))
                            migraDescargaSaldoFavor(movimientoSucursal, ModoMovimiento.SUCURSAL);
                        break;
                    case 35:
                        if (UsuarioLoginCache.parametrosActivos.Contains(Parametros.AFECTAR_INTERNET) && UsuarioLoginCache.parametrosActivos.Contains(Parametros.AFECTAR_INTERNET_CLIENTES))
                            migraDescargaTelefono(movimientoSucursal, ModoMovimiento.SUCURSAL);
                        break;
                    case 36:
                        if (UsuarioLoginCache.parametrosActivos.Contains(Parametros.AFECTAR_INTERNET) && UsuarioLoginCache.parametrosActivos.Contains(Parametros.AFECTAR_INTERNET_PRODUCTOS))
                            migraDescargaProveedorProducto(movimientoSucursal, ModoMovimiento.SUCURSAL);
                        break;
                    case 38:
                        if (UsuarioLoginCache.parametrosActivos.Contains(Parametros.AFECTAR_INTERNET))
                            migraDescargaVale(movimientoSucursal, ModoMovimiento.SUCURSAL);
                        break;
                    case 39:
                        if (UsuarioLoginCache.parametrosActivos.Contains(Parametros.AFECTAR_INTERNET) && UsuarioLoginCache.parametrosActivos.Contains(Parametros.AFECTAR_INTERNET_PRODUCTOS))
                            migraDescargaPromocion(movimientoSucursal, ModoMovimiento.SUCURSAL);
                        break;
                    case 40:
                        if (UsuarioLoginCache.parametrosActivos.Contains(Parametros.AFECTAR_INTERNET) && UsuarioLoginCache.parametrosActivos.Contains(Parametros.AFECTAR_INTERNET_CLIENTES))
                            migraDescargaIncidenciaCliente(movimientoSucursal, ModoMovimiento.SUCURSAL);
                        break;
                    case 41:
                        if (UsuarioLoginCache.parametrosActivos.Contains(Parametros.AFECTAR_INTERNET))
                            migraDescargaMovimientoSaldoFavor(movimientoSucursal, ModoMovimiento.SUCURSAL);
                        break;
                    case 81:
                        if (UsuarioLoginCache.parametrosActivos.Contains(Parametros.AFECTAR_INTERNET) && UsuarioLoginCache.parametrosActivos.Contains(Parametros.AFECTAR_INTERNET_CLIENTES))
                            migraDescargaDatosFiscales(movimientoSucursal, ModoMovimiento.SUCURSAL);
                        break;
                    case 83:
                        if (UsuarioLoginCache.parametrosActivos.Contains(Parametros.AFECTAR_INTERNET) && UsuarioLoginCache.parametrosActivos.Contains(Parametros.AFECTAR_INTERNET_CLIENTES))
                            migraDescargaColoniasFiscales(movimientoSucursal, ModoMovimiento.SUCURSAL);
                        break;
                    case 84:
                        if (UsuarioLoginCache.parametrosActivos.Contains(Parametros.AFECTAR_INTERNET) && UsuarioLoginCache.parametrosActivos.Contains(Parametros.AFECTAR_INTERNET_PRODUCTOS))
                            migraDescargaPaquetes(movimientoSucursal, ModoMovimiento.SUCURSAL);
                        break;
                    case 37:
                        if (UsuarioLoginCache.parametrosActivos.Contains(Parametros.AFECTAR_INTERNET) && UsuarioLoginCache.parametrosActivos.Contains(Parametros.AFECTAR_INTERNET_CLIENTES))
                            migraDescargaCreditos(movimientoSucursal, ModoMovimiento.SUCURSAL);
                        break;
                    case 86:
                        if (UsuarioLoginCache.parametrosActivos.Contains(Parametros.AFECTAR_INTERNET) && UsuarioLoginCache.parametrosActivos.Contains(Parametros.AFECTAR_INTERNET_CLIENTES))
                            migraDescargaMovimientosCreditos(movimientoSucursal, ModoMovimiento.SUCURSAL);
                        break;
                    case 93:
                        if (UsuarioLoginCache.parametrosActivos.Contains(Parametros.AFECTAR_INTERNET) && UsuarioLoginCache.parametrosActivos.Contains(Parametros.AFECTAR_INTERNET_PRODUCTOS))
                            migraDescargaMovimientosUniformes(movimientoSucursal, ModoMovimiento.SUCURSAL);
                        break;
                    // These codes are listed but do nothing here. Apart from the status update
                    // below, they behave like codes not listed at all.
                    case 16: break;
                    case 21: break;
                    case 22: break;
                    case 23: break;
                    case 24: break;
                    case 25: break;
                    case 26: break;
                    case 27: break;
                    case 28: break;
                    case 29: break;
                    case 30: break;
                    case 31: break;
                    case 32: break;
                    case 33: break;
                    case 82: break;
                    case 85: break;
                }
                // The movement is marked with status -1 and saved whether its case did anything or
                // not. A code that is switched off by parameters, or not listed at all, is still
                // closed and will not be tried again on a later run.
                movimientoSucursal.estatus = -1;
                // Saved through movimientoSucursalModelo, which is still on the LOCAL connection
                // set before the listing. The helpers above use their own model instances and
                // never change it.
                movimientoSucursalModelo.actualizar(movimientoSucursal);
            }
            muestraOculta(lblMensaje, false);
        }

        /// <summary>
        /// Code 93. Upload needs the products parameter, while descargar calls it with no parameter
        /// check.
        /// </summary>
        void migraDescargaMovimientosUniformes(MovimientoSucursal movimientoSucursal, ModoMovimiento modoMovimiento)
        {
            UniformeModelo uniformeModelo = new UniformeModelo();
            // Every migraDescarga helper follows the same pattern. It reads the entity from the
            // source connection (LOCAL when uploading, INTERNET when downloading), then switches
            // the same model to the opposite connection before saving. If the two assignments are
            // swapped, the record is written back to the place it was read from.
            uniformeModelo.tipoConexion = modoMovimiento == ModoMovimiento.SUCURSAL ? TipoConexion.LOCAL : TipoConexion.INTERNET;
            Uniforme uniforme = uniformeModelo.uniformePorId(movimientoSucursal.idEntidad);
            if (uniforme != null)
            {
                uniformeModelo.tipoConexion = modoMovimiento == ModoMovimiento.SUCURSAL ? TipoConexion.INTERNET : TipoConexion.LOCAL;
                uniforme.movimientoSucursal = movimientoSucursal;
                uniformeModelo.guardaMigradoDescargado(uniforme, movimientoSucursal.tipoMovimiento);
            }
        }

        /// <summary>
        /// Code 86. Reads one credit movement by id with the credit model, the same model
        /// migraDescargaCreditos uses for whole credits.
        /// </summary>
        void migraDescargaMovimientosCreditos(MovimientoSucursal movimientoSucursal, ModoMovimiento modoMovimiento)
        {
            CreditoModelo creditoModelo = new CreditoModelo();
            creditoModelo.tipoConexion = modoMovimiento == ModoMovimiento.SUCURSAL ? TipoConexion.LOCAL : TipoConexion.INTERNET;
            MovimientosCredito movimientosCredito = creditoModelo.obtenerMovimientoCreditoPorId(movimientoSucursal.idEntidad);
            if (movimientosCredito != null)
            {
                creditoModelo.tipoConexion = modoMovimiento == ModoMovimiento.SUCURSAL ? TipoConexion.INTERNET : TipoConexion.LOCAL;
                movimientosCredito.movimientoSucursal = movimientoSucursal;
                creditoModelo.guardaMigradoDescargado(movimientosCredito, movimientoSucursal.tipoMovimiento);
            }
        }

        /// <summary>
        /// Builds the progress text for one movement from its code, entity id, description and
        /// origin branch. A code with no name here, listed or not, gives an empty name; for
        /// example, code 16 with id 5, "Baja" and origin 2 gives "[:5 - Baja - Origen:2]".
        /// </summary>
        string obtenerElementoProcesar(int codigoModelo, long idEntidad, string descripcionMovimiento, long idSucursalOrigen)
        {
            string descripcion = "";
            string elemento = "";
            switch (codigoModelo)
            {
                case 10:
                    elemento = "Empleado";
                    break;
                case 11:
                    elemento = "Persona";
                    break;
                case 12:
                    elemento = "Domicilio";
                    break;
                case 13:
                    elemento = "Colonia";
                    break;
                case 14:
                    elemento = "Usuario";
                    break;
                case 15:
                    elemento = "Cliente";
                    break;
                case 17:
                    elemento = "Ubicacion";
                    break;
                case 18:
                    elemento = "Proveedor";
                    break;
                case 19:
                    elemento = "Camion";
                    break;
                case 20:
                    elemento = "Producto";
                    break;
                case 34:
                    elemento = "Saldo a Favor";
                    break;
                case 35:
                    elemento = "Telefono de Cliente";
                    break;
                case 36:
                    elemento = "Proveedor de Producto";
                    break;
                case 38:
                    elemento = "Vales";
                    break;
                case 39:
                    elemento = "Promociones";
                    break;
                case 40:
                    elemento = "Incidencia de Cliente";
                    break;
                case 41:
                    elemento = "Movimientode Saldo a Favor";
                    break;
                case 81:
                    elemento = "Datos Fiscales de Cliente";
                    break;
                case 83:
                    elemento = "Colonia Fiscal";
                    break;
                case 84:
                    elemento = "Paquete";
                    break;
                case 86:
                    elemento = "Créditos";
                    break;
                case 16: break;
                case 21: break;
                case 22: break;
                case 23: break;
                case 24: break;
                case 25: break;
                case 26: break;
                case 27: break;
                case 28: break;
                case 29: break;
                case 30: break;
                case 31: break;
                case 32: break;
                case 33: break;
                case 37: break;
                case 82: break;
                case 85: break;
            }
            // The text shown for each movement. For example, code 15, id 42, "Alta", origin 3
            // gives "[Cliente:42 - Alta - Origen:3]".
            descripcion = $"[{elemento}:{idEntidad} - {descripcionMovimiento} - Origen:{idSucursalOrigen}]";
            return descripcion;
        }

        /// <summary>
        /// Code 41. Uses the same model type as migraDescargaSaldoFavor but reads a single balance
        /// movement and saves it with guardaMigradoDescargadoMovimientoSaldo.
        /// </summary>
        void migraDescargaMovimientoSaldoFavor(MovimientoSucursal movimientoSucursal, ModoMovimiento modoMovimiento)
        {
            SaldoFavorModelo saldoFavorModelo = new SaldoFavorModelo();
            saldoFavorModelo.tipoConexion = modoMovimiento == ModoMovimiento.SUCURSAL ? TipoConexion.LOCAL : TipoConexion.INTERNET;
            MovimientosSaldoFavor movimientosSaldoFavor = saldoFavorModelo.movimientoSaldoFavorPorId(movimientoSucursal.idEntidad);
            if (movimientosSaldoFavor != null)
            {
                saldoFavorModelo.tipoConexion = modoMovimiento == ModoMovimiento.SUCURSAL ? TipoConexion.INTERNET : TipoConexion.LOCAL;
                movimientosSaldoFavor.movimientoSucursal = movimientoSucursal;
                saldoFavorModelo.guardaMigradoDescargadoMovimientoSaldo(movimientosSaldoFavor, movimientoSucursal.tipoMovimiento);
            }
        }

        /// <summary>
        /// Code 34. Reads the balance record itself and saves it with
        /// guardaMigradoDescargadoSaldoFavor; migrar sends it with only AFECTAR_INTERNET active.
        /// </summary>
        void migraDescargaSaldoFavor(MovimientoSucursal movimientoSucursal, ModoMovimiento modoMovimiento)
        {
            SaldoFavorModelo saldoFavorModelo = new SaldoFavorModelo();
            saldoFavorModelo.tipoConexion = modoMovimiento == ModoMovimiento.SUCURSAL ? TipoConexion.LOCAL : TipoConexion.INTERNET;
            SaldoFavor saldoFavor = saldoFavorModelo.saldoFavorPorId(movimientoSucursal.idEntidad);
            if (saldoFavor != null)
            {
                saldoFavorModelo.tipoConexion = modoMovimiento == ModoMovimiento.SUCURSAL ? TipoConexion.INTERNET : TipoConexion.LOCAL;
                saldoFavor.movimientoSucursal = movimientoSucursal;
                saldoFavorModelo.guardaMigradoDescargadoSaldoFavor(saldoFavor, movimientoSucursal.tipoMovimiento);
            }
        }

        /// <summary>
        /// Code 40. Client incidences go through ClienteModelo, whose guardaMigradoDescargado is
        /// also called in this class with Cliente and DatosFiscales objects.
        /// </summary>
        void migraDescargaIncidenciaCliente(MovimientoSucursal movimientoSucursal, ModoMovimiento modoMovimiento)
        {
            ClienteModelo clienteModelo = new ClienteModelo();
            clienteModelo.tipoConexion = modoMovimiento == ModoMovimiento.SUCURSAL ? TipoConexion.LOCAL : TipoConexion.INTERNET;
            IncidenciaCliente incidenciaCliente = clienteModelo.incidenciaClientePorId(movimientoSucursal.idEntidad);
            if (incidenciaCliente != null)
            {
                clienteModelo.tipoConexion = modoMovimiento == ModoMovimiento.SUCURSAL ? TipoConexion.INTERNET : TipoConexion.LOCAL;
                incidenciaCliente.movimientoSucursal = movimientoSucursal;
                clienteModelo.guardaMigradoDescargado(incidenciaCliente, movimientoSucursal.tipoMovimiento);
            }
        }

        /// <summary>
        /// Code 39. Promotions go up only with the products parameter.
        /// </summary>
        void migraDescargaPromocion(MovimientoSucursal movimientoSucursal, ModoMovimiento modoMovimiento)
        {
            PromocionModelo promocionModelo = new PromocionModelo();
            promocionModelo.tipoConexion = modoMovimiento == ModoMovimiento.SUCURSAL ? TipoConexion.LOCAL : TipoConexion.INTERNET;
            Promocion promocion = promocionModelo.promocionPorId(movimientoSucursal.idEntidad);
            if (promocion != null)
            {
                promocionModelo.tipoConexion = modoMovimiento == ModoMovimiento.SUCURSAL ? TipoConexion.INTERNET : TipoConexion.LOCAL;
                promocion.movimientoSucursal = movimientoSucursal;
                promocionModelo.guardaMigradoDescargado(promocion, movimientoSucursal.tipoMovimiento);
            }
        }

        /// <summary>
        /// Code 10. On upload, employees need both AFECTAR_INTERNET and the employee parameter.
        /// </summary>
        void migraDescargaEmpleado(MovimientoSucursal movimientoSucursal, ModoMovimiento modoMovimiento)
        {
            EmpleadoModelo empleadoModelo = new EmpleadoModelo();
            empleadoModelo.tipoConexion = modoMovimiento == ModoMovimiento.SUCURSAL ? TipoConexion.LOCAL : TipoConexion.INTERNET;
            Empleado empleado = empleadoModelo.empleadoPorId(movimientoSucursal.idEntidad);
            if (empleado != null)
            {
                empleadoModelo.tipoConexion = modoMovimiento == ModoMovimiento.SUCURSAL ? TipoConexion.INTERNET : TipoConexion.LOCAL;
                empleado.movimientoSucursal = movimientoSucursal;
                empleadoModelo.guardaMigradoDescargado(empleado, movimientoSucursal.tipoMovimiento);
            }
        }

        /// <summary>
        /// Code 11. If the person is not found at the source, nothing is saved, but migrar still
        /// closes the movement.
        /// </summary>
        void migraDescargaPersona(MovimientoSucursal movimientoSucursal, ModoMovimiento modoMovimiento)
        {
            PersonaModelo personaModelo = new PersonaModelo();
            personaModelo.tipoConexion = modoMovimiento == ModoMovimiento.SUCURSAL ? TipoConexion.LOCAL : TipoConexion.INTERNET;
            Persona persona = personaModelo.personaPorId(movimientoSucursal.idEntidad);
            if (persona != null)
            {
                personaModelo.tipoConexion = modoMovimiento == ModoMovimiento.SUCURSAL ? TipoConexion.INTERNET : TipoConexion.LOCAL;
                persona.movimientoSucursal = movimientoSucursal;
                personaModelo.guardaMigradoDescargado(persona, movimientoSucursal.tipoMovimiento);
            }
        }

        /// <summary>
        /// Code 12. A missing address is skipped, with nothing written to the destination.
        /// </summary>
        void migraDescargaDomicilio(MovimientoSucursal movimientoSucursal, ModoMovimiento modoMovimiento)
        {
            DomicilioModelo domicilioModelo = new DomicilioModelo();
            domicilioModelo.tipoConexion = modoMovimiento == ModoMovimiento.SUCURSAL ? TipoConexion.LOCAL : TipoConexion.INTERNET;
            Domicilio domicilio = domicilioModelo.domicilioPorId(movimientoSucursal.idEntidad);
            if (domicilio != null)
            {
                domicilioModelo.tipoConexion = modoMovimiento == ModoMovimiento.SUCURSAL ? TipoConexion.INTERNET : TipoConexion.LOCAL;
                domicilio.movimientoSucursal = movimientoSucursal;
                domicilioModelo.guardaMigradoDescargado(domicilio, movimientoSucursal.tipoMovimiento);
            }
        }

        /// <summary>
        /// Code 13; needs the AFECTAR_INTERNET_COLONIAS parameter on upload.
        /// </summary>
        void migraDescargaColonia(MovimientoSucursal movimientoSucursal, ModoMovimiento modoMovimiento)
        {
            ColoniaModelo coloniaModelo = new ColoniaModelo();
            coloniaModelo.tipoConexion = modoMovimiento == ModoMovimiento.SUCURSAL ? TipoConexion.LOCAL : TipoConexion.INTERNET;
            Colonia colonia = coloniaModelo.coloniaPorId(movimientoSucursal.idEntidad);
            if (colonia != null)
            {
                coloniaModelo.tipoConexion = modoMovimiento == ModoMovimiento.SUCURSAL ? TipoConexion.INTERNET : TipoConexion.LOCAL;
                colonia.movimientoSucursal = movimientoSucursal;
                coloniaModelo.guardaMigradoDescargado(colonia, movimientoSucursal.tipoMovimiento);
            }
        }

        /// <summary>
        /// Code 14; needs the AFECTAR_INTERNET_USUARIOS parameter on upload.
        /// </summary>
        void migraDescargaUsuario(MovimientoSucursal movimientoSucursal, ModoMovimiento modoMovimiento)
        {
            UsuarioModelo usuarioModelo = new UsuarioModelo();
            usuarioModelo.tipoConexion = modoMovimiento == ModoMovimiento.SUCURSAL ? TipoConexion.LOCAL : TipoConexion.INTERNET;
            Usuario usuario = usuarioModelo.usuarioPorId(movimientoSucursal.idEntidad);
            if (usuario != null)
            {
                usuarioModelo.tipoConexion = modoMovimiento == ModoMovimiento.SUCURSAL ? TipoConexion.INTERNET : TipoConexion.LOCAL;
                usuario.movimientoSucursal = movimientoSucursal;
                usuarioModelo.guardaMigradoDescargado(usuario, movimientoSucursal.tipoMovimiento);
            }
        }

        /// <summary>
        /// Code 15. Reads the client by id and saves it through a fresh client model, not the
        /// form's clienteModeloFacturas.
        /// </summary>
        void migraDescargaCliente(MovimientoSucursal movimientoSucursal, ModoMovimiento modoMovimiento)
        {
            ClienteModelo clienteModelo = new ClienteModelo();
            clienteModelo.tipoConexion = modoMovimiento == ModoMovimiento.SUCURSAL ? TipoConexion.LOCAL : TipoConexion.INTERNET;
            Cliente cliente = clienteModelo.clientePorId(movimientoSucursal.idEntidad);
            if (cliente != null)
            {
                clienteModelo.tipoConexion = modoMovimiento == ModoMovimiento.SUCURSAL ? TipoConexion.INTERNET : TipoConexion.LOCAL;
                cliente.movimientoSucursal = movimientoSucursal;
                clienteModelo.guardaMigradoDescargado(cliente, movimientoSucursal.tipoMovimiento);
            }
        }

        /// <summary>
        /// Code 35. Only a BAJA gets a stub when the phone is missing. Any other movement type
        /// whose phone is not found is skipped.
        /// </summary>
        void migraDescargaTelefono(MovimientoSucursal movimientoSucursal, ModoMovimiento modoMovimiento)
        {
            TelefonoModelo telefonoModelo = new TelefonoModelo();
            telefonoModelo.tipoConexion = modoMovimiento == ModoMovimiento.SUCURSAL ? TipoConexion.LOCAL : TipoConexion.INTERNET;
            Telefono telefono = telefonoModelo.telefonoPorId(movimientoSucursal.idEntidad);
            // When a phone was deleted at the source, the read returns null. A stub carrying only
            // the id is built so that the BAJA can still be applied at the destination.
            if (telefono == null && movimientoSucursal.tipoMovimiento == TipoMovimiento.BAJA)
            {
                telefono = new Telefono { idTelefono = movimientoSucursal.idEntidad };
            }
            if (telefono != null)
            {
                telefonoModelo.tipoConexion = modoMovimiento == ModoMovimiento.SUCURSAL ? TipoConexion.INTERNET : TipoConexion.LOCAL;
                telefono.movimientoSucursal = movimientoSucursal;
                telefonoModelo.guardaMigradoDescargado(telefono, movimientoSucursal.tipoMovimiento);
            }
        }
        /// <summary>
        /// Code 81. The entity id is passed as the second argument of obtenerDatosFiscales, the
        /// position procesarProgramacion uses for idDatosFiscales.
        /// </summary>
        void migraDescargaDatosFiscales(MovimientoSucursal movimientoSucursal, ModoMovimiento modoMovimiento)
        {
            ClienteModelo clienteModelo = new ClienteModelo();
            clienteModelo.tipoConexion = modoMovimiento == ModoMovimiento.SUCURSAL ? TipoConexion.LOCAL : TipoConexion.INTERNET;
            DatosFiscales datosFiscales = clienteModelo.obtenerDatosFiscales(0, movimientoSucursal.idEntidad, true, "", false);
            if (datosFiscales != null)
            {
                clienteModelo.tipoConexion = modoMovimiento == ModoMovimiento.SUCURSAL ? TipoConexion.INTERNET : TipoConexion.LOCAL;
                datosFiscales.movimientoSucursal = movimientoSucursal;
                clienteModelo.guardaMigradoDescargado(datosFiscales, movimientoSucursal.tipoMovimiento);
            }
        }

        /// <summary>
        /// Code 83. The entity is read as a CfdiCodigoPostal by id from the invoicing catalogue
        /// model.
        /// </summary>
        void migraDescargaColoniasFiscales(MovimientoSucursal movimientoSucursal, ModoMovimiento modoMovimiento)
        {
            CatalogosFacturacionModelo catalogosFacturacionModelo = new CatalogosFacturacionModelo();
            catalogosFacturacionModelo.tipoConexion = modoMovimiento == ModoMovimiento.SUCURSAL ? TipoConexion.LOCAL : TipoConexion.INTERNET;
            CfdiCodigoPostal cfdiCodigoPostal = catalogosFacturacionModelo.codigoPostalPorId(movimientoSucursal.idEntidad);
            if (cfdiCodigoPostal != null)
            {
                catalogosFacturacionModelo.tipoConexion = modoMovimiento == ModoMovimiento.SUCURSAL ? TipoConexion.INTERNET : TipoConexion.LOCAL;
                cfdiCodigoPostal.movimientoSucursal = movimientoSucursal;
                catalogosFacturacionModelo.guardaMigradoDescargado(cfdiCodigoPostal, movimientoSucursal.tipoMovimiento);
            }
        }

        /// <summary>
        /// Code 84. The package is looked up by id, with null as the second argument and false as
        /// the third.
        /// </summary>
        void migraDescargaPaquetes(MovimientoSucursal movimientoSucursal, ModoMovimiento modoMovimiento)
        {
            PaqueteModelo paqueteModelo = new PaqueteModelo();
            paqueteModelo.tipoConexion = modoMovimiento == ModoMovimiento.SUCURSAL ? TipoConexion.LOCAL : TipoConexion.INTERNET;
            Paquete paquete = paqueteModelo.buscarPaquetePorIdCodigo(movimientoSucursal.idEntidad, null, false);
            if (paquete != null)
            {
                paqueteModelo.tipoConexion = modoMovimiento == ModoMovimiento.SUCURSAL ? TipoConexion.INTERNET : TipoConexion.LOCAL;
                paquete.movimientoSucursal = movimientoSucursal;
                paqueteModelo.guardaMigradoDescargado(paquete, movimientoSucursal.tipoMovimiento);
            }
        }

        /// <summary>
        /// Code 37. The credit is found with buscarSaldoCliente, with the entity id as the third
        /// argument and 0 and DateTime.MinValue as the first two.
        /// </summary>
        void migraDescargaCreditos(MovimientoSucursal movimientoSucursal, ModoMovimiento modoMovimiento)
        {
            CreditoModelo creditoModelo = new CreditoModelo();
            creditoModelo.tipoConexion = modoMovimiento == ModoMovimiento.SUCURSAL ? TipoConexion.LOCAL : TipoConexion.INTERNET;
            Credito credito = creditoModelo.buscarSaldoCliente(0, DateTime.MinValue, movimientoSucursal.idEntidad, true);
            if (credito != null)
            {
                creditoModelo.tipoConexion = modoMovimiento == ModoMovimiento.SUCURSAL ? TipoConexion.INTERNET : TipoConexion.LOCAL;
                credito.movimientoSucursal = movimientoSucursal;
                creditoModelo.guardaMigradoDescargado(credito, movimientoSucursal.tipoMovimiento);
            }
        }

        /// <summary>
        /// Code 38; goes up with only AFECTAR_INTERNET active.
        /// </summary>
        void migraDescargaVale(MovimientoSucursal movimientoSucursal, ModoMovimiento modoMovimiento)
        {
            ValeModelo valeModelo = new ValeModelo();
            valeModelo.tipoConexion = modoMovimiento == ModoMovimiento.SUCURSAL ? TipoConexion.LOCAL : TipoConexion.INTERNET;
            Vale vale = valeModelo.valePorId(movimientoSucursal.idEntidad);
            if (vale != null)
            {
                valeModelo.tipoConexion = modoMovimiento == ModoMovimiento.SUCURSAL ? TipoConexion.INTERNET : TipoConexion.LOCAL;
                vale.movimientoSucursal = movimientoSucursal;
                valeModelo.guardaMigradoDescargado(vale, movimientoSucursal.tipoMovimiento);
            }
        }

        /// <summary>
        /// Code 18; needs the AFECTAR_INTERNET_PROVEEDORES parameter on upload.
        /// </summary>
        void migraDescargaProveedor(MovimientoSucursal movimientoSucursal, ModoMovimiento modoMovimiento)
        {
            ProveedorModelo proveedorModelo = new ProveedorModelo();
            proveedorModelo.tipoConexion = modoMovimiento == ModoMovimiento.SUCURSAL ? TipoConexion.LOCAL : TipoConexion.INTERNET;
            Proveedor proveedor = proveedorModelo.proveedorPorId(movimientoSucursal.idEntidad);
            if (proveedor != null)
            {
                proveedorModelo.tipoConexion = modoMovimiento == ModoMovimiento.SUCURSAL ? TipoConexion.INTERNET : TipoConexion.LOCAL;
                proveedor.movimientoSucursal = movimientoSucursal;
                proveedorModelo.guardaMigradoDescargado(proveedor, movimientoSucursal.tipoMovimiento);
            }
        }

        /// <summary>
        /// Code 36; goes up only with the products parameter, like products themselves.
        /// </summary>
        void migraDescargaProveedorProducto(MovimientoSucursal movimientoSucursal, ModoMovimiento modoMovimiento)
        {
            ProveedorProductoModelo proveedorProductoModelo = new ProveedorProductoModelo();
            proveedorProductoModelo.tipoConexion = modoMovimiento == ModoMovimiento.SUCURSAL ? TipoConexion.LOCAL : TipoConexion.INTERNET;
            ProveedorProducto proveedorProducto = proveedorProductoModelo.proveedorProductoPorId(movimientoSucursal.idEntidad);
            // The same rule as for phones applies: a deleted supplier-product link is passed on as
            // a stub that has only its id.
            if (proveedorProducto == null && movimientoSucursal.tipoMovimiento == TipoMovimiento.BAJA)
            {
                proveedorProducto = new ProveedorProducto { idProveedorProducto = movimientoSucursal.idEntidad };
            }
            if (proveedorProducto != null)
            {
                proveedorProductoModelo.tipoConexion = modoMovimiento == ModoMovimiento.SUCURSAL ? TipoConexion.INTERNET : TipoConexion.LOCAL;
                proveedorProducto.movimientoSucursal = movimientoSucursal;
                proveedorProductoModelo.guardaMigradoDescargado(proveedorProducto, movimientoSucursal.tipoMovimiento);
            }
        }

        /// <summary>
        /// Code 19; needs the AFECTAR_INTERNET_CAMIONES parameter on upload.
        /// </summary>
        void migraDescargaCamion(MovimientoSucursal movimientoSucursal, ModoMovimiento modoMovimiento)
        {
            CamionModelo camionModelo = new CamionModelo();
            camionModelo.tipoConexion = modoMovimiento == ModoMovimiento.SUCURSAL ? TipoConexion.LOCAL : TipoConexion.INTERNET;
            Camion camion = camionModelo.camionPorId(movimientoSucursal.idEntidad);
            if (camion != null)
            {
                camionModelo.tipoConexion = modoMovimiento == ModoMovimiento.SUCURSAL ? TipoConexion.INTERNET : TipoConexion.LOCAL;
                camion.movimientoSucursal = movimientoSucursal;
                camionModelo.guardaMigradoDescargado(camion, movimientoSucursal.tipoMovimiento);
            }
        }

        /// <summary>
        /// Code 20. Image movements and row movements take separate paths; for a row, the product
        /// is read by id together with the origin branch id.
        /// </summary>
        void migraDescargaProducto(MovimientoSucursal movimientoSucursal, ModoMovimiento modoMovimiento)
        {
            ProductoModelo productoModelo = new ProductoModelo();
            productoModelo.tipoConexion = modoMovimiento == ModoMovimiento.SUCURSAL ? TipoConexion.LOCAL : TipoConexion.INTERNET;
            // An IMAGEN movement carries no product row. The image is moved on its own, in the
            // same direction as the movement, and then an empty Producto carrying only the
            // movement is saved to record it.
            if (movimientoSucursal.tipoMovimiento == TipoMovimiento.IMAGEN)
            {
                if (modoMovimiento == ModoMovimiento.SUCURSAL)
                {
                    productoModelo.subirImagen(movimientoSucursal.idEntidad);
                }
                else
                {
                    productoModelo.bajarImagen(movimientoSucursal.idEntidad);
                }
                productoModelo.guardaMigradoDescargado(new Producto { movimientoSucursal = movimientoSucursal }, movimientoSucursal.tipoMovimiento);
            }
            else
            {
                // A product not found at the source is skipped. An image movement is always saved,
                // since it does not depend on this read.
                Producto producto = productoModelo.productoPorId(movimientoSucursal.idEntidad, movimientoSucursal.idSucursalOrigen);
                if (producto != null)
                {
                    // Only on download is the per-branch product data rebuilt for this branch,
                    // using the values read from the central database.
                    if (modoMovimiento == ModoMovimiento.INTERNET)
                    {
                        // The per-branch fields come from the values read from the central
                        // connection, and the branch id is the current one. For example, a product
                        // read with existencia 12 gets a ProductoSucursal with existencia 12 for
                        // this branch.
                        producto.productoSucursal = new ProductoSucursal
                        {
                            idProducto = producto.idProducto,
                            idSucursal = UsuarioLoginCache.sucursalActual.idSucursal,
                            reorden = producto.reorden,
                            existencia = producto.existencia,
                            ubicacion = producto.ubicacion,
                            estatus = producto.estatus,
                            fechaModificacion = DateTime.Now,
                            promedioVentaDiario = producto.promedioVentaDiario,
                            clasificacion = producto.clasificacion
                        };
                    }

                    productoModelo.tipoConexion = modoMovimiento == ModoMovimiento.SUCURSAL ? TipoConexion.INTERNET : TipoConexion.LOCAL;
                    producto.movimientoSucursal = movimientoSucursal;
                    // This flag is set only for an update from the central database, which keeps
                    // this branch's stock, location and reorder point. It relies on productoSucursal
                    // having been filled in just above, which always happens in INTERNET mode.
                    if (modoMovimiento == ModoMovimiento.INTERNET && movimientoSucursal.tipoMovimiento == TipoMovimiento.ACTUALIZACION)
                    {
                        producto.vieneDeActualizacionInternet = true;
                        producto.productoSucursal.vieneDeActualizacionInternet = true;
                    }
                    productoModelo.guardaMigradoDescargado(producto, movimientoSucursal.tipoMovimiento);
                }
            }

        }

        /// <summary>
        /// Code 17; goes up only with the AFECTAR_INTERNET_UBICACIONES parameter.
        /// </summary>
        void migraDescargaUbicacion(MovimientoSucursal movimientoSucursal, ModoMovimiento modoMovimiento)
        {
            UbicacionModelo ubicacionModelo = new UbicacionModelo();
            ubicacionModelo.tipoConexion = modoMovimiento == ModoMovimiento.SUCURSAL ? TipoConexion.LOCAL : TipoConexion.INTERNET;
            Ubicacion ubicacion = ubicacionModelo.ubicacionPorId(movimientoSucursal.idEntidad);
            if (ubicacion != null)
            {
                ubicacionModelo.tipoConexion = modoMovimiento == ModoMovimiento.SUCURSAL ? TipoConexion.INTERNET : TipoConexion.LOCAL;
                ubicacion.movimientoSucursal = movimientoSucursal;
                ubicacionModelo.guardaMigradoDescargado(ubicacion, movimientoSucursal.tipoMovimiento);
            }
        }

        /// <summary>
        /// Downloads central movements. It lists movements in INTERNET mode from the picker date
        /// and applies each one not already run locally, through the same helpers in INTERNET mode,
        /// which read from the central connection and write locally. Unlike migrar, it checks no
        /// parameter and makes no actualizar call. The marked movement reaches the save only as the
        /// entity's movimientoSucursal.
        /// </summary>
        void descargar()
        {
            muestraOculta(lblMensaje, true);
            cambiarMensaje(lblMensaje, "Buscando movimientos para descargar");
            // Must be set before the listing so that central movements are read, because migrar
            // left the model on LOCAL. The yyMMdd cut-off below is the same one migrar uses.
            movimientoSucursalModelo.tipoConexion = TipoConexion.INTERNET;
            IEnumerable<MovimientoSucursal> movimientosInternet = movimientoSucursalModelo.listaMovimientos(ModoMovimiento.INTERNET, int.Parse(txtFechaInicio.Value.ToString("yyMMdd")));
            int count = movimientosInternet.Count(), i = 0;
            string elementoProcesar = "";
            foreach (MovimientoSucursal movimientoInternet in movimientosInternet)
            {
                if (procesoCancelado)
                    break;
                // The label is shown again on every item before its text changes.
                muestraOculta(lblMensaje, true);
                i++;
                elementoProcesar = obtenerElementoProcesar(movimientoInternet.codigoModelo, movimientoInternet.idEntidad, movimientoInternet.descripcion, movimientoInternet.idSucursalOrigen);
                cambiarMensaje(lblMensaje, $"Descargando {i} de {count} Movimiento(s)\n{movimientoInternet.fechaCreacion.ToShortDateString()}\n{elementoProcesar}");
                // The movement is marked as coming from INTERNET with the current time before it
                // is handed to a helper, which attaches it to the entity being saved.
                movimientoInternet.modoMovimiento = ModoMovimiento.INTERNET;
                movimientoInternet.fechaModificacion = DateTime.Now;
                // Status 2 marks a downloaded movement. validarEjecucionExistente is checked
                // against the local database, so a central movement already applied at this branch
                // is skipped and not applied twice.
                movimientoInternet.estatus = 2;
                // This switches the shared model to the local connection for the duplicate check.
                // listaMovimientos ran earlier on the INTERNET connection, so this order matters
                // if the list is read lazily.
                movimientoSucursalModelo.tipoConexion = TipoConexion.LOCAL;
                // A movement already run here is skipped before the switch, so no helper is called
                // for it.
                if (movimientoSucursalModelo.validarEjecucionExistente(movimientoInternet.idMovimientoSucursal))
                {
                    continue;
                }
                // Each code runs its helper with no parameter check, and codes with no case do
                // nothing.
                switch (movimientoInternet.codigoModelo)
                {
                    case 10:
                        migraDescargaEmpleado(movimientoInternet, ModoMovimiento.INTERNET);
                        break;
                    case 11:
                        migraDescargaPersona(movimientoInternet, ModoMovimiento.INTERNET);
                        break;
                    case 12:
                        migraDescargaDomicilio(movimientoInternet, ModoMovimiento.INTERNET);
                        break;
                    case 13:
                        migraDescargaColonia(movimientoInternet, ModoMovimiento.INTERNET);
                        break;
                    case 14:
                        migraDescargaUsuario(movimientoInternet, ModoMovimiento.INTERNET);
                        break;
                    case 15:
                        migraDescargaCliente(movimientoInternet, ModoMovimiento.INTERNET);
                        break;
                    case 18:
                        migraDescargaProveedor(movimientoInternet, ModoMovimiento.INTERNET);
                        break;
                    case 19:
                        migraDescargaCamion(movimientoInternet, ModoMovimiento.INTERNET);
                        break;
                    case 20:
                        migraDescargaProducto(movimientoInternet, ModoMovimiento.INTERNET);
                        break;
                    case 34:
                        migraDescargaSaldoFavor(movimientoInternet, ModoMovimiento.INTERNET);
                        break;
                    case 35:
                        migraDescargaTelefono(movimientoInternet, ModoMovimiento.INTERNET);
                        break;
                    case 36:
                        migraDescargaProveedorProducto(movimientoInternet, ModoMovimiento.INTERNET);
                        break;
                    case 38:
                        migraDescargaVale(movimientoInternet, ModoMovimiento.INTERNET);
                        break;
                    case 39:
                        migraDescargaPromocion(movimientoInternet, ModoMovimiento.INTERNET);
                        break;
                    case 40:
                        migraDescargaIncidenciaCliente(movimientoInternet, ModoMovimiento.INTERNET);
                        break;
                    case 41:
                        migraDescargaMovimientoSaldoFavor(movimientoInternet, ModoMovimiento.INTERNET);
                        break;
                    case 81:
                        migraDescargaDatosFiscales(movimientoInternet, ModoMovimiento.INTERNET);
                        break;
                    case 83:
                        migraDescargaColoniasFiscales(movimientoInternet, ModoMovimiento.INTERNET);
                        break;
                    case 84:
                        migraDescargaPaquetes(movimientoInternet, ModoMovimiento.INTERNET);
                        break;
                    case 37:
                        migraDescargaCreditos(movimientoInternet, ModoMovimiento.INTERNET);
                        break;
                    case 86:
                        migraDescargaMovimientosCreditos(movimientoInternet, ModoMovimiento.INTERNET);
                        break;
                    case 93:
                        migraDescargaMovimientosUniformes(movimientoInternet, ModoMovimiento.INTERNET);
                        break;
                    // Code 17, locations, is uploaded in migrar but is never downloaded here.
                    // Codes 37 and 93 are missing from obtenerElementoProcesar, so their label
                    // shows an empty element name.
                    case 16: break;
                    case 17: break;
                    case 21: break;
                    case 22: break;
                    case 23: break;
                    case 24: break;
                    case 25: break;
                    case 26: break;
                    case 27: break;
                    case 28: break;
                    case 29: break;
                    case 30: break;
                    case 31: break;
                    case 32: break;
                    case 33: break;
                    case 82: break;
                    case 85: break;
                }
            }
            muestraOculta(lblMensaje, false);
        }

        /// <summary>
        /// The timer and the button share procesar, so both obey the same guard and run the same
        /// stages.
        /// </summary>
        private void tmrActualizacionAutomatica_Tick(object sender, EventArgs e)
        {
            procesar();
        }

        #endregion

        private void frmBatch_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The shared flag is cleared on close even if a background run is still going.
            Procesos.procesandoBatch = false;
        }
    }
}
