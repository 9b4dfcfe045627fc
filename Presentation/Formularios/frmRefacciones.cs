/*
 * Keeps one Refaccion in the refaccion field as the record being edited. Clicking a row loads it
 * fresh through refaccionPorId, and Nuevo swaps in an empty one with id 0. Guardar and Baja both
 * write through guardar, which stamps audit fields, saves, reloads the grid and resets to an empty
 * part. Id 0 marks a new record everywhere: it decides both the duplicate-code check and whether
 * creation fields are set. In picker mode Regresar or a double-click stores the current row's id
 * in idRefaccion before closing.
 */
using Common.Cache;
using Common.Entities;
using Common.ValueObjects;
using Domain.Models;
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Presentation.Formularios
{
    /// <summary>
    /// Spare-part catalog: the selected part shows in the fields above the grid to be edited or
    /// given low (inactive); Nuevo clears them for a new part, whose code must not be in use by an
    /// active one. inicializar makes it a picker that returns the chosen part's id (0 when none).
    /// </summary>
    public class frmRefacciones : Form
    {
        private Button btnRegresar;
        private Button btnNuevo;
        private Button btnGuardar;
        private Button btnBaja;
        private TextBox txtCodigo;
        private TextBox txtDescripcion;
        private TextBox txtPrecio;
        private TextBox txtExistencia;
        private TextBox txtZona;
        private TextBox txtUsos;
        private DataGridView dgvRefacciones;
        private RefaccionModelo refaccionModelo = new RefaccionModelo();
        /// <summary>
        /// Starts empty with id 0, so Guardar before any row is clicked creates a new part.
        /// </summary>
        private Refaccion refaccion = new Refaccion();
        /// <summary>
        /// Set only by the picker path; read back by inicializar after the dialog closes.
        /// </summary>
        private long idRefaccion;

        public frmRefacciones()
        {
            InitializeComponent();
        }

        private void frmRefacciones_Load(object sender, EventArgs e)
        {
            // The projection fixes the grid's column names, including the idRefaccion column that
            // the click and picker handlers read by name.
            dgvRefacciones.DataSource = refaccionModelo.catalogo(false).Select(r => new { r.idRefaccion, r.codigo, r.descripcion, r.zona, r.existencia, r.precio, r.estatus }).ToList();
        }

        private void mostrarRefaccion(Refaccion seleccionada)
        {
            // The shown object is kept, so Guardar and Baja act on this exact instance.
            refaccion = seleccionada;
            txtCodigo.Text = refaccion.codigo;
            txtDescripcion.Text = refaccion.descripcion;
            txtPrecio.Text = refaccion.precio.ToString();
            txtExistencia.Text = refaccion.existencia.ToString();
            txtZona.Text = refaccion.zona;
            txtUsos.Text = refaccion.usos;
        }

        private void dgvRefacciones_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0) { return; }
            // Reloading by id fills every field, including usos, which the grid does not show.
            mostrarRefaccion(refaccionModelo.refaccionPorId(long.Parse(dgvRefacciones.Rows[e.RowIndex].Cells["idRefaccion"].Value.ToString())));
        }

        private void btnNuevo_Click(object sender, EventArgs e)
        {
            mostrarRefaccion(new Refaccion());
            txtCodigo.Select();
        }

        private void btnGuardar_Click(object sender, EventArgs e)
        {
            double precio = 0, existencia = 0;
            // Code, price and stock are required, and the numbers must parse as doubles in the
            // current culture; description, zone and uses may be blank.
            if (txtCodigo.Text.Trim().Length == 0 || !double.TryParse(txtPrecio.Text, out precio) || !double.TryParse(txtExistencia.Text, out existencia))
            {
                Mensajes.alert("Favor de especificar el código, el precio y la existencia", Text);
                return;
            }
            // Uppercased before the duplicate check, so the check and the saved value use the same
            // form.
            string codigo = txtCodigo.Text.Trim().ToUpper();
            // Only new parts are checked; an existing part whose code is edited is saved without
            // this check.
            if (refaccion.idRefaccion == 0 && refaccionModelo.validarCodigoExistente(codigo))
            {
                Mensajes.alert("Ya existe una refacción activa con el código especificado", Text);
                return;
            }
            refaccion.codigo = codigo;
            refaccion.descripcion = txtDescripcion.Text.Trim().ToUpper();
            refaccion.precio = precio;
            refaccion.existencia = existencia;
            refaccion.zona = txtZona.Text.Trim().ToUpper();
            refaccion.usos = txtUsos.Text.Trim().ToUpper();
            guardar(EstatusEntidad.ACTIVO);
        }

        private void btnBaja_Click(object sender, EventArgs e)
        {
            // A part must be loaded first; an empty or new one has id 0.
            if (refaccion.idRefaccion == 0) { Mensajes.alert("Favor de seleccionar una refacción", Text); return; }
            if (MessageBox.Show(string.Format("¿Dar de baja la refacción [{0}]?", refaccion.codigo), Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes) { return; }
            // The part is saved with the values it was loaded with; text typed into the fields but
            // not saved is not copied.
            guardar(EstatusEntidad.INACTIVO);
        }

        private void guardar(EstatusEntidad estatus)
        {
            refaccion.estatus = estatus;
            // Creation date and user are set only for new parts; modification fields are set on
            // every save.
            if (refaccion.idRefaccion == 0)
            {
                refaccion.fechaCreacion = DateTime.Now;
                refaccion.usuarioCreacion = UsuarioLoginCache.username;
            }
            refaccion.fechaModificacion = DateTime.Now;
            refaccion.usuarioModificacion = UsuarioLoginCache.username;
            // A result of 0 means failure, and the part stays on screen with its status already
            // changed in memory.
            if (refaccionModelo.guardar(refaccion) == 0) { Mensajes.alert("No se pudo guardar la refacción", Text); return; }
            // Reuses the Load handler to refresh the grid, then clears the fields for the next
            // entry.
            frmRefacciones_Load(this, EventArgs.Empty);
            mostrarRefaccion(new Refaccion());
        }

        public long inicializar(IWin32Window owner)
        {
            // Reset so that closing without choosing returns 0.
            idRefaccion = 0;
            btnRegresar.Visible = true;
            ShowDialog(owner);
            return idRefaccion;
        }

        private void btnRegresar_Click(object sender, EventArgs e)
        {
            // With no current row, nothing is chosen and the form stays open.
            if (dgvRefacciones.CurrentRow == null) { return; }
            idRefaccion = long.Parse(dgvRefacciones.CurrentRow.Cells["idRefaccion"].Value.ToString());
            Close();
        }

        private void dgvRefacciones_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Double-click picks only in picker mode, and clicks on the header row (index -1) are
            // ignored.
            if (btnRegresar.Visible && e.RowIndex >= 0)
            {
                btnRegresar_Click(sender, e);
            }
        }

        /// <summary>
        /// Places a label at y 8 and its text box at y 26, both at the given x and width; for
        /// example, Codigo sits at x 12 with width 100.
        /// </summary>
        private TextBox agregarCampo(string nombre, string etiqueta, int x, int ancho)
        {
            Controls.Add(new Label { Name = "lbl" + nombre, Text = etiqueta, Location = new Point(x, 8), Size = new Size(ancho, 18) });
            TextBox campo = new TextBox { Name = "txt" + nombre, Location = new Point(x, 26), Size = new Size(ancho, 23) };
            Controls.Add(campo);
            return campo;
        }

        /// <summary>
        /// Every button sits at y 58 with size 100 × 28, in the row under the fields.
        /// </summary>
        private Button agregarBoton(string nombre, string texto, int x, EventHandler clic)
        {
            Button boton = new Button { Name = nombre, Text = texto, Location = new Point(x, 58), Size = new Size(100, 28), UseVisualStyleBackColor = true };
            boton.Click += clic;
            Controls.Add(boton);
            return boton;
        }

        private void InitializeComponent()
        {
            this.btnRegresar = new Button();
            this.dgvRefacciones = new DataGridView();
            this.SuspendLayout();
            this.txtCodigo = agregarCampo("Codigo", "Código", 12, 100);
            this.txtDescripcion = agregarCampo("Descripcion", "Descripción", 118, 250);
            this.txtPrecio = agregarCampo("Precio", "Precio", 374, 80);
            this.txtExistencia = agregarCampo("Existencia", "Existencia", 460, 80);
            this.txtZona = agregarCampo("Zona", "Zona", 546, 80);
            this.txtUsos = agregarCampo("Usos", "Usos", 632, 156);
            this.btnNuevo = agregarBoton("btnNuevo", "&Nuevo", 12, this.btnNuevo_Click);
            this.btnGuardar = agregarBoton("btnGuardar", "&Guardar", 118, this.btnGuardar_Click);
            this.btnBaja = agregarBoton("btnBaja", "&Baja", 224, this.btnBaja_Click);
            // 
            // btnRegresar
            // 
            this.btnRegresar.Location = new Point(688, 58);
            this.btnRegresar.Name = "btnRegresar";
            this.btnRegresar.Size = new Size(100, 28);
            this.btnRegresar.TabIndex = 0;
            this.btnRegresar.Text = "Re&gresar";
            this.btnRegresar.UseVisualStyleBackColor = true;
            this.btnRegresar.Visible = false;
            this.btnRegresar.Click += new EventHandler(this.btnRegresar_Click);
            // 
            // dgvRefacciones
            // 
            this.dgvRefacciones.Location = new Point(12, 94);
            this.dgvRefacciones.Name = "dgvRefacciones";
            this.dgvRefacciones.Size = new Size(776, 344);
            this.dgvRefacciones.TabIndex = 1;
            this.dgvRefacciones.AllowUserToAddRows = false;
            this.dgvRefacciones.AllowUserToDeleteRows = false;
            this.dgvRefacciones.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.dgvRefacciones.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgvRefacciones.MultiSelect = false;
            this.dgvRefacciones.ReadOnly = true;
            this.dgvRefacciones.CellDoubleClick += new DataGridViewCellEventHandler(this.dgvRefacciones_CellDoubleClick);
            this.dgvRefacciones.CellClick += new DataGridViewCellEventHandler(this.dgvRefacciones_CellClick);
            // 
            // frmRefacciones
            // 
            this.ClientSize = new Size(800, 450);
            this.Controls.Add(this.dgvRefacciones);
            this.Controls.Add(this.btnRegresar);
            this.Load += new EventHandler(this.frmRefacciones_Load);
            this.Name = "frmRefacciones";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Catálogo de Refacciones";
            this.ResumeLayout(false);
        }
    }
}
