/*
 * Edits one supplier invoice in a modal dialog opened through editar, which loads the record,
 * fills every field and the read-only product grid, and then shows the dialog. The loaded record
 * is kept in pagoLiquidacion, and btnGuardar_Click writes the edited values back into that same
 * object before saving it. The dialog result becomes OK only after the save reports success. Dates
 * the pickers cannot hold are shown as today, and a payment date is stored only when the status is
 * PAGADA.
 */
using Common.Cache;
using Common.Entities;
using Common.ValueObjects;
using Domain.Models;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Presentation.Formularios
{
    /// <summary>
    /// One supplier invoice of Pagos y Liquidaciones with its products: its fields are changed and
    /// saved as actualizarPagoLiquidacion writes them; the dialog result is OK when it was saved.
    /// </summary>
    public class frmPagoLiquidacion : frmDialogo
    {
        private Label lblProveedor;
        private TextBox txtFactura;
        private TextBox txtImporte;
        private NumericUpDown txtCondicionesPago;
        private DateTimePicker txtFechaFactura;
        private DateTimePicker txtFechaRevision;
        private DateTimePicker txtFechaVencimiento;
        private ComboBox cboEstatus;
        private DateTimePicker txtFechaPago;
        private TextBox txtObservaciones;
        private DataGridView dgvProductos;
        private PagoLiquidacionModelo pagoLiquidacionModelo = new PagoLiquidacionModelo();
        /// <summary>
        /// Null until editar finds the record; the save handler assumes editar has already run.
        /// </summary>
        private PagoLiquidacion pagoLiquidacion;

        public frmPagoLiquidacion() : base("Factura de Proveedor", 640, 590)
        {
            InitializeComponent();
        }

        /// <summary>
        /// Returns Cancel without showing the dialog when the id is not found, so callers can treat
        /// every result other than OK the same way.
        /// </summary>
        public DialogResult editar(long idPagoLiquidacion, IWin32Window owner)
        {
            pagoLiquidacion = pagoLiquidacionModelo.buscarPagoLiquidacionPorId(idPagoLiquidacion);
            if (pagoLiquidacion == null) { Mensajes.alert("No se encontró la factura", Text); return DialogResult.Cancel; }
            lblProveedor.Text = pagoLiquidacion.descripcionProveedor;
            txtFactura.Text = pagoLiquidacion.factura;
            txtImporte.Text = pagoLiquidacion.importe.ToString("0.00");
            // The stored credit days must lie within the control's range of 0 to 365, or assigning
            // Value throws ArgumentOutOfRangeException.
            txtCondicionesPago.Value = pagoLiquidacion.condicionesPago;
            txtFechaFactura.Value = fecha(pagoLiquidacion.fechaFactura);
            txtFechaRevision.Value = fecha(pagoLiquidacion.fechaRevision);
            txtFechaVencimiento.Value = fecha(pagoLiquidacion.fechaVencimiento);
            // The combo's item order must match EstatusPagoLiquidacion, because the enum value is
            // used directly as the index here and is cast back from it on save.
            cboEstatus.SelectedIndex = (int)pagoLiquidacion.estatusFactura;
            txtFechaPago.Value = fecha(pagoLiquidacion.fechaPago);
            txtObservaciones.Text = pagoLiquidacion.observaciones;
            dgvProductos.DataSource = pagoLiquidacionModelo.buscarProductosPagoLiquidacion(idPagoLiquidacion);
            return ShowDialog(owner);
        }

        /// <summary>
        /// The pickers reject dates earlier than DateTimePicker.MinimumDateTime, so a
        /// DateTime.MinValue, as saved for unpaid invoices, is shown as today instead.
        /// </summary>
        private static DateTime fecha(DateTime valor)
        {
            return valor < DateTimePicker.MinimumDateTime ? DateTime.Today : valor;
        }

        private void btnGuardar_Click(object sender, EventArgs e)
        {
            double importe = 0;
            if (txtFactura.Text.Trim().Length == 0) { Mensajes.alert("Favor de especificar la factura", Text); return; }
            // Non-numeric, zero and negative amounts are rejected; parsing follows the current
            // culture's decimal separator.
            if (!double.TryParse(txtImporte.Text.Trim(), out importe) || importe <= 0) { Mensajes.alert("Favor de especificar el importe", Text); return; }
            pagoLiquidacion.factura = txtFactura.Text.Trim().ToUpper();
            pagoLiquidacion.importe = importe;
            pagoLiquidacion.condicionesPago = (int)txtCondicionesPago.Value;
            pagoLiquidacion.fechaFactura = txtFechaFactura.Value.Date;
            pagoLiquidacion.fechaRevision = txtFechaRevision.Value.Date;
            pagoLiquidacion.fechaVencimiento = txtFechaVencimiento.Value.Date;
            pagoLiquidacion.estatusFactura = (EstatusPagoLiquidacion)cboEstatus.SelectedIndex;
            // Unpaid invoices store DateTime.MinValue whatever the picker shows, and fecha() turns
            // that back into today when the invoice is reopened.
            pagoLiquidacion.fechaPago = pagoLiquidacion.estatusFactura == EstatusPagoLiquidacion.PAGADA ? txtFechaPago.Value.Date : DateTime.MinValue;
            pagoLiquidacion.observaciones = txtObservaciones.Text.Trim();
            pagoLiquidacion.fechaModificacion = DateTime.Now;
            pagoLiquidacion.usuarioModificacion = UsuarioLoginCache.username;
            // On failure the in-memory record already holds the edited values, but the dialog
            // stays open so the user can retry or cancel.
            if (!pagoLiquidacionModelo.actualizarPagoLiquidacion(pagoLiquidacion)) { Mensajes.alert("No se pudo guardar la factura", Text); return; }
            // Setting DialogResult closes the modal dialog and makes editar return OK.
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// AcceptButton makes Enter run the save handler, and CancelButton makes Escape close the
        /// dialog.
        /// </summary>
        private void InitializeComponent()
        {
            agregarEtiqueta("lblTituloProveedor", "Proveedor");
            this.lblProveedor = agregarCampo(new Label { Name = "lblProveedor" }, 130, 480);
            agregarEtiqueta("lblFactura", "Factura");
            this.txtFactura = agregarCampo(new TextBox { Name = "txtFactura" }, 130, 200);
            agregarEtiqueta("lblImporte", "Importe");
            this.txtImporte = agregarCampo(new TextBox { Name = "txtImporte" }, 130, 200);
            agregarEtiqueta("lblCondicionesPago", "Días de crédito");
            this.txtCondicionesPago = agregarCampo(new NumericUpDown { Name = "txtCondicionesPago", Maximum = 365 }, 130, 80);
            agregarEtiqueta("lblFechaFactura", "Fecha factura");
            this.txtFechaFactura = agregarCampo(new DateTimePicker { Name = "txtFechaFactura", Format = DateTimePickerFormat.Short }, 130, 120);
            agregarEtiqueta("lblFechaRevision", "Fecha revisión");
            this.txtFechaRevision = agregarCampo(new DateTimePicker { Name = "txtFechaRevision", Format = DateTimePickerFormat.Short }, 130, 120);
            agregarEtiqueta("lblFechaVencimiento", "Vencimiento");
            this.txtFechaVencimiento = agregarCampo(new DateTimePicker { Name = "txtFechaVencimiento", Format = DateTimePickerFormat.Short }, 130, 120);
            agregarEtiqueta("lblEstatus", "Estatus");
            this.cboEstatus = agregarCampo(new ComboBox { Name = "cboEstatus", DropDownStyle = ComboBoxStyle.DropDownList }, 130, 120);
            this.cboEstatus.Items.AddRange(new object[] { "PENDIENTE", "PAGADA" });
            agregarEtiqueta("lblFechaPago", "Fecha pago");
            this.txtFechaPago = agregarCampo(new DateTimePicker { Name = "txtFechaPago", Format = DateTimePickerFormat.Short }, 130, 120);
            agregarEtiqueta("lblObservaciones", "Observaciones");
            this.txtObservaciones = agregarCampo(new TextBox { Name = "txtObservaciones" }, 130, 480);
            this.dgvProductos = new DataGridView { Name = "dgvProductos", Location = new Point(20, 370), Size = new Size(600, 160), TabIndex = Controls.Count, AllowUserToAddRows = false, AllowUserToDeleteRows = false, ReadOnly = true };
            this.Controls.Add(this.dgvProductos);
            this.AcceptButton = agregarBoton("btnGuardar", "&Guardar", 410, 545, this.btnGuardar_Click);
            this.CancelButton = agregarBoton("btnCancelar", "&Cancelar", 520, 545, (sender, e) => Close());
        }
    }
}
