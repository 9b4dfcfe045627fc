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
    /// Colonias by state and municipality. inicializarRegresoColonia makes it a picker that returns the
    /// chosen colonia with its state and municipality.
    /// </summary>
    public class frmColonias : Form
    {
        private ComboBox cboEstado;
        private ComboBox cboMunicipio;
        public Button btnRegresar;
        private DataGridView dgvColonias;
        private Colonia colonia;

        public frmColonias()
        {
            InitializeComponent();
        }

        private void frmColonias_Load(object sender, EventArgs e)
        {
            cboEstado.DisplayMember = "descripcion";
            cboEstado.ValueMember = "idEstado";
            cboEstado.DataSource = new EstadoModelo().catalogo(1, true);
        }

        /// <summary>
        /// Returns null when the window is closed without a choice.
        /// </summary>
        public Colonia inicializarRegresoColonia(IWin32Window owner)
        {
            colonia = null;
            ShowDialog(owner);
            return colonia;
        }

        private void cboEstado_SelectedIndexChanged(object sender, EventArgs e)
        {
            Estado estado = cboEstado.SelectedItem as Estado;
            if (estado == null) { return; }
            cboMunicipio.DisplayMember = "descripcion";
            cboMunicipio.ValueMember = "idMunicipio";
            cboMunicipio.DataSource = new MunicipioModelo().catalogo(estado.idEstado, true);
        }

        private void cboMunicipio_SelectedIndexChanged(object sender, EventArgs e)
        {
            Municipio municipio = cboMunicipio.SelectedItem as Municipio;
            dgvColonias.DataSource = municipio == null ? null : new ColoniaModelo().catalogo(municipio.idMunicipio, false);
        }

        private void regresar()
        {
            if (dgvColonias.CurrentRow == null) { return; }
            colonia = dgvColonias.CurrentRow.DataBoundItem as Colonia;
            colonia.estado = cboEstado.SelectedItem as Estado;
            colonia.municipio = cboMunicipio.SelectedItem as Municipio;
            Close();
        }

        private void btnRegresar_Click(object sender, EventArgs e)
        {
            regresar();
        }

        private void dgvColonias_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (btnRegresar.Visible && e.RowIndex >= 0)
            {
                regresar();
            }
        }

        private void InitializeComponent()
        {
            this.cboEstado = new ComboBox();
            this.cboMunicipio = new ComboBox();
            this.btnRegresar = new Button();
            this.dgvColonias = new DataGridView();
            this.SuspendLayout();
            // 
            // cboEstado
            // 
            this.cboEstado.Location = new Point(12, 14);
            this.cboEstado.Name = "cboEstado";
            this.cboEstado.Size = new Size(250, 23);
            this.cboEstado.TabIndex = 0;
            this.cboEstado.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboEstado.SelectedIndexChanged += new EventHandler(this.cboEstado_SelectedIndexChanged);
            // 
            // cboMunicipio
            // 
            this.cboMunicipio.Location = new Point(270, 14);
            this.cboMunicipio.Name = "cboMunicipio";
            this.cboMunicipio.Size = new Size(250, 23);
            this.cboMunicipio.TabIndex = 1;
            this.cboMunicipio.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboMunicipio.SelectedIndexChanged += new EventHandler(this.cboMunicipio_SelectedIndexChanged);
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
            // dgvColonias
            // 
            this.dgvColonias.Location = new Point(12, 48);
            this.dgvColonias.Name = "dgvColonias";
            this.dgvColonias.Size = new Size(776, 390);
            this.dgvColonias.TabIndex = 3;
            this.dgvColonias.AllowUserToAddRows = false;
            this.dgvColonias.AllowUserToDeleteRows = false;
            this.dgvColonias.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.dgvColonias.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgvColonias.MultiSelect = false;
            this.dgvColonias.ReadOnly = true;
            this.dgvColonias.CellDoubleClick += new DataGridViewCellEventHandler(this.dgvColonias_CellDoubleClick);
            // 
            // frmColonias
            // 
            this.ClientSize = new Size(800, 450);
            this.Controls.Add(this.dgvColonias);
            this.Controls.Add(this.btnRegresar);
            this.Controls.Add(this.cboMunicipio);
            this.Controls.Add(this.cboEstado);
            this.Load += new EventHandler(this.frmColonias_Load);
            this.Name = "frmColonias";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Catálogo de Colonias";
            this.ResumeLayout(false);
        }
    }
}
