/*
 * Shows a product's promotions in a read-only grid as a modal dialog and hands back the one
 * picked. inicializar clears the last pick, loads the list from PromocionModelo and binds it to
 * the grid, then blocks in ShowDialog until the window closes. The Seleccionar button or a
 * double-click stores the promotion of the current row in the shared promocion field and closes
 * the window, so inicializar returns that promotion, or null when the window is closed any other
 * way.
 */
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
    /// Promotions of a product. inicializar returns the chosen promotion, or null; when soloConsulta is
    /// true the list is only shown.
    /// </summary>
    public class frmSeleccionarPromocion : Form
    {
        private Label lblCantidad;
        private Button btnSeleccionar;
        private DataGridView dgvPromociones;
        private PromocionModelo promocionModelo = new PromocionModelo();
        private List<Promocion> promociones = new List<Promocion>();
        private Promocion promocion;

        public frmSeleccionarPromocion()
        {
            InitializeComponent();
        }

        public Promocion inicializar(long idProducto, string descripcion, bool soloConsulta, double cantidad, IWin32Window owner)
        {
            // Without this reset, a reused instance closed without a choice would return the
            // previous call's promotion.
            promocion = null;
            Text = string.Format("Promociones de [{0}]", descripcion);
            lblCantidad.Text = cantidad > 0 ? string.Format("Cantidad vendida: {0:N2}", cantidad) : "";
            btnSeleccionar.Visible = !soloConsulta;
            // A null lookup gives an empty grid. The list keeps the grid's row order, which is
            // what lets a row index pick its promotion.
            promociones = (promocionModelo.buscarPromocionProducto(idProducto) ?? new List<Promocion>()).ToList();
            dgvPromociones.DataSource = promociones.Select(p => new { p.consecutivo, p.descripcion, p.tipoPromocion, p.cantidadBase, p.procentajePromocion, p.inicioVigencia, p.finVigencia }).ToList();
            ShowDialog(owner);
            return promocion;
        }

        private void btnSeleccionar_Click(object sender, EventArgs e)
        {
            if (dgvPromociones.CurrentRow == null) { return; }
            // The grid is bound to a projection of promociones in the same order, so row 2 is
            // promociones[2].
            promocion = promociones[dgvPromociones.CurrentRow.Index];
            Close();
        }

        private void dgvPromociones_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Double-click selects only when the button shows, that is, not soloConsulta. RowIndex
            // is -1 for the header row, which is skipped.
            if (btnSeleccionar.Visible && e.RowIndex >= 0)
            {
                btnSeleccionar_Click(sender, e);
            }
        }

        private void InitializeComponent()
        {
            this.lblCantidad = new Label();
            this.btnSeleccionar = new Button();
            this.dgvPromociones = new DataGridView();
            this.SuspendLayout();
            // 
            // lblCantidad
            // 
            this.lblCantidad.Location = new Point(12, 14);
            this.lblCantidad.Name = "lblCantidad";
            this.lblCantidad.Size = new Size(300, 23);
            this.lblCantidad.TabIndex = 0;
            this.lblCantidad.Text = "";
            this.lblCantidad.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // btnSeleccionar
            // 
            this.btnSeleccionar.Location = new Point(588, 12);
            this.btnSeleccionar.Name = "btnSeleccionar";
            this.btnSeleccionar.Size = new Size(100, 28);
            this.btnSeleccionar.TabIndex = 1;
            this.btnSeleccionar.Text = "&Seleccionar";
            this.btnSeleccionar.UseVisualStyleBackColor = true;
            this.btnSeleccionar.Click += new EventHandler(this.btnSeleccionar_Click);
            // 
            // dgvPromociones
            // 
            this.dgvPromociones.Location = new Point(12, 48);
            this.dgvPromociones.Name = "dgvPromociones";
            this.dgvPromociones.Size = new Size(676, 290);
            this.dgvPromociones.TabIndex = 2;
            this.dgvPromociones.AllowUserToAddRows = false;
            this.dgvPromociones.AllowUserToDeleteRows = false;
            this.dgvPromociones.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.dgvPromociones.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgvPromociones.MultiSelect = false;
            this.dgvPromociones.ReadOnly = true;
            this.dgvPromociones.CellDoubleClick += new DataGridViewCellEventHandler(this.dgvPromociones_CellDoubleClick);
            // 
            // frmSeleccionarPromocion
            // 
            this.ClientSize = new Size(700, 350);
            this.Controls.Add(this.dgvPromociones);
            this.Controls.Add(this.btnSeleccionar);
            this.Controls.Add(this.lblCantidad);
            this.Name = "frmSeleccionarPromocion";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Promociones del Producto";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
