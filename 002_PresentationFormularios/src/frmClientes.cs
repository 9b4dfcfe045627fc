using Common.Cache;
using Common.Catalogs;
using Common.Contracts;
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
    /// Customer catalog. With btnRegresar visible it is a picker: the chosen customer and its main
    /// address go back to the opener through regresarCliente. It also opens the address and fiscal-data
    /// editors of the selected customer.
    /// </summary>
    public class frmClientes : Form
    {
        private TextBox txtFiltro;
        private Button btnRefrescar;
        private Button btnDomicilio;
        private Button btnDatosFiscales;
        public Button btnRegresar;
        private DataGridView dgvClientes;
        public bool aplicaCredito;
        public bool modificandoCotizacion;
        public long idClienteRemision;
        public string filtroActual = "";
        public IOpenerRegreso opener;
        private ClienteModelo clienteModelo = new ClienteModelo();
        private List<CatalogoCliente> clientes = new List<CatalogoCliente>();

        public frmClientes()
        {
            InitializeComponent();
        }

        private void frmClientes_Load(object sender, EventArgs e)
        {
            cargarClientes();
            txtFiltro.Text = filtroActual;
            txtFiltro.Select();
        }

        private void cargarClientes()
        {
            Cursor.Current = Cursors.WaitCursor;
            clientes = clienteModelo.catalogo(aplicaCredito).ToList();
            Cursor.Current = Cursors.Default;
            filtrar();
        }

        private void filtrar()
        {
            string filtro = txtFiltro.Text.Trim().ToUpper();
            dgvClientes.DataSource = clientes.Where(c => filtro.Length == 0 || (c.cliente ?? "").ToUpper().Contains(filtro) || (c.telefono ?? "").Contains(filtro)).ToList();
        }

        private void txtFiltro_TextChanged(object sender, EventArgs e)
        {
            filtrar();
        }

        private CatalogoCliente seleccionado()
        {
            return dgvClientes.CurrentRow == null ? null : dgvClientes.CurrentRow.DataBoundItem as CatalogoCliente;
        }

        /// <summary>
        /// The opener gets the customer with its main address (else its first); picking a customer
        /// other than the one of the open remisión asks the opener for a new one.
        /// </summary>
        private void regresar()
        {
            CatalogoCliente catalogoCliente = seleccionado();
            if (catalogoCliente == null || opener == null) { return; }

            Cliente cliente = clienteModelo.clientePorId(catalogoCliente.idCliente);
            Domicilio domicilio = null;
            if (cliente != null && cliente.persona != null && cliente.persona.domicilios != null)
            {
                domicilio = cliente.persona.domicilios.FirstOrDefault(d => d.esPrincipal == 1) ?? cliente.persona.domicilios.FirstOrDefault();
            }
            if (domicilio == null)
            {
                Mensajes.alert("El cliente no tiene un domicilio registrado. Favor de agregarlo.", Text);
                return;
            }

            opener.regresarCliente(cliente, domicilio, cliente.idCliente != idClienteRemision);
            Close();
        }

        private void btnRegresar_Click(object sender, EventArgs e)
        {
            regresar();
        }

        private void dgvClientes_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (btnRegresar.Visible && e.RowIndex >= 0)
            {
                regresar();
            }
        }

        private void btnDomicilio_Click(object sender, EventArgs e)
        {
            CatalogoCliente catalogoCliente = seleccionado();
            if (catalogoCliente == null) { Mensajes.alert("Favor de seleccionar un cliente", Text); return; }
            new frmAgregarEditarDomicilio().inicializar(0, catalogoCliente.idPersona, catalogoCliente.cliente, this);
        }

        private void btnDatosFiscales_Click(object sender, EventArgs e)
        {
            CatalogoCliente catalogoCliente = seleccionado();
            if (catalogoCliente == null) { Mensajes.alert("Favor de seleccionar un cliente", Text); return; }
            new frmDatosFiscales().inicializar(catalogoCliente.idCliente, true, this);
        }

        private void btnRefrescar_Click(object sender, EventArgs e)
        {
            cargarClientes();
        }

        private void InitializeComponent()
        {
            this.txtFiltro = new TextBox();
            this.btnRefrescar = new Button();
            this.btnDomicilio = new Button();
            this.btnDatosFiscales = new Button();
            this.btnRegresar = new Button();
            this.dgvClientes = new DataGridView();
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
            // btnRefrescar
            // 
            this.btnRefrescar.Location = new Point(320, 12);
            this.btnRefrescar.Name = "btnRefrescar";
            this.btnRefrescar.Size = new Size(100, 28);
            this.btnRefrescar.TabIndex = 1;
            this.btnRefrescar.Text = "&Refrescar";
            this.btnRefrescar.UseVisualStyleBackColor = true;
            this.btnRefrescar.Click += new EventHandler(this.btnRefrescar_Click);
            // 
            // btnDomicilio
            // 
            this.btnDomicilio.Location = new Point(426, 12);
            this.btnDomicilio.Name = "btnDomicilio";
            this.btnDomicilio.Size = new Size(100, 28);
            this.btnDomicilio.TabIndex = 2;
            this.btnDomicilio.Text = "&Domicilio";
            this.btnDomicilio.UseVisualStyleBackColor = true;
            this.btnDomicilio.Click += new EventHandler(this.btnDomicilio_Click);
            // 
            // btnDatosFiscales
            // 
            this.btnDatosFiscales.Location = new Point(532, 12);
            this.btnDatosFiscales.Name = "btnDatosFiscales";
            this.btnDatosFiscales.Size = new Size(110, 28);
            this.btnDatosFiscales.TabIndex = 3;
            this.btnDatosFiscales.Text = "Datos &Fiscales";
            this.btnDatosFiscales.UseVisualStyleBackColor = true;
            this.btnDatosFiscales.Click += new EventHandler(this.btnDatosFiscales_Click);
            // 
            // btnRegresar
            // 
            this.btnRegresar.Location = new Point(648, 12);
            this.btnRegresar.Name = "btnRegresar";
            this.btnRegresar.Size = new Size(100, 28);
            this.btnRegresar.TabIndex = 4;
            this.btnRegresar.Text = "Re&gresar";
            this.btnRegresar.UseVisualStyleBackColor = true;
            this.btnRegresar.Visible = false;
            this.btnRegresar.Click += new EventHandler(this.btnRegresar_Click);
            // 
            // dgvClientes
            // 
            this.dgvClientes.Location = new Point(12, 48);
            this.dgvClientes.Name = "dgvClientes";
            this.dgvClientes.Size = new Size(776, 390);
            this.dgvClientes.TabIndex = 5;
            this.dgvClientes.AllowUserToAddRows = false;
            this.dgvClientes.AllowUserToDeleteRows = false;
            this.dgvClientes.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.dgvClientes.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgvClientes.MultiSelect = false;
            this.dgvClientes.ReadOnly = true;
            this.dgvClientes.CellDoubleClick += new DataGridViewCellEventHandler(this.dgvClientes_CellDoubleClick);
            // 
            // frmClientes
            // 
            this.ClientSize = new Size(800, 450);
            this.Controls.Add(this.dgvClientes);
            this.Controls.Add(this.btnRegresar);
            this.Controls.Add(this.btnDatosFiscales);
            this.Controls.Add(this.btnDomicilio);
            this.Controls.Add(this.btnRefrescar);
            this.Controls.Add(this.txtFiltro);
            this.Load += new EventHandler(this.frmClientes_Load);
            this.Name = "frmClientes";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Catálogo de Clientes";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
