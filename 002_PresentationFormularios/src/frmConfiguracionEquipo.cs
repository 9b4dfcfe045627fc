using Common.Cache;
using Common.Entities;
using Domain.Models;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Presentation.Formularios
{
    /// <summary>
    /// Machine type of this computer (read at sign-in through ConfiguracionModelo.obtenerTipoEquipo);
    /// the dialog result is OK when it was saved.
    /// </summary>
    public class frmConfiguracionEquipo : Form
    {
        private Label lblEquipo;
        private Label lblMaquina;
        private Label lblTipo;
        private NumericUpDown nudTipo;
        private Button btnGuardar;
        private ConfiguracionModelo configuracionModelo = new ConfiguracionModelo();

        public frmConfiguracionEquipo()
        {
            InitializeComponent();
        }

        private void frmConfiguracionEquipo_Load(object sender, EventArgs e)
        {
            lblMaquina.Text = Environment.MachineName;
            TipoEquipo tipoEquipo = configuracionModelo.obtenerTipoEquipo();
            if (tipoEquipo != null && tipoEquipo.tipoEquipo.idTipo >= 1 && tipoEquipo.tipoEquipo.idTipo <= 3) { nudTipo.Value = tipoEquipo.tipoEquipo.idTipo; }
        }

        private void btnGuardar_Click(object sender, EventArgs e)
        {
            TipoEquipo tipoEquipo = new TipoEquipo { maquina = Environment.MachineName, idSucursal = UsuarioLoginCache.sucursalActual != null ? UsuarioLoginCache.sucursalActual.idSucursal : 0 };
            tipoEquipo.tipoEquipo.idTipo = (int)nudTipo.Value;
            configuracionModelo.guardarTipoEquipo(tipoEquipo);
            UsuarioLoginCache.tipoEquipo = configuracionModelo.obtenerTipoEquipo();
            DialogResult = DialogResult.OK;
        }

        private void InitializeComponent()
        {
            this.lblEquipo = new Label();
            this.lblMaquina = new Label();
            this.lblTipo = new Label();
            this.nudTipo = new NumericUpDown();
            this.btnGuardar = new Button();
            this.SuspendLayout();
            // 
            // lblEquipo
            // 
            this.lblEquipo.Location = new Point(20, 20);
            this.lblEquipo.Name = "lblEquipo";
            this.lblEquipo.Size = new Size(90, 23);
            this.lblEquipo.TabIndex = 0;
            this.lblEquipo.Text = "Equipo";
            this.lblEquipo.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lblMaquina
            // 
            this.lblMaquina.Location = new Point(115, 20);
            this.lblMaquina.Name = "lblMaquina";
            this.lblMaquina.Size = new Size(200, 23);
            this.lblMaquina.TabIndex = 1;
            this.lblMaquina.Text = "";
            this.lblMaquina.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lblTipo
            // 
            this.lblTipo.Location = new Point(20, 55);
            this.lblTipo.Name = "lblTipo";
            this.lblTipo.Size = new Size(90, 23);
            this.lblTipo.TabIndex = 2;
            this.lblTipo.Text = "Tipo de equipo";
            this.lblTipo.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // nudTipo
            // 
            this.nudTipo.Location = new Point(115, 55);
            this.nudTipo.Name = "nudTipo";
            this.nudTipo.Size = new Size(60, 23);
            this.nudTipo.TabIndex = 3;
            this.nudTipo.Minimum = 1;
            this.nudTipo.Maximum = 3;
            this.nudTipo.Value = 2;
            // 
            // btnGuardar
            // 
            this.btnGuardar.Location = new Point(215, 95);
            this.btnGuardar.Name = "btnGuardar";
            this.btnGuardar.Size = new Size(100, 28);
            this.btnGuardar.TabIndex = 4;
            this.btnGuardar.Text = "&Guardar";
            this.btnGuardar.UseVisualStyleBackColor = true;
            this.btnGuardar.Click += new EventHandler(this.btnGuardar_Click);
            // 
            // frmConfiguracionEquipo
            // 
            this.ClientSize = new Size(340, 140);
            this.Controls.Add(this.btnGuardar);
            this.Controls.Add(this.nudTipo);
            this.Controls.Add(this.lblTipo);
            this.Controls.Add(this.lblMaquina);
            this.Controls.Add(this.lblEquipo);
            this.Load += new EventHandler(this.frmConfiguracionEquipo_Load);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmConfiguracionEquipo";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Configuración del Equipo";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
