using Common.Entities;
using Domain.Models;
using System;
using System.Configuration;
using System.Drawing;
using System.Windows.Forms;

namespace Presentation.Formularios
{
    /// <summary>
    /// Changes this machine's branch (app setting idSucursal); the dialog result is OK when it was
    /// changed.
    /// </summary>
    public class frmCambiarSucursal : Form
    {
        private Label lblSucursal;
        private ComboBox cboSucursal;
        private Button btnAceptar;

        public frmCambiarSucursal()
        {
            InitializeComponent();
        }

        private void frmCambiarSucursal_Load(object sender, EventArgs e)
        {
            cboSucursal.DisplayMember = "descripcion";
            cboSucursal.ValueMember = "idSucursal";
            cboSucursal.DataSource = new SucursalModelo().catalogo(true);
            cboSucursal.SelectedValue = long.Parse(ConfigurationManager.AppSettings["idSucursal"]);
        }

        private void btnAceptar_Click(object sender, EventArgs e)
        {
            Sucursal sucursal = cboSucursal.SelectedItem as Sucursal;
            if (sucursal == null) { return; }
            Configuration configuracion = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
            configuracion.AppSettings.Settings["idSucursal"].Value = sucursal.idSucursal.ToString();
            configuracion.Save(ConfigurationSaveMode.Modified);
            ConfigurationManager.RefreshSection("appSettings");
            DialogResult = DialogResult.OK;
        }

        private void InitializeComponent()
        {
            this.lblSucursal = new Label();
            this.cboSucursal = new ComboBox();
            this.btnAceptar = new Button();
            this.SuspendLayout();
            // 
            // lblSucursal
            // 
            this.lblSucursal.Location = new Point(20, 20);
            this.lblSucursal.Name = "lblSucursal";
            this.lblSucursal.Size = new Size(70, 23);
            this.lblSucursal.TabIndex = 0;
            this.lblSucursal.Text = "Sucursal";
            this.lblSucursal.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // cboSucursal
            // 
            this.cboSucursal.Location = new Point(95, 20);
            this.cboSucursal.Name = "cboSucursal";
            this.cboSucursal.Size = new Size(250, 23);
            this.cboSucursal.TabIndex = 1;
            this.cboSucursal.DropDownStyle = ComboBoxStyle.DropDownList;
            // 
            // btnAceptar
            // 
            this.btnAceptar.Location = new Point(245, 60);
            this.btnAceptar.Name = "btnAceptar";
            this.btnAceptar.Size = new Size(100, 28);
            this.btnAceptar.TabIndex = 2;
            this.btnAceptar.Text = "&Aceptar";
            this.btnAceptar.UseVisualStyleBackColor = true;
            this.btnAceptar.Click += new EventHandler(this.btnAceptar_Click);
            // 
            // frmCambiarSucursal
            // 
            this.ClientSize = new Size(370, 105);
            this.Controls.Add(this.btnAceptar);
            this.Controls.Add(this.cboSucursal);
            this.Controls.Add(this.lblSucursal);
            this.Load += new EventHandler(this.frmCambiarSucursal_Load);
            this.AcceptButton = this.btnAceptar;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmCambiarSucursal";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Cambiar Sucursal";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
