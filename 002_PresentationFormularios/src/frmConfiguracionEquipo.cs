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
        private ComboBox cboTipo;
        private Button btnGuardar;
        private ConfiguracionModelo configuracionModelo = new ConfiguracionModelo();

        public frmConfiguracionEquipo()
        {
            InitializeComponent();
        }

        private void frmConfiguracionEquipo_Load(object sender, EventArgs e)
        {
            lblMaquina.Text = Environment.MachineName;
            cboTipo.DisplayMember = "descripcion";
            cboTipo.ValueMember = "idTipo";
            cboTipo.DataSource = configuracionModelo.catalogoTipoEquipo();
            TipoEquipo tipoEquipo = configuracionModelo.obtenerTipoEquipo();
            cboTipo.SelectedValue = tipoEquipo != null ? tipoEquipo.tipoEquipo.idTipo : 2;
        }

        private void btnGuardar_Click(object sender, EventArgs e)
        {
            if (cboTipo.SelectedValue == null) { return; }
            TipoEquipo tipoEquipo = new TipoEquipo { maquina = Environment.MachineName, idSucursal = UsuarioLoginCache.sucursalActual != null ? UsuarioLoginCache.sucursalActual.idSucursal : 0 };
            tipoEquipo.tipoEquipo.idTipo = (int)cboTipo.SelectedValue;
            configuracionModelo.guardarTipoEquipo(tipoEquipo);
            UsuarioLoginCache.tipoEquipo = configuracionModelo.obtenerTipoEquipo();
            DialogResult = DialogResult.OK;
        }

        private void InitializeComponent()
        {
            this.lblEquipo = new Label();
            this.lblMaquina = new Label();
            this.lblTipo = new Label();
            this.cboTipo = new ComboBox();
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
            // cboTipo
            // 
            this.cboTipo.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboTipo.Location = new Point(115, 55);
            this.cboTipo.Name = "cboTipo";
            this.cboTipo.Size = new Size(200, 23);
            this.cboTipo.TabIndex = 3;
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
            this.Controls.Add(this.cboTipo);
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
