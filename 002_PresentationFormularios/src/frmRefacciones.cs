using Common.Entities;
using Domain.Models;
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Presentation.Formularios
{
    /// <summary>
    /// Spare-part catalog. inicializar makes it a picker that returns the chosen part's id (0 when
    /// none).
    /// </summary>
    public class frmRefacciones : Form
    {
        private Button btnRegresar;
        private DataGridView dgvRefacciones;
        private RefaccionModelo refaccionModelo = new RefaccionModelo();
        private long idRefaccion;

        public frmRefacciones()
        {
            InitializeComponent();
        }

        private void frmRefacciones_Load(object sender, EventArgs e)
        {
            dgvRefacciones.DataSource = refaccionModelo.catalogo(false).Select(r => new { r.idRefaccion, r.codigo, r.descripcion, r.zona, r.existencia, r.precio }).ToList();
        }

        public long inicializar(IWin32Window owner)
        {
            idRefaccion = 0;
            btnRegresar.Visible = true;
            ShowDialog(owner);
            return idRefaccion;
        }

        private void btnRegresar_Click(object sender, EventArgs e)
        {
            if (dgvRefacciones.CurrentRow == null) { return; }
            idRefaccion = long.Parse(dgvRefacciones.CurrentRow.Cells["idRefaccion"].Value.ToString());
            Close();
        }

        private void dgvRefacciones_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (btnRegresar.Visible && e.RowIndex >= 0)
            {
                btnRegresar_Click(sender, e);
            }
        }

        private void InitializeComponent()
        {
            this.btnRegresar = new Button();
            this.dgvRefacciones = new DataGridView();
            this.SuspendLayout();
            // 
            // btnRegresar
            // 
            this.btnRegresar.Location = new Point(688, 12);
            this.btnRegresar.Name = "btnRegresar";
            this.btnRegresar.Size = new Size(100, 28);
            this.btnRegresar.TabIndex = 0;
            this.btnRegresar.Text = "Re&gresar";
            this.btnRegresar.UseVisualStyleBackColor = true;
            this.btnRegresar.Visible = false;
            this.btnRegresar.Click += new EventHandler(this.btnRegresar_Click);
            // 
            // dgvRefacciones
            // 
            this.dgvRefacciones.Location = new Point(12, 48);
            this.dgvRefacciones.Name = "dgvRefacciones";
            this.dgvRefacciones.Size = new Size(776, 390);
            this.dgvRefacciones.TabIndex = 1;
            this.dgvRefacciones.AllowUserToAddRows = false;
            this.dgvRefacciones.AllowUserToDeleteRows = false;
            this.dgvRefacciones.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.dgvRefacciones.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgvRefacciones.MultiSelect = false;
            this.dgvRefacciones.ReadOnly = true;
            this.dgvRefacciones.CellDoubleClick += new DataGridViewCellEventHandler(this.dgvRefacciones_CellDoubleClick);
            // 
            // frmRefacciones
            // 
            this.ClientSize = new Size(800, 450);
            this.Controls.Add(this.dgvRefacciones);
            this.Controls.Add(this.btnRegresar);
            this.Load += new EventHandler(this.frmRefacciones_Load);
            this.Name = "frmRefacciones";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Catálogo de Refacciones";
            this.ResumeLayout(false);
        }
    }
}
