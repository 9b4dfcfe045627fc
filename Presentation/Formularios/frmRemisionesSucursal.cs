/*
 * Shows one branch's delivery notes from a chosen start date in a grid, with a count per origin
 * branch and a free-text filter. Loading starts on form load, on the refresh button, on Enter in
 * the date picker and when another form calls ejecutarActualizacion. Each load runs
 * buscarRemisiones on a background thread through the dRemisiones delegate. Results are stored in
 * remisiones, and the grid, labels and loading image are updated only through
 * dRemisiones.modificarControles. Typing in the filter re-filters the stored list in memory
 * without querying again. Double-clicking a row opens the linked shipment form or, for a local
 * note, the note form.
 */
using Common.Cache;
using Common.Entities;
using Common.Utils;
using Common.ValueObjects;
using Domain.Models;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Presentation.Formularios
{
    /// <summary>
    /// Implements the updates-opener contract, so forms opened from here can reload this list
    /// through ejecutarActualizacion.
    /// </summary>
    public class frmRemisionesSucursal : Form, Common.Contracts.IOpenerActualizaciones
    {
        #region Atributos
        /// <summary>
        /// Provides the branch notes query used by buscarRemisiones.
        /// </summary>
        MovimientoSucursalModelo movimientoSucursalModelo = new MovimientoSucursalModelo();
        /// <summary>
        /// Holds the last full query result. It stays null until the first load returns, and both
        /// filtering and totals read it.
        /// </summary>
        IEnumerable<RemisionSucursal> remisiones;
        /// <summary>
        /// Holds the filtered view. filtrarCatalogo resets it to remisiones on every call, so each
        /// filter starts from the full set rather than narrowing the previous one.
        /// </summary>
        IEnumerable<RemisionSucursal> tmpList = new List<RemisionSucursal>();
        /// <summary>
        /// Holds the query delegate and its pending IAsyncResult, and routes every control change
        /// made by this form's loading and filtering code.
        /// </summary>
        Common.Delegados.DRemisionesSucursal dRemisiones = new Common.Delegados.DRemisionesSucursal();
        #endregion

        public frmRemisionesSucursal()
        {
            // Builds the controls and wires their events, which must happen before any handler
            // below can run.
            InitializeComponent();
        }

        private void frmRemisionesSucursal_Load(object sender, EventArgs e)
        {            
            // The first query starts here, so the grid is empty until the background call returns.
            busquedaInformacion();
        }

        private void busquedaInformacion()
        {
            // Turning off auto-generation keeps only the designer columns, which bind through
            // their DataPropertyName values.
            dgvPedidos.AutoGenerateColumns = false;

            // Realizamos la invocación asíncrona.
            dRemisiones.llamadaBuscarRemisionesSucursal = this.buscarRemisiones;
            // The query runs on a thread-pool thread through the delegate's BeginInvoke; the
            // callback runs when buscarRemisiones returns, even after it swallowed an exception,
            // so the controls are reset either way.
            dRemisiones.asyncrona = dRemisiones.llamadaBuscarRemisionesSucursal.BeginInvoke(ar =>
            {
                // These four calls repeat the ones that open buscarRemisiones, now after the query
                // and totals have finished.
                dRemisiones.modificarControles(0, btnRefrescar, null, null, "", dgvPedidos, remisiones);
                dRemisiones.modificarControles(0, txtFechaInicio, null, null, "", dgvPedidos, remisiones);
                dRemisiones.modificarControles(0, txtFiltro, null, null, "", dgvPedidos, remisiones);
                dRemisiones.modificarControles(1, imgCargar, null, null, "", dgvPedidos, remisiones);
            }, null);
        }

        /// <summary>
        /// Runs off the UI thread, so every control change goes through
        /// dRemisiones.modificarControles rather than touching the controls directly.
        /// </summary>
        private void buscarRemisiones()
        {
            // Any failure, including a lost connection, is swallowed here, leaving the grid and
            // totals as they were when the error struck.
            try
            {
                dRemisiones.modificarControles(0, btnRefrescar, null, null, "", dgvPedidos, remisiones);
                dRemisiones.modificarControles(0, txtFechaInicio, null, null, "", dgvPedidos, remisiones);
                dRemisiones.modificarControles(0, txtFiltro, null, null, "", dgvPedidos, remisiones);
                dRemisiones.modificarControles(1, imgCargar, null, null, "", dgvPedidos, remisiones);
                // This call passes a null list, unlike the later calls that pass the query result.
                dRemisiones.modificarControles(4, imgCargar, null, lblCuantosMA, "0", dgvPedidos, null);

                // Totals are zeroed before the query so stale branch counts are not shown while
                // loading.
                limpiarTotales();
                // txtFechaInicio.Value is read from this worker thread; the query always uses the
                // internet connection.
                remisiones = movimientoSucursalModelo.remisionesSucursal(txtFechaInicio.Value, TipoConexion.internet);                
                // A filter already typed is reapplied to the fresh data, so a refresh does not
                // drop the user's keywords.
                if (txtFiltro.Text.Trim().Length > 0)
                {
                    this.filtrarCatalogo(txtFiltro.Text.Trim().ToUpper());
                }
                else
                {
                    dRemisiones.modificarControles(4, imgCargar, null, lblCuantosMA, "0", dgvPedidos, remisiones);
                }

                // Totals are computed over the full result set, not the filtered one, when a
                // filter is active; filtrarCatalogo has already set the filtered totals before
                // this call overwrites them.
                this.calcularTotales(this.remisiones);

                // The row count is read from the grid after binding, so it reflects what is
                // displayed.
                dRemisiones.modificarControles(3, imgCargar, null, lblNumeroRegistros, dgvPedidos.Rows.Count.ToString(), dgvPedidos, remisiones);
            }
            catch { }
        }

        /// <summary>
        /// Sets all four branch counters to "0". Both a full load and every filter pass call it, so
        /// a branch missing from the current rows reads zero instead of a stale number.
        /// </summary>
        private void limpiarTotales()
        {
            dRemisiones.modificarControles(3, imgCargar, null, lblCuantosMA, "0", dgvPedidos, remisiones);
            dRemisiones.modificarControles(3, imgCargar, null, lblCuantosHN, "0", dgvPedidos, remisiones);
            dRemisiones.modificarControles(3, imgCargar, null, lblCuantosTR, "0", dgvPedidos, remisiones);
            dRemisiones.modificarControles(3, imgCargar, null, lblCuantosSC, "0", dgvPedidos, remisiones);
        }

        private void btnRefrescar_Click(object sender, EventArgs e)
        {
            // Starts another background query with the current date and reapplies any filter text
            // when it returns.
            busquedaInformacion();
        }

        private void txtFiltro_KeyDown(object sender, KeyEventArgs e)
        {            
            // Pressing Down moves focus from the filter box to the grid, so rows can be reached
            // from the keyboard.
            if (e.KeyData == Keys.Down)
                dgvPedidos.Focus();            
        }

        /// <summary>
        /// Also called from TextChanged on the UI thread; if remisiones is still null before the
        /// first load finishes, nothing is filtered until the load reapplies the filter.
        /// </summary>
        private void filtrarCatalogo(string tmpFiltro)
        {
            if (remisiones == null)
                return;
            // Counters are cleared first because calcularTotales does nothing for an empty result.
            this.limpiarTotales();
            tmpList = remisiones;
            
            // Splitting on single spaces leaves empty entries for repeated spaces, which the
            // length check skips. For example, "ABC  XYZ" gives "ABC", "", "XYZ", so only two
            // filters are applied.
            string[] likes = tmpFiltro.Split(' ');
            foreach (string likeVal in likes)
            {
                if (likeVal.Trim().Length > 0)
                {
                    // Each space-separated word narrows the previous result, so a row must contain
                    // every word (AND). The filter text is upper-cased, so the match only works if
                    // filtro holds upper-case text. ToArray materialises each step so the loop
                    // variable is captured per pass.
                    tmpList = tmpList.Where(i => i.filtro.ToString().Contains(likeVal)).ToArray();
                }                
            }

            dRemisiones.modificarControles(4, imgCargar, null, lblCuantosMA, "0", dgvPedidos, tmpList);
            // Reads the grid row count right after rebinding to the filtered list.
            dRemisiones.modificarControles(3, imgCargar, null, lblNumeroRegistros, dgvPedidos.Rows.Count.ToString(), dgvPedidos, remisiones);
            // Counts the filtered rows here, so the branch totals match what the filter shows.
            this.calcularTotales(tmpList);
        }

        private void txtFiltro_TextChanged(object sender, EventArgs e)
        {
            // Runs on every keystroke and filters the stored list in memory without a new query.
            filtrarCatalogo(txtFiltro.Text.Trim().ToUpper());
        }

        /// <summary>
        /// Counts rows per origin branch and writes each count into that branch's label. Branches
        /// outside the four fixed names are not shown anywhere.
        /// </summary>
        private void calcularTotales(IEnumerable<RemisionSucursal> catalogoPedidos)
        {
            // With an empty list the totals are left as limpiarTotales set them (all "0"); Count()
            // enumerates the whole sequence once just for this check.
            if (catalogoPedidos.Count() > 0)
            {
                // Branch names are lower-cased before grouping-key comparison, so "Huinala" and
                // "HUINALA" land in different groups but both compare equal to "huinala" below;
                // only the first matching group's count is shown.
                var groups = catalogoPedidos.GroupBy(r => r.sucursalOrigen).Select(x => new { sucursal = x.Key.ToLower(), cuantos = x.Count() });

                // Guardamos las cantidades de registros
                string cuantosMA = groups.Where(x => x.sucursal == "miguel aleman").Count() > 0 ? groups.Where(x => x.sucursal == "miguel aleman").FirstOrDefault().cuantos.ToString() : "0";
                // A branch with no group keeps "0". For example, three rows from one branch and
                // none from the others give "3" for that branch and "0" for the rest.
                dRemisiones.modificarControles(3, imgCargar, null, lblCuantosMA, cuantosMA, dgvPedidos, remisiones);

                string cuantosHN = groups.Where(x => x.sucursal == "huinala").Count() > 0 ? groups.Where(x => x.sucursal == "huinala").FirstOrDefault().cuantos.ToString() : "0";
                dRemisiones.modificarControles(3, imgCargar, null, lblCuantosHN, cuantosHN, dgvPedidos, remisiones);
                string cuantosTR = groups.Where(x => x.sucursal == "el triunfo").Count() > 0 ? groups.Where(x => x.sucursal == "el triunfo").FirstOrDefault().cuantos.ToString() : "0";
                dRemisiones.modificarControles(3, imgCargar, null, lblCuantosTR, cuantosTR, dgvPedidos, remisiones);
                string cuantosSC = groups.Where(x => x.sucursal == "super cedis").Count() > 0 ? groups.Where(x => x.sucursal == "super cedis").FirstOrDefault().cuantos.ToString() : "0";
                dRemisiones.modificarControles(3, imgCargar, null, lblCuantosSC, cuantosSC, dgvPedidos, remisiones);
            }
        }

        /// <summary>
        /// Opens the note form for a row whose origin branch is the logged-in branch. For rows from
        /// other branches, or with a non-positive consecutive, nothing happens.
        /// </summary>
        private void cargarPedidolocal()
        {
            if (dgvPedidos.CurrentRow != null)
            {
                // Cell values are parsed as text; an empty or null cell throws here. Only notes
                // issued by the current branch open locally.
                if (long.Parse(dgvPedidos.CurrentRow.Cells["colIdSucursalOrigen"].Value.ToString()) == UsuarioLoginCache.sucursalActual.idSucursal)
                {
                    int tmpConsecutivo = int.Parse(dgvPedidos.CurrentRow.Cells["colConsecutivo"].Value.ToString());
                    // A consecutive of zero or less means no local note to open.
                    if (tmpConsecutivo > 0)
                    {
                        frmRemision newMovimiento = new frmRemision();
                        // Passes the origin flag to the note form before its number field is
                        // filled.
                        newMovimiento.vieneDePresupuestos = true;
                        // A quote status loads the number into the quote field; any other status
                        // loads it as a note consecutive.
                        FlujoPedido tmpFlujo = dgvPedidos.CurrentRow.Cells["colEstatus"].Value.ToString().ParseEnum<FlujoPedido>();
                        if (tmpFlujo == FlujoPedido.cotizacion)
                            newMovimiento.txtCotizacion.Text = tmpConsecutivo.ToString();
                        else
                            newMovimiento.txtConsecutivo.Text = tmpConsecutivo.ToString();

                        // Shown modelessly, so this list stays usable while the note is open.
                        newMovimiento.Show();
                    }
                }
            }
        }

        private void dgvPedidos_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Uses CurrentRow instead of e.RowIndex, so the row acted on is the selected one.
            cargarInformacionRemision();
        }

        /// <summary>
        /// Chooses between opening a shipment and opening a local note, based on the hidden
        /// destination branch id of the current row.
        /// </summary>
        private void cargarInformacionRemision()
        {
            if (dgvPedidos.CurrentRow == null)
                return;

            // A positive destination branch id means the note was sent elsewhere, so the linked
            // shipment is opened instead of the local note.
            if (int.Parse(dgvPedidos.CurrentRow.Cells["colIdSucursalDestino"].Value.ToString()) > 0)
            {
                // Builds the search key from hidden grid columns. The cell values are parsed from
                // text, so any non-numeric cell throws.
                var envioDTO = new Common.Objetos.EnvioDTO
                {
                    idRemision = long.Parse(dgvPedidos.CurrentRow.Cells["colIdRemision"].Value.ToString()),
                    consecutivo = int.Parse(dgvPedidos.CurrentRow.Cells["colConsecutivo"].Value.ToString()),
                    idSucursalOrigen = long.Parse(dgvPedidos.CurrentRow.Cells["colIdSucursalOrigen"].Value.ToString()),
                    tipo = TipoEnvio.deRemision
                };

                // The lookup runs on the UI thread, unlike the list query.
                EnvioModelo envioModelo = new EnvioModelo();
                envioModelo.tipoConexion = TipoConexion.internet;
                // Looks up the shipment by note id, consecutive and origin branch over the
                // internet connection.
                var collectionEnvios = envioModelo.buscarEnvioExistente(envioDTO);

                // No shipment found means nothing to open; the double-click is ignored.
                if (collectionEnvios == null || collectionEnvios.Count() == 0)
                    return;

                // Only a shipment created from a note is opened; other shipment types returned by
                // the lookup are skipped.
                var envio = collectionEnvios.Where(x => x.tipo == TipoEnvio.deRemision).FirstOrDefault();

                if (envio == null)
                    return;

                // The shipment form is not shown here. The cargarEnvio call receives the shipment
                // id and this form.
                frmEnvios newEnvioForm = new frmEnvios();
                // Passing this form lets the shipment form call back ejecutarActualizacion to
                // refresh this list.
                newEnvioForm.cargarEnvio(new Common.Objetos.EnvioDTO { idEnvio = envio.idEnvio }, this);
            }
            else
            {
                cargarPedidolocal();
            }
        }

        private void txtFechaInicio_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter reruns the query, because the start date is a query parameter and changing it
            // alone does not reload.
            if (e.KeyData == Keys.Enter)
                busquedaInformacion();
        }

        /// <summary>
        /// Called by forms opened from here so the list reloads after they change data.
        /// </summary>
        public void ejecutarActualizacion()
        {
            // Uses the same background path as the refresh button, so the current filter is
            // reapplied to the fresh data.
            busquedaInformacion();
        }

        /// <summary>
        /// Stays null because InitializeComponent never assigns it, so Dispose skips it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Releases the component container when it exists, then lets the base form dispose the
        /// controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout. Each grid column's DataPropertyName must match a RemisionSucursal
        /// property, and the column names are the keys that cargarInformacionRemision and
        /// cargarPedidolocal use to read cells.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmRemisionesSucursal));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            this.flpTotales = new System.Windows.Forms.FlowLayoutPanel();
            this.panelPedidosSC = new System.Windows.Forms.Panel();
            this.lblSuperCedis = new System.Windows.Forms.Label();
            this.lblCuantosSC = new System.Windows.Forms.Label();
            this.panelPedidosTR = new System.Windows.Forms.Panel();
            this.lblTriunfo = new System.Windows.Forms.Label();
            this.lblCuantosTR = new System.Windows.Forms.Label();
            this.panelPedidosHN = new System.Windows.Forms.Panel();
            this.lblCuantosHN = new System.Windows.Forms.Label();
            this.lblHuinala = new System.Windows.Forms.Label();
            this.panelPedidosMA = new System.Windows.Forms.Panel();
            this.lblMiguelAleman = new System.Windows.Forms.Label();
            this.lblCuantosMA = new System.Windows.Forms.Label();
            this.lblNumeroRegistros = new System.Windows.Forms.Label();
            this.txtFechaInicio = new System.Windows.Forms.DateTimePicker();
            this.btnRefrescar = new System.Windows.Forms.Button();
            this.txtFiltro = new System.Windows.Forms.TextBox();
            this.dgvPedidos = new System.Windows.Forms.DataGridView();
            this.colConsecutivo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCliente = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDireccion = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colFecha = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSucursalOrigen = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colEnviadoA = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colEstatus = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colIdSucursalOrigen = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colIdRemision = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colIdSucursalDestino = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.imgCargar = new System.Windows.Forms.PictureBox();
            this.flpTotales.SuspendLayout();
            this.panelPedidosSC.SuspendLayout();
            this.panelPedidosTR.SuspendLayout();
            this.panelPedidosHN.SuspendLayout();
            this.panelPedidosMA.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPedidos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgCargar)).BeginInit();
            this.SuspendLayout();
            // 
            // flpTotales
            // 
            this.flpTotales.BackColor = System.Drawing.Color.Tan;
            this.flpTotales.Controls.Add(this.panelPedidosSC);
            this.flpTotales.Controls.Add(this.panelPedidosTR);
            this.flpTotales.Controls.Add(this.panelPedidosHN);
            this.flpTotales.Controls.Add(this.panelPedidosMA);
            this.flpTotales.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.flpTotales.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            this.flpTotales.Location = new System.Drawing.Point(0, 649);
            this.flpTotales.Name = "flpTotales";
            this.flpTotales.Size = new System.Drawing.Size(1232, 56);
            this.flpTotales.TabIndex = 21;
            // 
            // panelPedidosSC
            // 
            this.panelPedidosSC.Controls.Add(this.lblSuperCedis);
            this.panelPedidosSC.Controls.Add(this.lblCuantosSC);
            this.panelPedidosSC.Location = new System.Drawing.Point(979, 3);
            this.panelPedidosSC.Name = "panelPedidosSC";
            this.panelPedidosSC.Size = new System.Drawing.Size(250, 49);
            this.panelPedidosSC.TabIndex = 161;
            // 
            // lblSuperCedis
            // 
            this.lblSuperCedis.Font = new System.Drawing.Font("Arial Black", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSuperCedis.Location = new System.Drawing.Point(3, 4);
            this.lblSuperCedis.Name = "lblSuperCedis";
            this.lblSuperCedis.Size = new System.Drawing.Size(150, 41);
            this.lblSuperCedis.TabIndex = 6;
            this.lblSuperCedis.Text = "Super Cedis";
            this.lblSuperCedis.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblCuantosSC
            // 
            this.lblCuantosSC.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblCuantosSC.Font = new System.Drawing.Font("Arial Black", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCuantosSC.Location = new System.Drawing.Point(159, 4);
            this.lblCuantosSC.Name = "lblCuantosSC";
            this.lblCuantosSC.Size = new System.Drawing.Size(85, 41);
            this.lblCuantosSC.TabIndex = 7;
            this.lblCuantosSC.Text = "0";
            this.lblCuantosSC.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panelPedidosTR
            // 
            this.panelPedidosTR.Controls.Add(this.lblTriunfo);
            this.panelPedidosTR.Controls.Add(this.lblCuantosTR);
            this.panelPedidosTR.Location = new System.Drawing.Point(769, 3);
            this.panelPedidosTR.Name = "panelPedidosTR";
            this.panelPedidosTR.Size = new System.Drawing.Size(204, 49);
            this.panelPedidosTR.TabIndex = 160;
            // 
            // lblTriunfo
            // 
            this.lblTriunfo.Font = new System.Drawing.Font("Arial Black", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTriunfo.Location = new System.Drawing.Point(3, 4);
            this.lblTriunfo.Name = "lblTriunfo";
            this.lblTriunfo.Size = new System.Drawing.Size(103, 41);
            this.lblTriunfo.TabIndex = 4;
            this.lblTriunfo.Text = "Triunfo";
            this.lblTriunfo.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblCuantosTR
            // 
            this.lblCuantosTR.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblCuantosTR.Font = new System.Drawing.Font("Arial Black", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCuantosTR.Location = new System.Drawing.Point(112, 4);
            this.lblCuantosTR.Name = "lblCuantosTR";
            this.lblCuantosTR.Size = new System.Drawing.Size(85, 41);
            this.lblCuantosTR.TabIndex = 5;
            this.lblCuantosTR.Text = "0";
            this.lblCuantosTR.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panelPedidosHN
            // 
            this.panelPedidosHN.Controls.Add(this.lblCuantosHN);
            this.panelPedidosHN.Controls.Add(this.lblHuinala);
            this.panelPedidosHN.Location = new System.Drawing.Point(541, 3);
            this.panelPedidosHN.Name = "panelPedidosHN";
            this.panelPedidosHN.Size = new System.Drawing.Size(222, 49);
            this.panelPedidosHN.TabIndex = 158;
            // 
            // lblCuantosHN
            // 
            this.lblCuantosHN.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblCuantosHN.Font = new System.Drawing.Font("Arial Black", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCuantosHN.Location = new System.Drawing.Point(130, 4);
            this.lblCuantosHN.Name = "lblCuantosHN";
            this.lblCuantosHN.Size = new System.Drawing.Size(85, 41);
            this.lblCuantosHN.TabIndex = 3;
            this.lblCuantosHN.Text = "0";
            this.lblCuantosHN.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblHuinala
            // 
            this.lblHuinala.Font = new System.Drawing.Font("Arial Black", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHuinala.Location = new System.Drawing.Point(3, 4);
            this.lblHuinala.Name = "lblHuinala";
            this.lblHuinala.Size = new System.Drawing.Size(121, 41);
            this.lblHuinala.TabIndex = 2;
            this.lblHuinala.Text = "Huinala";
            this.lblHuinala.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // panelPedidosMA
            // 
            this.panelPedidosMA.Controls.Add(this.lblMiguelAleman);
            this.panelPedidosMA.Controls.Add(this.lblCuantosMA);
            this.panelPedidosMA.Location = new System.Drawing.Point(251, 3);
            this.panelPedidosMA.Name = "panelPedidosMA";
            this.panelPedidosMA.Size = new System.Drawing.Size(284, 49);
            this.panelPedidosMA.TabIndex = 159;
            // 
            // lblMiguelAleman
            // 
            this.lblMiguelAleman.Font = new System.Drawing.Font("Arial Black", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMiguelAleman.Location = new System.Drawing.Point(3, 4);
            this.lblMiguelAleman.Name = "lblMiguelAleman";
            this.lblMiguelAleman.Size = new System.Drawing.Size(184, 41);
            this.lblMiguelAleman.TabIndex = 0;
            this.lblMiguelAleman.Text = "Miguel Aleman";
            this.lblMiguelAleman.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblCuantosMA
            // 
            this.lblCuantosMA.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblCuantosMA.Font = new System.Drawing.Font("Arial Black", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCuantosMA.Location = new System.Drawing.Point(193, 4);
            this.lblCuantosMA.Name = "lblCuantosMA";
            this.lblCuantosMA.Size = new System.Drawing.Size(85, 41);
            this.lblCuantosMA.TabIndex = 1;
            this.lblCuantosMA.Text = "0";
            this.lblCuantosMA.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblNumeroRegistros
            // 
            this.lblNumeroRegistros.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblNumeroRegistros.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblNumeroRegistros.Font = new System.Drawing.Font("Microsoft Sans Serif", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNumeroRegistros.Location = new System.Drawing.Point(1119, 8);
            this.lblNumeroRegistros.Name = "lblNumeroRegistros";
            this.lblNumeroRegistros.Size = new System.Drawing.Size(107, 37);
            this.lblNumeroRegistros.TabIndex = 20;
            this.lblNumeroRegistros.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtFechaInicio
            // 
            this.txtFechaInicio.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtFechaInicio.Font = new System.Drawing.Font("Microsoft Sans Serif", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtFechaInicio.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.txtFechaInicio.Location = new System.Drawing.Point(905, 8);
            this.txtFechaInicio.Name = "txtFechaInicio";
            this.txtFechaInicio.Size = new System.Drawing.Size(158, 38);
            this.txtFechaInicio.TabIndex = 1;
            this.txtFechaInicio.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtFechaInicio_KeyDown);
            // 
            // btnRefrescar
            // 
            this.btnRefrescar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnRefrescar.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnRefrescar.Font = new System.Drawing.Font("Arial Black", 10F, System.Drawing.FontStyle.Bold);
            this.btnRefrescar.Image = ((System.Drawing.Image)(resources.GetObject("btnRefrescar.Image")));
            this.btnRefrescar.Location = new System.Drawing.Point(1069, 8);
            this.btnRefrescar.Name = "btnRefrescar";
            this.btnRefrescar.Size = new System.Drawing.Size(43, 38);
            this.btnRefrescar.TabIndex = 2;
            this.btnRefrescar.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnRefrescar.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnRefrescar.UseVisualStyleBackColor = true;
            this.btnRefrescar.Click += new System.EventHandler(this.btnRefrescar_Click);
            // 
            // txtFiltro
            // 
            this.txtFiltro.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtFiltro.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.txtFiltro.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtFiltro.Location = new System.Drawing.Point(5, 10);
            this.txtFiltro.MaxLength = 80;
            this.txtFiltro.Name = "txtFiltro";
            this.txtFiltro.Size = new System.Drawing.Size(893, 35);
            this.txtFiltro.TabIndex = 0;
            this.txtFiltro.TextChanged += new System.EventHandler(this.txtFiltro_TextChanged);
            this.txtFiltro.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtFiltro_KeyDown);
            // 
            // dgvPedidos
            // 
            this.dgvPedidos.AllowUserToAddRows = false;
            this.dgvPedidos.AllowUserToDeleteRows = false;
            this.dgvPedidos.AllowUserToResizeColumns = false;
            this.dgvPedidos.AllowUserToResizeRows = false;
            this.dgvPedidos.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvPedidos.BackgroundColor = System.Drawing.Color.Silver;
            this.dgvPedidos.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvPedidos.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.HotTrack;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvPedidos.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvPedidos.ColumnHeadersHeight = 35;
            this.dgvPedidos.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvPedidos.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colConsecutivo,
            this.colCliente,
            this.colDireccion,
            this.colFecha,
            this.colSucursalOrigen,
            this.colEnviadoA,
            this.colEstatus,
            this.colIdSucursalOrigen,
            this.colIdRemision,
            this.colIdSucursalDestino});
            this.dgvPedidos.EnableHeadersVisualStyles = false;
            this.dgvPedidos.Location = new System.Drawing.Point(5, 51);
            this.dgvPedidos.MultiSelect = false;
            this.dgvPedidos.Name = "dgvPedidos";
            this.dgvPedidos.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            this.dgvPedidos.RowHeadersVisible = false;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.Silver;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.CadetBlue;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.White;
            this.dgvPedidos.RowsDefaultCellStyle = dataGridViewCellStyle2;
            this.dgvPedidos.RowTemplate.Height = 24;
            this.dgvPedidos.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvPedidos.Size = new System.Drawing.Size(1221, 600);
            this.dgvPedidos.TabIndex = 16;
            this.dgvPedidos.TabStop = false;
            this.dgvPedidos.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvPedidos_CellDoubleClick);
            // 
            // colConsecutivo
            // 
            this.colConsecutivo.DataPropertyName = "consecutivo";
            dataGridViewCellStyle3.Format = "000000";
            this.colConsecutivo.DefaultCellStyle = dataGridViewCellStyle3;
            this.colConsecutivo.HeaderText = "Pedido";
            this.colConsecutivo.Name = "colConsecutivo";
            this.colConsecutivo.ReadOnly = true;
            this.colConsecutivo.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colConsecutivo.Width = 60;
            // 
            // colCliente
            // 
            this.colCliente.DataPropertyName = "cliente";
            this.colCliente.HeaderText = "Cliente";
            this.colCliente.Name = "colCliente";
            this.colCliente.ReadOnly = true;
            this.colCliente.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colCliente.Width = 250;
            // 
            // colDireccion
            // 
            this.colDireccion.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colDireccion.DataPropertyName = "direccion";
            this.colDireccion.HeaderText = "Dirección";
            this.colDireccion.Name = "colDireccion";
            this.colDireccion.ReadOnly = true;
            // 
            // colFecha
            // 
            this.colFecha.DataPropertyName = "fecha";
            dataGridViewCellStyle4.Format = "dd/MM/yyyy HH:mm:ss";
            dataGridViewCellStyle4.NullValue = null;
            this.colFecha.DefaultCellStyle = dataGridViewCellStyle4;
            this.colFecha.HeaderText = "Fecha";
            this.colFecha.Name = "colFecha";
            this.colFecha.ReadOnly = true;
            this.colFecha.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colFecha.Width = 130;
            // 
            // colSucursalOrigen
            // 
            this.colSucursalOrigen.DataPropertyName = "sucursalOrigen";
            this.colSucursalOrigen.HeaderText = "Sucursal";
            this.colSucursalOrigen.Name = "colSucursalOrigen";
            this.colSucursalOrigen.ReadOnly = true;
            this.colSucursalOrigen.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colEnviadoA
            // 
            this.colEnviadoA.DataPropertyName = "sucursalDestino";
            this.colEnviadoA.HeaderText = "Enviado A";
            this.colEnviadoA.Name = "colEnviadoA";
            this.colEnviadoA.ReadOnly = true;
            this.colEnviadoA.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colEstatus
            // 
            this.colEstatus.DataPropertyName = "estatus";
            this.colEstatus.HeaderText = "Estatus";
            this.colEstatus.Name = "colEstatus";
            this.colEstatus.ReadOnly = true;
            // 
            // colIdSucursalOrigen
            // 
            this.colIdSucursalOrigen.DataPropertyName = "idSucursalOrigen";
            this.colIdSucursalOrigen.HeaderText = "idSucursalOrigen";
            this.colIdSucursalOrigen.Name = "colIdSucursalOrigen";
            this.colIdSucursalOrigen.ReadOnly = true;
            this.colIdSucursalOrigen.Visible = false;
            // 
            // colIdRemision
            // 
            this.colIdRemision.DataPropertyName = "idRemision";
            this.colIdRemision.HeaderText = "idRemision";
            this.colIdRemision.Name = "colIdRemision";
            this.colIdRemision.ReadOnly = true;
            this.colIdRemision.Visible = false;
            // 
            // colIdSucursalDestino
            // 
            this.colIdSucursalDestino.DataPropertyName = "idSucursalDestino";
            this.colIdSucursalDestino.HeaderText = "idSucursalDestino";
            this.colIdSucursalDestino.Name = "colIdSucursalDestino";
            this.colIdSucursalDestino.ReadOnly = true;
            this.colIdSucursalDestino.Visible = false;
            // 
            // imgCargar
            // 
            this.imgCargar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.imgCargar.Image = ((System.Drawing.Image)(resources.GetObject("imgCargar.Image")));
            this.imgCargar.Location = new System.Drawing.Point(7, 619);
            this.imgCargar.Name = "imgCargar";
            this.imgCargar.Size = new System.Drawing.Size(1219, 30);
            this.imgCargar.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.imgCargar.TabIndex = 30;
            this.imgCargar.TabStop = false;
            this.imgCargar.Visible = false;
            // 
            // frmRemisionesSucursal
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1232, 705);
            this.ControlBox = false;
            this.Controls.Add(this.imgCargar);
            this.Controls.Add(this.flpTotales);
            this.Controls.Add(this.lblNumeroRegistros);
            this.Controls.Add(this.txtFechaInicio);
            this.Controls.Add(this.btnRefrescar);
            this.Controls.Add(this.txtFiltro);
            this.Controls.Add(this.dgvPedidos);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmRemisionesSucursal";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Load += new System.EventHandler(this.frmRemisionesSucursal_Load);
            this.flpTotales.ResumeLayout(false);
            this.panelPedidosSC.ResumeLayout(false);
            this.panelPedidosTR.ResumeLayout(false);
            this.panelPedidosHN.ResumeLayout(false);
            this.panelPedidosMA.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvPedidos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgCargar)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Lays out the four branch panels right to left, so the first panel added appears at the
        /// far right.
        /// </summary>
        private System.Windows.Forms.FlowLayoutPanel flpTotales;
        private System.Windows.Forms.Label lblMiguelAleman;
        private System.Windows.Forms.Label lblCuantosMA;
        private System.Windows.Forms.Label lblHuinala;
        private System.Windows.Forms.Label lblCuantosHN;
        private System.Windows.Forms.Label lblTriunfo;
        private System.Windows.Forms.Label lblCuantosTR;
        private System.Windows.Forms.Label lblSuperCedis;
        private System.Windows.Forms.Label lblCuantosSC;
        /// <summary>
        /// Shows the number of rows in the grid after each load or filter.
        /// </summary>
        private System.Windows.Forms.Label lblNumeroRegistros;
        /// <summary>
        /// Its Value is the start date sent to remisionesSucursal.
        /// </summary>
        private System.Windows.Forms.DateTimePicker txtFechaInicio;
        private System.Windows.Forms.Button btnRefrescar;
        /// <summary>
        /// The text is trimmed and upper-cased before filtering, with a maximum length of 80.
        /// </summary>
        private System.Windows.Forms.TextBox txtFiltro;
        /// <summary>
        /// Allows a single full-row selection only, so CurrentRow is the one row that double-click
        /// handling acts on.
        /// </summary>
        private System.Windows.Forms.DataGridView dgvPedidos;
        private System.Windows.Forms.Panel panelPedidosHN;
        private System.Windows.Forms.Panel panelPedidosMA;
        private System.Windows.Forms.Panel panelPedidosTR;
        private System.Windows.Forms.Panel panelPedidosSC;
        private System.Windows.Forms.DataGridViewTextBoxColumn colConsecutivo;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCliente;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDireccion;
        private System.Windows.Forms.DataGridViewTextBoxColumn colFecha;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSucursalOrigen;
        private System.Windows.Forms.DataGridViewTextBoxColumn colEnviadoA;
        private System.Windows.Forms.DataGridViewTextBoxColumn colEstatus;
        /// <summary>
        /// Hidden, but these cells supply the ids used for the ownership check and the shipment
        /// lookup, so renaming them breaks those lookups.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn colIdSucursalOrigen;
        private System.Windows.Forms.DataGridViewTextBoxColumn colIdRemision;
        private System.Windows.Forms.DataGridViewTextBoxColumn colIdSucursalDestino;
        /// <summary>
        /// Starts hidden and changes only through modificarControles calls during loading.
        /// </summary>
        private System.Windows.Forms.PictureBox imgCargar;
    }
}
