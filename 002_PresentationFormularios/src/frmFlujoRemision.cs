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
    public class frmFlujoRemision : Form
    {
        private Label lblActual;
        private Label lblEstatusActual;
        private Label lblEstatus;
        private ComboBox cboEstatus;
        private Label lblImpresora;
        private ComboBox cboImpresora;
        private Button btnAceptar;
        private FlujoRemision flujo;

        public frmFlujoRemision()
        {
            InitializeComponent();
        }

        public FlujoRemision inicializar(Remision remision, IWin32Window owner)
        {
            flujo = remision.flujo ?? new FlujoRemision { idRemision = remision.idRemision, numeroViaje = 1 };
            Text = string.Format("Flujo de la Remisión [{0}]", remision.consecutivo);
            lblEstatusActual.Text = flujo.estatus.ToString();
            cboEstatus.DataSource = new[] { FlujoPedido.IMPRESO, FlujoPedido.PROCESO, FlujoPedido.CARGANDO, FlujoPedido.EN_RUTA, FlujoPedido.ENTREGADO, FlujoPedido.CLIENTE, FlujoPedido.NO_ENTREGADO };
            cboEstatus.SelectedItem = flujo.estatus;
            foreach (string impresora in PrinterSettings.InstalledPrinters) { cboImpresora.Items.Add(impresora); }
            if (cboImpresora.Items.Count > 0) { cboImpresora.SelectedIndex = 0; }
            ShowDialog(owner);
            return flujo;
        }

        private void btnAceptar_Click(object sender, EventArgs e)
        {
            FlujoRemision nuevo = new FlujoRemision { idRemision = flujo.idRemision, numeroViaje = flujo.numeroViaje, estatus = (FlujoPedido)cboEstatus.SelectedItem, impresora = cboImpresora.Text };
            FlujoRemision resultado = new RemisionModelo().updateFlujoPedido(nuevo);
            if (resultado != null) { flujo = resultado; }
            Close();
        }

        private void InitializeComponent()
        {
            this.lblActual = new Label();
            this.lblEstatusActual = new Label();
            this.lblEstatus = new Label();
            this.cboEstatus = new ComboBox();
            this.lblImpresora = new Label();
            this.cboImpresora = new ComboBox();
            this.btnAceptar = new Button();
            this.SuspendLayout();
            // 
            // lblActual
            // 
            this.lblActual.Location = new Point(20, 20);
            this.lblActual.Name = "lblActual";
            this.lblActual.Size = new Size(100, 23);
            this.lblActual.TabIndex = 0;
            this.lblActual.Text = "Estatus actual";
            this.lblActual.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lblEstatusActual
            // 
            this.lblEstatusActual.Location = new Point(130, 20);
            this.lblEstatusActual.Name = "lblEstatusActual";
            this.lblEstatusActual.Size = new Size(200, 23);
            this.lblEstatusActual.TabIndex = 1;
            this.lblEstatusActual.Text = "";
            this.lblEstatusActual.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lblEstatus
            // 
            this.lblEstatus.Location = new Point(20, 55);
            this.lblEstatus.Name = "lblEstatus";
            this.lblEstatus.Size = new Size(100, 23);
            this.lblEstatus.TabIndex = 2;
            this.lblEstatus.Text = "Nuevo estatus";
            this.lblEstatus.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // cboEstatus
            // 
            this.cboEstatus.Location = new Point(130, 55);
            this.cboEstatus.Name = "cboEstatus";
            this.cboEstatus.Size = new Size(200, 23);
            this.cboEstatus.TabIndex = 3;
            this.cboEstatus.DropDownStyle = ComboBoxStyle.DropDownList;
            // 
            // lblImpresora
            // 
            this.lblImpresora.Location = new Point(20, 90);
            this.lblImpresora.Name = "lblImpresora";
            this.lblImpresora.Size = new Size(100, 23);
            this.lblImpresora.TabIndex = 4;
            this.lblImpresora.Text = "Impresora";
            this.lblImpresora.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // cboImpresora
            // 
            this.cboImpresora.Location = new Point(130, 90);
            this.cboImpresora.Name = "cboImpresora";
            this.cboImpresora.Size = new Size(200, 23);
            this.cboImpresora.TabIndex = 5;
            this.cboImpresora.DropDownStyle = ComboBoxStyle.DropDownList;
            // 
            // btnAceptar
            // 
            this.btnAceptar.Location = new Point(230, 130);
            this.btnAceptar.Name = "btnAceptar";
            this.btnAceptar.Size = new Size(100, 28);
            this.btnAceptar.TabIndex = 6;
            this.btnAceptar.Text = "&Aceptar";
            this.btnAceptar.UseVisualStyleBackColor = true;
            this.btnAceptar.Click += new EventHandler(this.btnAceptar_Click);
            // 
            // frmFlujoRemision
            // 
            this.ClientSize = new Size(360, 175);
            this.Controls.Add(this.btnAceptar);
            this.Controls.Add(this.cboImpresora);
            this.Controls.Add(this.lblImpresora);
            this.Controls.Add(this.cboEstatus);
            this.Controls.Add(this.lblEstatus);
            this.Controls.Add(this.lblEstatusActual);
            this.Controls.Add(this.lblActual);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmFlujoRemision";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Flujo de la Remisión";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
