using Common.Cache;
using Domain.Models;
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Presentation.Formularios
{
    /// <summary>
    /// Fiscal-data catalog; the selected record opens in frmDatosFiscales.
    /// </summary>
    public class frmCatalogoDatosFiscales : Form
    {
        private Button btnEditar;
        private DataGridView dgvDatosFiscales;
        public bool permiteRegreso;

        public frmCatalogoDatosFiscales()
        {
            InitializeComponent();
        }

        private void frmCatalogoDatosFiscales_Load(object sender, EventArgs e)
        {
            dgvDatosFiscales.DataSource = new ClienteModelo().catalogoDatosFiscales().ToList();
        }

        private void btnEditar_Click(object sender, EventArgs e)
        {
            if (dgvDatosFiscales.CurrentRow == null) { Mensajes.alert("Favor de seleccionar un registro", Text); return; }
            new frmDatosFiscales().inicializar(long.Parse(dgvDatosFiscales.CurrentRow.Cells["idDatosFiscales"].Value.ToString()), this);
        }

        private void InitializeComponent()
        {
            this.btnEditar = new Button();
            this.dgvDatosFiscales = new DataGridView();
            this.SuspendLayout();
            // 
            // btnEditar
            // 
            this.btnEditar.Location = new Point(688, 12);
            this.btnEditar.Name = "btnEditar";
            this.btnEditar.Size = new Size(100, 28);
            this.btnEditar.TabIndex = 0;
            this.btnEditar.Text = "&Editar";
            this.btnEditar.UseVisualStyleBackColor = true;
            this.btnEditar.Click += new EventHandler(this.btnEditar_Click);
            // 
            // dgvDatosFiscales
            // 
            this.dgvDatosFiscales.Location = new Point(12, 48);
            this.dgvDatosFiscales.Name = "dgvDatosFiscales";
            this.dgvDatosFiscales.Size = new Size(776, 390);
            this.dgvDatosFiscales.TabIndex = 1;
            this.dgvDatosFiscales.AllowUserToAddRows = false;
            this.dgvDatosFiscales.AllowUserToDeleteRows = false;
            this.dgvDatosFiscales.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.dgvDatosFiscales.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgvDatosFiscales.MultiSelect = false;
            this.dgvDatosFiscales.ReadOnly = true;
            // 
            // frmCatalogoDatosFiscales
            // 
            this.ClientSize = new Size(800, 450);
            this.Controls.Add(this.dgvDatosFiscales);
            this.Controls.Add(this.btnEditar);
            this.Load += new EventHandler(this.frmCatalogoDatosFiscales_Load);
            this.Name = "frmCatalogoDatosFiscales";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Catálogo de Datos Fiscales";
            this.ResumeLayout(false);
        }
    }
}
