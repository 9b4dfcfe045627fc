/*
 * Lists a customer's incidents in a read-only grid, opened modally, and hands the picked one back
 * to the opener through IOpenerRegreso.
 */
using Common.Contracts;
using Common.Entities;
using Common.ValueObjects;
using Domain.Models;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Presentation.Formularios
{
    /// <summary>
    /// Incidents of a customer; the chosen one goes back to the opener through regresarIncidencia.
    /// Incidents already on the remisión are left out.
    /// </summary>
    public class frmIncidenciaCliente : Form
    {
        public Button btnRegresar;
        private DataGridView dgvIncidencias;
        public IOpenerRegreso opener;
        private List<IncidenciaCliente> incidencias = new List<IncidenciaCliente>();

        public frmIncidenciaCliente()
        {
            InitializeComponent();
        }

        public void inicializar(long idCliente, string cliente, bool soloGeneradas, List<long> idsIncidencias, IWin32Window owner)
        {
            Text = string.Format("Incidencias de [{0}]", cliente);
            // soloGeneradas keeps only GENERADA incidents; a null idsIncidencias excludes nothing.
            incidencias = new ClienteModelo().incidenciasCliente(idCliente)
                .Where(i => (!soloGeneradas || i.estatus == EstatusIncidenciaCliente.GENERADA) && (idsIncidencias == null || !idsIncidencias.Contains(i.idIncidenciaCliente))).ToList();
            // The grid gets a projection built in the same order as incidencias, so a row index
            // also indexes that list.
            dgvIncidencias.DataSource = incidencias.Select(i => new { i.idIncidenciaCliente, i.descripcion, i.monto, i.tipo, i.estatus, i.fechaCreacion }).ToList();
            ShowDialog(owner);
        }

        private void btnRegresar_Click(object sender, EventArgs e)
        {
            // btnRegresar starts hidden; with no current row or no opener nothing is returned and
            // the dialog stays open.
            if (dgvIncidencias.CurrentRow == null || opener == null) { return; }
            opener.regresarIncidencia(incidencias[dgvIncidencias.CurrentRow.Index]);
            Close();
        }

        private void InitializeComponent()
        {
            this.btnRegresar = new Button();
            this.dgvIncidencias = new DataGridView();
            this.SuspendLayout();
            // 
            // btnRegresar
            // 
            this.btnRegresar.Location = new Point(588, 12);
            this.btnRegresar.Name = "btnRegresar";
            this.btnRegresar.Size = new Size(100, 28);
            this.btnRegresar.TabIndex = 0;
            this.btnRegresar.Text = "Re&gresar";
            this.btnRegresar.UseVisualStyleBackColor = true;
            this.btnRegresar.Visible = false;
            this.btnRegresar.Click += new EventHandler(this.btnRegresar_Click);
            // 
            // dgvIncidencias
            // 
            this.dgvIncidencias.Location = new Point(12, 48);
            this.dgvIncidencias.Name = "dgvIncidencias";
            this.dgvIncidencias.Size = new Size(676, 290);
            this.dgvIncidencias.TabIndex = 1;
            this.dgvIncidencias.AllowUserToAddRows = false;
            this.dgvIncidencias.AllowUserToDeleteRows = false;
            this.dgvIncidencias.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.dgvIncidencias.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgvIncidencias.MultiSelect = false;
            this.dgvIncidencias.ReadOnly = true;
            // 
            // frmIncidenciaCliente
            // 
            this.ClientSize = new Size(700, 350);
            this.Controls.Add(this.dgvIncidencias);
            this.Controls.Add(this.btnRegresar);
            this.Name = "frmIncidenciaCliente";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Incidencias del Cliente";
            this.ResumeLayout(false);
        }
    }
}
