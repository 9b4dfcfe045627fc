/*
 * Shows a customer's credit balance movements in a read-only, single-selection grid. The
 * constructor builds the form, and inicializar fills the grid, puts the customer name in the title
 * and shows the form modally over owner.
 */
using Domain.Models;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Presentation.Formularios
{
    /// <summary>
    /// Credit balance (saldo a favor) of a customer and its movements.
    /// </summary>
    public class frmSaldoFavor : Form
    {
        private DataGridView dgvMovimientos;

        public frmSaldoFavor()
        {
            InitializeComponent();
        }

        public void inicializar(long idCliente, string cliente, bool vieneDeRemision, IWin32Window owner)
        {
            Text = string.Format("Saldo a Favor de [{0}]", cliente);
            dgvMovimientos.DataSource = new SaldoFavorModelo().movimientosSaldoFavor(idCliente);
            ShowDialog(owner);
        }

        private void InitializeComponent()
        {
            this.dgvMovimientos = new DataGridView();
            this.SuspendLayout();
            // 
            // dgvMovimientos
            // 
            this.dgvMovimientos.Location = new Point(12, 12);
            this.dgvMovimientos.Name = "dgvMovimientos";
            this.dgvMovimientos.Size = new Size(676, 326);
            this.dgvMovimientos.TabIndex = 0;
            this.dgvMovimientos.AllowUserToAddRows = false;
            this.dgvMovimientos.AllowUserToDeleteRows = false;
            this.dgvMovimientos.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.dgvMovimientos.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgvMovimientos.MultiSelect = false;
            this.dgvMovimientos.ReadOnly = true;
            // 
            // frmSaldoFavor
            // 
            this.ClientSize = new Size(700, 350);
            this.Controls.Add(this.dgvMovimientos);
            this.Name = "frmSaldoFavor";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Saldo a Favor";
            this.ResumeLayout(false);
        }
    }
}
