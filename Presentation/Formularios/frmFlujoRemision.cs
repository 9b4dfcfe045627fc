/*
 * Dialog that moves a remisión to another workflow status and records the chosen printer.
 * inicializar starts from the remisión's flujo, or from a new one on trip 1 when it has none. It
 * fills the status list and the installed printers, then blocks in ShowDialog. Aceptar sends a new
 * FlujoRemision to updateFlujoPedido and keeps the result only when that is not null. Closing
 * without Aceptar returns the starting flujo unchanged.
 */
using Common.Entities;
using Common.ValueObjects;
using Domain.Models;
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace Presentation.Formularios
{
    /// <summary>
    /// Workflow status of a remisión: shows the current one and moves it to the chosen status and
    /// printer; inicializar returns the resulting workflow (the current one when cancelled).
    /// </summary>
    public class frmFlujoRemision : frmDialogo
    {
        private Label lblEstatusActual;
        private ComboBox cboEstatus;
        private ComboBox cboImpresora;
        private FlujoRemision flujo;

        public frmFlujoRemision() : base("Flujo de la Remisión", 360, 175)
        {
            InitializeComponent();
        }

        public FlujoRemision inicializar(Remision remision, IWin32Window owner)
        {
            // A remisión without a flow gets a new one for trip 1, tied to its idRemision.
            flujo = remision.flujo ?? new FlujoRemision { idRemision = remision.idRemision, numeroViaje = 1 };
            Text = string.Format("Flujo de la Remisión [{0}]", remision.consecutivo);
            lblEstatusActual.Text = flujo.estatus.ToString();
            cboEstatus.DataSource = new[] { FlujoPedido.IMPRESO, FlujoPedido.PROCESO, FlujoPedido.CARGANDO, FlujoPedido.EN_RUTA, FlujoPedido.ENTREGADO, FlujoPedido.CLIENTE, FlujoPedido.NO_ENTREGADO };
            cboEstatus.SelectedItem = flujo.estatus;
            foreach (string impresora in PrinterSettings.InstalledPrinters) { cboImpresora.Items.Add(impresora); }
            // With no printers installed the combo stays empty, and Aceptar sends an empty printer
            // name.
            if (cboImpresora.Items.Count > 0) { cboImpresora.SelectedIndex = 0; }
            ShowDialog(owner);
            return flujo;
        }

        private void btnAceptar_Click(object sender, EventArgs e)
        {
            // idRemision and numeroViaje are copied from the current flow, so the update stays on
            // the same trip.
            FlujoRemision nuevo = new FlujoRemision { idRemision = flujo.idRemision, numeroViaje = flujo.numeroViaje, estatus = (FlujoPedido)cboEstatus.SelectedItem, impresora = cboImpresora.Text };
            FlujoRemision resultado = new RemisionModelo().updateFlujoPedido(nuevo);
            if (resultado != null) { flujo = resultado; }
            Close();
        }

        /// <summary>
        /// Each agregarCampo call moves the next row down, so every label must be added before its
        /// field. The rows land at y 20, 55 and 90, above the button at 130.
        /// </summary>
        private void InitializeComponent()
        {
            agregarEtiqueta("lblActual", "Estatus actual");
            this.lblEstatusActual = agregarCampo(new Label { Name = "lblEstatusActual", Text = "", TextAlign = ContentAlignment.MiddleLeft }, 130, 200);
            agregarEtiqueta("lblEstatus", "Nuevo estatus");
            this.cboEstatus = agregarCampo(new ComboBox { Name = "cboEstatus", DropDownStyle = ComboBoxStyle.DropDownList }, 130, 200);
            agregarEtiqueta("lblImpresora", "Impresora");
            this.cboImpresora = agregarCampo(new ComboBox { Name = "cboImpresora", DropDownStyle = ComboBoxStyle.DropDownList }, 130, 200);
            agregarBoton("btnAceptar", "&Aceptar", 230, 130, this.btnAceptar_Click);
        }
    }
}
