/*
 * Shows the general parameters in a read-only grid. It flips the estatus flag of the selected
 * parameter, saves it, and reloads the whole list so the grid shows the stored state.
 */
using Common.Cache;
using Common.Entities;
using Domain.Models;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Presentation.Formularios
{
    /// <summary>
    /// General settings: the list of parameters and a button that turns the selected one on or off.
    /// </summary>
    public class frmParametrosGenerales : Form
    {
        private Button btnActivarDesactivar;
        private DataGridView dgvParametros;
        private ParametroGeneralModelo parametroGeneralModelo = new ParametroGeneralModelo();

        public frmParametrosGenerales()
        {
            InitializeComponent();
        }

        private void frmParametrosGenerales_Load(object sender, EventArgs e)
        {
            cargarParametros();
        }

        private void cargarParametros()
        {
            // Copies the result into a new List so that the grid gets an indexable data source.
            dgvParametros.DataSource = new System.Collections.Generic.List<ParametroGeneral>(parametroGeneralModelo.lista());
        }

        private void btnActivarDesactivar_Click(object sender, EventArgs e)
        {
            if (dgvParametros.CurrentRow == null) { Mensajes.alert("Favor de seleccionar un parámetro", Text); return; }
            ParametroGeneral parametroGeneral = (ParametroGeneral)dgvParametros.CurrentRow.DataBoundItem;
            // The bound object is changed in place before saving, and the reload that follows
            // replaces it with fresh data.
            parametroGeneral.estatus = !parametroGeneral.estatus;
            parametroGeneralModelo.actualizar(parametroGeneral);
            cargarParametros();
        }

        private void InitializeComponent()
        {
            this.btnActivarDesactivar = new Button();
            this.dgvParametros = new DataGridView();
            this.SuspendLayout();
            // 
            // btnActivarDesactivar
            // 
            this.btnActivarDesactivar.Location = new Point(638, 12);
            this.btnActivarDesactivar.Name = "btnActivarDesactivar";
            this.btnActivarDesactivar.Size = new Size(150, 28);
            this.btnActivarDesactivar.TabIndex = 0;
            this.btnActivarDesactivar.Text = "&Activar/Desactivar";
            this.btnActivarDesactivar.UseVisualStyleBackColor = true;
            this.btnActivarDesactivar.Click += new EventHandler(this.btnActivarDesactivar_Click);
            // 
            // dgvParametros
            // 
            this.dgvParametros.Location = new Point(12, 48);
            this.dgvParametros.Name = "dgvParametros";
            this.dgvParametros.Size = new Size(776, 390);
            this.dgvParametros.TabIndex = 1;
            this.dgvParametros.AllowUserToAddRows = false;
            this.dgvParametros.AllowUserToDeleteRows = false;
            this.dgvParametros.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.dgvParametros.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgvParametros.MultiSelect = false;
            this.dgvParametros.ReadOnly = true;
            // 
            // frmParametrosGenerales
            // 
            this.ClientSize = new Size(800, 450);
            this.Controls.Add(this.dgvParametros);
            this.Controls.Add(this.btnActivarDesactivar);
            this.Load += new EventHandler(this.frmParametrosGenerales_Load);
            this.Name = "frmParametrosGenerales";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Parámetros Generales";
            this.ResumeLayout(false);
        }
    }
}
