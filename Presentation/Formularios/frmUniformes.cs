/*
 * Shows the uniform catalog in a grid, filled from UniformeModelo into catalogoUniforme on load,
 * on refresh and after a save, and narrowed in memory as the filter text changes. New and edit
 * both open frmAgregarEditarUniforme, and when it reports a save the catalog is reloaded, the
 * filter is reapplied and the edited row is selected again. When an opener makes btnRegresar
 * visible and sets iOpenerRegresoUniforme, Enter on the grid or that button fetches the selected
 * uniform by id, hands it back and closes the form.
 */
using Common.Cache;
using Common.Contracts;
using Common.Entities;
using Common.Utils;
using Domain.Models;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Presentation.Formularios
{
    /// <summary>
    /// Uniform catalog with a description filter. It can also serve as a picker that returns the
    /// chosen uniform to its opener.
    /// </summary>
    public class frmUniformes : Form
    {
        private Button btnNuevo;
        private Button btnEditar;
        private DataGridView dgvUniforme;
        private TextBox txtFiltro;
        /// <summary>
        /// Callback that receives the picked uniform; only buscarUniforme reads it.
        /// </summary>
        public IOpenerRegresoUniforme iOpenerRegresoUniforme { get; set; }
        /// <summary>
        /// Row index saved by btnEditar_Click and used by registrarActualizarSucursal after a save;
        /// -1 means there is no row to restore.
        /// </summary>
        private int indexSeleccionado = -1;
        /// <summary>
        /// Unfiltered list from the last load. filtrarCatalogo always works from this list rather
        /// than the grid's current source, so shortening the filter text brings rows back.
        /// </summary>
        private IEnumerable<Uniforme> catalogoUniforme;
        private UniformeModelo uniformeModelo = new UniformeModelo();
        private FlowLayoutPanel layoutBotones;
        private Button btnRefrescar;
        /// <summary>
        /// It starts hidden. Because it is public, an opener can show it, and its visibility is
        /// what lets the grid's Enter key pick a uniform.
        /// </summary>
        public Button btnRegresar;
        private DataGridViewTextBoxColumn colIdUniforme;
        private DataGridViewTextBoxColumn colCodigo;
        private DataGridViewTextBoxColumn colDescripcion;
        private DataGridViewTextBoxColumn colCosto;
        private DataGridViewTextBoxColumn colCodigoProducto;
        private DataGridViewTextBoxColumn colEstatus;
        private DataGridViewTextBoxColumn colIdProducto;
        private IContainer components = null;

        public frmUniformes()
        {
            InitializeComponent();
        }

        private void frmUniformes_Load(object sender, EventArgs e)
        {
            // Adding and editing are enabled only for users whose cached permissions include these
            // keys.
            btnNuevo.Enabled = UsuarioLoginCache.permisos.Contains("VEN_UNI_NUEVO");
            btnEditar.Enabled = UsuarioLoginCache.permisos.Contains("VEN_UNI_EDITA");

            cargarUniformes();
        }

        private void cargarUniformes() //metodo para cargar los uniformes al datagridview
        {
            Cursor.Current = Cursors.WaitCursor;
            // With generation off, only the designer's columns appear, each filled through its
            // DataPropertyName.
            dgvUniforme.AutoGenerateColumns = false;
            // The full result is kept as well as bound, because filtering works from this copy.
            catalogoUniforme = uniformeModelo.catalogo(false);
            dgvUniforme.DataSource = catalogoUniforme;
            Cursor.Current = Cursors.Default;
        }

        private void btnCerrar_Click_1(object sender, EventArgs e)
        {
            Close();
        }

        private void btnMinimizar_Click(object sender, EventArgs e)
        {
            WindowState = FormWindowState.Minimized;
        }

        private void panelControlBox_MouseMove(object sender, MouseEventArgs e)
        {
            moverVentana();
        }

        private void lblBarraTitulo_MouseMove(object sender, MouseEventArgs e)
        {
            moverVentana();
        }

        private void moverVentana()
        {
            Utils.ReleaseCapture();
            // Capture is released first so the system can take over and drag the borderless window
            // from the panel or label.
            Utils.SendMessage(Handle, 0x112, 0xF012, 0);
        }

        private void btnNuevo_Click(object sender, EventArgs e)
        {
            registrarActualizarSucursal(null);
        }

        /// <summary>
        /// A null uniform opens the editor for a new entry, and a filled one opens it for editing.
        /// The grid is reloaded only when inicializar returns true; otherwise the grid and its
        /// filter stay as they were.
        /// </summary>
        private void registrarActualizarSucursal(Uniforme uniforme)
        {
            var frmAgregarEditarUniforme = new frmAgregarEditarUniforme();
            bool guardado = frmAgregarEditarUniforme.inicializar(uniforme, this);

            if (guardado)
            {
                cargarUniformes();
                // The reload resets the grid to the whole catalog, so any active filter is applied
                // again to match the text box.
                if (txtFiltro.Text.Trim().Length > 0)
                {
                    // Unlike the TextChanged handler, this passes the text untrimmed, so leading
                    // or trailing spaces take part in the match.
                    filtrarCatalogo(txtFiltro.Text.ToUpper());
                }
                // The row saved before editing is selected and scrolled back into view. A new
                // entry leaves the index at -1, so nothing is restored.
                if (indexSeleccionado >= 0 && indexSeleccionado < dgvUniforme.Rows.Count)
                {
                    dgvUniforme.FirstDisplayedScrollingRowIndex = indexSeleccionado;
                    // Column 1 is used because column 0 (colIdUniforme) is hidden, and a hidden
                    // cell cannot be made current.
                    dgvUniforme.CurrentCell = dgvUniforme[1, indexSeleccionado];
                }
            }
            // This is reset on every path so a later "new" cannot reuse a stale edit position.
            indexSeleccionado = -1;
        }

        private void btnEditar_Click(object sender, EventArgs e)
        {
            // With an empty grid there is no current row, so edit does nothing and
            // indexSeleccionado stays -1.
            if (dgvUniforme.CurrentRow == null)
            {
                return;
            }

            indexSeleccionado = dgvUniforme.CurrentRow.Index;

            // Cells are read by position, so 0 to 5 must stay in the column order set in
            // InitializeComponent (id, code, description, cost, product code, status). Reordering
            // the columns breaks these parses.
            registrarActualizarSucursal(new Uniforme
            {
                idUniforme = long.Parse(dgvUniforme.CurrentRow.Cells[0].Value.ToString()),
                codigo = dgvUniforme.CurrentRow.Cells[1].Value.ToString(),
                descripcion = dgvUniforme.CurrentRow.Cells[2].Value.ToString(),
                costo = double.Parse(dgvUniforme.CurrentRow.Cells[3].Value.ToString()),
                codigoProducto = dgvUniforme.CurrentRow.Cells[4].Value.ToString(),
                estatus = Utils.ParseEnum<Common.ValueObjects.EstatusEntidad>(dgvUniforme.CurrentRow.Cells[5].Value.ToString()),
            });
        }

        private void txtFiltro_TextChanged(object sender, EventArgs e)
        {
            // For example, typing " polo " becomes "POLO", which matches a description such as
            // "CAMISA POLO".
            filtrarCatalogo(txtFiltro.Text.Trim().ToUpper());
        }

        private void filtrarCatalogo(string tmpFiltro)
        {
            // Matching is case-sensitive, so callers pass the filter in upper case and the
            // descriptions must already be upper case to match. An empty filter matches every row.
            // Only the grid's source is replaced; catalogoUniforme keeps the full list for the
            // next filter.
            dgvUniforme.DataSource = catalogoUniforme.Where(i => i.descripcion.ToString().Contains(tmpFiltro)).ToArray();
        }

        /// <summary>
        /// KeyPreview is on, so F2 and Escape work whichever control has focus.
        /// </summary>
        private void frmSucursales_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyData includes modifiers, so Shift+F2 or Ctrl+Escape do not match these checks.
            if (e.KeyData == Keys.F2)
            {
                txtFiltro.Focus();
            }
            if (e.KeyData == Keys.Escape)
            {
                Close();
            }
        }

        private void txtFiltro_KeyDown(object sender, KeyEventArgs e)
        {
            // Down arrow moves focus from the filter into the grid, where Enter can then pick a
            // row.
            if (e.KeyData == Keys.Down)
            {
                dgvUniforme.Focus();
            }
        }

        private void dgvSucursales_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
            {
                e.Handled = true;
                // Enter only returns a uniform when the form was opened as a picker, which is what
                // a visible btnRegresar signals. Handled stops the grid from moving to the next
                // row first.
                if (btnRegresar.Visible)
                {
                    buscarUniforme();
                }
            }
        }

        private void buscarUniforme()
        {
            if (dgvUniforme.CurrentRow != null)
            {
                // The uniform is fetched again by its hidden id rather than built from the row.
                // The caller always receives a quantity of one.
                Uniforme uniforme = uniformeModelo.uniformePorId(long.Parse(dgvUniforme.CurrentRow.Cells["colIdUniforme"].Value.ToString()));
                // If no uniform comes back for that id, nothing is returned and the form stays
                // open.
                if (uniforme != null)
                {
                    uniforme.cantidad = 1;
                    // iOpenerRegresoUniforme must be set by whoever shows btnRegresar, or this
                    // call fails.
                    iOpenerRegresoUniforme.buscarUniforme(uniforme);
                    Close();
                }
            }
        }

        private void btnRefrescar_Click(object sender, EventArgs e)
        {
            // This rebinds the whole catalog without reapplying the filter, so every row shows
            // even if the text box still holds filter text.
            cargarUniformes();
        }

        private void btnRegresar_Click(object sender, EventArgs e)
        {
            buscarUniforme();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls and wires their events. The Columns.AddRange order fixes the cell
        /// positions that btnEditar_Click reads. colCosto displays its value as C2 currency, but
        /// the edit path reads the cell's underlying Value, so the formatting does not affect
        /// double.Parse. KeyPreview sends keys to frmSucursales_KeyDown before the focused control.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(frmUniformes));
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
            this.btnEditar = new Button();
            this.btnNuevo = new Button();
            this.dgvUniforme = new DataGridView();
            this.txtFiltro = new TextBox();
            this.layoutBotones = new FlowLayoutPanel();
            this.btnRegresar = new Button();
            this.btnRefrescar = new Button();
            this.colIdUniforme = new DataGridViewTextBoxColumn();
            this.colCodigo = new DataGridViewTextBoxColumn();
            this.colDescripcion = new DataGridViewTextBoxColumn();
            this.colCosto = new DataGridViewTextBoxColumn();
            this.colCodigoProducto = new DataGridViewTextBoxColumn();
            this.colEstatus = new DataGridViewTextBoxColumn();
            this.colIdProducto = new DataGridViewTextBoxColumn();
            ((ISupportInitialize)(this.dgvUniforme)).BeginInit();
            this.layoutBotones.SuspendLayout();
            this.SuspendLayout();
            //
            // btnEditar
            //
            this.btnEditar.Cursor = Cursors.Hand;
            this.btnEditar.Font = new Font("Arial Black", 10F, FontStyle.Bold);
            this.btnEditar.Image = (Image)resources.GetObject("btnEditar.Image");
            this.btnEditar.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnEditar.Location = new Point(108, 3);
            this.btnEditar.Name = "btnEditar";
            this.btnEditar.Size = new Size(103, 39);
            this.btnEditar.TabIndex = 2;
            this.btnEditar.Text = "&Editar";
            this.btnEditar.TextAlign = ContentAlignment.MiddleLeft;
            this.btnEditar.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.btnEditar.UseVisualStyleBackColor = true;
            this.btnEditar.Click += new EventHandler(this.btnEditar_Click);
            //
            // btnNuevo
            //
            this.btnNuevo.Cursor = Cursors.Hand;
            this.btnNuevo.Font = new Font("Arial Black", 10F, FontStyle.Bold);
            this.btnNuevo.Image = (Image)resources.GetObject("btnNuevo.Image");
            this.btnNuevo.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnNuevo.Location = new Point(3, 3);
            this.btnNuevo.Name = "btnNuevo";
            this.btnNuevo.Size = new Size(99, 39);
            this.btnNuevo.TabIndex = 1;
            this.btnNuevo.Text = "&Nueva";
            this.btnNuevo.TextAlign = ContentAlignment.MiddleLeft;
            this.btnNuevo.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.btnNuevo.UseVisualStyleBackColor = true;
            this.btnNuevo.Click += new EventHandler(this.btnNuevo_Click);
            //
            // dgvUniforme
            //
            this.dgvUniforme.AllowUserToAddRows = false;
            this.dgvUniforme.AllowUserToDeleteRows = false;
            this.dgvUniforme.AllowUserToResizeColumns = false;
            this.dgvUniforme.AllowUserToResizeRows = false;
            this.dgvUniforme.Anchor = ((AnchorStyles.Top | AnchorStyles.Bottom)
                        | AnchorStyles.Left)
                        | AnchorStyles.Right;
            this.dgvUniforme.BackgroundColor = Color.Silver;
            this.dgvUniforme.BorderStyle = BorderStyle.None;
            this.dgvUniforme.CellBorderStyle = DataGridViewCellBorderStyle.None;
            dataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = SystemColors.HotTrack;
            dataGridViewCellStyle1.Font = new Font("Arial", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = Color.White;
            dataGridViewCellStyle1.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = DataGridViewTriState.True;
            this.dgvUniforme.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvUniforme.ColumnHeadersHeight = 35;
            this.dgvUniforme.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvUniforme.Columns.AddRange(new DataGridViewColumn[] {
            this.colIdUniforme,
            this.colCodigo,
            this.colDescripcion,
            this.colCosto,
            this.colCodigoProducto,
            this.colEstatus,
            this.colIdProducto});
            this.dgvUniforme.EnableHeadersVisualStyles = false;
            this.dgvUniforme.Location = new Point(9, 82);
            this.dgvUniforme.MultiSelect = false;
            this.dgvUniforme.Name = "dgvUniforme";
            this.dgvUniforme.RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
            this.dgvUniforme.RowHeadersVisible = false;
            dataGridViewCellStyle2.BackColor = Color.Silver;
            dataGridViewCellStyle2.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = Color.Black;
            dataGridViewCellStyle2.SelectionBackColor = Color.CadetBlue;
            dataGridViewCellStyle2.SelectionForeColor = Color.White;
            this.dgvUniforme.RowsDefaultCellStyle = dataGridViewCellStyle2;
            this.dgvUniforme.RowTemplate.Height = 24;
            this.dgvUniforme.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgvUniforme.Size = new Size(800, 359);
            this.dgvUniforme.TabIndex = 9;
            this.dgvUniforme.TabStop = false;
            this.dgvUniforme.KeyDown += new KeyEventHandler(this.dgvSucursales_KeyDown);
            //
            // txtFiltro
            //
            this.txtFiltro.BackColor = SystemColors.ActiveCaption;
            this.txtFiltro.Font = new Font("Microsoft Sans Serif", 14.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.txtFiltro.Location = new Point(9, 47);
            this.txtFiltro.MaxLength = 50;
            this.txtFiltro.Name = "txtFiltro";
            this.txtFiltro.Size = new Size(800, 29);
            this.txtFiltro.TabIndex = 0;
            this.txtFiltro.TextChanged += new EventHandler(this.txtFiltro_TextChanged);
            this.txtFiltro.KeyDown += new KeyEventHandler(this.txtFiltro_KeyDown);
            //
            // layoutBotones
            //
            this.layoutBotones.Controls.Add(this.btnNuevo);
            this.layoutBotones.Controls.Add(this.btnEditar);
            this.layoutBotones.Controls.Add(this.btnRegresar);
            this.layoutBotones.Controls.Add(this.btnRefrescar);
            this.layoutBotones.Dock = DockStyle.Top;
            this.layoutBotones.Location = new Point(0, 0);
            this.layoutBotones.Name = "layoutBotones";
            this.layoutBotones.Size = new Size(819, 45);
            this.layoutBotones.TabIndex = 10;
            //
            // btnRegresar
            //
            this.btnRegresar.Cursor = Cursors.Hand;
            this.btnRegresar.Font = new Font("Arial Black", 10F, FontStyle.Bold);
            this.btnRegresar.Image = (Image)resources.GetObject("btnRegresar.Image");
            this.btnRegresar.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnRegresar.Location = new Point(217, 3);
            this.btnRegresar.Name = "btnRegresar";
            this.btnRegresar.Size = new Size(41, 39);
            this.btnRegresar.TabIndex = 12;
            this.btnRegresar.TextAlign = ContentAlignment.MiddleLeft;
            this.btnRegresar.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.btnRegresar.UseVisualStyleBackColor = true;
            this.btnRegresar.Visible = false;
            this.btnRegresar.Click += new EventHandler(this.btnRegresar_Click);
            //
            // btnRefrescar
            //
            this.btnRefrescar.Anchor = ((AnchorStyles.Top | AnchorStyles.Bottom)
                        | AnchorStyles.Right);
            this.btnRefrescar.Cursor = Cursors.Hand;
            this.btnRefrescar.Font = new Font("Arial Black", 10F, FontStyle.Bold);
            this.btnRefrescar.Image = (Image)resources.GetObject("btnRefrescar.Image");
            this.btnRefrescar.Location = new Point(264, 3);
            this.btnRefrescar.Name = "btnRefrescar";
            this.btnRefrescar.Size = new Size(43, 39);
            this.btnRefrescar.TabIndex = 11;
            this.btnRefrescar.TabStop = false;
            this.btnRefrescar.TextAlign = ContentAlignment.MiddleLeft;
            this.btnRefrescar.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.btnRefrescar.UseVisualStyleBackColor = true;
            this.btnRefrescar.Click += new EventHandler(this.btnRefrescar_Click);
            //
            // colIdUniforme
            //
            this.colIdUniforme.DataPropertyName = "idUniforme";
            this.colIdUniforme.HeaderText = "idUniforme";
            this.colIdUniforme.Name = "colIdUniforme";
            this.colIdUniforme.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.colIdUniforme.Visible = false;
            //
            // colCodigo
            //
            this.colCodigo.DataPropertyName = "codigo";
            this.colCodigo.HeaderText = "Código";
            this.colCodigo.Name = "colCodigo";
            this.colCodigo.ReadOnly = true;
            this.colCodigo.Width = 80;
            //
            // colDescripcion
            //
            this.colDescripcion.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.colDescripcion.DataPropertyName = "descripcion";
            this.colDescripcion.HeaderText = "Descripción";
            this.colDescripcion.Name = "colDescripcion";
            this.colDescripcion.ReadOnly = true;
            this.colDescripcion.SortMode = DataGridViewColumnSortMode.NotSortable;
            //
            // colCosto
            //
            this.colCosto.DataPropertyName = "costo";
            dataGridViewCellStyle3.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle3.Format = "C2";
            this.colCosto.DefaultCellStyle = dataGridViewCellStyle3;
            this.colCosto.HeaderText = "Costo";
            this.colCosto.Name = "colCosto";
            this.colCosto.ReadOnly = true;
            this.colCosto.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.colCosto.Width = 120;
            //
            // colCodigoProducto
            //
            this.colCodigoProducto.DataPropertyName = "codigoProducto";
            this.colCodigoProducto.HeaderText = "Cod. Producto";
            this.colCodigoProducto.Name = "colCodigoProducto";
            this.colCodigoProducto.ReadOnly = true;
            this.colCodigoProducto.Width = 130;
            //
            // colEstatus
            //
            this.colEstatus.DataPropertyName = "estatus";
            this.colEstatus.HeaderText = "Estatus";
            this.colEstatus.Name = "colEstatus";
            this.colEstatus.ReadOnly = true;
            this.colEstatus.SortMode = DataGridViewColumnSortMode.NotSortable;
            //
            // colIdProducto
            //
            this.colIdProducto.DataPropertyName = "idProducto";
            this.colIdProducto.HeaderText = "idProducto";
            this.colIdProducto.Name = "colIdProducto";
            this.colIdProducto.ReadOnly = true;
            this.colIdProducto.Visible = false;
            //
            // frmUniformes
            //
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(819, 453);
            this.Controls.Add(this.dgvUniforme);
            this.Controls.Add(this.layoutBotones);
            this.Controls.Add(this.txtFiltro);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "frmUniformes";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Catálogo de Uniformes";
            this.Load += new EventHandler(this.frmUniformes_Load);
            this.KeyDown += new KeyEventHandler(this.frmSucursales_KeyDown);
            ((ISupportInitialize)(this.dgvUniforme)).EndInit();
            this.layoutBotones.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
