/*
 * Queries warehouse movements for the logged-in user's current branch through ReporteModelo and
 * then either binds them to dgvMovimientos or passes them to frmGrafica for a chart. The grid can
 * be exported to Excel, and the user can turn checked rows into contrary movements. On Load,
 * cboTipo is filled from TipoAjuste and cboMotivo from the movement catalogue. Changing any filter
 * unbinds the grid. The consult and chart actions run generar, which calls validaciones, then
 * generarReporte, which builds its request in datosReporte. The selected product lives in the Tags
 * of txtCodigoInterno and txtProductoRefrenciado, where "0" means no product. buscarProducto sets
 * those Tags and limpiarProducto resets them, so both the query and its validation read them.
 */
using Common.Cache;
using Common.Entities;
using Common.Objetos;
using Common.Utils;
using Domain.Models;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Common.Contracts;
using Common.ValueObjects;
using static Common.ValueObjects.Vo;
using System.Drawing.Drawing2D;

namespace Presentation.Formularios
{
    public partial class frmReporteMovimientos : Form, IOpenerRegresoProducto
    {
        /// <summary>
        /// Shared by every query; its tipoConexion is set before each call to reporteMovimientos.
        /// </summary>
        private ReporteModelo reporteModelo = new ReporteModelo();
        /// <summary>
        /// Holds the most recent request and then the response from reporteMovimientos, including
        /// the DataTable bound to the grid.
        /// </summary>
        private ReporteDTO reporteDTO = new ReporteDTO();
        private CatalogoMovimientosModelo catalogoMovimientosModelo = new CatalogoMovimientosModelo();
        /// <summary>
        /// Movement catalogue for the currently selected TipoAjuste, replaced whenever
        /// cargarMovimientos runs.
        /// </summary>
        private IEnumerable<CatalogoMovimientos> listaCatalogoMovimientos;
        private ProductoModelo productoModelo = new ProductoModelo();

        #region "form"
        public frmReporteMovimientos()
        {
            InitializeComponent();
        }

        private void btnCerrar_Click_1(object sender, EventArgs e)
        {//Cerrar ventana
            this.Close();
        }

        private void btnMinimizar_Click(object sender, EventArgs e)
        {
            this.WindowState = FormWindowState.Minimized;
        }

        private void panelControlBox_MouseMove(object sender, MouseEventArgs e)
        {
            moverVentana();
        }

        private void lblBarraTitulo_MouseMove(object sender, MouseEventArgs e)
        {
            moverVentana();
        }

        /// <summary>
        /// Releases mouse capture and then sends a fixed message to this form's handle through
        /// Utils; both title-area MouseMove handlers share this routine.
        /// </summary>
        private void moverVentana()
        {
            Utils.ReleaseCapture();
            Utils.SendMessage(this.Handle, 0x112, 0xf012, 0);
        }

        private void btnCancelar_Click(object sender, EventArgs e)
        {
            Close();
        }
        #endregion

        #region "botones"
        private void btnExportar_Click(object sender, EventArgs e)
        {
            // The grid is empty after any filter change unbinds it, so exporting needs a fresh
            // query first.
            if (dgvMovimientos.Rows.Count == 0)
            {
                Mensajes.alert("No se tiene información para exportar", this.Text);
                return;
            }
            // The product description goes into the export only in kardex mode; otherwise an empty
            // string is passed.
            string productoRefEnviar = chkKardex.Checked ? txtProducto.Text : "";
            Cursor.Current = Cursors.WaitCursor;
            // Exports a copy of the bound table, including the Sel column, so the export step
            // cannot alter the rows the grid shows. The file name ends with the current date
            // formatted as day-month-year with dashes.
            DataTable reporte = ((DataTable)dgvMovimientos.DataSource).Copy();
            Utils.exportarExcelKardex(reporte, "reporteMovimientos" + String.Format("{0:dd-MM-yyyy}", DateTime.Now),
                    string.Format("Del: {0} al: {1} generado el día: {2}", txtFechaInicio.Text, txtFechaFin.Text, DateTime.Now.ToString()), productoRefEnviar);
            Cursor.Current = Cursors.Default;
        }

        private void btnConsultar_Click(object sender, EventArgs e)
        {
            generar(false);
        }

        /// <summary>
        /// Shared by the consult button, the chart button, Enter in either date picker, and the
        /// refresh after saving contrary movements. Nothing runs if validation fails.
        /// </summary>
        private void generar(bool esGrafica)
        {
            if (!validaciones(esGrafica))
                return;
            Cursor.Current = Cursors.WaitCursor;
            // The freshly bound grid starts with these columns visible, so all four toggles are
            // set to match. If the old grid is still bound, each toggle that actually changes
            // fires its handler on the old columns first, and ajustarTamanios then sets new
            // widths.
            chkConsecutivo.Checked = chkFechaSolicitud.Checked = chkTipo.Checked = chkUsuario.Checked = true;
            generarReporte(esGrafica);
            Cursor.Current = Cursors.Default;
        }

        private void generarReporte(bool esGrafica)
        {
            reporteModelo.tipoConexion = TipoConexion.SISTEMA;
            reporteDTO = datosReporte(esGrafica);
            // Unbinds before the call, so a failed or empty query leaves an empty grid rather than
            // stale rows.
            dgvMovimientos.DataSource = null;
            reporteDTO = reporteModelo.reporteMovimientos(reporteDTO);
            // A null table and a table with zero rows both end in the same "no information" alert.
            if (reporteDTO.reporte != null && reporteDTO.reporte.Rows.Count > 0)
            {
                if (!esGrafica)
                {
                    // The bool Sel column is inserted at position 0 before binding so it becomes
                    // grid column 0. ajustarTamanios sizes it by index and
                    // guardarMovimientoContrario reads it through Cells[0].
                    reporteDTO.reporte.Columns.Add("Sel", typeof(bool));
                    reporteDTO.reporte.Columns["Sel"].SetOrdinal(0);
                    dgvMovimientos.DataSource = reporteDTO.reporte;
                    dgvMovimientos.Columns["Sel"].ReadOnly = false;
                    ajustarTamanios();
                }
                else
                {
                    frmGrafica formGrafica = new frmGrafica();
                    string productFiltro = "para " + (txtCodigoInterno.Tag.ToString() == "0" ? "todos los Productos" : "el producto [" + txtProducto.Text + "]");
                    formGrafica.crearGrafica(reporteDTO, this, $"[{txtFechaInicio.Value.ToShortDateString()}]-[{txtFechaFin.Value.ToShortDateString()}] " + productFiltro);
                    // The chart form is disposed as soon as crearGrafica returns.
                    formGrafica.Dispose();
                }
            }
            else
                Mensajes.alert("No se encontró Información para mostrar", this.Text);
        }

        private void ajustarTamanios()
        {
            // The grid is made editable, and then every column except Sel is locked again, so only
            // the checkbox can be changed.
            dgvMovimientos.ReadOnly = false;
            foreach (DataGridViewColumn col in dgvMovimientos.Columns)
                col.ReadOnly = !col.Name.Equals("Sel");
            try
            {
                // The selection column is shown only to users holding VEN_REP_MOVI_CONTRA, the
                // same permission that enables the contrary-movement button. The hidden id columns
                // stay in the table because guardarMovimientoContrario reads them.
                dgvMovimientos.Columns["Sel"].Visible =
                    UsuarioLoginCache.permisos.Contains(Permiso.VEN_REP_MOVI_CONTRA.ToString());
                dgvMovimientos.Columns["idProducto"].Visible = false;
                dgvMovimientos.Columns["idCatalogoMovimiento"].Visible = false;
                dgvMovimientos.Columns["cantidadVenta"].Visible = false;
                dgvMovimientos.Columns["productoReferenciado"].Visible = false;
                dgvMovimientos.Columns["identificador"].Visible = false;
                dgvMovimientos.Columns["idAjusteAlmacen"].Visible = false;
                dgvMovimientos.Columns["idOrigen"].Visible = false;
                // Hiding uses column names, and any name missing from the result throws. The empty
                // catch then skips the remaining hides, and sizing continues.
                dgvMovimientos.Columns["origen"].Visible = false;
            }
            catch
            {}
            //tamaños
            dgvMovimientos.Columns[0].Width = 30;
            // Widths are set by position and assume the report returns at least thirteen columns,
            // with Sel at index 0.
            dgvMovimientos.Columns[1].Width = 110;
            dgvMovimientos.Columns[2].Width = 250;
            dgvMovimientos.Columns[3].Width = 145;
            dgvMovimientos.Columns[4].Width = 170;
            dgvMovimientos.Columns[5].Width = 250;
            dgvMovimientos.Columns[6].Width = 145;
            dgvMovimientos.Columns[7].Width = 100;
            dgvMovimientos.Columns[8].Width = 100;
            dgvMovimientos.Columns[9].Width = 100;
            dgvMovimientos.Columns[10].Width = 250;
            dgvMovimientos.Columns[11].Width = 100;
            dgvMovimientos.Columns[12].Width = 110;
            // Columns 7 to 9 show two decimals with group separators under the current culture,
            // for example 1234.5 as 1,234.50 in en-US, and are right-aligned.
            dgvMovimientos.Columns[7].DefaultCellStyle.Format = "N2";
            dgvMovimientos.Columns[8].DefaultCellStyle.Format = "N2";
            dgvMovimientos.Columns[9].DefaultCellStyle.Format = "N2";
            dgvMovimientos.Columns[7].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            dgvMovimientos.Columns[8].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            dgvMovimientos.Columns[9].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
        }

        private ReporteDTO datosReporte(bool esGrafica)
        {
            ReporteDTO datos = new ReporteDTO();
            datos.sucursal = new Sucursal() { idSucursal = UsuarioLoginCache.sucursalActual.idSucursal };
            // A Tag of "0" asks for all products; buscarProducto stores the product's id here.
            datos.idProducto = long.Parse(txtCodigoInterno.Tag.ToString());
            datos.esKardex = chkKardex.Checked;
            datos.fechaInicio = txtFechaInicio.Value;
            datos.fechaFin = txtFechaFin.Value;
            datos.tipo = (int)(TipoAjuste)cboTipo.SelectedItem;
            // SelectedValue is idCatalogoMovimiento because cargarMovimientos sets ValueMember
            // before binding.
            datos.idCatalogoMovimiento = int.Parse(cboMotivo.SelectedValue.ToString());
            //0 Ninguno. 1 gráfica. 2 kardex
            datos.operacion = (int)Operacion.ninguno;
            if (chkKardex.Checked)
            {
                datos.operacion = (int)Operacion.kardex;
                // In kardex mode the query uses the referenced product's id instead. That Tag
                // stays "0" unless buscarProducto found the referenced product.
                datos.idProducto = long.Parse(txtProductoRefrenciado.Tag.ToString());
            }
            // The chart check comes last, so chart wins over kardex. Kardex mode disables
            // btnGrafica, so both are rarely set together.
            if (esGrafica)
            {
                datos.operacion = (int)Operacion.grafica;
            }
            return datos;
        }

        #region "metodos de apoyo"
        /// <summary>
        /// Collects every failing rule into one message instead of stopping at the first. It
        /// returns false whenever at least one rule failed.
        /// </summary>
        private bool validaciones(bool esGrafica)
        {
            bool result = true;
            StringBuilder sb = new StringBuilder();
            if ((TipoAjuste)cboTipo.SelectedItem == TipoAjuste.ninguno && !chkKardex.Checked)
            {
                sb.Append($"==>Especificar un Tipo\n");
            }
            // Chart requests skip the motivo and kardex-product checks; only the tipo and
            // date-order rules apply to them.
            if (!esGrafica)
            {
                if (cboMotivo.SelectedValue.ToString().Equals("-1") && !chkKardex.Checked)
                {
                    sb.Append($"==>El Motivo\n");
                }
                if (chkKardex.Checked && txtCodigoInterno.Tag.ToString() == "0")
                {
                    sb.Append($"==>Para el cardex es necesario especificar un producto\n");
                }
            }
            // Comparing dates as yyyyMMdd integers ignores the time of day. A start later in the
            // same day than the end gives equal integers and passes.
            if (int.Parse(txtFechaInicio.Value.ToString("yyyyMMdd")) > int.Parse(txtFechaFin.Value.ToString("yyyyMMdd")))
            {
                sb.Append($"==>La fecha inicial no puede ser mayor a la fecha final\n");
            }
            if (sb.ToString().Trim().Length > 0)
            {
                if (sb.ToString().Trim().Length > 0)
                {
                    sb.Insert(0, $"***********Información del Reporte***********\n");
                    sb.Append("\n");
                }
                MessageBox.Show($"Favor de especificar lo siguiente:\n\n" + sb.ToString(), this.Text);
                result = false;
            }
            return result;
        }
        #endregion
        #endregion

        #region "eventos controles"
        /// <summary>
        /// Like the other filter handlers, this unbinds the grid so that export and contrary
        /// movements never act on rows from different filters.
        /// </summary>
        private void txtFechaInicio_ValueChanged(object sender, EventArgs e)
        {
            dgvMovimientos.DataSource = null;
        }

        private void txtFechaFin_ValueChanged(object sender, EventArgs e)
        {
            dgvMovimientos.DataSource = null;
        }

        private void cboVentas_SelectedIndexChanged(object sender, EventArgs e)
        {
            dgvMovimientos.DataSource = null;
        }

        private void cboTipo_SelectedIndexChanged(object sender, EventArgs e)
        {
            dgvMovimientos.DataSource = null;
            listaCatalogoMovimientos = null;
            // The motivo list depends on the tipo, so it is reloaded; the old selection is lost.
            cargarMovimientos((TipoAjuste)cboTipo.SelectedItem);
        }

        #endregion

        private void frmReporteMovimientos_Load(object sender, EventArgs e)
        {
            cargarCatalogos();
            agregarTips();
            // Without VEN_REP_MOVI_CONTRA the button stays disabled, and ajustarTamanios also
            // hides the Sel column.
            btnMovimientoContrario.Enabled = 
                UsuarioLoginCache.permisos.Contains(Permiso.VEN_REP_MOVI_CONTRA.ToString());
        }

        private void agregarTips()
        {
            ToolTip toolTip = new ToolTip();
            toolTip.SetToolTip(btnConsultar, "Consultar información");
            toolTip.SetToolTip(btnGrafica, "Generar gráfica");
            toolTip.SetToolTip(btnExportar, "Exportar a Excel");
            toolTip.SetToolTip(btnMovimientoContrario, "Generar Movimiento Contrario");
        }

        private void cargarCatalogos()
        {
            cargarTipos();
            // Tipos are loaded first, and then motivos are loaded explicitly for the enum value 0.
            cargarMovimientos((TipoAjuste)0);
        }

        private void cargarTipos()
        {
            // Sorted by numeric value with ninguno left out, so the combo starts on the lowest
            // remaining TipoAjuste.
            cboTipo.DataSource = Enum.GetValues(typeof(TipoAjuste)).OfType<TipoAjuste>()
                .OrderBy(x => (int)x).Where(x => x != TipoAjuste.ninguno).ToList();
        }

        private void cargarMovimientos(TipoAjuste tipo)
        {
            listaCatalogoMovimientos = catalogoMovimientosModelo.catalogo(tipo);
            this.cboMotivo.DisplayMember = "descripcion";
            this.cboMotivo.ValueMember = "idCatalogoMovimiento";
            // Catalogue entries with id -1 are dropped before binding. DisplayMember and
            // ValueMember are set first, so the combo binds with them.
            this.cboMotivo.DataSource = listaCatalogoMovimientos.Where(x=>x.idCatalogoMovimiento != -1).ToList();
        }

        private void chkKardex_CheckedChanged(object sender, EventArgs e)
        {
            // Kardex queries do not use tipo or motivo in validation, so both combos and the chart
            // button are disabled while it is checked.
            cboTipo.Enabled = !chkKardex.Checked;
            cboMotivo.Enabled = !chkKardex.Checked;
            btnGrafica.Enabled = !chkKardex.Checked;
            dgvMovimientos.DataSource = null;
        }

        private void txtCodigoInterno_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter clears the current selection and then searches. The two-argument overload
            // always passes vieneDeCodigo as true.
            if (e.KeyData == Keys.Return)
            {
                limpiarProducto();
                buscarProducto(txtCodigoInterno.Text.Trim(), false);
            }
        }


        private void limpiarProducto()
        {
            // Both Tags go back to "0", the value that validaciones and datosReporte treat as no
            // product.
            txtCodigoInterno.Tag = "0";
            txtProductoRefrenciado.Tag = "0";
            txtProducto.Text = "";
            txtProductoRefrenciado.Text = "";
            dgvMovimientos.DataSource = null;
        }

        private void frmReporteMovimientos_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyData)
            {
                case Keys.F9:
                    {
                        // F9 reaches this handler from any control because KeyPreview is set on
                        // the form; it clears the product before opening the catalogue.
                        limpiarProducto();
                        obtenerProductos();
                        break;
                    }
            }

        }

        private void obtenerProductos()
        {
            this.abrirFormulario<frmProductos>(true);
        }

        private void abrirFormulario<MyForm>(bool permiteRegreso) where MyForm : Form, new()
        {
            Form formulario;
            // Reuses a form of this type that this form already owns. Show(this) below makes this
            // form the owner, so later calls find the same instance.
            formulario = OwnedForms.OfType<MyForm>().FirstOrDefault();
            if (formulario == null) formulario = new MyForm();
            if (permiteRegreso)
            {
                // Only frmProductos is wired for return. It shows its return button and gets this
                // form as its IOpenerRegresoProducto, with its vieneDeReporte flag set.
                if (formulario.Name.Equals("frmProductos"))
                {
                    (formulario as frmProductos).btnRegresar.Visible = true;
                    (formulario as frmProductos).iOpenerRegresoProducto = this;
                    (formulario as frmProductos).vieneDeReporte = true;
                }
            }
            formulario.WindowState = FormWindowState.Normal;
            formulario.Show(this);
            formulario.BringToFront();
        }

        public void buscarProducto(string codigoInterno, bool vieneDeRegreso)
        {
            // Every call through this overload is treated as coming from a typed code, so the
            // productosEnvio exclusion below applies to it.
            buscarProducto(codigoInterno, true, vieneDeRegreso);
        }

        public void buscarProducto(string codigoInterno, bool vieneDeCodigo, bool vieneDeRegreso)
        {
            // When no product matches, nothing is filled and the fields keep whatever the caller
            // left, which is cleared after Enter or F9.
            ProductoVenta producto = productoModelo.productoVenta(codigoInterno);
            if (producto != null)
            {
                // Codes listed by Listas.productosEnvio are refused here and leave no product
                // selected.
                if (vieneDeCodigo && Listas.productosEnvio().Contains(producto.codigoInterno))
                    return;
                // Text must be set before the Tag. Changing the text fires
                // txtCodigoInterno_TextChanged, which runs limpiarProducto and would reset a Tag
                // that had already been set.
                txtCodigoInterno.Text = producto.codigoInterno;
                txtCodigoInterno.Tag = producto.idProducto.ToString();
                txtProducto.Text = producto.descripcion;
                // Shows the raw referenced id first; if productoPorId finds that product in the
                // current branch, it is replaced with "[code] - [description]" and the Tag gets
                // its id.
                txtProductoRefrenciado.Text = producto.productoReferencia.ToString();
                Producto prod = productoModelo.productoPorId(producto.productoReferencia, UsuarioLoginCache.sucursalActual.idSucursal);
                if (prod != null)
                {
                    txtProductoRefrenciado.Text = string.Format("[{0}] - [{1}]", prod.codigoInterno, prod.descripcion);
                    txtProductoRefrenciado.Tag = prod.idProducto.ToString();
                }
            }
        }

        private void txtCodigoInterno_TextChanged(object sender, EventArgs e)
        {
            // Any edit to the code invalidates the selected product, so the Tags cannot point to a
            // product other than the one typed.
            limpiarProducto();
        }

        private void btnGrafica_Click(object sender, EventArgs e)
        {
            generar(true);
        }

        private void txtFechaInicio_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
            {
                generar(false);
            }
        }

        private void txtFechaFin_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
            {
                generar(false);
            }
        }

        /// <summary>
        /// Each column toggle hides or shows one named column and moves its width to a neighbour,
        /// so the total width stays the same. For example, hiding a 145-px column widens a 250-px
        /// neighbour to 395, and showing it again returns that neighbour to 250.
        /// </summary>
        private void chkFechaSolicitud_CheckedChanged(object sender, EventArgs e)
        {
            // The Contains checks make the toggles do nothing when no report is bound.
            if (dgvMovimientos.Columns.Contains("F. SOLICITUD"))
            {
                dgvMovimientos.Columns["F. SOLICITUD"].Visible = chkFechaSolicitud.Checked;
                if (dgvMovimientos.Columns.Contains("DESCRIPCION"))
                {
                    dgvMovimientos.Columns["DESCRIPCION"].Width = !chkFechaSolicitud.Checked ?
                        dgvMovimientos.Columns["DESCRIPCION"].Width + dgvMovimientos.Columns["F. SOLICITUD"].Width :
                        dgvMovimientos.Columns["DESCRIPCION"].Width - dgvMovimientos.Columns["F. SOLICITUD"].Width;
                }
            }
        }

        private void chkUsuario_CheckedChanged(object sender, EventArgs e)
        {
            if (dgvMovimientos.Columns.Contains("Usuario"))
            {
                dgvMovimientos.Columns["Usuario"].Visible = chkUsuario.Checked;
                if (dgvMovimientos.Columns.Contains("CLIENTE/PROVEEDOR"))
                {
                    // CLIENTE/PROVEEDOR absorbs both Usuario and TIPO, so its width depends on
                    // both toggles.
                    dgvMovimientos.Columns["CLIENTE/PROVEEDOR"].Width = !chkUsuario.Checked ?
                        dgvMovimientos.Columns["CLIENTE/PROVEEDOR"].Width + dgvMovimientos.Columns["Usuario"].Width :
                        dgvMovimientos.Columns["CLIENTE/PROVEEDOR"].Width - dgvMovimientos.Columns["Usuario"].Width;
                }
            }
        }

        private void chkTipo_CheckedChanged(object sender, EventArgs e)
        {
            if (dgvMovimientos.Columns.Contains("TIPO"))
            {
                dgvMovimientos.Columns["TIPO"].Visible = chkTipo.Checked;
                if (dgvMovimientos.Columns.Contains("CLIENTE/PROVEEDOR"))
                {
                    dgvMovimientos.Columns["CLIENTE/PROVEEDOR"].Width = !chkTipo.Checked ?
                        dgvMovimientos.Columns["CLIENTE/PROVEEDOR"].Width + dgvMovimientos.Columns["TIPO"].Width :
                        dgvMovimientos.Columns["CLIENTE/PROVEEDOR"].Width - dgvMovimientos.Columns["TIPO"].Width;
                }
            }
        }

        private void chkConsecutivo_CheckedChanged(object sender, EventArgs e)
        {
            if (dgvMovimientos.Columns.Contains("CONSEC."))
            {
                dgvMovimientos.Columns["CONSEC."].Visible = chkConsecutivo.Checked;
                if (dgvMovimientos.Columns.Contains("PRODUCTO"))
                {
                    dgvMovimientos.Columns["PRODUCTO"].Width = !chkConsecutivo.Checked ?
                        dgvMovimientos.Columns["PRODUCTO"].Width + dgvMovimientos.Columns["CONSEC."].Width :
                        dgvMovimientos.Columns["PRODUCTO"].Width - dgvMovimientos.Columns["CONSEC."].Width;
                }
            }
        }

        private void btnMovimientoContrario_Click(object sender, EventArgs e)
        {
            guardarMovimientoContrario();
            // guardarMovimientoContrario switches to the wait cursor on its save path, and this
            // resets it whichever way that method returned.
            Cursor.Current = Cursors.Default;
        }

        private void guardarMovimientoContrario()
        {
            // A row counts as selected when its Sel cell prints as "True". New rows hold DBNull
            // there, which prints as an empty string and is skipped.
            IEnumerable<DataGridViewRow> rows = dgvMovimientos.Rows.Cast<DataGridViewRow>().
                Where(x => x.Cells[0].Value.ToString() == "True");
            if (!(dgvMovimientos.Rows.Count > 0) || rows.Count() == 0)
                 Mensajes.alert("Seleccionar al menos un registro", this.Text);
            else
            {
                List<MovimientoContrarioDTO> lista = new List<MovimientoContrarioDTO>();
                foreach (DataGridViewRow row in rows)
                {
                    // Each DTO is filled from the hidden id columns and the named visible ones. A
                    // value that does not parse throws, and nothing is saved.
                    lista.Add(new MovimientoContrarioDTO()
                    {
                        idAjusteAlmacen = int.Parse(row.Cells["idAjusteAlmacen"].Value.ToString()),
                        descripcion = "MOV. CONTRARIO " + row.Cells["DESCRIPCION"].Value.ToString(),
                        idProducto = long.Parse(row.Cells["idProducto"].Value.ToString()),
                        idCatalogoMovimiento = int.Parse(row.Cells["idCatalogoMovimiento"].Value.ToString()),
                        cantidadVenta = double.Parse(row.Cells["cantidadVenta"].Value.ToString()),
                        productoReferenciado = long.Parse(row.Cells["productoReferenciado"].Value.ToString()),
                        identificador = int.Parse(row.Cells["identificador"].Value.ToString()),
                        cantidad  = double.Parse(row.Cells["CANT."].Value.ToString()),
                        consecutivo = int.Parse(row.Cells["CONSEC."].Value.ToString()),
                        idSucursal = UsuarioLoginCache.sucursalActual.idSucursal,
                        idOrigen = long.Parse(row.Cells["idOrigen"].Value.ToString()),
                        origen = (OrigenAjuste)int.Parse(row.Cells["origen"].Value.ToString()),
                        tipo = Utils.ParseEnum<TipoAjuste>(row.Cells["TIPO"].Value.ToString())
                    });
                }
                if (lista.Count() == 0)
                {
                    Mensajes.alert("Es requerido al menos un registro", this.Text);
                    return;
                }
                // Rows must share one catalogue movement. For example, ids 3, 3 and 5 give two
                // distinct values and the whole batch is refused.
                var movtosDist = lista.Select(x => x.idCatalogoMovimiento).Distinct().Count();
                if (movtosDist > 1)
                {
                    Mensajes.alert("Todos los movimientos seleccionados deben de ser del mismo tipo", this.Text);
                    return;
                }
                if (MessageBox.Show("¿Confirma que desea generar los movimientos contrarios de los registros seleccionados?.",
                        this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Warning)
                        == DialogResult.No) return;
                // After the yes/no confirmation, a second authorization under VEN_REP_MOVI_CON_AUT
                // with comments is required; declining it stops here without saving.
                CancelacionDTO cancelacionDTO = autorizar(Permiso.VEN_REP_MOVI_CON_AUT.ToString(), true);
                if (!cancelacionDTO.autorizado) return;
                Cursor.Current = Cursors.WaitCursor;
                AjustesAlmacenModelo ajustesAlmacenModelo = new AjustesAlmacenModelo();
                // Only a positive result writes the audit entry and refreshes the grid. The
                // refresh reruns validation with the current filters.
                int result = ajustesAlmacenModelo.guardarMovimientosContrarios(lista);
                if (result > 0)
                {
                    // The audit text lists identificador-consecutivo pairs, for example rows
                    // (12,1) and (12,2) give "MOVIMIENTO CONTRARIO [12-1,12-2]".
                    new AuditoriaModelo().guardar(cancelacionDTO, "MOVIMIENTO CONTRARIO [" + string.Join(",", lista
                        .Select(x => $"{x.identificador}-{x.consecutivo}").ToList()) + "]", "");
                    generar(false);
                }
            }
        }

        /// <summary>
        /// Opens frmConfirmarAccion for the given permission and returns its CancelacionDTO. The
        /// caller proceeds only when autorizado is true and passes the same DTO to the audit entry.
        /// </summary>
        private CancelacionDTO autorizar(string permisoValidar, bool requiereComentarios)
        {
            frmConfirmarAccion formConfirmar = new frmConfirmarAccion();
            return formConfirmar.confirmarAccion(permisoValidar, requiereComentarios, this);
        }
    }
}
