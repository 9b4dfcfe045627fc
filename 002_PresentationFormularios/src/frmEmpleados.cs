using Common.Cache;
using Common.Entities;
using Domain.Models;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Presentation.Formularios
{
    /// <summary>
    /// Employee catalog. seleccionarEmpleado makes it a picker that returns the chosen employee's id as
    /// text (empty when none); the areas of the selected employee open in frmEmpleadoArea.
    /// </summary>
    public class frmEmpleados : Form
    {
        private TextBox txtFiltro;
        private Button btnAreas;
        private Button btnRegresar;
        private DataGridView dgvEmpleados;
        private EmpleadoModelo empleadoModelo = new EmpleadoModelo();
        private List<Empleado> empleados = new List<Empleado>();
        private string idEmpleado = "";

        public frmEmpleados()
        {
            InitializeComponent();
        }

        private void frmEmpleados_Load(object sender, EventArgs e)
        {
            empleados = empleadoModelo.catalogo(false).ToList();
            filtrar();
        }

        public string seleccionarEmpleado(bool permiteRegreso, IWin32Window owner)
        {
            idEmpleado = "";
            btnRegresar.Visible = permiteRegreso;
            ShowDialog(owner);
            return idEmpleado;
        }

        private void filtrar()
        {
            string filtro = txtFiltro.Text.Trim().ToUpper();
            dgvEmpleados.DataSource = empleados.Where(x => filtro.Length == 0 || string.Format("{0} {1} {2} {3}", x.codigo, x.persona == null ? "" : x.persona.nombre, x.persona == null ? "" : x.persona.apellidoPaterno, x.persona == null ? "" : x.persona.apellidoMaterno).ToUpper().Contains(filtro))
                .Select(x => new { x.idEmpleado, x.codigo, nombre = x.persona == null ? "" : string.Format("{0} {1} {2}", x.persona.nombre, x.persona.apellidoPaterno, x.persona.apellidoMaterno), x.estatus }).ToList();
        }

        private void txtFiltro_TextChanged(object sender, EventArgs e)
        {
            filtrar();
        }

        private long seleccionado()
        {
            return dgvEmpleados.CurrentRow == null ? 0 : long.Parse(dgvEmpleados.CurrentRow.Cells["idEmpleado"].Value.ToString());
        }

        private void btnRegresar_Click(object sender, EventArgs e)
        {
            if (seleccionado() == 0) { return; }
            idEmpleado = seleccionado().ToString();
            Close();
        }

        private void dgvEmpleados_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (btnRegresar.Visible && e.RowIndex >= 0)
            {
                btnRegresar_Click(sender, e);
            }
        }

        private void btnAreas_Click(object sender, EventArgs e)
        {
            if (seleccionado() == 0) { Mensajes.alert("Favor de seleccionar un empleado", Text); return; }
            new frmEmpleadoArea().inicializar(empleadoModelo.empleadoPorId(seleccionado()), this);
        }

        private void InitializeComponent()
        {
            this.txtFiltro = new TextBox();
            this.btnAreas = new Button();
            this.btnRegresar = new Button();
            this.dgvEmpleados = new DataGridView();
            this.SuspendLayout();
            // 
            // txtFiltro
            // 
            this.txtFiltro.Location = new Point(12, 14);
            this.txtFiltro.Name = "txtFiltro";
            this.txtFiltro.Size = new Size(300, 23);
            this.txtFiltro.TabIndex = 0;
            this.txtFiltro.TextChanged += new EventHandler(this.txtFiltro_TextChanged);
            // 
            // btnAreas
            // 
            this.btnAreas.Location = new Point(582, 12);
            this.btnAreas.Name = "btnAreas";
            this.btnAreas.Size = new Size(100, 28);
            this.btnAreas.TabIndex = 1;
            this.btnAreas.Text = "Á&reas";
            this.btnAreas.UseVisualStyleBackColor = true;
            this.btnAreas.Click += new EventHandler(this.btnAreas_Click);
            // 
            // btnRegresar
            // 
            this.btnRegresar.Location = new Point(688, 12);
            this.btnRegresar.Name = "btnRegresar";
            this.btnRegresar.Size = new Size(100, 28);
            this.btnRegresar.TabIndex = 2;
            this.btnRegresar.Text = "Re&gresar";
            this.btnRegresar.UseVisualStyleBackColor = true;
            this.btnRegresar.Visible = false;
            this.btnRegresar.Click += new EventHandler(this.btnRegresar_Click);
            // 
            // dgvEmpleados
            // 
            this.dgvEmpleados.Location = new Point(12, 48);
            this.dgvEmpleados.Name = "dgvEmpleados";
            this.dgvEmpleados.Size = new Size(776, 390);
            this.dgvEmpleados.TabIndex = 3;
            this.dgvEmpleados.AllowUserToAddRows = false;
            this.dgvEmpleados.AllowUserToDeleteRows = false;
            this.dgvEmpleados.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.dgvEmpleados.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgvEmpleados.MultiSelect = false;
            this.dgvEmpleados.ReadOnly = true;
            this.dgvEmpleados.CellDoubleClick += new DataGridViewCellEventHandler(this.dgvEmpleados_CellDoubleClick);
            // 
            // frmEmpleados
            // 
            this.ClientSize = new Size(800, 450);
            this.Controls.Add(this.dgvEmpleados);
            this.Controls.Add(this.btnRegresar);
            this.Controls.Add(this.btnAreas);
            this.Controls.Add(this.txtFiltro);
            this.Load += new EventHandler(this.frmEmpleados_Load);
            this.Name = "frmEmpleados";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Catálogo de Empleados";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
