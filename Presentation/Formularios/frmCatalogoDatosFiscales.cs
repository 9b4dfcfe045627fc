/*
 * Lists all fiscal-data records and applies three kinds of action to the current row: linking it
 * to a client chosen in a combo, setting its tax regime and CFDI use from two more combos, and
 * opening it in frmDatosFiscales. The combos are filled once on load, and the grid is reloaded
 * only after a successful link. Each action reads the record id from the current grid row and
 * refuses to run when there is none.
 */
using Common.Cache;
using Domain.Models;
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Presentation.Formularios
{
    /// <summary>
    /// Fiscal-data catalog; the selected record opens in frmDatosFiscales, can be linked to a client
    /// and have its regime and CFDI use changed.
    /// </summary>
    public class frmCatalogoDatosFiscales : Form
    {
        private ComboBox cboCliente;
        private Button btnRelacionar;
        private ComboBox cboRegimenFiscal;
        private ComboBox cboUsoCfdi;
        private Button btnRegimen;
        private Button btnEditar;
        private DataGridView dgvDatosFiscales;
        public bool permiteRegreso;
        private ClienteModelo clienteModelo = new ClienteModelo();

        public frmCatalogoDatosFiscales()
        {
            InitializeComponent();
        }

        private void frmCatalogoDatosFiscales_Load(object sender, EventArgs e)
        {
            CatalogosFacturacionModelo catalogosFacturacionModelo = new CatalogosFacturacionModelo();
            cboCliente.DisplayMember = "cliente";
            cboCliente.ValueMember = "idCliente";
            // Clients are shown by name and carry idCliente as the selected value used when
            // linking.
            cboCliente.DataSource = clienteModelo.catalogo(false).ToList();
            cboRegimenFiscal.DisplayMember = "descripcion";
            cboRegimenFiscal.ValueMember = "regimenFiscal";
            cboRegimenFiscal.DataSource = catalogosFacturacionModelo.catalogoRegimenFiscal(true);
            cboUsoCfdi.DisplayMember = "descripcion";
            cboUsoCfdi.ValueMember = "usoCfdi";
            cboUsoCfdi.DataSource = catalogosFacturacionModelo.catalogoUsoCfdi(true);
            cargarDatosFiscales();
        }

        private void cargarDatosFiscales()
        {
            dgvDatosFiscales.DataSource = clienteModelo.catalogoDatosFiscales().ToList();
        }

        /// <summary>
        /// Reads idDatosFiscales from the current row; 0 stands for no row.
        /// </summary>
        private long idDatosFiscales()
        {
            return dgvDatosFiscales.CurrentRow == null ? 0 : long.Parse(dgvDatosFiscales.CurrentRow.Cells["idDatosFiscales"].Value.ToString());
        }

        private void btnRelacionar_Click(object sender, EventArgs e)
        {
            // SelectedValue is null when the client list is empty.
            if (idDatosFiscales() == 0 || cboCliente.SelectedValue == null) { Mensajes.alert("Favor de seleccionar un registro y un cliente", Text); return; }
            // The cast to long requires the bound idCliente values to be longs; -1 from the model
            // is the case of a client that already has other fiscal data.
            if (clienteModelo.relacionarDatosFiscalesCliente(idDatosFiscales(), (long)cboCliente.SelectedValue) == -1)
            {
                Mensajes.alert("El cliente ya tiene otros datos fiscales relacionados", Text);
                return;
            }
            // Reload so the grid shows the new link.
            cargarDatosFiscales();
        }

        private void btnRegimen_Click(object sender, EventArgs e)
        {
            // A regime of "00" or a CFDI use of "---" counts the same as no choice, so neither can
            // be saved.
            if (idDatosFiscales() == 0 || cboRegimenFiscal.SelectedValue == null || cboRegimenFiscal.SelectedValue.ToString().Equals("00")
                || cboUsoCfdi.SelectedValue == null || cboUsoCfdi.SelectedValue.ToString().Equals("---"))
            {
                Mensajes.alert("Favor de seleccionar un registro, el régimen fiscal y el uso del CFDI", Text);
                return;
            }
            // Both values go as the combos' string keys; the grid is not reloaded after this
            // update.
            clienteModelo.actualizarRegimenFiscal(idDatosFiscales(), cboRegimenFiscal.SelectedValue.ToString(), cboUsoCfdi.SelectedValue.ToString());
            Mensajes.alert("Régimen fiscal actualizado", Text);
        }

        private void btnEditar_Click(object sender, EventArgs e)
        {
            if (dgvDatosFiscales.CurrentRow == null) { Mensajes.alert("Favor de seleccionar un registro", Text); return; }
            // Passes only the fiscal-data id and this form as owner.
            new frmDatosFiscales().inicializar(long.Parse(dgvDatosFiscales.CurrentRow.Cells["idDatosFiscales"].Value.ToString()), this);
        }

        private void InitializeComponent()
        {
            this.cboCliente = new ComboBox { Name = "cboCliente", Location = new Point(12, 14), Size = new Size(200, 23), TabIndex = 2, DropDownStyle = ComboBoxStyle.DropDownList };
            this.btnRelacionar = new Button { Name = "btnRelacionar", Location = new Point(216, 12), Size = new Size(90, 28), TabIndex = 3, Text = "&Relacionar", UseVisualStyleBackColor = true };
            this.btnRelacionar.Click += new EventHandler(this.btnRelacionar_Click);
            this.cboRegimenFiscal = new ComboBox { Name = "cboRegimenFiscal", Location = new Point(312, 14), Size = new Size(150, 23), TabIndex = 4, DropDownStyle = ComboBoxStyle.DropDownList };
            this.cboUsoCfdi = new ComboBox { Name = "cboUsoCfdi", Location = new Point(466, 14), Size = new Size(110, 23), TabIndex = 5, DropDownStyle = ComboBoxStyle.DropDownList };
            this.btnRegimen = new Button { Name = "btnRegimen", Location = new Point(580, 12), Size = new Size(100, 28), TabIndex = 6, Text = "Ré&gimen", UseVisualStyleBackColor = true };
            this.btnRegimen.Click += new EventHandler(this.btnRegimen_Click);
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
            this.Controls.Add(this.btnRegimen);
            this.Controls.Add(this.cboUsoCfdi);
            this.Controls.Add(this.cboRegimenFiscal);
            this.Controls.Add(this.btnRelacionar);
            this.Controls.Add(this.cboCliente);
            this.Load += new EventHandler(this.frmCatalogoDatosFiscales_Load);
            this.Name = "frmCatalogoDatosFiscales";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Catálogo de Datos Fiscales";
            this.ResumeLayout(false);
        }
    }
}
