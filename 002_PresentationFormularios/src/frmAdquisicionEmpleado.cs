using Domain.Models;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Presentation.Formularios
{
    /// <summary>
    /// An employee's purchases (picked in frmEmpleados), newest first, and the products of the
    /// selected one.
    /// </summary>
    public class frmAdquisicionEmpleado : Form
    {
        private Button btnEmpleado;
        private DataGridView dgvAdquisiciones;
        private DataGridView dgvProductos;
        private AdquisicionModelo adquisicionModelo = new AdquisicionModelo();

        public frmAdquisicionEmpleado()
        {
            InitializeComponent();
        }

        private void btnEmpleado_Click(object sender, EventArgs e)
        {
            string idEmpleado = new frmEmpleados().seleccionarEmpleado(true, this);
            if (idEmpleado.Trim().Length > 0)
            {
                dgvAdquisiciones.DataSource = adquisicionModelo.adquisicionesEmpleado(long.Parse(idEmpleado));
            }
        }

        private void dgvAdquisiciones_SelectionChanged(object sender, EventArgs e)
        {
            if (dgvAdquisiciones.CurrentRow == null) return;
            dgvProductos.DataSource = adquisicionModelo.productosAdquisicion(long.Parse(dgvAdquisiciones.CurrentRow.Cells["idAdquisicionEmpleado"].Value.ToString()));
        }

        private void InitializeComponent()
        {
            this.btnEmpleado = new Button();
            this.dgvAdquisiciones = new DataGridView();
            this.dgvProductos = new DataGridView();
            this.SuspendLayout();
            // 
            // btnEmpleado
            // 
            this.btnEmpleado.Location = new Point(12, 12);
            this.btnEmpleado.Name = "btnEmpleado";
            this.btnEmpleado.Size = new Size(100, 28);
            this.btnEmpleado.TabIndex = 0;
            this.btnEmpleado.Text = "&Empleado";
            this.btnEmpleado.UseVisualStyleBackColor = true;
            this.btnEmpleado.Click += new EventHandler(this.btnEmpleado_Click);
            // 
            // dgvAdquisiciones
            // 
            this.dgvAdquisiciones.Location = new Point(12, 48);
            this.dgvAdquisiciones.Name = "dgvAdquisiciones";
            this.dgvAdquisiciones.Size = new Size(776, 220);
            this.dgvAdquisiciones.TabIndex = 1;
            this.dgvAdquisiciones.AllowUserToAddRows = false;
            this.dgvAdquisiciones.AllowUserToDeleteRows = false;
            this.dgvAdquisiciones.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.dgvAdquisiciones.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgvAdquisiciones.MultiSelect = false;
            this.dgvAdquisiciones.ReadOnly = true;
            this.dgvAdquisiciones.SelectionChanged += new EventHandler(this.dgvAdquisiciones_SelectionChanged);
            // 
            // dgvProductos
            // 
            this.dgvProductos.Location = new Point(12, 278);
            this.dgvProductos.Name = "dgvProductos";
            this.dgvProductos.Size = new Size(776, 160);
            this.dgvProductos.TabIndex = 2;
            this.dgvProductos.AllowUserToAddRows = false;
            this.dgvProductos.AllowUserToDeleteRows = false;
            this.dgvProductos.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.dgvProductos.ReadOnly = true;
            // 
            // frmAdquisicionEmpleado
            // 
            this.ClientSize = new Size(800, 450);
            this.Controls.Add(this.dgvProductos);
            this.Controls.Add(this.dgvAdquisiciones);
            this.Controls.Add(this.btnEmpleado);
            this.Name = "frmAdquisicionEmpleado";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Adquisiciones de Empleados";
            this.ResumeLayout(false);
        }
    }
}
