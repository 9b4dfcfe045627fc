/*
 * Shows every truck in an upper grid and the spare parts of the current truck in a lower one.
 * Selection drives the lower grid: any change of the current truck, including one made by the code
 * search, reloads its parts. Adding, deleting and editing the quantity of a part each go to
 * CamionModelo at once, and the lower grid is reloaded from the model after an add, a delete or a
 * rejected quantity. Buttons and grids are built in code by two helpers instead of designer
 * fields.
 */
using Common.Cache;
using Common.Entities;
using Domain.Models;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Presentation.Formularios
{
    /// <summary>
    /// Truck catalog; the services of the selected truck open in frmServiciosCamion. A truck is
    /// found by its internal code, and its spare parts are listed below it: a part picked from
    /// frmRefacciones is added with quantity 1 (a part already on the truck is rejected), the
    /// quantity is edited in the grid, and Quitar removes the selected part.
    /// </summary>
    public class frmCamion : Form
    {
        private Button btnServicios;
        private Button btnBuscar;
        private Button btnAgregarRefaccion;
        private Button btnQuitarRefaccion;
        private TextBox txtCodigo;
        private DataGridView dgvCamiones;
        private DataGridView dgvRefacciones;
        private CamionModelo camionModelo = new CamionModelo();

        public frmCamion()
        {
            InitializeComponent();
        }

        private void frmCamion_Load(object sender, EventArgs e)
        {
            dgvCamiones.DataSource = camionModelo.catalogo(false);
        }

        /// <summary>
        /// Returns 0 when no row is current; every caller treats 0 as no truck selected.
        /// </summary>
        private long idCamionSeleccionado()
        {
            return dgvCamiones.CurrentRow == null ? 0 : long.Parse(dgvCamiones.CurrentRow.Cells["idCamion"].Value.ToString());
        }

        private void btnServicios_Click(object sender, EventArgs e)
        {
            if (dgvCamiones.CurrentRow == null) { Mensajes.alert("Favor de seleccionar un camión", Text); return; }
            new frmServiciosCamion().inicializar(long.Parse(dgvCamiones.CurrentRow.Cells["idCamion"].Value.ToString()), this);
        }

        private void btnBuscar_Click(object sender, EventArgs e)
        {
            // Trimmed and uppercased before both the existence check and the grid search.
            string codigo = txtCodigo.Text.Trim().ToUpper();
            // The model is asked first, so an unknown code gets a message without scanning the
            // grid.
            if (!camionModelo.buscarCamionPorCodigo(codigo)) { Mensajes.alert(string.Format("No existe un camión con el código [{0}]", codigo), Text); return; }
            foreach (DataGridViewRow fila in dgvCamiones.Rows)
            {
                if (fila.Cells["codigoInterno"].Value.ToString().Equals(codigo, StringComparison.OrdinalIgnoreCase))
                {
                    // Moving the current cell fires SelectionChanged, which loads the parts of the
                    // truck just found.
                    dgvCamiones.CurrentCell = fila.Cells["codigoInterno"];
                    break;
                }
            }
        }

        private void dgvCamiones_SelectionChanged(object sender, EventArgs e)
        {
            cargarRefacciones();
        }

        /// <summary>
        /// Called on every selection change and after each change to the parts list.
        /// </summary>
        private void cargarRefacciones()
        {
            long idCamion = idCamionSeleccionado();
            // With no truck the model is not queried at all.
            List<CamionRefaccion> refacciones = idCamion == 0 ? null : camionModelo.refaccionesCamion(idCamion);
            // Binding an empty list rather than null keeps the grid's columns in place.
            dgvRefacciones.DataSource = refacciones ?? new List<CamionRefaccion>();
            // Rebinding can regenerate the columns, so the read-only flags are set again on each
            // load; only cantidad stays editable.
            foreach (DataGridViewColumn columna in dgvRefacciones.Columns)
            {
                columna.ReadOnly = columna.Name != "cantidad";
            }
        }

        private void btnAgregarRefaccion_Click(object sender, EventArgs e)
        {
            long idCamion = idCamionSeleccionado();
            if (idCamion == 0) { Mensajes.alert("Favor de seleccionar un camión", Text); return; }
            // frmRefacciones returns the chosen part's id; zero or less means nothing was picked.
            long idRefaccion = new frmRefacciones().inicializar(this);
            if (idRefaccion <= 0) { return; }
            CamionRefaccion camionRefaccion = new CamionRefaccion { idCamion = idCamion, idRefaccion = idRefaccion, cantidad = 1 };
            // A pairing that already exists is rejected before saving, so a truck lists each part
            // once.
            if (camionModelo.existeCamionRefaccion(camionRefaccion))
            {
                Mensajes.alert("La refacción ya está ligada al camión", Text);
                return;
            }
            camionModelo.guardarCamionRefaccion(camionRefaccion);
            cargarRefacciones();
        }

        private void dgvRefacciones_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // The bound CamionRefaccion is read directly; the code relies on the edited cantidad
            // already being in it when editing ends.
            CamionRefaccion camionRefaccion = (CamionRefaccion)dgvRefacciones.Rows[e.RowIndex].DataBoundItem;
            // Zero or a negative quantity is not saved, and reloading from the model puts the
            // stored value back in the grid.
            if (camionRefaccion.cantidad <= 0) { Mensajes.alert("La cantidad debe ser mayor a cero", Text); cargarRefacciones(); return; }
            camionModelo.actualizarCantidadCamionRefaccion(camionRefaccion);
        }

        /// <summary>
        /// Raised when the typed text cannot be turned into cantidad's type; Cancel keeps the cell
        /// in edit mode so it can be corrected.
        /// </summary>
        private void dgvRefacciones_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            Mensajes.alert("Favor de especificar una cantidad válida", Text);
            e.Cancel = true;
        }

        private void btnQuitarRefaccion_Click(object sender, EventArgs e)
        {
            if (dgvRefacciones.CurrentRow == null) { Mensajes.alert("Favor de seleccionar una refacción", Text); return; }
            CamionRefaccion camionRefaccion = (CamionRefaccion)dgvRefacciones.CurrentRow.DataBoundItem;
            // Only an explicit Yes removes the part.
            if (MessageBox.Show(string.Format("¿Quitar la refacción [{0}] del camión?", camionRefaccion.codigo), Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes) { return; }
            camionModelo.eliminarCamionRefaccion(camionRefaccion);
            cargarRefacciones();
        }

        /// <summary>
        /// Every button starts at 100x28; callers that need more room set Width afterwards, as the
        /// two part buttons do (130).
        /// </summary>
        private Button agregarBoton(string nombre, string texto, int x, int y, EventHandler clic)
        {
            Button boton = new Button { Name = nombre, Text = texto, Location = new Point(x, y), Size = new Size(100, 28), UseVisualStyleBackColor = true };
            boton.Click += clic;
            Controls.Add(boton);
            return boton;
        }

        /// <summary>
        /// Grids run from x 12 to 788, take rows only from their data source and select one whole
        /// row at a time; the caller picks the top, height and anchors.
        /// </summary>
        private DataGridView agregarGrid(string nombre, int y, int alto, AnchorStyles anclas)
        {
            DataGridView grid = new DataGridView
            {
                Name = nombre, Location = new Point(12, y), Size = new Size(776, alto), AllowUserToAddRows = false, AllowUserToDeleteRows = false,
                Anchor = anclas, SelectionMode = DataGridViewSelectionMode.FullRowSelect, MultiSelect = false
            };
            Controls.Add(grid);
            return grid;
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.txtCodigo = new TextBox { Name = "txtCodigo", Location = new Point(12, 15), Size = new Size(150, 23) };
            this.Controls.Add(this.txtCodigo);
            this.btnBuscar = agregarBoton("btnBuscar", "&Buscar", 168, 12, this.btnBuscar_Click);
            this.btnServicios = agregarBoton("btnServicios", "&Servicios", 688, 12, this.btnServicios_Click);
            this.btnServicios.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.dgvCamiones = agregarGrid("dgvCamiones", 48, 300, AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
            this.dgvCamiones.ReadOnly = true;
            this.dgvCamiones.SelectionChanged += new EventHandler(this.dgvCamiones_SelectionChanged);
            this.btnAgregarRefaccion = agregarBoton("btnAgregarRefaccion", "&Agregar refacción", 12, 356, this.btnAgregarRefaccion_Click);
            this.btnAgregarRefaccion.Width = 130;
            this.btnQuitarRefaccion = agregarBoton("btnQuitarRefaccion", "&Quitar refacción", 148, 356, this.btnQuitarRefaccion_Click);
            this.btnQuitarRefaccion.Width = 130;
            this.dgvRefacciones = agregarGrid("dgvRefacciones", 392, 196, AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
            this.dgvRefacciones.CellEndEdit += new DataGridViewCellEventHandler(this.dgvRefacciones_CellEndEdit);
            this.dgvRefacciones.DataError += new DataGridViewDataErrorEventHandler(this.dgvRefacciones_DataError);
            // 
            // frmCamion
            // 
            this.AcceptButton = this.btnBuscar;
            this.ClientSize = new Size(800, 600);
            this.Load += new EventHandler(this.frmCamion_Load);
            this.Name = "frmCamion";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Catálogo de Camiones";
            this.ResumeLayout(false);
        }
    }
}
