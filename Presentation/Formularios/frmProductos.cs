/*
 * Shows the product catalogue in a grid, lets the user filter it, edit prices in place, open
 * related forms and send a product to Contpaqi. The full list is loaded into catalogoProductos by
 * cargarProductos, and every filter rebuilds the grid's DataSource from that list, so only a
 * reload shows changes made elsewhere. Permissions cached in UsuarioLoginCache decide at load time
 * which buttons work and which price columns can be seen or edited. When a caller sets
 * iOpenerRegresoProducto and shows btnRegresar, the form also acts as a picker: Enter on a row
 * moves to the quantity box, and the chosen code goes back to the caller as a search string.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Common.Contracts;
using Common.Contpaqi;
using Common.Utils;
using Common.Cache;
using Common.Entities;
using Domain.Models;
using Common.Objetos;
using Common.Catalogs;
using RestSharp;

namespace Presentation.Formularios
{
    public partial class frmProductos : Form,IOpenerImagenes
    {
        /// <summary>
        /// Receives the chosen product in picker mode; regresar and txtCantidad_KeyDown call it
        /// directly, so it must be set before either of those paths can run.
        /// </summary>
        public IOpenerRegresoProducto iOpenerRegresoProducto { set; get; } = null;
        /// <summary>
        /// Row index saved by btnEditar so the grid can scroll back to the edited product after the
        /// reload; -1 means there is nothing to restore.
        /// </summary>
        int indexSeleccionado = -1;
        readonly ProductoModelo productoModelo = new ProductoModelo();
        readonly AuditoriaModelo auditoriaModelo = new AuditoriaModelo();

        /// <summary>
        /// Set by the caller; when true, txtCantidad_KeyDown closes the form after one Enter
        /// instead of letting the user add several products.
        /// </summary>
        public bool vieneDeAjustesAlmacen = false;

        /// <summary>
        /// Unfiltered catalogue as last loaded; filtrarCatalogo and chkPromociones_CheckedChanged
        /// always start from it, never from the rows currently in the grid.
        /// </summary>
        IEnumerable<CatalogoProducto> catalogoProductos;
        /// <summary>
        /// When true, Enter on a grid row returns the product at once with whatever quantity
        /// txtCantidad holds.
        /// </summary>
        public bool vieneDeReporte = false;

        public frmProductos()
        {
            InitializeComponent();
        }
        #region EVENTOS DEL FORMULARIO

        private void frmClientes_Load(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor; cargarProductos(); Cursor.Current = Cursors.Default;
            btnNuevo.Enabled = UsuarioLoginCache.permisos.Contains("VEN_PROD_NUEVO"); btnEditar.Enabled = UsuarioLoginCache.permisos.Contains("VEN_PROD_EDITAR");
            btnProveedores.Enabled = UsuarioLoginCache.permisos.Contains("VEN_PROD_PROVEEDOR");
            btnEnviarContpaq.Enabled = UsuarioLoginCache.permisos.Contains("VEN_PROD_CONTPAQI");

            // Indices follow the designer's AddRange order: 4 is purchase price, 5 sale price, 8
            // zone. Both prices become editable in the grid only with VEN_PROD_EDITAR_GRID, and
            // the purchase price is hidden without VEN_PROD_V_PRE_COMPR.
            dgvProductos.Columns[5].ReadOnly = !UsuarioLoginCache.permisos.Contains("VEN_PROD_EDITAR_GRID"); dgvProductos.Columns[4].ReadOnly = !UsuarioLoginCache.permisos.Contains("VEN_PROD_EDITAR_GRID");
            dgvProductos.Columns[4].Visible = UsuarioLoginCache.permisos.Contains("VEN_PROD_V_PRE_COMPR"); dgvProductos.Columns[8].Visible = UsuarioLoginCache.permisos.Contains("VEN_PROD_ZONA");

            btnActualizarPrecios.Visible= UsuarioLoginCache.permisos.Contains("VEN_PROD_EDITAR_ARCH");

            agregarTips();
        }
        void agregarTips()
        {
            ToolTip tip = new ToolTip();
            tip.SetToolTip(btnNuevo, "Nuevo Producto");
            tip.SetToolTip(btnEditar, "Editar Producto");
            tip.SetToolTip(btnRegresar, "Regresar Producto");
            tip.SetToolTip(btnProveedores, "Proveedores Producto");
            tip.SetToolTip(btnEnviarContpaq, "Enviar Producto a Contpaq");
            tip.SetToolTip(btnActualizarPrecios, "Actualizar precios de productos");
        
        }
        void cargarProductos()
        {
            // Columns come only from the designer and bind through DataPropertyName; without this
            // the grid would add one column per CatalogoProducto property and shift every index
            // the form relies on.
            dgvProductos.AutoGenerateColumns = false;
            catalogoProductos = productoModelo.catalogo(false);
            dgvProductos.DataSource = catalogoProductos;
            lblNumeroRegistros.Text = dgvProductos.Rows.Count.ToString();
            // Reapplies the current filter so a reload keeps the view the user was working in.
            if (txtFiltro.Text.Trim().Length > 0) { filtrarCatalogo(txtFiltro.Text.Trim().ToUpper()); }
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

        void moverVentana()
        {
            Utils.ReleaseCapture();
            Utils.SendMessage(Handle, 0x112, 0xF012, 0);
        }

        private void btnNuevo_Click(object sender, EventArgs e)
        {
            lblMensaje.Visible = false;
            // Id 0 and an empty name open the add/edit form for a new product.
            registrarActualizarProducto(0, "");
        }
        void registrarActualizarProducto(long idProducto, string nombreProducto)
        {
            var frm = new frmAgregarEditarProducto();
            // Only when inicializar returns true is the catalogue reloaded and the previous
            // selection restored.
            bool resultado= frm.inicializar(idProducto, nombreProducto, this);
            if (resultado)
            {
                Cursor.Current = Cursors.WaitCursor; cargarProductos(); Cursor.Current = Cursors.Default;
                if (txtFiltro.Text.Trim().Length > 0) { filtrarCatalogo(txtFiltro.Text.ToUpper()); }
                // The range check covers reloads that leave fewer rows than before; column 1 is
                // used for CurrentCell because column 0 is hidden and a hidden cell cannot be made
                // current.
                if (indexSeleccionado >= 0 && dgvProductos.Rows.Count > 0&&indexSeleccionado< dgvProductos.Rows.Count) { dgvProductos.FirstDisplayedScrollingRowIndex = indexSeleccionado; dgvProductos.CurrentCell = dgvProductos[1, indexSeleccionado]; }
            }

            // Reset so a later new-product call does not scroll to an old edit position.
            indexSeleccionado = -1;
        }

        private void btnEditar_Click(object sender, EventArgs e)
        {
            lblMensaje.Visible = false;
            if (dgvProductos.CurrentRow == null) { Mensajes.alert("Favor de seleccionar un producto", Text); return; }
            indexSeleccionado = dgvProductos.CurrentRow.Index;
            // Column 0 holds the hidden idProducto and column 2 the product name.
            registrarActualizarProducto(long.Parse(dgvProductos.CurrentRow.Cells[0].Value.ToString()), dgvProductos.CurrentRow.Cells[2].Value.ToString());
        }

        private void txtFiltro_TextChanged(object sender, EventArgs e)
        {
            // The text is trimmed and uppercased here, so filtrarCatalogo compares uppercased
            // product text against an uppercase pattern.
            filtrarCatalogo(txtFiltro.Text.Trim().ToUpper());
        }
        /// <summary>
        /// Intermediate result of the % search, narrowed one word at a time.
        /// </summary>
        IEnumerable<CatalogoProducto> tmpList = new List<CatalogoProducto>();
        void filtrarCatalogo(string tmpFiltro)
        {
            // With a % anywhere, every word must appear somewhere in code plus description:
            // "TOR%ACERO" gives TOR and ACERO, and code A12 with description Tornillo acero passes
            // because "A12TORNILLO ACERO" contains both.
            if (tmpFiltro.Contains("%"))
            {
                tmpFiltro = tmpFiltro.Replace("%", " ");
                var arrLike = tmpFiltro.Split(' ');
                tmpList = catalogoProductos;
                foreach (string likeVal in arrLike)
                {
                    if (likeVal.Trim().Length > 0)
                    {
                        // ToArray fixes each step's result before the next word narrows it; with
                        // Promociones checked a row must also have tienePromo equal to "SI".
                        if (chkPromociones.Checked) { tmpList = tmpList.Where(i => (i.codigoInterno.ToUpper() + i.descripcion.ToUpper()).Contains(likeVal.Trim()) && i.tienePromo.Equals("SI")).ToArray(); }
                        else { tmpList = tmpList.Where(i => (i.codigoInterno.ToUpper() + i.descripcion.ToUpper()).Contains(likeVal.Trim())).ToArray(); }
                    }
                }
                dgvProductos.DataSource = tmpList;
            }
            else
            {
                // Without %, only the description is matched, and only as a prefix; an empty
                // filter matches every product.
                if (chkPromociones.Checked) { dgvProductos.DataSource = catalogoProductos.Where(i => i.descripcion.ToUpper().StartsWith(tmpFiltro) && i.tienePromo.Equals("SI")).ToArray(); }
                else { dgvProductos.DataSource = catalogoProductos.Where(i => i.descripcion.ToUpper().StartsWith(tmpFiltro)).ToArray(); }
                  
            }
            lblNumeroRegistros.Text = dgvProductos.Rows.Count.ToString();
        }

        private void dgvProductos_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            // Keeps the pre-edit value in the cell's Tag; CellEndEdit compares against it or
            // restores it, and DataError restores it.
            dgvProductos.CurrentCell.Tag = dgvProductos.CurrentCell.Value;
        }

        private void dgvProductos_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // Only the price columns 4 and 5 can be edited, since the other visible columns are
            // ReadOnly, so this path handles price changes.
            var valorNuevo = dgvProductos.CurrentCell.Value;
            bool resultado = true;
            if (valorNuevo != null)
            {
                double valorNuevoDouble = 0;
                // A null, non-numeric or zero entry puts the old value back and saves nothing;
                // typing the same number again, e.g. 10 over 10, also skips saving.
                if (!double.TryParse(valorNuevo.ToString().Trim(), out valorNuevoDouble) || valorNuevoDouble == 0) { dgvProductos.CurrentCell.Value = dgvProductos.CurrentCell.Tag; resultado = false; }
                else if (valorNuevoDouble == double.Parse(dgvProductos.CurrentCell.Tag.ToString())) { resultado = false; }
            }
            else { dgvProductos.CurrentCell.Value = dgvProductos.CurrentCell.Tag; resultado = false; }

            if (resultado)
            {
                // Both prices are read from the row and sent together, whichever one was edited,
                // along with a movement record for this product.
                MovimientoSucursal movimientoSucursal = movimientoSucursalInicializar(long.Parse(dgvProductos.CurrentRow.Cells[0].Value.ToString()), "20", "Actualizacion de precio de venta");
                productoModelo.actualizarPrecioProducto(long.Parse(dgvProductos.CurrentRow.Cells[0].Value.ToString()), double.Parse(dgvProductos.CurrentRow.Cells[5].Value.ToString()), double.Parse(dgvProductos.CurrentRow.Cells[4].Value.ToString()), movimientoSucursal);
                // The audit text records the product code from column 1, the old value from Tag
                // and the new cell value.
                auditoriaModelo.guardar(null, "Modificación de precio del producto " + dgvProductos.CurrentRow.Cells[1].Value.ToString() + ", Valor anterior:" + dgvProductos.CurrentCell.Tag.ToString() + ", Valor nuevo: " + dgvProductos.CurrentCell.Value.ToString() + ".", "");
            }
        }

        private void dgvProductos_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            // The grid reuses its editing TextBox across cells, so the handler is removed first;
            // this keeps exactly one handler on column 4 and none when editing column 5.
            e.Control.KeyPress -= new KeyPressEventHandler(Utils.soloNumerosDecimal);
            // Only column 4, the purchase price, gets the decimal-only key filter.
            if(dgvProductos.CurrentCell.ColumnIndex==4)
            { 
                if (e.Control is TextBox tb)
                {
                    tb.KeyPress += new KeyPressEventHandler(Utils.soloNumerosDecimal);
                }
            }            
        }

        private void dgvProductos_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return) {
                // In picker mode the quantity resets to 1 and gets focus, so the user types a
                // quantity and confirms with Enter in txtCantidad_KeyDown.
                if(this.btnRegresar.Visible)
                { txtCantidad.Text = "1"; txtCantidad.Focus(); }
                // Marking Enter handled stops the grid from moving to the next row.
                e.Handled = true;

                if (vieneDeReporte) { regresar(); }
            }
            if (e.KeyCode == Keys.F2) { txtFiltro.Focus(); }
        }

        private void frmProductos_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is on, so the form sees these keys before the focused control; any key
            // also hides the OK label left by a Contpaqi send.
            lblMensaje.Visible = false;
            if (e.KeyCode == Keys.Escape) { Close(); }
            if (e.KeyCode == Keys.F2) { txtFiltro.Focus(); }
            if (e.Modifiers == Keys.Alt && e.KeyCode == Keys.I) { verImagenes(); }
        }

        private void txtFiltro_KeyDown(object sender, KeyEventArgs e)
        {
            // Down arrow moves from the filter box into the grid so keyboard selection can
            // continue there.
            if (e.KeyData == Keys.Down) { dgvProductos.Focus(); }
        }

        private void btnRegresar_Click(object sender, EventArgs e)
        {
            regresar();
        }

        private void regresar()
        {
            // Builds "quantity x code" from column 1, e.g. "1xA12" for quantity 1 and code A12,
            // passing false where txtCantidad_KeyDown passes true.
            iOpenerRegresoProducto.buscarProducto(txtCantidad.Text + "x" + dgvProductos.CurrentRow.Cells[1].Value.ToString(), false);
            Close();
        }

        private MovimientoSucursal movimientoSucursalInicializar(long idEntidad, string codigoModelo, string descripcion)
        {
            // Stamped with the logged-in user as both creator and modifier, the current time and
            // the current branch as origin; codigoModelo arrives as text and is parsed to int, so
            // it must be numeric.
            MovimientoSucursal ms = new MovimientoSucursal();
            ms.tipoMovimiento = Common.ValueObjects.TipoMovimiento.ACTUALIZAR_REGISTRO;
            ms.modoMovimiento = Common.ValueObjects.ModoMovimiento.LOCAL_REMOTO;
            ms.fechaModificacion = DateTime.Now;
            ms.usuarioModificacion = UsuarioLoginCache.username;
            ms.usuarioCreacion = UsuarioLoginCache.username;
            ms.fechaCreacion = DateTime.Now;
            ms.descripcion = descripcion;
            ms.codigoModelo = int.Parse(codigoModelo);
            ms.idEntidad = idEntidad;
            ms.idSucursalOrigen = UsuarioLoginCache.sucursalActual.idSucursal;
            return ms;
        }

        private void dgvProductos_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            // Puts back the value saved by CellBeginEdit when the grid rejects what was typed.
            dgvProductos.CurrentCell.Value = dgvProductos.CurrentCell.Tag;
            e.Cancel = false;
        }

        private void txtCantidad_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return) {
                if (this.btnRegresar.Visible)
                {
                    // Only a quantity above zero sends anything; e.g. "3" on a row with code A12
                    // sends "3xA12" and leaves the form open for the next product.
                    double cantDouble = 0; if (double.TryParse(txtCantidad.Text.Trim(), out cantDouble) && cantDouble > 0)
                    {
                        // Column 10 is the hidden esPaquete column; a package goes as "PAQ-" plus
                        // its code, without the quantity, and the form closes.
                        if (dgvProductos.CurrentRow.Cells[10].Value.ToString().Equals("1")) // buscar si es paquete
                        {
                            iOpenerRegresoProducto.buscarProducto("PAQ-" + dgvProductos.CurrentRow.Cells[1].Value.ToString(), true);
                            Close();
                        }
                        else
                        {
                            iOpenerRegresoProducto.buscarProducto(txtCantidad.Text + "x" + dgvProductos.CurrentRow.Cells[1].Value.ToString(), true); 
                        }
                        txtCantidad.Text = "1";                        
                    }
                    // From warehouse adjustments the form closes after this Enter even when no
                    // valid quantity was sent.
                    if(vieneDeAjustesAlmacen) { Close(); }
                    dgvProductos.Focus();
                }
            }
        }

        private void txtCantidad_KeyPress(object sender, KeyPressEventArgs e)
        {
            Utils.soloNumerosDecimal(sender, e);
        }

        private void txtCantidad_Leave(object sender, EventArgs e)
        {
            double cantDouble = 0; bool parseExitoso = double.TryParse(txtCantidad.Text.Trim(), out cantDouble);
            // Blank, non-numeric or zero quantities fall back to 1, so the box always holds a
            // usable value when focus leaves it.
            if (!parseExitoso || (parseExitoso && cantDouble == 0)) { txtCantidad.Text = "1"; }
        }

        private void dgvProductos_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Double-click on the product name (2) or stock (6) column opens the images.
            if (dgvProductos.CurrentRow != null && (e.ColumnIndex==6 || e.ColumnIndex == 2)) {
                verImagenes();
            }
            // Column 9 is tienePromo, hidden in the designer; only a row marked "SI" opens the
            // promotion selector.
            if (dgvProductos.CurrentRow != null && e.ColumnIndex == 9 && dgvProductos.CurrentRow.Cells[9].Value.ToString().Equals("SI"))
            {
                long idProducto= long.Parse(dgvProductos.CurrentRow.Cells[0].Value.ToString());
                string descripcionProducto= dgvProductos.CurrentRow.Cells[2].Value.ToString();
                var frm = new frmSeleccionarPromocion();
                frm.inicializar(idProducto, descripcionProducto, true, 0, this);
            }
        }

        private void verImagenes()
        {
            // Needs a selected row; the row count and current index go to the image form together
            // with this form as iOpenerImagenes, whose seleccionarRegistroGrid moves the grid
            // selection.
            if (dgvProductos.SelectedRows.Count > 0)
            {
                var frmImg = new frmImagenProducto();
                frmImg.iOpenerImagenes = this;
                frmImg.inicializar(true, long.Parse(dgvProductos.CurrentRow.Cells[0].Value.ToString()), "", "", "", dgvProductos.Rows.Count, dgvProductos.CurrentRow.Index, this);
            }
        }

        private void btnProveedores_Click(object sender, EventArgs e)
        {
            lblMensaje.Visible = false;
            if (dgvProductos.CurrentRow == null) { Mensajes.alert("Favor de seleccionar un producto", Text); return; }

            frmProveedorProducto fProveedores = new frmProveedorProducto();
            fProveedores.inicializar(long.Parse(dgvProductos.CurrentRow.Cells[0].Value.ToString()), dgvProductos.CurrentRow.Cells[2].Value.ToString(), this);
        }

        private void btnEnviarContpaq_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            lblMensaje.Visible = false;
            enviarProductoContpaqi();
            Cursor.Current = Cursors.Default;
        }

        private void enviarProductoContpaqi()
        {
            // Each check below alerts and stops: no selected row, a configuration load that throws
            // or returns null, or no product for the current branch.
            if (dgvProductos.CurrentRow == null) { Mensajes.alert("Favor de seleccionar un producto", Text); return; }
            ConfiguracionContpaqi configuracion;
            try { configuracion = new CFDIComprobanteModelo().obtenerConfiguracionContpaqi(UsuarioLoginCache.sistema, Environment.MachineName, UsuarioLoginCache.sucursalActual.idSucursal); }
            catch (Exception e) { Mensajes.alert("No se pudo cargar la configuración del Contpaqi. Favor de validar. " + e.Message, Text); return; }
            if (configuracion == null) { Mensajes.alert("No se pudo cargar la configuración del Contpaqi. Favor de validar.", Text); return; }

            Producto producto = productoModelo.productoPorId(long.Parse(dgvProductos.CurrentRow.Cells[0].Value.ToString()), UsuarioLoginCache.sucursalActual.idSucursal);
            if (producto == null) { Mensajes.alert("No se pudo obtener la informacion del producto. Favor de validar.", Text); return; }

            // Fills the unit name by matching idUnidad in the billing unit catalogue before
            // validation and sending.
            producto.unidad.unidad = new CatalogosFacturacionModelo().catalogoUnidad(true).Where(x => x.idUnidad == producto.unidad.idUnidad).FirstOrDefault().unidad;

            var frm = new frmProductoContpaqi();
            producto = frm.ValidarAltaProducto(producto, this);
            // A null result from ValidarAltaProducto ends the send without a message.
            if (producto == null) { return; }

            Cursor.Current = Cursors.WaitCursor;
            // Type "WS" posts the product to a web service; any other type saves it through
            // FacturaModelo.
            if (configuracion.tipo.Equals("WS")) { enviarProductoContpaqiWS(producto, configuracion); }
            else 
            {
                FacturaModelo facturaModelo = new FacturaModelo(UsuarioLoginCache.sistema, UsuarioLoginCache.sucursalActual.idSucursal);
                Common.Response.Respuesta respuesta = facturaModelo.GuardarProducto(producto);
                if (respuesta == null) { return; }
                procesarRespuesta(respuesta);
            }
            Cursor.Current = Cursors.Default;
        }

        private void procesarRespuesta(Common.Response.Respuesta respuesta)
        {
            // Exito 0 is failure and shows the returned message; any other value shows the green
            // OK label, which later actions and key presses hide.
            if (respuesta.Exito == 0) { Mensajes.alert(string.Format("No se pudo guardar la información del producto en Contpaqi.\n Favor de validar.\nError:{0}", respuesta.Mensage), Text); return; }
            else { lblMensaje.Visible = true; }
        }
        private void enviarProductoContpaqiWS(Producto producto, ConfiguracionContpaqi configuracion)
        {
            // The product goes as a JSON body to the configured url plus
            // /facturaproducto/guardar/{sistema}/{idSucursal}.
            string json = Newtonsoft.Json.JsonConvert.SerializeObject(producto);
            RestSharp.RestClient client = new RestSharp.RestClient(configuracion.url);
            RestSharp.RestRequest request = new RestSharp.RestRequest(string.Format("/facturaproducto/guardar/{0}/{1}", configuracion.sistema, UsuarioLoginCache.sucursalActual.idSucursal), RestSharp.Method.Post);
            request.AddHeader("content-type", "application/json");
            request.AddParameter("application/json", json, RestSharp.ParameterType.RequestBody);
            RestSharp.RestResponse response = client.Execute(request);
            if (response.Content != null)
            {
                System.Net.HttpStatusCode estatus = response.StatusCode;
                // Any status other than 200 alerts with the URL and status and leaves the body
                // unread.
                if (estatus != System.Net.HttpStatusCode.OK) { Mensajes.alert("No se pudo procesar la solicitud.\nURL: " + configuracion.url + string.Format(" - {0}", response.StatusCode), Text); return; }
                Common.Response.Respuesta respuesta = Newtonsoft.Json.JsonConvert.DeserializeObject<Common.Response.Respuesta>(response.Content);
                procesarRespuesta(respuesta);
            }
            else { Mensajes.alert("Contenido nulo - Error al procesar la solicitud, favor de validar.\nURL: " + configuracion.url, Text); return; }
        }

        public long seleccionarRegistroGrid(bool esDerecha, Control adelante, Control atras)
        {
            // Delegates entirely to Utils.seleccionarRegistroGrid on this form's grid.
            return Utils.seleccionarRegistroGrid(dgvProductos, esDerecha, adelante, atras);
        }

        // evita mover la ventana
        Point diffPoint;
        /// <summary>
        /// mouseDown marks a saved position waiting to be restored; diffPoint holds that position.
        /// </summary>
        bool mouseDown;
        protected override void WndProc(ref Message m)
        {
            // Runs only when the EVITAR_MOVIMIENTO_VENTANA parameter is active and the user has
            // VEN_PRI_MOVI.
            if (UsuarioLoginCache.parametrosActivos.Contains(Parametros.EVITAR_MOVIMIENTO_VENTANA) && UsuarioLoginCache.permisos.Contains("VEN_PRI_MOVI"))
            {
                // Message 0xA1 with no pending press saves Location and sets mouseDown; the next
                // 0xA0 clears the flag and moves the form back to the saved point, undoing any
                // drag in between.
                if (m.Msg == 0xA0)
                {
                    if (mouseDown)
                    {
                        mouseDown = false;
                        this.Location = diffPoint;
                    }
                }
                else if (m.Msg == 0xA1)
                {
                    if (!mouseDown)
                    {
                        mouseDown = true;
                        diffPoint = this.Location;
                    }
                }
            }
            // Every message still reaches the base handler, so normal processing continues after
            // the position is reset.
            base.WndProc(ref m);
        }
        #endregion

        private void chkPromociones_CheckedChanged(object sender, EventArgs e)
        {
            // Clearing a non-empty filter fires txtFiltro_TextChanged; the DataSource set right
            // after replaces that result.
            txtFiltro.Text = "";
            // The promo test here is a case-insensitive "SI" prefix, while filtrarCatalogo
            // requires tienePromo to equal "SI" exactly.
            if (chkPromociones.Checked) { dgvProductos.DataSource = catalogoProductos.Where(i => i.tienePromo.ToUpper().StartsWith("SI")).ToArray(); } else { dgvProductos.DataSource = catalogoProductos; }
            lblNumeroRegistros.Text = dgvProductos.Rows.Count.ToString();
        }

        private void btnActualizarPrecios_Click(object sender, EventArgs e)
        {
            var frm = new frmActualizarPrecios();
            // The grid is not reloaded after this form; btnRefrescar reloads the catalogue.
            frm.inicializar(this);
        }

        private void btnRefrescar_Click(object sender, EventArgs e)
        {
            // Reload keeps the current filter, since cargarProductos reapplies it.
            Cursor.Current = Cursors.WaitCursor; cargarProductos(); Cursor.Current = Cursors.Default;
        }
    }
}
