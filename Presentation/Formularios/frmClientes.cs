/*
 * Keeps the customer catalog in memory and filters it locally as the filter text changes,
 * reloading from the model only on load and on Refrescar. The current customer row drives the
 * address and phone grids below it, which are reloaded after an address edit or a phone add or
 * removal. In picker mode, shown by btnRegresar being visible, a double-click or Regresar sends
 * the customer to the opener and closes the form. An opener must set the public fields such as
 * opener, aplicaCredito and idClienteRemision before the form loads.
 */
using Common.Cache;
using Common.Catalogs;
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
    /// Customer catalog. With btnRegresar visible it is a picker: the chosen customer and its main
    /// address go back to the opener through regresarCliente. It also opens the address and fiscal-data
    /// editors of the selected customer (a double-click on an address edits it), and shows its addresses
    /// and phones (which can be added and removed).
    /// </summary>
    public class frmClientes : Form
    {
        private TextBox txtFiltro;
        private Button btnRefrescar;
        private Button btnDomicilio;
        private Button btnDatosFiscales;
        /// <summary>
        /// Starts hidden; an opener that wants picker mode makes it visible through this public
        /// field.
        /// </summary>
        public Button btnRegresar;
        private DataGridView dgvClientes;
        private Button btnTodosDomicilios;
        private DataGridView dgvDomicilios;
        private TextBox txtTelefono;
        private ComboBox cboTipoTelefono;
        private Button btnAgregarTelefono;
        private Button btnQuitarTelefono;
        private DataGridView dgvTelefonos;
        /// <summary>
        /// Passed to clienteModelo.catalogo on every load, so it shapes which customers are listed.
        /// </summary>
        public bool aplicaCredito;
        public bool modificandoCotizacion;
        /// <summary>
        /// Customer of the opener's remisión; picking any other id is flagged as a change when
        /// regresarCliente is called.
        /// </summary>
        public long idClienteRemision;
        /// <summary>
        /// Copied into the filter box on load.
        /// </summary>
        public string filtroActual = "";
        public IOpenerRegreso opener;
        private ClienteModelo clienteModelo = new ClienteModelo();
        private DomicilioModelo domicilioModelo = new DomicilioModelo();
        private TelefonoModelo telefonoModelo = new TelefonoModelo();
        /// <summary>
        /// Full list from the last load; filtering works on this copy without going back to the
        /// model.
        /// </summary>
        private List<CatalogoCliente> clientes = new List<CatalogoCliente>();

        public frmClientes()
        {
            InitializeComponent();
        }

        private void frmClientes_Load(object sender, EventArgs e)
        {
            // Loading before setting the filter text means the TextChanged filter then runs over
            // the fresh list.
            cargarClientes();
            txtFiltro.Text = filtroActual;
            txtFiltro.Select();
        }

        private void cargarClientes()
        {
            // The wait cursor covers only the model call.
            Cursor.Current = Cursors.WaitCursor;
            clientes = clienteModelo.catalogo(aplicaCredito).ToList();
            Cursor.Current = Cursors.Default;
            filtrar();
        }

        private void filtrar()
        {
            string filtro = txtFiltro.Text.Trim().ToUpper();
            // The filter is uppercased and compared with the uppercased name, and as typed with
            // the phone; null fields count as empty and an empty filter shows every customer. For
            // example, "ana" matches a customer named "Juana" and "55" matches any phone
            // containing 55.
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
            // Without a selected row or an opener there is nothing to return to.
            if (catalogoCliente == null || opener == null) { return; }

            Cliente cliente = clienteModelo.clientePorId(catalogoCliente.idCliente);
            Domicilio domicilio = null;
            if (cliente != null && cliente.persona != null && cliente.persona.domicilios != null)
            {
                domicilio = cliente.persona.domicilios.FirstOrDefault(d => d.esPrincipal == 1) ?? cliente.persona.domicilios.FirstOrDefault();
            }
            // A customer with no addresses, or one not found by id, stops here with a message and
            // the form stays open.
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
            // Only picker mode returns on double-click; RowIndex is -1 for the header row.
            if (btnRegresar.Visible && e.RowIndex >= 0)
            {
                regresar();
            }
        }

        private void btnDomicilio_Click(object sender, EventArgs e)
        {
            CatalogoCliente catalogoCliente = seleccionado();
            if (catalogoCliente == null) { Mensajes.alert("Favor de seleccionar un cliente", Text); return; }
            // Passes 0 as the address id, unlike the double-click path, which passes the id of the
            // clicked address row.
            editarDomicilio(0, catalogoCliente);
        }

        // A double-click on an address edits it.
        private void dgvDomicilios_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            CatalogoCliente catalogoCliente = seleccionado();
            if (catalogoCliente == null || e.RowIndex < 0) { return; }
            editarDomicilio(Convert.ToInt64(dgvDomicilios.Rows[e.RowIndex].Cells["idDomicilio"].Value), catalogoCliente);
        }

        private void editarDomicilio(long idDomicilio, CatalogoCliente catalogoCliente)
        {
            // When the editor reports a change, rerunning the selection handler reloads this
            // customer's addresses and phones.
            if (new frmAgregarEditarDomicilio().inicializar(idDomicilio, catalogoCliente.idPersona, catalogoCliente.cliente, this))
                dgvClientes_SelectionChanged(dgvClientes, EventArgs.Empty);
        }

        private void btnDatosFiscales_Click(object sender, EventArgs e)
        {
            CatalogoCliente catalogoCliente = seleccionado();
            if (catalogoCliente == null) { Mensajes.alert("Favor de seleccionar un cliente", Text); return; }
            // Passes the customer id with true, whereas frmCatalogoDatosFiscales opens the same
            // editor with a fiscal-data id alone.
            new frmDatosFiscales().inicializar(catalogoCliente.idCliente, true, this);
        }

        private void dgvClientes_SelectionChanged(object sender, EventArgs e)
        {
            CatalogoCliente catalogoCliente = seleccionado();
            // No selection clears the address grid; the phones follow in cargarTelefonos.
            dgvDomicilios.DataSource = catalogoCliente == null ? null : domicilioModelo.domiciliosPersona(catalogoCliente.idPersona);
            cargarTelefonos();
        }

        private void cargarTelefonos()
        {
            CatalogoCliente catalogoCliente = seleccionado();
            // Phones are looked up by idCliente, while addresses above are looked up by idPersona.
            dgvTelefonos.DataSource = catalogoCliente == null ? null : telefonoModelo.telefonosEntidad(catalogoCliente.idCliente).ToList();
        }

        private void btnTodosDomicilios_Click(object sender, EventArgs e)
        {
            // Replaces the selected customer's addresses with the result of clienteDomicilio until
            // the selection changes again.
            dgvDomicilios.DataSource = domicilioModelo.clienteDomicilio();
        }

        private void btnAgregarTelefono_Click(object sender, EventArgs e)
        {
            CatalogoCliente catalogoCliente = seleccionado();
            if (catalogoCliente == null) { Mensajes.alert("Favor de seleccionar un cliente", Text); return; }
            if (txtTelefono.Text.Trim().Length == 0) { Mensajes.alert("Favor de especificar el teléfono", Text); return; }
            // The phone is tied to the customer through idEntidad and the Cliente model code, and
            // both the creation and modification stamps take the signed-in user and the current
            // time.
            Telefono telefono = new Telefono
            {
                idEntidad = catalogoCliente.idCliente,
                codigoModelo = int.Parse(new Cliente().CODIGO_MODELO),
                telefono = txtTelefono.Text.Trim(),
                tipo = (TipoTelefono)cboTipoTelefono.SelectedItem,
                nombre = catalogoCliente.cliente,
                usuarioCreacion = UsuarioLoginCache.username,
                fechaCreacion = DateTime.Now,
                usuarioModificacion = UsuarioLoginCache.username,
                fechaModificacion = DateTime.Now
            };
            // -1 from agregar is the duplicate-phone case; the typed number stays in the box so it
            // can be corrected.
            if (telefonoModelo.agregar(telefono) == -1)
            {
                Mensajes.alert("El teléfono ya se encuentra registrado", Text);
                return;
            }
            txtTelefono.Clear();
            cargarTelefonos();
        }

        private void btnQuitarTelefono_Click(object sender, EventArgs e)
        {
            // A current row whose item is not a Telefono counts as no selection.
            Telefono telefono = dgvTelefonos.CurrentRow == null ? null : dgvTelefonos.CurrentRow.DataBoundItem as Telefono;
            if (telefono == null) { Mensajes.alert("Favor de seleccionar un teléfono", Text); return; }
            // Only an explicit Yes deletes the phone.
            if (MessageBox.Show("¿Quitar el teléfono " + telefono.telefono + "?", Text, MessageBoxButtons.YesNo) != DialogResult.Yes) { return; }
            telefonoModelo.eliminar(telefono.idTelefono);
            cargarTelefonos();
        }

        private void btnRefrescar_Click(object sender, EventArgs e)
        {
            // Reloads from the model and reapplies the current filter text.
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
            this.btnTodosDomicilios = new Button();
            this.dgvDomicilios = new DataGridView();
            this.txtTelefono = new TextBox();
            this.cboTipoTelefono = new ComboBox();
            this.btnAgregarTelefono = new Button();
            this.btnQuitarTelefono = new Button();
            this.dgvTelefonos = new DataGridView();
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
            this.dgvClientes.Size = new Size(776, 290);
            this.dgvClientes.TabIndex = 5;
            this.dgvClientes.AllowUserToAddRows = false;
            this.dgvClientes.AllowUserToDeleteRows = false;
            this.dgvClientes.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.dgvClientes.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgvClientes.MultiSelect = false;
            this.dgvClientes.ReadOnly = true;
            this.dgvClientes.CellDoubleClick += new DataGridViewCellEventHandler(this.dgvClientes_CellDoubleClick);
            this.dgvClientes.SelectionChanged += new EventHandler(this.dgvClientes_SelectionChanged);
            // 
            // btnTodosDomicilios
            // 
            this.btnTodosDomicilios.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.btnTodosDomicilios.Location = new Point(12, 344);
            this.btnTodosDomicilios.Name = "btnTodosDomicilios";
            this.btnTodosDomicilios.Size = new Size(150, 28);
            this.btnTodosDomicilios.TabIndex = 6;
            this.btnTodosDomicilios.Text = "&Todos los domicilios";
            this.btnTodosDomicilios.UseVisualStyleBackColor = true;
            this.btnTodosDomicilios.Click += new EventHandler(this.btnTodosDomicilios_Click);
            // 
            // txtTelefono
            // 
            this.txtTelefono.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.txtTelefono.Location = new Point(500, 346);
            this.txtTelefono.Name = "txtTelefono";
            this.txtTelefono.Size = new Size(110, 23);
            this.txtTelefono.TabIndex = 7;
            // 
            // cboTipoTelefono
            // 
            this.cboTipoTelefono.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.cboTipoTelefono.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboTipoTelefono.Location = new Point(614, 346);
            this.cboTipoTelefono.Name = "cboTipoTelefono";
            this.cboTipoTelefono.Size = new Size(80, 23);
            this.cboTipoTelefono.TabIndex = 8;
            this.cboTipoTelefono.DataSource = Enum.GetValues(typeof(TipoTelefono));
            // 
            // btnAgregarTelefono
            // 
            this.btnAgregarTelefono.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnAgregarTelefono.Location = new Point(698, 344);
            this.btnAgregarTelefono.Name = "btnAgregarTelefono";
            this.btnAgregarTelefono.Size = new Size(45, 28);
            this.btnAgregarTelefono.TabIndex = 9;
            this.btnAgregarTelefono.Text = "&+";
            this.btnAgregarTelefono.UseVisualStyleBackColor = true;
            this.btnAgregarTelefono.Click += new EventHandler(this.btnAgregarTelefono_Click);
            // 
            // btnQuitarTelefono
            // 
            this.btnQuitarTelefono.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnQuitarTelefono.Location = new Point(745, 344);
            this.btnQuitarTelefono.Name = "btnQuitarTelefono";
            this.btnQuitarTelefono.Size = new Size(43, 28);
            this.btnQuitarTelefono.TabIndex = 10;
            this.btnQuitarTelefono.Text = "&-";
            this.btnQuitarTelefono.UseVisualStyleBackColor = true;
            this.btnQuitarTelefono.Click += new EventHandler(this.btnQuitarTelefono_Click);
            // 
            // dgvDomicilios
            // 
            this.dgvDomicilios.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.dgvDomicilios.Location = new Point(12, 378);
            this.dgvDomicilios.Name = "dgvDomicilios";
            this.dgvDomicilios.Size = new Size(480, 160);
            this.dgvDomicilios.TabIndex = 11;
            this.dgvDomicilios.AllowUserToAddRows = false;
            this.dgvDomicilios.AllowUserToDeleteRows = false;
            this.dgvDomicilios.ReadOnly = true;
            this.dgvDomicilios.CellDoubleClick += new DataGridViewCellEventHandler(this.dgvDomicilios_CellDoubleClick);
            // 
            // dgvTelefonos
            // 
            this.dgvTelefonos.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.dgvTelefonos.Location = new Point(500, 378);
            this.dgvTelefonos.Name = "dgvTelefonos";
            this.dgvTelefonos.Size = new Size(288, 160);
            this.dgvTelefonos.TabIndex = 12;
            this.dgvTelefonos.AllowUserToAddRows = false;
            this.dgvTelefonos.AllowUserToDeleteRows = false;
            this.dgvTelefonos.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgvTelefonos.MultiSelect = false;
            this.dgvTelefonos.ReadOnly = true;
            // 
            // frmClientes
            // 
            this.ClientSize = new Size(800, 550);
            this.Controls.Add(this.dgvTelefonos);
            this.Controls.Add(this.dgvDomicilios);
            this.Controls.Add(this.btnQuitarTelefono);
            this.Controls.Add(this.btnAgregarTelefono);
            this.Controls.Add(this.cboTipoTelefono);
            this.Controls.Add(this.txtTelefono);
            this.Controls.Add(this.btnTodosDomicilios);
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
