/*
 * Reads a remisión number and a currency number and finds that remisión. It rejects the remisión
 * if it already has a schedule or if its client has no fiscal data. Otherwise it registers a
 * ProgramacionFactura with status noTimbrada, taking the client's regime and postal code plus the
 * typed CFDI use, payment method and payment form. One CFDIComprobanteModelo serves both the
 * duplicate check and the registration. The dialog stays open after success so the next number can
 * be typed.
 */
using Common.Cache;
using Common.Entities;
using Common.Objetos;
using Common.ValueObjects;
using Domain.Models;
using System;
using System.Windows.Forms;

namespace Presentation.Formularios
{
    /// <summary>
    /// Schedules the invoice of a remission (found by its number, trip 1) to the fiscal data of its
    /// client; frmBatch later lists and stamps the schedule.
    /// </summary>
    public class frmProgramarFactura : frmDialogo
    {
        private TextBox txtRemision;
        private TextBox txtUsoCfdi;
        private TextBox txtMetodoPago;
        private TextBox txtFormaPago;
        private TextBox txtMoneda;
        private CheckBox chkEnviarCorreo;
        /// <summary>
        /// Shared by the duplicate check and the registration in btnProgramar_Click.
        /// </summary>
        private CFDIComprobanteModelo cFDIComprobanteModelo = new CFDIComprobanteModelo();

        public frmProgramarFactura() : base("Programar Factura", 330, 270)
        {
            InitializeComponent();
        }

        private void btnProgramar_Click(object sender, EventArgs e)
        {
            int consecutivo = 0, moneda = 0;
            // Both fields must parse as whole numbers; for example, "12a" in either one stops with
            // a single message.
            if (!int.TryParse(txtRemision.Text.Trim(), out consecutivo) || !int.TryParse(txtMoneda.Text.Trim(), out moneda))
            {
                Mensajes.alert("Favor de especificar la remisión y la moneda", Text);
                return;
            }
            Remision remision = new RemisionModelo().buscar(new RemisionDTO { consecutivo = consecutivo, numeroViaje = 1 });
            if (remision == null) { Mensajes.alert("La remisión especificada no existe", Text); return; }
            // A non-null result means a schedule already exists for this remisión.
            if (cFDIComprobanteModelo.validarElementoProgramacionFactura(TipoElemento.REMISION, remision.idRemision) != null)
            {
                Mensajes.alert("La remisión ya tiene una factura programada", Text);
                return;
            }
            // The schedule needs fiscal data from the remisión's client; a null result stops here.
            DatosFiscales datosFiscales = new ClienteModelo().obtenerDatosFiscales(remision.cliente.idCliente, 0, false, "", false);
            if (datosFiscales == null) { Mensajes.alert("El cliente de la remisión no tiene datos fiscales", Text); return; }
            // A blank CFDI use falls back to the client's usoCfdi. The use and the payment method
            // are uppercased, while the payment form is only trimmed.
            ProgramacionFactura programacion = cFDIComprobanteModelo.registrarProgramacionFactura(new ProgramacionFactura
            {
                elemento = TipoElemento.REMISION,
                idElemento = remision.idRemision,
                idDatosFiscales = datosFiscales.idDatosFiscales,
                estatus = EstatusCfdi.noTimbrada,
                idSucursal = UsuarioLoginCache.sucursalActual.idSucursal,
                enviarCorreo = chkEnviarCorreo.Checked,
                mensaje = "",
                usuarioCreacion = UsuarioLoginCache.username,
                fechaCreacion = DateTime.Now,
                regimenFiscal = datosFiscales.regimenFiscal,
                usoCfdi = txtUsoCfdi.Text.Trim().Length > 0 ? txtUsoCfdi.Text.Trim().ToUpper() : datosFiscales.usoCfdi,
                metodoPago = txtMetodoPago.Text.Trim().ToUpper(),
                formaPago = txtFormaPago.Text.Trim(),
                codigoPostal = datosFiscales.codigoPostal,
                codigoFacturacion = "",
                moneda = moneda
            });
            // Errors come back as status ERROR with text in mensaje on the returned object, not as
            // an exception.
            if (programacion.estatus == EstatusCfdi.ERROR) { Mensajes.alert(programacion.mensaje, Text); return; }
            Mensajes.alert(string.Format("Se programó la factura de la remisión {0} a [{1}]", consecutivo, datosFiscales.nombreRazonSocial), Text);
            // Clearing and refocusing lets the next remisión be scheduled without reopening the
            // dialog.
            txtRemision.Clear();
            txtRemision.Select();
        }

        /// <summary>
        /// The payment method, payment form, currency and email box start prefilled, so Programar
        /// works with only a remisión number typed.
        /// </summary>
        private void InitializeComponent()
        {
            agregarEtiqueta("lblRemision", "Remisión");
            this.txtRemision = agregarCampo(new TextBox { Name = "txtRemision" }, 140, 160);
            agregarEtiqueta("lblUsoCfdi", "Uso CFDI");
            this.txtUsoCfdi = agregarCampo(new TextBox { Name = "txtUsoCfdi" }, 140, 160);
            agregarEtiqueta("lblMetodoPago", "Método de pago");
            this.txtMetodoPago = agregarCampo(new TextBox { Name = "txtMetodoPago", Text = "PUE" }, 140, 160);
            agregarEtiqueta("lblFormaPago", "Forma de pago");
            this.txtFormaPago = agregarCampo(new TextBox { Name = "txtFormaPago", Text = "01" }, 140, 160);
            agregarEtiqueta("lblMoneda", "Moneda");
            this.txtMoneda = agregarCampo(new TextBox { Name = "txtMoneda", Text = "1" }, 140, 160);
            this.chkEnviarCorreo = agregarCampo(new CheckBox { Name = "chkEnviarCorreo", Text = "Enviar por correo", Checked = true }, 140, 160);
            agregarBoton("btnProgramar", "&Programar", 200, 225, this.btnProgramar_Click);
        }
    }
}
