using Common.Cache;
using Common.Entities;
using Domain.Models;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Presentation.Formularios
{
    /// <summary>
    /// New or existing uniform: code, description and cost; inicializar returns true when it was saved.
    /// </summary>
    public class frmAgregarEditarUniforme : Form
    {
        private Label lblCodigo;
        private TextBox txtCodigo;
        private Label lblDescripcion;
        private TextBox txtDescripcion;
        private Label lblCosto;
        private TextBox txtCosto;
        private Button btnGuardar;
        private Uniforme uniforme;
        private bool guardado;

        public frmAgregarEditarUniforme()
        {
            InitializeComponent();
        }

        public bool inicializar(Uniforme uniforme, IWin32Window owner)
        {
            guardado = false;
            this.uniforme = uniforme ?? new Uniforme();
            Text = uniforme == null ? "Nuevo Uniforme" : string.Format("Editar Uniforme [{0}]", uniforme.codigo);
            txtCodigo.Text = this.uniforme.codigo;
            txtDescripcion.Text = this.uniforme.descripcion;
            txtCosto.Text = this.uniforme.costo.ToString("N2");
            ShowDialog(owner);
            return guardado;
        }

        private void btnGuardar_Click(object sender, EventArgs e)
        {
            double costo = 0;
            if (txtCodigo.Text.Trim().Length == 0 || txtDescripcion.Text.Trim().Length == 0 || !double.TryParse(txtCosto.Text, out costo))
            {
                Mensajes.alert("Favor de especificar el código, la descripción y el costo", Text);
                return;
            }
            uniforme.codigo = txtCodigo.Text.Trim().ToUpper();
            uniforme.descripcion = txtDescripcion.Text.Trim().ToUpper();
            uniforme.costo = costo;
            guardado = new UniformeModelo().guardar(uniforme) > 0;
            if (guardado) { Close(); }
        }

        private void InitializeComponent()
        {
            this.lblCodigo = new Label();
            this.txtCodigo = new TextBox();
            this.lblDescripcion = new Label();
            this.txtDescripcion = new TextBox();
            this.lblCosto = new Label();
            this.txtCosto = new TextBox();
            this.btnGuardar = new Button();
            this.SuspendLayout();
            // 
            // lblCodigo
            // 
            this.lblCodigo.Location = new Point(20, 20);
            this.lblCodigo.Name = "lblCodigo";
            this.lblCodigo.Size = new Size(100, 23);
            this.lblCodigo.TabIndex = 0;
            this.lblCodigo.Text = "Código";
            this.lblCodigo.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // txtCodigo
            // 
            this.txtCodigo.Location = new Point(130, 20);
            this.txtCodigo.Name = "txtCodigo";
            this.txtCodigo.Size = new Size(250, 23);
            this.txtCodigo.TabIndex = 1;
            // 
            // lblDescripcion
            // 
            this.lblDescripcion.Location = new Point(20, 55);
            this.lblDescripcion.Name = "lblDescripcion";
            this.lblDescripcion.Size = new Size(100, 23);
            this.lblDescripcion.TabIndex = 2;
            this.lblDescripcion.Text = "Descripción";
            this.lblDescripcion.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // txtDescripcion
            // 
            this.txtDescripcion.Location = new Point(130, 55);
            this.txtDescripcion.Name = "txtDescripcion";
            this.txtDescripcion.Size = new Size(250, 23);
            this.txtDescripcion.TabIndex = 3;
            // 
            // lblCosto
            // 
            this.lblCosto.Location = new Point(20, 90);
            this.lblCosto.Name = "lblCosto";
            this.lblCosto.Size = new Size(100, 23);
            this.lblCosto.TabIndex = 4;
            this.lblCosto.Text = "Costo";
            this.lblCosto.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // txtCosto
            // 
            this.txtCosto.Location = new Point(130, 90);
            this.txtCosto.Name = "txtCosto";
            this.txtCosto.Size = new Size(120, 23);
            this.txtCosto.TabIndex = 5;
            // 
            // btnGuardar
            // 
            this.btnGuardar.Location = new Point(280, 130);
            this.btnGuardar.Name = "btnGuardar";
            this.btnGuardar.Size = new Size(100, 28);
            this.btnGuardar.TabIndex = 6;
            this.btnGuardar.Text = "&Guardar";
            this.btnGuardar.UseVisualStyleBackColor = true;
            this.btnGuardar.Click += new EventHandler(this.btnGuardar_Click);
            // 
            // frmAgregarEditarUniforme
            // 
            this.ClientSize = new Size(410, 175);
            this.Controls.Add(this.btnGuardar);
            this.Controls.Add(this.txtCosto);
            this.Controls.Add(this.lblCosto);
            this.Controls.Add(this.txtDescripcion);
            this.Controls.Add(this.lblDescripcion);
            this.Controls.Add(this.txtCodigo);
            this.Controls.Add(this.lblCodigo);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmAgregarEditarUniforme";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Uniforme";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
