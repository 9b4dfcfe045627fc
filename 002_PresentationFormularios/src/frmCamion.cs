using Common.Cache;
using Domain.Models;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Presentation.Formularios
{
    /// <summary>
    /// Truck catalog; the services of the selected truck open in frmServiciosCamion.
    /// </summary>
    public class frmCamion : Form
    {
        private Button btnServicios;
        private DataGridView dgvCamiones;

        public frmCamion()
        {
            InitializeComponent();
        }

        private void frmCamion_Load(object sender, EventArgs e)
        {
            dgvCamiones.DataSource = new CamionModelo().catalogo(false);
        }

        private void btnServicios_Click(object sender, EventArgs e)
        {
            if (dgvCamiones.CurrentRow == null) { Mensajes.alert("Favor de seleccionar un camión", Text); return; }
            new frmServiciosCamion().inicializar(long.Parse(dgvCamiones.CurrentRow.Cells["idCamion"].Value.ToString()), this);
        }

        private void InitializeComponent()
        {
            this.btnServicios = new Button();
            this.dgvCamiones = new DataGridView();
            this.SuspendLayout();
            // 
            // btnServicios
            // 
            this.btnServicios.Location = new Point(688, 12);
            this.btnServicios.Name = "btnServicios";
            this.btnServicios.Size = new Size(100, 28);
            this.btnServicios.TabIndex = 0;
            this.btnServicios.Text = "&Servicios";
            this.btnServicios.UseVisualStyleBackColor = true;
            this.btnServicios.Click += new EventHandler(this.btnServicios_Click);
            // 
            // dgvCamiones
            // 
            this.dgvCamiones.Location = new Point(12, 48);
            this.dgvCamiones.Name = "dgvCamiones";
            this.dgvCamiones.Size = new Size(776, 390);
            this.dgvCamiones.TabIndex = 1;
            this.dgvCamiones.AllowUserToAddRows = false;
            this.dgvCamiones.AllowUserToDeleteRows = false;
            this.dgvCamiones.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.dgvCamiones.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgvCamiones.MultiSelect = false;
            this.dgvCamiones.ReadOnly = true;
            // 
            // frmCamion
            // 
            this.ClientSize = new Size(800, 450);
            this.Controls.Add(this.dgvCamiones);
            this.Controls.Add(this.btnServicios);
            this.Load += new EventHandler(this.frmCamion_Load);
            this.Name = "frmCamion";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Catálogo de Camiones";
            this.ResumeLayout(false);
        }
    }
}
