/*
 * Lists shipments and requisitions sent from and received by the current branch for a date range,
 * in two grids with a number filter, row colouring by status, printing and drill-down into detail
 * forms. A search runs procesarFrentes on a background thread. It first loads the sent list, then
 * the received list, re-applies the filter, and then copies any cancellations from the cloud into
 * local copies. The forms opened by double-click get this form as opener, so they can call
 * ejecutarActualizacion to start a new search. The pedidos lists, the cancellation list, envio and
 * envioDTO are form-level state shared by these steps.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Presentation.Reportes;
using Domain.Models;
using Common.Utils;
using Common.Objetos;
using Common.Entities;
using Common.ValueObjects;
using Common.Catalogs;
using Common.Cache;
using CrystalDecisions.Shared;
using System.Drawing.Drawing2D;
using Common.Delegados;
using System.Drawing.Printing;
using Common.Contracts;

namespace Presentation.Formularios
{
    public partial class frmEnviosEnviadosRecibidos : Form, IOpenerActualizaciones
    {

        /// <summary>
        /// Starts on the cloud connection; procesarPedidosEnviadosCancelados switches it to local
        /// for a time and sets it back to cloud when done.
        /// </summary>
        EnvioModelo envioModelo = new EnvioModelo(TipoConexion.NUBE);

        /// <summary>
        /// Rebuilt on each load and bound to dgvEnvios. filtrarCatalogo filters from this list, so
        /// the filter always starts from the full loaded set.
        /// </summary>
        List<CatalogoEnvio> pedidosEnviados = new List<CatalogoEnvio>();
        /// <summary>
        /// Gets the cancelled shipments found while loading the sent list. procesarFrentes clears
        /// it at the start of each search; cargarPedidosEnviados only appends to it.
        /// </summary>
        List<CatalogoEnvio> pedidosEnviadosCancelados = new List<CatalogoEnvio>();
        List<CatalogoEnvio> pedidosRecibidos = new List<CatalogoEnvio>();

        /// <summary>
        /// Working value used by both procesarPedidosEnviadosCancelados and cargarVentanaPedidos;
        /// the first sets it back to null when it finishes.
        /// </summary>
        Envio envio;

        /// <summary>
        /// One DTO reused for each opened shipment; cargarEnvio overwrites idEnvio and idRemision
        /// before each use.
        /// </summary>
        EnvioDTO envioDTO = new EnvioDTO();

        DFrentes dFrentes = new DFrentes();

        AreaModelo areaModelo = new AreaModelo();


        /// <summary>
        /// Holds the last requisition query result. Each call to procesarRequisicionesEnviadas
        /// replaces it with a fresh query for the picked dates.
        /// </summary>
        IEnumerable<CatalogoRequisicion> listaRequisiciones;
        /// <summary>
        /// Area ids of the logged-in employee, without -1. A requisition counts as sent when its
        /// idOrigen is in this list.
        /// </summary>
        List<long> catalogoAreasEmpleado;


        public frmEnviosEnviadosRecibidos()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Releases the mouse capture first, then sends the system message to the form's own handle
        /// through the Utils wrappers.
        /// </summary>
        private void moverVentana()
        {
            Utils.ReleaseCapture();
            Utils.SendMessage(this.Handle, 0x112, 0xf012, 0);
        }

        /// <summary>
        /// Only radRecibidas has this handler. Both radio buttons sit in the same panel, so
        /// switching to Enviadas also clears radRecibidas and raises this event. It shows one grid,
        /// updates the counter, and re-applies the current filter.
        /// </summary>
        private void radRecibidas_CheckedChanged(object sender, EventArgs e)
        {
            dgvRecibidas.Visible = radRecibidas.Checked;
            dgvEnvios.Visible = !radRecibidas.Checked;

            if (radRecibidas.Checked)
            {
                // Rows.Count of the grid now visible; the grids do not allow adding rows, so there
                // is no extra new row in the count.
                lblNumeroRegistros.Text = (dgvRecibidas.Rows.Count).ToString();
            }
            else
            {
                lblNumeroRegistros.Text = (dgvEnvios.Rows.Count).ToString();
            }

            // Re-binds the newly visible grid through the filter. An empty filter matches every
            // row, so the full list is shown.
            filtrarCatalogo(txtFiltro.Text.Trim());
        }

        /// <summary>
        /// Sets the button state from the cached permission list before the first search; the
        /// search itself then loads the data.
        /// </summary>
        private void frmEnviosEnviadosRecibidos_Load(object sender, EventArgs e)
        {
            btnRefrescar.Enabled = UsuarioLoginCache.permisos.Contains("VEN_PRI_ENVIOS");
            btnImprimir.Enabled = UsuarioLoginCache.permisos.Contains("VEN_ENV_IMPRIMIR");

            buscarEnvios();
        }

        /// <summary>
        /// Loads the sent list: shipments need VEN_ENV_FRENTES and requisitions need
        /// VEN_ENV_REQUISICION. With neither permission, the grid is bound to an empty list.
        /// </summary>
        private void cargarPedidosEnviados()
        {
            pedidosEnviados = new List<CatalogoEnvio>();

            if (UsuarioLoginCache.permisos.Contains("VEN_ENV_FRENTES"))
            {
                // Queries by the current branch and the two picker values. Each cancelled item is
                // also added to pedidosEnviadosCancelados for the later local update.
                pedidosEnviados = envioModelo.pedidosEnviados(UsuarioLoginCache.sucursalActual.idSucursal, txtFechaInicio.Value, txtFechaFin.Value).ToList();

                foreach (var item in pedidosEnviados)
                {
                    if (item.estatus == FlujoPedido.CANCELADO) { pedidosEnviadosCancelados.Add(item); }
                }
            }

            if (UsuarioLoginCache.permisos.Contains("VEN_ENV_REQUISICION"))
            {
                // Appends requisitions whose origin is one of the employee's areas to the same
                // list; with no shipment permission, the list holds only requisitions.
                pedidosEnviados = procesarRequisicionesEnviadas(pedidosEnviados, true);
            }

            // Turned off so only the designer columns show. The double-click and colouring code
            // reads cells by position, for example cell 6 for idRemision.
            dgvEnvios.AutoGenerateColumns = false;
            dFrentes.modificarControles(0, dgvEnvios, pedidosEnviados, imgCargar, null);
        }

        /// <summary>
        /// Appends requisitions to the list it is given and returns that same list. enviadas true
        /// keeps requisitions from the employee's areas; false keeps the rest. Example: with areas
        /// {3, 5}, a requisition with idOrigen 5 goes to the sent list and one with idOrigen 8 to
        /// the received list. The areas and requisitions are queried again on each call.
        /// </summary>
        private List<CatalogoEnvio> procesarRequisicionesEnviadas(List<CatalogoEnvio> pedidosEnviados, bool enviadas)
        {
            List<CatalogoRequisicion> requisicionesEnvioRecepcion = new List<CatalogoRequisicion>();

            // Area -1 is removed before the ids are kept, so it never counts as one of the
            // employee's areas.
            catalogoAreasEmpleado = areaModelo.empleadoAreas(UsuarioLoginCache.idEmpleado, true, true)
                                                                .Where(x => x.idArea != -1)
                                                                .Select(x => x.idArea)
                                                                .ToList();

            listaRequisiciones = new RequisicionModelo().obtenerRequisiciones(txtFechaInicio.Value, txtFechaFin.Value);

            // A null result adds nothing; the list is returned as it came in.
            if (listaRequisiciones != null)
            {

                if (enviadas)
                {
                    requisicionesEnvioRecepcion = listaRequisiciones.Where(o => catalogoAreasEmpleado.Contains(o.idOrigen)).ToList();
                }
                else
                {
                    requisicionesEnvioRecepcion = listaRequisiciones.Where(o => !catalogoAreasEmpleado.Contains(o.idOrigen)).ToList();
                }

                //Agregar las requisiciones en la lista principal de pedidos enviados;
                if (requisicionesEnvioRecepcion.Count() > 0)
                {
                    foreach (var item in requisicionesEnvioRecepcion)
                    {
                        // Maps each requisition to a grid row. idRemision -1 is what marks the row
                        // as a requisition for the double-click and colouring code. descripcion is
                        // the destination for sent rows and the origin for received ones.
                        // estatusDescripcion keeps the enum name, so it can be parsed back.
                        pedidosEnviados.Add(new CatalogoEnvio
                        {
                            idEnvio = item.idRequisicion,
                            consecutivo = item.consecutivo,
                            descripcion = enviadas ? item.destino : item.origen,
                            estatusDescripcion = item.estatus.ToString(),
                            idRemision = -1,
                            comentarios = item.comentarios,
                            tipoCadena = "Requisición",
                            modoEnvio = "N/A"
                        });

                    }

                }

            }

            return pedidosEnviados;
        }

        /// <summary>
        /// Works like cargarPedidosEnviados but for received items. It collects no cancellations,
        /// so only sent shipments are synced locally.
        /// </summary>
        private void cargarPedidosRecibidos()
        {
            pedidosRecibidos = new List<CatalogoEnvio>();

            if (UsuarioLoginCache.permisos.Contains("VEN_ENV_FRENTES"))
            {
                pedidosRecibidos = envioModelo.pedidosRecibidos(UsuarioLoginCache.sucursalActual.idSucursal, txtFechaInicio.Value, txtFechaFin.Value).ToList();
            }

            if (UsuarioLoginCache.permisos.Contains("VEN_ENV_REQUISICION"))
            {
                // false selects requisitions whose origin is not one of the employee's areas.
                pedidosRecibidos = procesarRequisicionesEnviadas(pedidosRecibidos, false);
            }



            dgvRecibidas.AutoGenerateColumns = false;
            dFrentes.modificarControles(0, dgvRecibidas, pedidosRecibidos, imgCargar, null);
        }

        private void btnRefrescar_Click(object sender, EventArgs e)
        {
            buscarEnvios();
        }

        /// <summary>
        /// For each cancelled shipment from the cloud, it reads the local copy. It marks that copy
        /// cancelled only when it is not already cancelled, copying the date, user and reason from
        /// the cloud row. A missing local copy is skipped.
        /// </summary>
        private void procesarPedidosEnviadosCancelados()
        {
            try
            {
                foreach (var item in pedidosEnviadosCancelados)
                {
                    // The shared envioModelo is switched to the local database for each lookup and
                    // write. Any other call on envioModelo made before the connection is restored
                    // below also goes to the local database.
                    envioModelo.tipoConexion = TipoConexion.LOCAL;
                    envio = envioModelo.obtenerCopiaLocal(item.idEnvio);

                    if (envio != null)
                    {
                        if (envio.estatus != FlujoPedido.CANCELADO)
                        {
                            envio.estatus = FlujoPedido.CANCELADO;
                            envio.fechaCancelacion = item.fechaCancelacion;
                            envio.usuarioCancelacion = item.usuarioCancelacion;
                            envio.motivoCancelacion = item.motivoCancelacion;
                            // This flag is set on the copy before it is passed to cancelarEnvio.
                            envio.cancelarPedidoEnviado = true;
                            envioModelo.cancelarEnvio(envio);
                        }
                    }
                }
            }
            finally
            {
                // This restores the cloud connection that every other method expects, even if
                // cancelarEnvio throws.
                envio = null;
                envioModelo.tipoConexion = TipoConexion.NUBE;
            }
        }

       


        /// <summary>
        /// Set while a search runs. Calls to buscarEnvios return at once until the callback sets it
        /// back to false.
        /// </summary>
        bool buscandoFrentes = false;
        /// <summary>
        /// Starts an asynchronous search and returns at once. Before the work, and again in the
        /// callback, it calls modificarControles with imgCargar and each input control; the two
        /// grids are also bound to null. procesarFrentes runs through the delegate's BeginInvoke,
        /// and the callback collects any error with EndInvoke.
        /// </summary>
        private void buscarEnvios()
        {
            if (buscandoFrentes)
            {
                return;
            }

            buscandoFrentes = true;
            dFrentes.modificarControles(1, null, null, imgCargar, null);
            dFrentes.modificarControles(0, dgvEnvios, null, imgCargar, null);
            dFrentes.modificarControles(0, dgvRecibidas, null, imgCargar, null);
            dFrentes.modificarControles(2, null, null, imgCargar, btnRefrescar);
            dFrentes.modificarControles(2, null, null, imgCargar, btnImprimir);
            dFrentes.modificarControles(2, null, null, imgCargar, txtFiltro);
            dFrentes.modificarControles(2, null, null, imgCargar, txtFechaInicio);
            dFrentes.modificarControles(2, null, null, imgCargar, txtFechaFin);
            // The delegate is stored on dFrentes, so the callback can call EndInvoke on the same
            // instance that started the work.
            dFrentes.llamadaBuscarFrentes = new DFrentes.LlamadaBuscarFrentes(procesarFrentes);
            dFrentes.asyncrona = dFrentes.llamadaBuscarFrentes.BeginInvoke(new AsyncCallback((res) =>
            {
                Exception error = null;
                // EndInvoke throws again any exception from procesarFrentes; catching it here lets
                // the control calls and the flag reset still run.
                try { dFrentes.llamadaBuscarFrentes.EndInvoke(res); }
                catch (Exception ex) { error = ex; }
                dFrentes.modificarControles(1, null, null, imgCargar, null);
                dFrentes.modificarControles(2, null, null, imgCargar, btnRefrescar);
                dFrentes.modificarControles(2, null, null, imgCargar, btnImprimir);
                dFrentes.modificarControles(2, null, null, imgCargar, txtFiltro);
                dFrentes.modificarControles(2, null, null, imgCargar, txtFechaInicio);
                dFrentes.modificarControles(2, null, null, imgCargar, txtFechaFin);
                // The flag is reset even when the search failed, so a later refresh can start
                // again.
                buscandoFrentes = false;
                // The callback runs off the UI thread, so the message box is posted to the form
                // with BeginInvoke.
                if (error != null) { BeginInvoke(new Action(() => MessageBox.Show("No se pudo obtener la información: " + error.Message))); }

            }), null);
        }

        /// <summary>
        /// Order matters. The cancellation list is cleared before cargarPedidosEnviados fills it
        /// again, and the local update runs only after both lists are loaded.
        /// </summary>
        private void procesarFrentes()
        {
            pedidosEnviadosCancelados.Clear();

            if (UsuarioLoginCache.permisos.Contains("VEN_ENV_FRENTES") || UsuarioLoginCache.permisos.Contains("VEN_ENV_REQUISICION"))
            {
                //Pedidos enviados
                cargarPedidosEnviados();

                //Pedidos recibidos
                cargarPedidosRecibidos();
                
                // Binding during the load shows the full lists, so a non-empty filter is applied
                // again here.
                if (txtFiltro.Text.Trim().Length > 0) { filtrarCatalogo(txtFiltro.Text.Trim()); }

                procesarPedidosEnviadosCancelados();
            }
            
        }

        /// <summary>
        /// Opens the clicked received row. Rows with idRemision (cell 6) equal to -1 are
        /// requisitions: they open by consecutive number (cell 1) with the status parsed
        /// case-insensitively from cell 5. Other rows open as shipments; a click in column 10
        /// (Viaje) asks for the order view. Afterward, the received list is reloaded and the filter
        /// applied again.
        /// </summary>
        private void dgvRecibidas_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (imgCargar.Visible)
            {
                // While imgCargar is visible it is taken as a search in progress, and the
                // double-click does nothing beyond this message.
                Mensajes.alert("La informaciión se esta procesando. Favor de esperar.", "Procesando información");
            }
            else if (dgvRecibidas.CurrentRow != null)
            {
                //Si es envio es una requisición;

                if (dgvRecibidas.CurrentRow.Cells[6].Value.ToString().Equals("-1"))
                {
                    cargarRequisicion(dgvRecibidas.CurrentRow.Cells[1].Value.ToString(), true, (EstatusRequisicion)Enum.Parse(typeof(EstatusRequisicion), dgvRecibidas.CurrentRow.Cells[5].Value.ToString(), true));
                }
                else
                {
                    // Column index 10 is colViaje in this grid's designer order.
                    cargarEnvio(dgvRecibidas, dgvRecibidas.CurrentCell.ColumnIndex == 10);
                }



                // Reloads directly on this thread, not through buscarEnvios, so the cancellation
                // step and the search flag are not used here.
                cargarPedidosRecibidos();
                
                if (txtFiltro.Text.Trim().Length > 0)
                {
                    filtrarCatalogo(txtFiltro.Text.Trim());
                }
            }
        }

        /// <summary>
        /// Opens the requisition form with this form as opener, so the form can ask for a refresh
        /// through ejecutarActualizacion.
        /// </summary>
        private void cargarRequisicion(string consecutivo, bool esRequisicionRecibida, EstatusRequisicion estatusRequisicion)
        {
            new frmRequisicion().inicializar(consecutivo, esRequisicionRecibida, estatusRequisicion, this);
        }

        /// <summary>
        /// Mirror of dgvRecibidas_MouseDoubleClick for the sent grid. The requisition form gets
        /// false for esRequisicionRecibida, and afterward the sent list is reloaded.
        /// </summary>
        private void dgvEnvios_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (imgCargar.Visible)
            {
                Mensajes.alert("La informaciión se esta procesando. Favor de esperar.", "Procesando información");
            }
            else if (dgvEnvios.CurrentRow != null)
            {
                //Si es envio es una requisición;

                if (dgvEnvios.CurrentRow.Cells[6].Value.ToString().Equals("-1"))
                {
                    cargarRequisicion(dgvEnvios.CurrentRow.Cells[1].Value.ToString(), false, (EstatusRequisicion)Enum.Parse(typeof(EstatusRequisicion), dgvEnvios.CurrentRow.Cells[5].Value.ToString(), true));
                }
                else
                {
                    cargarEnvio(dgvEnvios, dgvEnvios.CurrentCell.ColumnIndex == 10);
                }

                
                cargarPedidosEnviados();

                if (txtFiltro.Text.Trim().Length > 0)
                {
                    filtrarCatalogo(txtFiltro.Text.Trim());
                }
            }
        }

        /// <summary>
        /// Reads the row by position: cell 8 is tipo, cell 0 idEnvio and cell 6 idRemision. These
        /// fill the shared envioDTO. A PEDIDO type always opens the order window; other types open
        /// it only when cargarPedido is true, and otherwise open frmEnvios with the DTO.
        /// </summary>
        private void cargarEnvio(DataGridView datagridEnvioRecepcion, bool cargarPedido)
        {
            Cursor.Current = Cursors.WaitCursor;

            // The cell text must be a TipoEnvio name, and cells 0 and 6 must hold whole numbers
            // for long.Parse.
            TipoEnvio tipoEnvio = Common.Utils.Utils.ParseEnum<TipoEnvio>(datagridEnvioRecepcion.CurrentRow.Cells[8].Value.ToString());
            
            envioDTO.idEnvio = long.Parse(datagridEnvioRecepcion.CurrentRow.Cells[0].Value.ToString());
            envioDTO.idRemision = long.Parse(datagridEnvioRecepcion.CurrentRow.Cells[6].Value.ToString());

            if (tipoEnvio == TipoEnvio.PEDIDO)
            {
                cargarVentanaPedidos();
            }
            else
            {
                if (cargarPedido)
                {
                    cargarVentanaPedidos();
                }
                else
                {
                    new frmEnvios().cargarEnvio(envioDTO, this);
                }
            }

            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Loads the full shipment through envioModelo on its current connection. It copies the
        /// shipment's products into the remission before handing it to frmRemision. A null result
        /// only shows an alert.
        /// </summary>
        private void cargarVentanaPedidos()
        {
            envio = envioModelo.obtenerInformacionEnvio(envioDTO.idEnvio);

            if (envio != null)
            {
                envio.remision.productosRemision = envio.productosEnvio;
                new frmRemision().inicializarEnvio(envio, this);
            }
            else
            {
                Mensajes.alert("No se pudo obtener el pedido enviado para cobro, favor de validar.", "Envios para Cobro");
            }
        }

        /// <summary>
        /// The Down arrow moves focus from the filter box to the grid that is shown.
        /// </summary>
        private void txtFiltro_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Down)
            {
                if (radRecibidas.Checked)
                {
                    dgvRecibidas.Focus();
                }
                else
                {
                    dgvEnvios.Focus();
                }
            }
        }

        private void txtFiltro_TextChanged(object sender, EventArgs e)
        {
            filtrarCatalogo(txtFiltro.Text.Trim());
        }

        /// <summary>
        /// Matches by substring on the plain number text of consecutivo. For example, filter "12"
        /// keeps 12, 112 and 1205. The grid shows numbers with D5 padding, but matching uses the
        /// unpadded text: 7 shows as 00007 yet does not match "00".
        /// </summary>
        private void filtrarCatalogo(string tmpFiltro)
        {
            if (radRecibidas.Checked)
            {
                // Binds a new filtered array and never changes pedidosRecibidos, so clearing the
                // filter brings back every loaded row.
                dFrentes.modificarControles(0, dgvRecibidas, pedidosRecibidos.Where(i => i.consecutivo.ToString().Contains(tmpFiltro)).ToArray(), imgCargar, null);
            }
            else
            {
                dFrentes.modificarControles(0, dgvEnvios, pedidosEnviados.Where(i => i.consecutivo.ToString().Contains(tmpFiltro)).ToArray(), imgCargar, null);
            }
        }

        private void txtFiltro_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Together with MaxLength 10 from the designer, this helper limits what the user can
            // type in the box.
            Utils.soloNumeros(sender, e);
        }

        private void txtFechaInicio_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter in either date picker starts a new search for the picked range.
            if (e.KeyCode == Keys.Return) { buscarEnvios(); }
        }

        private void txtFechaFin_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return) { buscarEnvios(); }
        }

        private void timerPedidos_Tick(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Colours each received row by status after each binding. Rows with idRemision -1 and type
        /// "Requisición" use EstatusRequisicion colours; all other rows use FlujoPedido colours.
        /// Then it clears the selection and updates the counter only when this grid is the one
        /// selected.
        /// </summary>
        private void dgvRecibidas_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            foreach (DataGridViewRow item in dgvRecibidas.Rows)
            {
                // Cell 6 is idRemision. A value of -1 comes only from
                // procesarRequisicionesEnviadas, so these rows are requisitions.
                if (item.Cells[6].Value.ToString().Equals("-1"))
                {
                    if (item.Cells[4].Value.ToString().Equals("Requisición"))
                    {
                        if (Utils.ParseEnum<EstatusRequisicion>(item.Cells[5].Value.ToString()) == EstatusRequisicion.GENERADO)
                        { item.DefaultCellStyle.BackColor = System.Drawing.Color.Peru; }
                        else if (Utils.ParseEnum<EstatusRequisicion>(item.Cells[5].Value.ToString()) == EstatusRequisicion.SURTIDO)
                        { item.DefaultCellStyle.ForeColor = Color.NavajoWhite; item.DefaultCellStyle.BackColor = Color.DarkBlue; }
                        else if (Utils.ParseEnum<EstatusRequisicion>(item.Cells[5].Value.ToString()) == EstatusRequisicion.ENVIADO)
                        { item.DefaultCellStyle.BackColor = Color.YellowGreen; }
                        else if (Utils.ParseEnum<EstatusRequisicion>(item.Cells[5].Value.ToString()) == EstatusRequisicion.RECIBIDO)
                        { item.DefaultCellStyle.BackColor = Color.Tomato; }
                    }
                        
                }
                else
                {
                    // Each branch parses cell 5 (estatusDescripcion) again as a FlujoPedido name.
                    // A status with no branch keeps the default row style.
                    if (Utils.ParseEnum<FlujoPedido>(item.Cells[5].Value.ToString()) == FlujoPedido.RECIBIDO)
                    { item.DefaultCellStyle.BackColor = Color.SkyBlue; }
                    else if (Utils.ParseEnum<FlujoPedido>(item.Cells[5].Value.ToString()) == FlujoPedido.SOLICITADO)
                    { item.DefaultCellStyle.BackColor = Color.IndianRed; item.DefaultCellStyle.ForeColor = Color.NavajoWhite; item.DefaultCellStyle.Font = new Font(item.Cells[0].InheritedStyle.Font, FontStyle.Bold); }
                    else if (Utils.ParseEnum<FlujoPedido>(item.Cells[5].Value.ToString()) == FlujoPedido.EMPACADO)
                    { item.DefaultCellStyle.BackColor = Color.Orange; }
                    else if (Utils.ParseEnum<FlujoPedido>(item.Cells[5].Value.ToString()) == FlujoPedido.ENVIADO)
                    { item.DefaultCellStyle.BackColor = Color.Yellow; }
                    else if (Utils.ParseEnum<FlujoPedido>(item.Cells[5].Value.ToString()) == FlujoPedido.PREPARADO)
                    { item.DefaultCellStyle.BackColor = Color.Green; item.DefaultCellStyle.ForeColor = Color.White; }
                    else if (Utils.ParseEnum<FlujoPedido>(item.Cells[5].Value.ToString()) == FlujoPedido.CANCELADO)
                    { item.DefaultCellStyle.BackColor = Color.Purple; item.DefaultCellStyle.ForeColor = Color.White; }
                    else if (Utils.ParseEnum<FlujoPedido>(item.Cells[5].Value.ToString()) == FlujoPedido.FACTURADO)
                    { item.DefaultCellStyle.BackColor = Color.DarkKhaki; }
                    else if (Utils.ParseEnum<FlujoPedido>(item.Cells[5].Value.ToString()) == FlujoPedido.NC_ASIGNADA)
                    { item.DefaultCellStyle.BackColor = Color.DodgerBlue; }
                    else if (Utils.ParseEnum<FlujoPedido>(item.Cells[5].Value.ToString()) == FlujoPedido.NC_SOLICITADA)
                    { item.DefaultCellStyle.BackColor = Color.PeachPuff; }
                    else if (Utils.ParseEnum<FlujoPedido>(item.Cells[5].Value.ToString()) == FlujoPedido.LLENADO)
                    { item.DefaultCellStyle.BackColor = Color.Plum; }
                    else if (Utils.ParseEnum<FlujoPedido>(item.Cells[5].Value.ToString()) == FlujoPedido.COBRADO)
                    { item.DefaultCellStyle.BackColor = Color.MediumAquamarine; }
                }
                
            }

            // Clears the selection the grid makes by default on binding, so no row looks picked
            // until the user clicks.
            dgvRecibidas.ClearSelection();

            if (radRecibidas.Checked)
            {
                lblNumeroRegistros.Text = (dgvRecibidas.Rows.Count).ToString();
            }
        }

        /// <summary>
        /// Same colouring rules as dgvRecibidas_DataBindingComplete, except for the SOLICITADO
        /// colours. The counter changes only while Enviadas is selected, so a bind in the hidden
        /// grid does not overwrite the visible count.
        /// </summary>
        private void dgvEnvios_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            foreach (DataGridViewRow item in dgvEnvios.Rows)
            {
                if (item.Cells[6].Value.ToString().Equals("-1"))
                {
                    if (item.Cells[4].Value.ToString().Equals("Requisición"))
                    {
                        if (Utils.ParseEnum<EstatusRequisicion>(item.Cells[5].Value.ToString()) == EstatusRequisicion.GENERADO)
                        { item.DefaultCellStyle.BackColor = System.Drawing.Color.Peru; }
                        else if (Utils.ParseEnum<EstatusRequisicion>(item.Cells[5].Value.ToString()) == EstatusRequisicion.SURTIDO)
                        { item.DefaultCellStyle.ForeColor = Color.NavajoWhite; item.DefaultCellStyle.BackColor = Color.DarkBlue; }
                        else if (Utils.ParseEnum<EstatusRequisicion>(item.Cells[5].Value.ToString()) == EstatusRequisicion.ENVIADO)
                        { item.DefaultCellStyle.BackColor = Color.YellowGreen; }
                        else if (Utils.ParseEnum<EstatusRequisicion>(item.Cells[5].Value.ToString()) == EstatusRequisicion.RECIBIDO)
                        { item.DefaultCellStyle.BackColor = Color.Tomato; }
                    }
                }
                else
                {
                    if (Utils.ParseEnum<FlujoPedido>(item.Cells[5].Value.ToString()) == FlujoPedido.RECIBIDO)
                    { item.DefaultCellStyle.BackColor = Color.SkyBlue; }
                    else if (Utils.ParseEnum<FlujoPedido>(item.Cells[5].Value.ToString()) == FlujoPedido.SOLICITADO)
                    { item.DefaultCellStyle.BackColor = Color.Red; item.DefaultCellStyle.ForeColor = Color.White; item.DefaultCellStyle.Font = new Font(item.Cells[0].InheritedStyle.Font, FontStyle.Bold); }
                    else if (Utils.ParseEnum<FlujoPedido>(item.Cells[5].Value.ToString()) == FlujoPedido.EMPACADO)
                    { item.DefaultCellStyle.BackColor = Color.Orange; }
                    else if (Utils.ParseEnum<FlujoPedido>(item.Cells[5].Value.ToString()) == FlujoPedido.ENVIADO)
                    { item.DefaultCellStyle.BackColor = Color.Yellow; }
                    else if (Utils.ParseEnum<FlujoPedido>(item.Cells[5].Value.ToString()) == FlujoPedido.PREPARADO)
                    { item.DefaultCellStyle.BackColor = Color.Green; item.DefaultCellStyle.ForeColor = Color.White; }
                    else if (Utils.ParseEnum<FlujoPedido>(item.Cells[5].Value.ToString()) == FlujoPedido.CANCELADO)
                    { item.DefaultCellStyle.BackColor = Color.Purple; item.DefaultCellStyle.ForeColor = Color.White; }
                    else if (Utils.ParseEnum<FlujoPedido>(item.Cells[5].Value.ToString()) == FlujoPedido.FACTURADO)
                    { item.DefaultCellStyle.BackColor = Color.DarkKhaki; }
                    else if (Utils.ParseEnum<FlujoPedido>(item.Cells[5].Value.ToString()) == FlujoPedido.NC_ASIGNADA)
                    { item.DefaultCellStyle.BackColor = Color.DodgerBlue; }
                    else if (Utils.ParseEnum<FlujoPedido>(item.Cells[5].Value.ToString()) == FlujoPedido.NC_SOLICITADA)
                    { item.DefaultCellStyle.BackColor = Color.PeachPuff; }
                    else if (Utils.ParseEnum<FlujoPedido>(item.Cells[5].Value.ToString()) == FlujoPedido.LLENADO)
                    { item.DefaultCellStyle.BackColor = Color.Plum; }
                    else if (Utils.ParseEnum<FlujoPedido>(item.Cells[5].Value.ToString()) == FlujoPedido.COBRADO)
                    { item.DefaultCellStyle.BackColor = Color.MediumAquamarine; }
                }
                
            }

            dgvEnvios.ClearSelection();

            if (radEnviadas.Checked)
            {
                lblNumeroRegistros.Text = (dgvEnvios.Rows.Count).ToString();
            }
        }

        /// <summary>
        /// Clears the highlighted row when focus leaves the grid; the sent grid has the same
        /// handler.
        /// </summary>
        private void dgvRecibidas_Leave(object sender, EventArgs e)
        {
            dgvRecibidas.ClearSelection();
        }

        private void dgvEnvios_Leave(object sender, EventArgs e)
        {
            dgvEnvios.ClearSelection();
        }

        private void btnImprimir_Click(object sender, EventArgs e)
        {
            imprimir(false, false);
        }

        /// <summary>
        /// Prints the received list for the picked dates. If the data set or the printer setup
        /// "impresoraFrentes" is missing, it shows a message and stops. Otherwise it prints Letter
        /// size with zero margins on the set printer and copy count. Print errors are shown in a
        /// message box, not raised.
        /// </summary>
        private void imprimir(bool imprimirPdf, bool montosCeros)
        {
            DataSet dsInformacion = Impresiones.informacionFrente(pedidosRecibidos, txtFechaInicio.Value, txtFechaFin.Value, 25000);

            if (dsInformacion == null)
            {
                MessageBox.Show("No se pudo obtener la información para imprimir la Remisión, favor de intentarlo nuevamente.", this.Text);
                return;
            }

            try
            {
                PrintLayoutSettings miPrintLayoutSettings = new PrintLayoutSettings();

                PrinterSettings printerSettings = new PrinterSettings();

                ImpresionFrentes frentesEntradaSalidaImpresion = new ImpresionFrentes();
                frentesEntradaSalidaImpresion.SetDataSource(dsInformacion);
                PageSettings miPageSetting = new PageSettings(printerSettings);
                // PaperSize takes hundredths of an inch, so 850 by 1100 is 8.5 by 11 inches.
                miPageSetting.PaperSize = new System.Drawing.Printing.PaperSize("Letter", 850, 1100);
                miPageSetting.Margins.Left = 0;
                miPageSetting.Margins.Top = 0;
                miPageSetting.Margins.Right = 0;
                miPageSetting.Margins.Bottom = 0;


                PageMargins PrintLayoutMargins = new PageMargins();
                PrintLayoutMargins.bottomMargin = 0;
                PrintLayoutMargins.leftMargin = 0;
                PrintLayoutMargins.rightMargin = 0;
                PrintLayoutMargins.topMargin = 0;

                // The zero margins are applied to both the report layout and the page settings.
                frentesEntradaSalidaImpresion.PrintOptions.ApplyPageMargins(PrintLayoutMargins);

                ConfiguracionImpresoras configuracion = UsuarioLoginCache.impresoras.Where(i => i.elementoImpresion.Equals("impresoraFrentes")).FirstOrDefault();

                if (configuracion == null)
                {
                    MessageBox.Show("No se encontró impresora configurada para las remisiones favor de validar", this.Text);
                    return;
                }

                printerSettings.PrinterName = configuracion.nombreImpresora; // nombre de la impresora
                // The copy count is cast to short; the printer name above and the copies are set
                // on the printer settings before PrintToPrinter is called.
                miPageSetting.PrinterSettings.Copies = (short)configuracion.numeroCopias;
                frentesEntradaSalidaImpresion.PrintToPrinter(printerSettings, miPageSetting, false);
            }
            catch (Exception ex)
            {
                MessageBox.Show("No se pudo imprimir la información: " + ex.Message, this.Text);
            }
        }

        /// <summary>
        /// Called by the forms this one opens, which receive it as opener. buscarEnvios returns
        /// once the background search starts, so the wait cursor covers only that start. A call
        /// while a search runs does nothing.
        /// </summary>
        public void ejecutarActualizacion()
        {
            Cursor.Current = Cursors.WaitCursor;

            buscarEnvios();

            Cursor.Current = Cursors.Default;
        }
    }
}
