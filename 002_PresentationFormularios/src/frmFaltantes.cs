using Common.Cache;
using Domain.Models;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Presentation.Formularios
{
    /// <summary>
    /// Out-of-stock reports of the current branch, filtered by status (the combo's index is the
    /// status ConsultaFaltantes takes: 0 created, 1 attended, 2 cancelled, 3 all).
    /// </summary>
    public class frmFaltantes : Form
    {
        private ComboBox cboEstatus;
        private Button btnConsultar;
        private DataGridView dgvFaltantes;
        private FaltanteModelo faltanteModelo = new FaltanteModelo();

        public frmFaltantes()
        {
            InitializeComponent();
        }

        private void frmFaltantes_Load(object sender, EventArgs e)
        {
            cboEstatus.SelectedIndex = 0;
            cargarFaltantes();
        }

        private void cargarFaltantes()
        {
            dgvFaltantes.DataSource = faltanteModelo.buscarFaltantes(cboEstatus.SelectedIndex.ToString(), UsuarioLoginCache.sucursalActual.idSucursal);
        }

        private void btnConsultar_Click(object sender, EventArgs e)
        {
            cargarFaltantes();
        }

        private void InitializeComponent()
        {
            this.cboEstatus = new ComboBox();
            this.btnConsultar = new Button();
            this.dgvFaltantes = new DataGridView();
            this.SuspendLayout();
            // 
            // cboEstatus
            // 
            this.cboEstatus.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboEstatus.Items.AddRange(new object[] { "CREADO", "ATENDIDO", "CANCELADO", "TODOS" });
            this.cboEstatus.Location = new Point(12, 15);
            this.cboEstatus.Name = "cboEstatus";
            this.cboEstatus.Size = new Size(150, 24);
            this.cboEstatus.TabIndex = 0;
            // 
            // btnConsultar
            // 
            this.btnConsultar.Location = new Point(172, 12);
            this.btnConsultar.Name = "btnConsultar";
            this.btnConsultar.Size = new Size(100, 28);
            this.btnConsultar.TabIndex = 1;
            this.btnConsultar.Text = "&Consultar";
            this.btnConsultar.UseVisualStyleBackColor = true;
            this.btnConsultar.Click += new EventHandler(this.btnConsultar_Click);
            // 
            // dgvFaltantes
            // 
            this.dgvFaltantes.Location = new Point(12, 48);
            this.dgvFaltantes.Name = "dgvFaltantes";
            this.dgvFaltantes.Size = new Size(776, 390);
            this.dgvFaltantes.TabIndex = 2;
            this.dgvFaltantes.AllowUserToAddRows = false;
            this.dgvFaltantes.AllowUserToDeleteRows = false;
            this.dgvFaltantes.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.dgvFaltantes.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgvFaltantes.MultiSelect = false;
            this.dgvFaltantes.ReadOnly = true;
            // 
            // frmFaltantes
            // 
            this.ClientSize = new Size(800, 450);
            this.Controls.Add(this.dgvFaltantes);
            this.Controls.Add(this.btnConsultar);
            this.Controls.Add(this.cboEstatus);
            this.Load += new EventHandler(this.frmFaltantes_Load);
            this.Name = "frmFaltantes";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Faltantes";
            this.ResumeLayout(false);
        }
    }
}
