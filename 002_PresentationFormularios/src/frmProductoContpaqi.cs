using Common.Cache;
using Common.Entities;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Presentation.Formularios
{
    /// <summary>
    /// Confirms a product before it is sent to the accounting program; ValidarAltaProducto returns it
    /// with the edited description, or null when cancelled.
    /// </summary>
    public class frmProductoContpaqi : Form
    {
        private Label lblCodigo;
        private TextBox txtCodigo;
        private Label lblDescripcion;
        private TextBox txtDescripcion;
        private Label lblUnidad;
        private TextBox txtUnidad;
        private Button btnAceptar;
        private Button btnCancelar;
        private Producto producto;
        private bool aceptado;

        public frmProductoContpaqi()
        {
            InitializeComponent();
        }

        public Producto ValidarAltaProducto(Producto producto, IWin32Window owner)
        {
            this.producto = producto;
            txtCodigo.Text = producto.codigoInterno;
            txtDescripcion.Text = producto.descripcion;
            txtUnidad.Text = producto.unidad != null ? producto.unidad.unidad : "";
            aceptado = false;
            ShowDialog(owner);
            return aceptado ? this.producto : null;
        }

        private void btnAceptar_Click(object sender, EventArgs e)
        {
            if (txtDescripcion.Text.Trim().Length == 0) { Mensajes.alert("Favor de especificar la descripción", Text); return; }
            producto.descripcion = txtDescripcion.Text.Trim();
            aceptado = true;
            Close();
        }

        private void btnCancelar_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void InitializeComponent()
        {
            this.lblCodigo = new Label();
            this.txtCodigo = new TextBox();
            this.lblDescripcion = new Label();
            this.txtDescripcion = new TextBox();
            this.lblUnidad = new Label();
            this.txtUnidad = new TextBox();
            this.btnAceptar = new Button();
            this.btnCancelar = new Button();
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
            this.txtCodigo.Size = new Size(260, 23);
            this.txtCodigo.TabIndex = 1;
            this.txtCodigo.ReadOnly = true;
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
            this.txtDescripcion.Size = new Size(260, 23);
            this.txtDescripcion.TabIndex = 3;
            // 
            // lblUnidad
            // 
            this.lblUnidad.Location = new Point(20, 90);
            this.lblUnidad.Name = "lblUnidad";
            this.lblUnidad.Size = new Size(100, 23);
            this.lblUnidad.TabIndex = 4;
            this.lblUnidad.Text = "Unidad";
            this.lblUnidad.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // txtUnidad
            // 
            this.txtUnidad.Location = new Point(130, 90);
            this.txtUnidad.Name = "txtUnidad";
            this.txtUnidad.Size = new Size(260, 23);
            this.txtUnidad.TabIndex = 5;
            this.txtUnidad.ReadOnly = true;
            // 
            // btnAceptar
            // 
            this.btnAceptar.Location = new Point(180, 130);
            this.btnAceptar.Name = "btnAceptar";
            this.btnAceptar.Size = new Size(100, 28);
            this.btnAceptar.TabIndex = 6;
            this.btnAceptar.Text = "&Aceptar";
            this.btnAceptar.UseVisualStyleBackColor = true;
            this.btnAceptar.Click += new EventHandler(this.btnAceptar_Click);
            // 
            // btnCancelar
            // 
            this.btnCancelar.Location = new Point(290, 130);
            this.btnCancelar.Name = "btnCancelar";
            this.btnCancelar.Size = new Size(100, 28);
            this.btnCancelar.TabIndex = 7;
            this.btnCancelar.Text = "&Cancelar";
            this.btnCancelar.UseVisualStyleBackColor = true;
            this.btnCancelar.Click += new EventHandler(this.btnCancelar_Click);
            // 
            // frmProductoContpaqi
            // 
            this.ClientSize = new Size(420, 175);
            this.Controls.Add(this.btnCancelar);
            this.Controls.Add(this.btnAceptar);
            this.Controls.Add(this.txtUnidad);
            this.Controls.Add(this.lblUnidad);
            this.Controls.Add(this.txtDescripcion);
            this.Controls.Add(this.lblDescripcion);
            this.Controls.Add(this.txtCodigo);
            this.Controls.Add(this.lblCodigo);
            this.AcceptButton = this.btnAceptar;
            this.CancelButton = this.btnCancelar;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmProductoContpaqi";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Producto Contpaqi";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
