/*
 * Lets a user split one remisión or traspaso into numbered trips, choose how much of each product
 * line goes on a trip, delete the last trip and print a finished one. An inicializar overload
 * stores the element, its id, its type and the caller's DatosViajeDTO, fills the trip count, binds
 * the trips grid through cargarNumeroViajes and then shows the form modally, returning regreso.
 * Binding colours the trip rows and sets the overall status; selecting a trip fills the products
 * grid from that trip's saved products or from the element's own lines. Saving, deleting and
 * refreshing all reload through cargarNumeroViajes, and vieneDeEnvio routes calls to envioModelo
 * or a remote connection.
 */
using Common.Cache;
using Common.Entities;
using Common.Objetos;
using Common.Utils;
using Common.ValueObjects;
using Domain.Models;
using Presentation.Reportes;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace Presentation.Formularios
{
    public partial class frmNumeroViajes : Form
    {
        #region [Listas]
        /// <summary>
        /// Trips of a remisión loaded when vieneDeEnvio is false; bound to dgvFlujos and read back
        /// for the highest numeroViaje and the count of INCOMPLETA trips.
        /// </summary>
        List<FlujoRemision> listadoViajesRemision;
        /// <summary>
        /// Trips returned by envioModelo when vieneDeEnvio is true; bound to dgvFlujos only when
        /// the search returns at least one item.
        /// </summary>
        List<InformacionEnvioDTO> listadoViajesFrentes;
        /// <summary>
        /// Trips of a traspaso; besides binding, it supplies the highest trip number for the "Viaje
        /// X de Y" print caption and the delete rule.
        /// </summary>
        List<FlujoTraspaso> listadoViajesTraspaso;
        #endregion

        #region [Entidades]
        /// <summary>
        /// Only the entity matching tipoElemento is set, by the inicializar overload that receives
        /// it; every remisión branch below dereferences remision and every traspaso branch
        /// dereferences traspaso.
        /// </summary>
        Remision remision;
        Traspaso traspaso;
        #endregion

        #region [Modelos]
        /// <summary>
        /// remisionModelo is shared by remisión and traspaso calls alike (productosEnvioTotales,
        /// guardarProductosEnvioRemision, eliminarFlujoEnvio); its tipoConexion is reassigned
        /// before several of those calls and otherwise keeps the value last set.
        /// </summary>
        RemisionModelo remisionModelo;
        TraspasoModelo traspasoModelo;
        AuditoriaModelo auditoriaModelo;
        #endregion

        /// <summary>
        /// Carries the caller's context: vieneDeEnvio, the envio, the branches and the client and
        /// address data used when printing. The constructor's instance gives frmNumeroViajes_Load
        /// something to read when the id-only overload, which never replaces it, is used.
        /// </summary>
        DatosViajeDTO datosViajeDTO;

        #region [Variables]
        /// <summary>
        /// Used only in the vieneDeEnvio paths, always against the remote connection set here.
        /// </summary>
        EnvioModelo envioModelo;
        /// <summary>
        /// Chooses between the remisión and traspaso branch in nearly every method; it stays
        /// Remision unless the traspaso overload runs.
        /// </summary>
        TipoElemento tipoElemento;
        /// <summary>
        /// idRemision or idTraspaso of the element being split; passed as the key when reading sent
        /// products, saving a trip's products and deleting a trip.
        /// </summary>
        long idElemento;
        /// <summary>
        /// Value handed back by inicializar once the dialog closes. It starts at 1 and is
        /// overwritten by int.TryParse in btnGuardar_Click and txtNumeroViajes_Leave, which store 0
        /// when the text is not a number.
        /// </summary>
        int regreso;
        #endregion
        /// <summary>
        /// Fields are set before InitializeComponent, so the designer's event wiring never sees a
        /// null model.
        /// </summary>
        public frmNumeroViajes()
        {
            listadoViajesRemision = null;
            listadoViajesFrentes = null;
            listadoViajesTraspaso = null;

            remision = null;
            traspaso = null;

            remisionModelo = new RemisionModelo();
            traspasoModelo = new TraspasoModelo();
            auditoriaModelo = new AuditoriaModelo();
            datosViajeDTO = new DatosViajeDTO();

            envioModelo = new EnvioModelo { tipoConexion = TipoConexion.Remoto};
            tipoElemento = TipoElemento.Remision;
            idElemento = 0;
            regreso = 1;
            InitializeComponent();
            // With auto-generation off, binding a list fills only the designer columns whose
            // DataPropertyName matches (idRemision, numeroViaje, estatus, viajeCompleto); no extra
            // column is added per property of the bound type.
            dgvFlujos.AutoGenerateColumns = false;
            dgvProductos.AutoGenerateColumns = false;
        }

        /// <summary>
        /// Fills only the count box and its label, using a fresh model of the matching type. It
        /// neither stores the type, id or entity in fields nor calls cargarNumeroViajes, so the
        /// trips grid opens empty.
        /// </summary>
        public int inicializar(TipoElemento tipoElemento,long idElemento,IWin32Window owner)
        {
            if (tipoElemento == TipoElemento.Remision)
            {
                // The box and lblViajesActuales start equal; btnGuardar_Click later requires the
                // box to exceed the label.
                txtNumeroViajes.Text = new RemisionModelo().numeroViajesActual(idElemento).ToString();
            }
            else
            {
                txtNumeroViajes.Text = new TraspasoModelo().numeroViajesActual(idElemento).ToString();
            }
            lblViajesActuales.Text = txtNumeroViajes.Text;
            // ShowDialog blocks until the form closes, so regreso is read only after every save in
            // the dialog has run.
            ShowDialog(owner);
            return regreso;
        }

        /// <summary>
        /// Fields are assigned before cargarNumeroViajes because that method reads tipoElemento,
        /// traspaso and datosViajeDTO. The grid's data source is therefore in place before the
        /// dialog is shown.
        /// </summary>
        public int inicializar(Common.Entities.Traspaso traspaso, Common.Objetos.DatosViajeDTO datosViajeDTO, IWin32Window owner)
        {
            this.tipoElemento = TipoElemento.Traspaso;
            this.traspaso = traspaso;
            this.idElemento = this.traspaso.idTraspaso;
            this.datosViajeDTO = datosViajeDTO;
            // This count is provisional; cargarNumeroViajes overwrites box and label with the
            // number of loaded trips whenever the traspaso list comes back non-null.
            txtNumeroViajes.Text = traspasoModelo.numeroViajesActual(traspaso.idTraspaso).ToString();
            lblViajesActuales.Text = txtNumeroViajes.Text;
            // Loads the trips now so they appear as soon as the modal dialog opens.
            cargarNumeroViajes();
            ShowDialog(owner);

            return regreso;
        }

        /// <summary>
        /// Same sequence as the traspaso overload, except that the current count comes from
        /// envioModelo when the call originates from an envio.
        /// </summary>
        public int inicializar(Common.Entities.Remision remision,Common.Objetos.DatosViajeDTO datosViajeDTO, IWin32Window owner)
        {
            this.tipoElemento = TipoElemento.Remision;
            this.remision = remision;
            this.idElemento = this.remision.idRemision;
            this.datosViajeDTO = datosViajeDTO;
            // In the envio case the count is keyed on the envio's own remisión id, not on the
            // remision argument.
            if (this.datosViajeDTO.vieneDeEnvio)
            {
                txtNumeroViajes.Text = envioModelo.numeroViajesActual(this.datosViajeDTO.envio.remision.idRemision).ToString();
            }
            else
            {
                txtNumeroViajes.Text = remisionModelo.numeroViajesActual(remision.idRemision).ToString();
            }
            lblViajesActuales.Text = txtNumeroViajes.Text;
            cargarNumeroViajes();
            ShowDialog(owner);

            

            return regreso;
        }

        /// <summary>
        /// Rebinds dgvFlujos from one of three sources and, outside the envio case, syncs the count
        /// box and label with the number of trips loaded. Example: three trips returned give "3" in
        /// both, which becomes the minimum btnGuardar_Click must exceed. Rebinding raises
        /// DataBindingComplete, which recolours rows and recalculates the overall status.
        /// </summary>
        private void cargarNumeroViajes()
        {
            if (this.datosViajeDTO.vieneDeEnvio)
            {
                // The search key is built from the remisión's id, consecutivo and branch, with
                // TipoEnvio.PedidoCliente as the envio type.
                EnvioDTO envio = new EnvioDTO
                {
                    idRemision = remision.idRemision,
                    consecutivo = remision.consecutivo,
                    idSucursalOrigen = remision.sucursal.idSucursal,
                    tipo = TipoEnvio.PedidoCliente
                };
                listadoViajesFrentes =  envioModelo.buscarEnvioExistente(envio);
                // A null or empty result leaves the previous data source and the count box
                // untouched.
                if (this.listadoViajesFrentes != null)
                {
                    if (this.listadoViajesFrentes.Count() > 0)
                    {
                        dgvFlujos.DataSource = this.listadoViajesFrentes;
                    }
                }
            }
            else
            {
                if (tipoElemento == TipoElemento.Remision)
                {
                    // Unlike the envio path, this list is bound even when it is null, which
                    // empties the grid.
                    this.listadoViajesRemision = remisionModelo.obtenerFlujosRemision(remision.idRemision, remision.sucursal.idSucursal);
                    dgvFlujos.DataSource = this.listadoViajesRemision;
                    if (this.listadoViajesRemision != null)
                    {
                        // Count box and label are set from the list size only when the list is
                        // non-null; otherwise they keep the values inicializar wrote.
                        this.txtNumeroViajes.Text = this.listadoViajesRemision.Count().ToString();
                        this.lblViajesActuales.Text = this.listadoViajesRemision.Count().ToString();
                    }
                }
                else
                {
                    // Traspaso trips are keyed by idTraspaso alone, with no branch.
                    this.listadoViajesTraspaso = traspasoModelo.obtenerFlujosTraspaso(traspaso.idTraspaso);
                    dgvFlujos.DataSource = this.listadoViajesTraspaso;
                    if (this.listadoViajesTraspaso != null)
                    {
                        this.txtNumeroViajes.Text = this.listadoViajesTraspaso.Count().ToString();
                        this.lblViajesActuales.Text = this.listadoViajesTraspaso.Count().ToString();
                    }
                }
            }
        }

        /// <summary>
        /// Fills the products grid from the element's own lines for a trip with no saved products.
        /// ENVIAR is proposed only when exactly one trip is INCOMPLETA; C. Restante is the line
        /// quantity minus what earlier trips already sent. Example: quantity 10 with 4 already sent
        /// gives ENVIAR 6 and C. Restante 6 when esIncompleto holds, and ENVIAR 0 with C. Restante
        /// 6 when it does not.
        /// </summary>
        private void poblarProductos()
        {
            // Rows are cleared before the selection check, so the grid stays empty when no trip
            // row is selected, including right after DataBindingComplete clears the selection.
            dgvProductos.Rows.Clear();
            if (dgvFlujos.SelectedRows.Count > 0)
            {
                double cantidadSumada = 0;
                // Sent products for the whole element are fetched once, with 0 as the trip
                // argument, and filtered per line inside the loop.
                List<ProductoEnvio> productosEnviados = remisionModelo.productosEnvioTotales(idElemento, 0);
                // Declared outside the loop and assigned only when esIncompleto is true; otherwise
                // every row's ENVIAR shows 0.
                double restante = 0;

                bool esIncompleto = false;
                if (tipoElemento == TipoElemento.Remision)
                {
                    if (this.datosViajeDTO.vieneDeEnvio)
                    {
                        // True only when exactly one trip is INCOMPLETA; two or more INCOMPLETA
                        // trips make it false, which locks every row below.
                        esIncompleto = this.listadoViajesFrentes.Where(x => x.viajeCompleto.Equals("INCOMPLETA")).Count() == 1;
                    }
                    else
                    {
                        esIncompleto = this.listadoViajesRemision.Where(x => x.viajeCompleto.Equals("INCOMPLETA")).Count() == 1;
                    }
                    foreach (ProductoRemision productoRemision in remision.productosRemision)
                    {
                        // Lines whose codigoInterno is in Listas.productosEnvio() are left out of
                        // the grid entirely.
                        if (Listas.productosEnvio().Contains(productoRemision.codigoInterno))
                        {
                            continue;
                        }
                        if (productosEnviados != null)
                        {
                            if (productosEnviados.Count() > 0)
                            {
                                // Matches on both product id and line id, so the same product on
                                // two lines of the remisión is tracked separately. With a null or
                                // empty sent list, cantidadSumada keeps its prior value, which is
                                // 0 unless an earlier line set it.
                                cantidadSumada = productosEnviados.Where(x => x.idProducto == productoRemision.idProducto && x.idProductoRemision == productoRemision.idProductoRemision).Sum(x => x.cantidadEnviar);
                            }
                        }
                        // restante is reassigned only here, so when esIncompleto is false it stays
                        // at its initial 0 for every line.
                        if (esIncompleto)
                        {
                            restante = productoRemision.cantidad - cantidadSumada;
                        }
                        // Values are positional and must follow the designer's column order: 0
                        // idProducto, 2 CANTIDAD, 3 ENVIAR, 5 PRECIO, 6 IVA, 7 IMPORTE, 12 DESC,
                        // 15 precioCompra, 16 idProductoRemision, 17 C. Restante.
                        // btnGuardarProductos_Click and dgvProductos_CellEndEdit read cells by
                        // these indices. Amounts go in as "N" strings, which double.Parse reads
                        // back because its default style accepts thousands separators.
                        dgvProductos.Rows.Add(productoRemision.idProducto,
                                              productoRemision.codigoInterno,
                                              productoRemision.cantidad,
                                              restante,
                                              productoRemision.descripcion,
                                              productoRemision.precio.ToString("N"),
                                              productoRemision.iva,
                                              productoRemision.total.ToString("N"),
                                              productoRemision.productoReferencia,
                                              productoRemision.cantidadVenta,
                                              productoRemision.consecutivoPromocion,
                                              productoRemision.idIncidenciaCliente,
                                              productoRemision.descuento.ToString("N"),
                                              productoRemision.consecutivoPromocion > 0 ? "a" : "",
                                              productoRemision.consecutivoPromocion ,
                                              productoRemision.precioCompra.ToString("N"),
                                              productoRemision.idProductoRemision,
                                              productoRemision.cantidad - cantidadSumada
                                              );
                        // A row becomes read-only when its code is in the shipping-product list,
                        // when every unit is already sent, or when esIncompleto is true; a fully
                        // sent line also gets an IndianRed ENVIAR cell.
                        if (Listas.productosEnvio().Contains(productoRemision.codigoInterno) || cantidadSumada ==  productoRemision.cantidad || esIncompleto)
                        {
                            dgvProductos.Rows[dgvProductos.Rows.Count - 1].ReadOnly = true;
                            if (cantidadSumada == productoRemision.cantidad)
                            {
                                dgvProductos.Rows[dgvProductos.Rows.Count - 1].Cells["colCantidadEnviar"].Style.BackColor = Color.IndianRed;
                            }
                        }
                    }
                }
                else
                {
                    // Same single-INCOMPLETA rule as the remisión branch, applied to the traspaso
                    // trips list.
                    esIncompleto = this.listadoViajesTraspaso.Where(x => x.viajeCompleto.Equals("INCOMPLETA")).Count() == 1;
                    foreach (ProductoTraspaso productoTraspaso in traspaso.productosTraspaso)
                    {
                        if (productosEnviados != null)
                        {
                            if (productosEnviados.Count() > 0)
                            {
                                // Traspaso lines are matched by storing idProductoTraspaso in the
                                // sent products' idProductoRemision field.
                                cantidadSumada = productosEnviados.Where(x => x.idProducto == productoTraspaso.idProducto && x.idProductoRemision == productoTraspaso.idProductoTraspaso).Sum(x => x.cantidadEnviar);
                            }
                        }
                        // With only one trip row, ENVIAR proposes the full quantity; with more
                        // rows, it proposes what is left. Example: quantity 8, 3 already sent and
                        // two trip rows gives 5.
                        if (esIncompleto)
                        {
                            restante = productoTraspaso.cantidad;
                            if (dgvFlujos.Rows.Count > 1)
                            {
                                restante = productoTraspaso.cantidad - cantidadSumada;
                            }
                        }
                        // Traspaso lines have no promotion, incidence, discount or purchase price,
                        // so those positions get 0 or an empty string to keep the 18-column order
                        // intact.
                        dgvProductos.Rows.Add(productoTraspaso.idProducto,
                                              productoTraspaso.codigoInterno,
                                              productoTraspaso.cantidad,
                                              restante,
                                              productoTraspaso.descripcion,
                                              productoTraspaso.precio.ToString("N"),
                                              productoTraspaso.iva,
                                              productoTraspaso.total.ToString("N"),
                                              productoTraspaso.productoReferencia,
                                              productoTraspaso.cantidadVenta,
                                              0,
                                              0,
                                              0,
                                              "",
                                              0,
                                              0,
                                              productoTraspaso.idProductoTraspaso,
                                              productoTraspaso.cantidad - cantidadSumada
                                             ); 
                        // Same locking rule as for remisión lines; here lines in the
                        // shipping-product list are shown but locked rather than skipped.
                        if (Listas.productosEnvio().Contains(productoTraspaso.codigoInterno) || cantidadSumada == productoTraspaso.cantidad || esIncompleto)
                        {
                            dgvProductos.Rows[dgvProductos.Rows.Count - 1].ReadOnly = true;
                            if (cantidadSumada == productoTraspaso.cantidad)
                            {
                                dgvProductos.Rows[dgvProductos.Rows.Count - 1].Cells["colCantidadEnviar"].Style.BackColor = Color.IndianRed;
                            }
                        }
                    }
                }
                
                // Clears the highlight so no product row appears selected after a refill.
                dgvProductos.ClearSelection();
            }
        }

        /// <summary>
        /// Opens frmConfirmarAccion for the given permission, owned by this form, and returns the
        /// CancelacionDTO it produces.
        /// </summary>
        private CancelacionDTO autorizar(string permisoValidar, bool requiereComentarios)
        {
            frmConfirmarAccion f = new frmConfirmarAccion();
            return f.confirmarAccion(permisoValidar, requiereComentarios, this);
        }

        /// <summary>
        /// Adds trips: the new total must be greater than the current count, then the element's
        /// trip configuration is replicated up to that number and the grid reloads. Example: label
        /// 2 with box 2 raises the alert, while box 3 proceeds and leaves regreso at 3 for
        /// inicializar to return.
        /// </summary>
        private void btnGuardar_Click(object sender, EventArgs e)
        {
            // A non-numeric box leaves regreso at 0, which then fails the comparison below.
            int.TryParse(txtNumeroViajes.Text, out regreso);
            // Together the two tests reject any value less than or equal to the label's count.
            if (regreso == int.Parse(lblViajesActuales.Text) || regreso < int.Parse(lblViajesActuales.Text))
            {
                Mensajes.alert("El Número de viajes no puede ser menor o igual al número de viajes actual.\n\nFavor de validar.",this.Text);
                return;
            }
            if (tipoElemento == TipoElemento.Remision)
            {
                Object resultado = null;
                if (datosViajeDTO.vieneDeEnvio)
                {
                    // In the envio case the replication is keyed by the envio id and its remisión
                    // id, with the requested total.
                    resultado = envioModelo.replicarEnvioViaje(datosViajeDTO.envio.idEnvio,datosViajeDTO.envio.remision.idRemision,regreso);
                }
                else
                {
                    // The requested total is written into the remisión's current flujo before
                    // replicarFlujo receives it.
                    remision.flujo.numeroViaje = regreso;
                    resultado = remisionModelo.replicarFlujo(remision.flujo);
                }
                // A null result is the failure signal; on success the reload refreshes both the
                // grid and the current count.
                if (resultado != null)
                {
                    cargarNumeroViajes();
                }
                else
                {
                    Mensajes.alert("No se pudo guardar la configuración.\nFavor de intentarlo nuevamente.", this.Text);
                }
            }
            else
            {
                // Traspasos follow the same pattern through their own flujo and model.
                traspaso.flujo.numeroViaje = regreso;
                FlujoTraspaso resultado = traspasoModelo.replicarFlujo(traspaso.flujo);
                if (resultado != null)
                {
                    cargarNumeroViajes();
                }
                else
                {
                    Mensajes.alert("No se pudo guardar la configuración.\nFavor de intentarlo nuevamente.", this.Text);
                }
            }
        }

        /// <summary>
        /// Runs when the dialog first shows: sets tooltips and the default products heading, then
        /// may lock the toolbar.
        /// </summary>
        private void frmNumeroViajes_Load(object sender, EventArgs e)
        {
            agregarTips();
            cambiarTextoNumeroViaje(0, false, 0);
            // When the envio's origin branch is the branch logged in, the whole top strip (count
            // box, save, delete, print, save products and refresh) is disabled.
            if (datosViajeDTO.vieneDeEnvio)
            {
                if (UsuarioLoginCache.sucursalActual.idSucursal == datosViajeDTO.envio.sucursalOrigen.idSucursal)
                {
                    layoutBotones.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Example: (3, true, 5) produces "Productos para el viaje 3  - [5 productos]"; (0, false,
        /// 0) leaves just the prefix followed by spaces.
        /// </summary>
        private void cambiarTextoNumeroViaje(int numeroViaje, bool completo, int productos)
        {
            lblProductos.Text = "Productos para el viaje " + (numeroViaje > 0 ? numeroViaje.ToString() : "") + " " + (completo ? string.Format(" - [{0} productos]", productos) : "");
        }

        /// <summary>
        /// Creates one ToolTip for three toolbar buttons; Load calls this once per form.
        /// </summary>
        private void agregarTips()
        {
            ToolTip tp = new ToolTip();
            tp.SetToolTip(btnGuardar, "Guardar Número de viajes");
            tp.SetToolTip(btnImprimir, "Imprimir");
            tp.SetToolTip(btnGuardarProductos, "Guardar productos del Viaje");
        }

        /// <summary>
        /// Saves the ENVIAR quantities of the selected trip: every products row with ENVIAR above 0
        /// becomes a ProductoEnvio, and the list is stored for idElemento and the selected trip
        /// number. The trips grid then reloads, which clears the selection and, with it, the
        /// products grid.
        /// </summary>
        private void btnGuardarProductos_Click(object sender, EventArgs e)
        {
            List<ProductoEnvio> productos = new List<ProductoEnvio>();
            // The trip number is taken from the trip row that is current in dgvFlujos.
            int numeroViaje = int.Parse(dgvFlujos.CurrentRow.Cells["colNumeroViaje"].Value.ToString());
            foreach (DataGridViewRow item in dgvProductos.Rows)
            {
                // Rows with ENVIAR at 0 are left out; if no row qualifies, nothing is saved and
                // the alert below is shown.
                if (double.Parse(item.Cells["colCantidadEnviar"].Value.ToString()) > 0)
                {
                    // The amount and IVA saved are those of the quantity sent (its share of the line's IVA),
                    // not of the whole line.
                    double parte = double.Parse(item.Cells[3].Value.ToString()) / double.Parse(item.Cells[2].Value.ToString());
                    // Receives the row together with the ENVIAR, PRECIO, IVA and IMPORTE column
                    // indices before those cells are read, so the saved amounts are what the row
                    // holds after this call; parte was computed beforehand.
                    Utils.cambiarImporte(item, 3, 5, 6, 7, false);
                    // Example: quantity 10, ENVIAR 4 and an IVA cell of 16 give parte 0.4 and a
                    // saved iva of 6.4, with subtotal being IMPORTE minus 6.4. The total
                    // expression reduces to the IMPORTE cell value.
                    productos.Add(new ProductoEnvio
                    {
                        idProducto = long.Parse(item.Cells[0].Value.ToString()),
                        cantidad = double.Parse(item.Cells[2].Value.ToString()),
                        cantidadEnviar = double.Parse(item.Cells[3].Value.ToString()),
                        precio = double.Parse(item.Cells[5].Value.ToString()),
                        iva = double.Parse(item.Cells[6].Value.ToString()) * parte,
                        importe = double.Parse(item.Cells[7].Value.ToString()),
                        subtotal = double.Parse(item.Cells[7].Value.ToString()) - double.Parse(item.Cells[6].Value.ToString()) * parte,
                        descuento = double.Parse(item.Cells[12].Value.ToString()),
                        total = (double.Parse(item.Cells[6].Value.ToString()) + (double.Parse(item.Cells[7].Value.ToString()) - double.Parse(item.Cells[6].Value.ToString())) - 0),
                        idSucursal = tipoElemento.Equals(TipoElemento.Remision) ? remision.sucursal.idSucursal : traspaso.sucursalOrigen.idSucursal,
                        productoReferencia = long.Parse(item.Cells[8].Value.ToString()),
                        cantidadVenta = double.Parse(item.Cells[9].Value.ToString()),
                        precioCompra = double.Parse(item.Cells[15].Value.ToString()),
                        idProductoRemision = int.Parse(item.Cells[16].Value.ToString())
                    });
                }
            }
            // An empty list skips the save and shows the alert instead.
            if (productos.Count() > 0)
            {
                // The connection is set on every save: local by default, remote when the form was
                // opened from an envio.
                remisionModelo.tipoConexion = TipoConexion.Local;
                if (datosViajeDTO.vieneDeEnvio)
                {
                    remisionModelo.tipoConexion = TipoConexion.Remoto;
                }
                // Only a positive result reloads the trips grid; otherwise the grid keeps its
                // current state.
                int resultado = remisionModelo.guardarProductosEnvioRemision(idElemento,numeroViaje,productos,tipoElemento);
                if (resultado > 0)
                {
                    cargarNumeroViajes();
                }
            }
            else
            {
                Mensajes.alert("No se especificó ningun producto para el viaje seleccionado.", this.Text);
            }
        }

        /// <summary>
        /// Drives the products grid and the buttons for the selected trip. Saved products for that
        /// trip are shown read-only when the trip is COMPLETA; if the trip has none, the element's
        /// lines are offered for assignment. COMPLETA trips allow only printing, others allow save
        /// and delete, and a lone trip disables all three.
        /// </summary>
        private void dgvFlujos_SelectionChanged(object sender, EventArgs e)
        {
            DataGridViewRow fila = dgvFlujos.CurrentRow;
            if (fila != null)
            {
                // Making the selection colour match the cell's background keeps the green or red
                // status visible on the highlighted row.
                fila.Cells["colConfiguracion"].Style.SelectionBackColor = fila.Cells["colConfiguracion"].Style.BackColor;
                int viajeActual = int.Parse(fila.Cells["colNumeroViaje"].Value.ToString());
                cambiarTextoNumeroViaje(viajeActual, false, 0);
                // For remisiones the trip's saved products come either from the remote envio data
                // or from the local flujo.
                if (tipoElemento == TipoElemento.Remision)
                {
                    FlujoRemision flujoRemision = null;
                    remisionModelo.tipoConexion = TipoConexion.Local;
                    // In the envio case a bare FlujoRemision is built just to carry
                    // productosEnvioTotales for the selected trip, so the checks below treat both
                    // sources alike.
                    if (datosViajeDTO.vieneDeEnvio)
                    {
                        remisionModelo.tipoConexion = TipoConexion.Remoto;
                        flujoRemision = new FlujoRemision();
                        flujoRemision.productosViaje = remisionModelo.productosEnvioTotales(datosViajeDTO.envio.remision.idRemision, viajeActual);
                    }
                    else
                    {
                        flujoRemision = remisionModelo.obtenerFlujoRemision(remision.idRemision, viajeActual);
                    }
                    // A missing flujo, a null product list or an empty one all fall back to the
                    // element's own lines.
                    if (flujoRemision != null)
                    {
                        if (flujoRemision.productosViaje != null)
                        {
                            if (flujoRemision.productosViaje.Count() > 0)
                            {
                                poblarProductosSeleccionados(flujoRemision.productosViaje, fila.Cells["colConfiguracion"].Value.ToString());
                                cambiarTextoNumeroViaje(viajeActual, true, flujoRemision.productosViaje.Count());
                            }
                            else
                            {
                                poblarProductos();
                            }
                        }
                        else
                        {
                            poblarProductos();
                        }
                    }
                    else
                    {
                        poblarProductos();
                    }
                }
                else
                {
                    FlujoTraspaso flujoTraspaso = traspasoModelo.obtenerFlujoTraspaso(traspaso.idTraspaso, viajeActual);
                    if (flujoTraspaso != null)
                    {
                        if (flujoTraspaso.productosViaje != null)
                        {
                            if (flujoTraspaso.productosViaje.Count() > 0)
                            {
                                poblarProductosSeleccionados(flujoTraspaso.productosViaje, fila.Cells["colConfiguracion"].Value.ToString());
                                cambiarTextoNumeroViaje(viajeActual, true, flujoTraspaso.productosViaje.Count());
                            }
                            else
                            {
                                poblarProductos();
                            }
                        }
                        else
                        {
                            poblarProductos();
                        }
                    }
                    else
                    {
                        poblarProductos();
                    }
                }
                // Button state follows the trip's Configuración text: COMPLETA enables only
                // printing.
                if (fila.Cells["colConfiguracion"].Value.ToString().Equals("COMPLETA"))
                {
                    btnEliminar.Enabled = false;
                    btnImprimir.Enabled = true;
                    btnGuardarProductos.Enabled = false;
                }
                else
                {
                    btnEliminar.Enabled = true;
                    btnImprimir.Enabled = false;
                    btnGuardarProductos.Enabled = true;
                }
                // With a single trip there is nothing to split, delete or print, so all three are
                // disabled.
                if (dgvFlujos.Rows.Count == 1)
                {
                    btnEliminar.Enabled = false;
                    btnImprimir.Enabled = false;
                    btnGuardarProductos.Enabled = false;
                }
            }
            // Runs even when CurrentRow was handled above, since ClearSelection can leave a
            // current row with nothing selected.
            if (dgvFlujos.SelectedRows.Count == 0)
            {
                cambiarTextoNumeroViaje(0, false, 0);
                btnEliminar.Enabled = false;
            }
            dgvProductos.ClearSelection();
        }

        /// <summary>
        /// Prints the selected traspaso trip: the cloned traspaso's lines are replaced by one line
        /// per products-grid row, using ENVIAR as the quantity, and each page group is sent to the
        /// configured traspaso printer before the print count is updated.
        /// </summary>
        private void imprimirViajeTraspaso()
        {
            DataGridViewRow fila = dgvFlujos.CurrentRow;
            if (fila != null)
            {
                // Works on a clone so replacing productosTraspaso for printing leaves the form's
                // traspaso lines untouched.
                Traspaso traspasoImpresion = traspaso.Clone() as Traspaso;
                traspasoImpresion.productosTraspaso = null;

                // The largest trip number is the "de Y" part of the caption.
                int totalViajes = listadoViajesTraspaso.Max(x => x.numeroViaje);
                int viajeActual = int.Parse(fila.Cells["colNumeroViaje"].Value.ToString());

                List<ProductoTraspaso> productosImpresion = new List<ProductoTraspaso>();
                // Page groups hold one row fewer than Mensajes.numeroFilasPorPagina. Example: with
                // a value of 5, rows 1 to 4 land in group 1 and row 5 starts group 2.
                int contPaginas = 1;
                int productosPorHoja = 1;

                foreach (DataGridViewRow item in dgvProductos.Rows)
                {
                    // The counter resets to 1 and the group advances when it reaches the per-page
                    // value.
                    if ( (Mensajes.numeroFilasPorPagina - productosPorHoja) == 0)
                    {
                        productosPorHoja = 1;
                        contPaginas++;
                    }
                    productosImpresion.Add(
                                            new ProductoTraspaso {
                                                                    idProductoTraspaso = 0,
                                                                    idProducto = long.Parse(item.Cells["colIdProducto"].Value.ToString()),
                                                                    cantidad = double.Parse(item.Cells["colCantidadEnviar"].Value.ToString()),
                                                                    precio = double.Parse(item.Cells["colPrecio"].Value.ToString()),
                                                                    importe = double.Parse(item.Cells["colImporte"].Value.ToString()),
                                                                    iva = 0.0,
                                                                    subtotal = 0.0,
                                                                    descuento = 0.0,                                                                    
                                                                    total = double.Parse(item.Cells["colImporte"].Value.ToString()),
                                                                    idSucursal = this.datosViajeDTO.sucursal.idSucursal,
                                                                    descripcion = item.Cells["colDescripcion"].Value.ToString(),
                                                                    codigoInterno = item.Cells["colCodigo"].Value.ToString(),
                                                                    agrupadorPagina = contPaginas,
                                                                    productoReferencia = 0,
                                                                    cantidadVenta = 0.0
                                                                }
                                            );

                    productosPorHoja++;
                }
                if (productosImpresion.Count() > 0)
                {
                    traspasoImpresion.productosTraspaso = productosImpresion;
                }
                else
                {
                    Mensajes.alert("No existen productos para imprimir.", this.Text);
                    return;
                }

                // The dataset receives the clone, the origin and destination branches, the
                // address, true and the caption "Viaje X de Y"; a null result stops printing.
                DataSet datosInformacionTraspaso = Impresiones.informacionTraspaso(traspasoImpresion, this.datosViajeDTO.sucursal, this.datosViajeDTO.sucursalDestino, this.datosViajeDTO.direccion, true, string.Format("Viaje {0} de {1}",viajeActual,totalViajes));

                if (datosInformacionTraspaso == null)
                {
                    MessageBox.Show("No se pudo obtener la información para imprimir el Traspaso, favor de intentarlo nuevamente.", this.Text);
                    return;
                }

                // Step markers are appended as printing advances, so the error message shows how
                // far it got.
                StringBuilder errores = new StringBuilder("");
                try
                {
                    
                    CrystalDecisions.Shared.PrintLayoutSettings printLayoutSettings = new CrystalDecisions.Shared.PrintLayoutSettings();

                    System.Drawing.Printing.PrinterSettings printerSettings = new System.Drawing.Printing.PrinterSettings();
                    System.Drawing.Printing.PageSettings settings = new System.Drawing.Printing.PageSettings(printerSettings);
                    settings.Margins.Left = 1;
                    settings.Margins.Top = 0;
                    settings.Margins.Right = 1;
                    settings.Margins.Bottom = 1;
                    CrystalDecisions.Shared.PageMargins crystalMargins = new CrystalDecisions.Shared.PageMargins(1, 0, 1, 1);

                    ImpresionTraspaso impresionDocumento = new ImpresionTraspaso();
                    impresionDocumento.SetDataSource(datosInformacionTraspaso);

                    impresionDocumento.PrintOptions.ApplyPageMargins(crystalMargins);
                    errores.Append("01-configuracionImpresoras - ");
                    // Printing stops with a message when no printer is configured for
                    // impresoraTraspaso.
                    ConfiguracionImpresoras config = UsuarioLoginCache.impresoras.Where(i => i.elementoImpresion.Equals("impresoraTraspaso")).FirstOrDefault();
                    if(config == null)
                    {
                        MessageBox.Show("No se encontró impresora configurada para los traspasos favor de validar",this.Text);
                        return;
                    }
                    errores.Append("02-Asignar impresora - ");
                    impresionDocumento.PrintOptions.PrinterName = config.nombreImpresora;
                    // Each distinct group value is printed as its own page range.
                    List<int> paginasImprimir = traspasoImpresion.productosTraspaso.Select(x => x.agrupadorPagina).Distinct().ToList();
                    foreach (int item in paginasImprimir)
                    {
                        errores.Append(string.Format("03-Impresion hoja {0} - ",item));
                        // numeroCopias is cast to int and copies are collated, printing from page
                        // item to page item.
                        impresionDocumento.PrintToPrinter((int)config.numeroCopias, true, item, item);
                    }
                    // The in-memory counter is incremented locally, and the stored print count is
                    // updated with the printer name and the traspaso's status.
                    traspaso.numeroImpresion += 1;
                    errores.Append("04-actualizarNumeroImpresion - ");
                    traspasoModelo.actualizarNumeroImpresion(traspaso.idTraspaso, config.nombreImpresora, traspaso.estatus);

                }
                catch (Exception ex)
                {
                    MessageBox.Show("Error al Imprimir el pedido: \n" + ex + " " + errores.ToString(),this.Text);
                }
            }
        }

        /// <summary>
        /// Fills the products grid from a trip's saved products: ENVIAR shows the saved quantity
        /// and C. Restante the line quantity minus everything sent across trips. Rows are locked
        /// when the code is a shipping product, the trip is COMPLETA, or the line is fully sent; a
        /// fully sent line gets a MediumSeaGreen ENVIAR cell, where poblarProductos uses IndianRed.
        /// </summary>
        private void poblarProductosSeleccionados(List<ProductoEnvio> productosViaje,string estatus)
        {
            dgvProductos.Rows.Clear();
            if (dgvFlujos.SelectedRows.Count > 0)
            {
                double cantidadSumada = 0;
                // Totals sent are read once for the whole element and matched per line on product
                // id and line id.
                List<ProductoEnvio> productosEnviados = remisionModelo.productosEnvioTotales(idElemento,0);
                foreach (ProductoEnvio productoRemision in productosViaje)
                {
                    if (productosEnviados != null)
                    {
                        if (productosEnviados.Count() > 0)
                        {
                            cantidadSumada = productosEnviados.Where(x => x.idProducto == productoRemision.idProducto && x.idProductoRemision == productoRemision.idProductoRemision).Sum(x => x.cantidadEnviar);
                        }
                    }
                    // Promotion-related positions get 0 or an empty string; the column order
                    // matches poblarProductos, so the index-based readers work with either fill.
                    dgvProductos.Rows.Add(productoRemision.idProducto,
                                              productoRemision.codigoInterno,
                                              productoRemision.cantidad,
                                              productoRemision.cantidadEnviar,
                                              productoRemision.descripcion,
                                              productoRemision.precio.ToString("N"),
                                              productoRemision.iva,
                                              productoRemision.total.ToString("N"),
                                              productoRemision.productoReferencia,
                                              productoRemision.cantidadVenta,
                                              0,
                                              0,
                                              productoRemision.descuento.ToString("N"),
                                              "",
                                              0,
                                              productoRemision.precioCompra.ToString("N"),
                                              productoRemision.idProductoRemision,
                                              productoRemision.cantidad - cantidadSumada
                                              );
                    // estatus is the trip's Configuración text passed by
                    // dgvFlujos_SelectionChanged.
                    if (Listas.productosEnvio().Contains(productoRemision.codigoInterno) || estatus.Equals("COMPLETA") || cantidadSumada == productoRemision.cantidad)
                    {
                        dgvProductos.Rows[dgvProductos.Rows.Count - 1].ReadOnly = true;
                        if (cantidadSumada == productoRemision.cantidad)
                        {
                            dgvProductos.Rows[dgvProductos.Rows.Count - 1].Cells["colCantidadEnviar"].Style.BackColor = Color.MediumSeaGreen;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Runs after each rebind of dgvFlujos: colours every Configuración cell, clears the
        /// selection and sets the overall status label. The status starts as INCOMPLETA and becomes
        /// COMPLETA only when the loaded list is non-empty and has no INCOMPLETA trip. Example:
        /// [COMPLETA, INCOMPLETA] shows red INCOMPLETA, [COMPLETA, COMPLETA] shows green COMPLETA
        /// and locks adding trips.
        /// </summary>
        private void dgvFlujos_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            txtNumeroViajes.Enabled = true;
            btnGuardar.Enabled = true;
            foreach (DataGridViewRow item in dgvFlujos.Rows)
            {
                // MediumSeaGreen marks COMPLETA and IndianRed marks every other value, the colours
                // dgvFlujos_SelectionChanged copies into the selection colour.
                if (item.Cells["colConfiguracion"].Value.ToString().Equals("COMPLETA"))
                {
                    item.Cells["colConfiguracion"].Style.BackColor = Color.MediumSeaGreen;
                }
                else
                {
                    item.Cells["colConfiguracion"].Style.BackColor = Color.IndianRed;
                }
            }
            // Clearing the selection raises SelectionChanged; with nothing selected, the product
            // fills clear the products grid.
            dgvFlujos.ClearSelection();
            // An empty or null list keeps this INCOMPLETA state.
            Mensajes.mostrarOcultarMensaje(true, lblEstatusViajes, "INCOMPLETA", Color.IndianRed);
            if (tipoElemento == TipoElemento.Remision)
            {
                if (this.datosViajeDTO.vieneDeEnvio)
                {
                    if ((this.listadoViajesFrentes != null))
                    {
                        if(this.listadoViajesFrentes.Count() > 0 && this.listadoViajesFrentes.Where(x => x.viajeCompleto.Equals("INCOMPLETA")).Count().Equals(0))
                        {
                            Mensajes.mostrarOcultarMensaje(true, lblEstatusViajes, "COMPLETA", Color.MediumSeaGreen);
                        }
                    }
                }
                else
                {
                    if ((this.listadoViajesRemision != null))
                    {
                        if (this.listadoViajesRemision.Count() > 0 && this.listadoViajesRemision.Where(x => x.viajeCompleto.Equals("INCOMPLETA")).Count().Equals(0))
                        {
                            Mensajes.mostrarOcultarMensaje(true, lblEstatusViajes, "COMPLETA", Color.MediumSeaGreen);
                        }
                    }
                }
            }
            else
            {
                if ((this.listadoViajesTraspaso != null) )
                {
                    if (this.listadoViajesTraspaso.Count() > 0 && this.listadoViajesTraspaso.Where(x => x.viajeCompleto.Equals("INCOMPLETA")).Count().Equals(0))
                    {
                        Mensajes.mostrarOcultarMensaje(true, lblEstatusViajes, "COMPLETA", Color.MediumSeaGreen);
                    }
                }
            }
            // The count box and save button, re-enabled at the top, are disabled again only when
            // the label text is COMPLETA.
            if (lblEstatusViajes.Text.Equals("COMPLETA"))
            {
                txtNumeroViajes.Enabled = false;
                btnGuardar.Enabled = false;
            }
        }

        /// <summary>
        /// The value before editing is kept in the cell's Tag so CellEndEdit can restore it.
        /// </summary>
        private void dgvProductos_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            dgvProductos.CurrentCell.Tag = dgvProductos.CurrentCell.Value;
        }

        /// <summary>
        /// Validates an edited ENVIAR value against the line's C. Restante (index 17). The only
        /// visible column not marked read-only is ENVIAR, so CurrentCell here is that cell.
        /// Example: with 6 remaining, typing 9 stores 6, typing 3 keeps 3, and typing text or
        /// clearing the cell restores the earlier value.
        /// </summary>
        private void dgvProductos_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            Object valor = dgvProductos.CurrentCell.Value;
            
            // C. Restante is read before the value checks, so every branch compares against the
            // same cap.
            double cantidadTemp = double.Parse(dgvProductos.CurrentRow.Cells[17].Value.ToString());
            if (valor != null)
            {
                double num = 0;
                bool esDouble = double.TryParse(valor.ToString().Trim(), out num);

                // Over the cap: the value is set to the cap and the row's amounts are
                // recalculated.
                if (esDouble && num > cantidadTemp)
                {
                    dgvProductos.CurrentCell.Value = cantidadTemp;
                    Utils.cambiarImporte(dgvProductos.CurrentRow, 3, 5, 6, 7, false);
                }
                else if (!esDouble && num == 0)
                {
                    // A failed TryParse sets num to 0, so this branch catches every non-numeric
                    // entry and restores the Tag value without recalculating.
                    dgvProductos.CurrentCell.Value = dgvProductos.CurrentCell.Tag;
                }
                else
                {
                    Utils.cambiarImporte(dgvProductos.CurrentRow, 3, 5, 6, 7,false);
                }
                // Totals are computed over the IMPORTE column into a new TextBox that isn't placed
                // on the form.
                Utils.calcularTotales(dgvProductos, 7, null, null, new TextBox(), null, -1);
            }
            else
            {
                // A null value means the cell was emptied; the earlier value comes back from Tag.
                dgvProductos.CurrentCell.Value = dgvProductos.CurrentCell.Tag;
            }
        }

        private void dgvProductos_SelectionChanged(object sender, EventArgs e)
        {
            DataGridViewRow fila = dgvProductos.CurrentRow;
            if (fila != null)
            {
                // Keeps the IndianRed or MediumSeaGreen ENVIAR background visible while the row is
                // selected.
                fila.Cells["colCantidadEnviar"].Style.SelectionBackColor = fila.Cells["colCantidadEnviar"].Style.BackColor;
            }
        }

        /// <summary>
        /// Deletes a trip only when it is not COMPLETA, is not trip 1 and has the highest trip
        /// number, after a Yes/No confirmation. Example: with trips 1, 2 and 3, only trip 3 can go,
        /// and only while INCOMPLETA.
        /// </summary>
        private void btnEliminar_Click(object sender, EventArgs e)
        {
            DataGridViewRow fila = dgvFlujos.CurrentRow;
            if (fila != null)
            {
                // The highest trip number comes from the list matching the element type and envio
                // mode.
                int max = 0;
                if (tipoElemento == TipoElemento.Remision)
                {
                    if (this.datosViajeDTO.vieneDeEnvio)
                    {
                        max = this.listadoViajesFrentes.Max(x => x.numeroViaje);
                    }
                    else
                    {
                        max =  this.listadoViajesRemision.Max(x => x.numeroViaje);
                    }
                    
                }
                else
                {
                    max = this.listadoViajesTraspaso.Max(x => x.numeroViaje);
                }
                
                // The checks run in order and only the first failing one is reported.
                if (fila.Cells["colConfiguracion"].Value.ToString().Equals("COMPLETA"))
                {
                    Mensajes.alert("El flujo seleccionado esta completo ya no se puede eliminar.", this.Text);
                }
                else  if(int.Parse(fila.Cells["colNumeroViaje"].Value.ToString()) == 1)
                {
                    Mensajes.alert("El viaje 1 no se puede eliminar.", this.Text);
                }
                else if (!(int.Parse(fila.Cells["colNumeroViaje"].Value.ToString()) == max))
                {
                    Mensajes.alert("Solo se puede eliminar el ultimo viaje.", this.Text);
                }
                else
                {
                    if (MessageBox.Show("¿Confirma que desea eliminar el viaje seleccionado?.", this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.No)
                        return;

                    // Local connection by default, remote when opened from an envio, as in
                    // btnGuardarProductos_Click.
                    remisionModelo.tipoConexion = TipoConexion.Local;
                    if (datosViajeDTO.vieneDeEnvio)
                    {
                        remisionModelo.tipoConexion = TipoConexion.Remoto;
                    }

                    // A positive result shows a confirmation and reloads the trips, which resets
                    // the count box and label outside the envio case.
                    int resultado = remisionModelo.eliminarFlujoEnvio(idElemento,int.Parse(fila.Cells["colNumeroViaje"].Value.ToString()),tipoElemento);
                    if (resultado > 0)
                    {
                        Mensajes.alert("Envio eliminado correctamente.", this.Text);
                        cargarNumeroViajes();
                    }
                    else
                    {
                        Mensajes.alert("El envio seleccionado no se pudo eliminar.", this.Text);
                    }
                }
            }
        }

        /// <summary>
        /// Remisiones print with montosCeros set to true; traspasos use their own routine.
        /// </summary>
        private void btnImprimir_Click(object sender, EventArgs e)
        {
            if (tipoElemento == TipoElemento.Remision)
            {
                imprimirViaje(true);
            }
            else
            {
                imprimirViajeTraspaso();
            }
        }

        /// <summary>
        /// Prints the current trip with montosCeros set to true, the same call the print button
        /// makes for remisiones.
        /// </summary>
        private void btnImprimeCeros_Click(object sender, EventArgs e)
        {
            imprimirViaje(true);
        }

        /// <summary>
        /// Works out the total trips for the caption from the list matching the envio mode and
        /// refuses INCOMPLETA trips before handing off to imprimir.
        /// </summary>
        private void imprimirViaje(bool ceros)
        {
            DataGridViewRow fila = dgvFlujos.CurrentRow;
            if (fila != null)
            {
                int totalViajes = 0;
                if (datosViajeDTO.vieneDeEnvio)
                {
                    totalViajes = this.listadoViajesFrentes.Max(x => x.numeroViaje);
                }
                else
                {
                    totalViajes = this.listadoViajesRemision.Max(x => x.numeroViaje);
                }

                // The print button is already disabled for non-COMPLETA trips; this check stops
                // the print as well.
                if (fila.Cells["colConfiguracion"].Value.ToString().Equals("INCOMPLETA"))
                {
                    Mensajes.alert("La configuración del envío es 'INCOMPLETA', no se puede continuar con la impresión.", this.Text);
                    return;
                }
                imprimir(ceros, int.Parse(fila.Cells["colNumeroViaje"].Value.ToString()), totalViajes);
            }
        }

        /// <summary>
        /// Prints the selected remisión trip: the cloned remisión's lines are replaced by the
        /// products grid rows, branch print data is chosen, the report dataset is built with the
        /// "Viaje X de Y" caption and each page group goes to the configured remisión printer. Each
        /// failure path subtracts one from remision.numeroImpresion, and every path returns an
        /// empty string, which imprimirViaje discards.
        /// </summary>
        private string imprimir(bool montosCeros, int viajeActual, int totalViajes)
        {
            string impresoraNombre = "";
            StringBuilder errores = new StringBuilder("");
            CancelacionDTO autorizacion = new CancelacionDTO();
            // Printing works on a clone, so clearing and replacing productosRemision does not
            // touch the form's remisión lines.
            Remision remisionImprimir = remision.Clone() as Remision;
            #region [Producto]
            remisionImprimir.productosRemision = null;
            List<ProductoRemision> productosImpresion = new List<ProductoRemision>();
            int contPaginas = 1;
            int productosPorHoja = 1;

            // Grouping follows imprimirViajeTraspaso: each group holds one row fewer than
            // Mensajes.numeroFilasPorPagina, and ENVIAR becomes the printed quantity.
            foreach (DataGridViewRow item in dgvProductos.Rows)
            {
                if ((Mensajes.numeroFilasPorPagina - productosPorHoja) == 0)
                {
                    productosPorHoja = 1;
                    contPaginas++;
                }
                productosImpresion.Add(
                                        new ProductoRemision
                                        {
                                            idProductoRemision = 0,
                                            idRemisionEnvio = remisionImprimir.idRemision,
                                            idProducto = long.Parse(item.Cells["colIdProducto"].Value.ToString()),
                                            cantidad = double.Parse(item.Cells["colCantidadEnviar"].Value.ToString()),
                                            precio = double.Parse(item.Cells["colPrecio"].Value.ToString()),
                                            importe = double.Parse(item.Cells["colImporte"].Value.ToString()),
                                            iva = 0.0,
                                            subtotal = 0.0,
                                            descuento = 0.0,
                                            total = double.Parse(item.Cells["colImporte"].Value.ToString()),
                                            idSucursal = remisionImprimir.sucursal.idSucursal,
                                            descripcion = item.Cells["colDescripcion"].Value.ToString(),
                                            codigoInterno = item.Cells["colCodigo"].Value.ToString(),
                                            agrupadorPagina = contPaginas,
                                            productoReferencia = 0,
                                            cantidadVenta = 0.0
                                        }
                                    );

                productosPorHoja++;
            }
            #endregion
            #region [Información]
            if (productosImpresion.Count() > 0)
            {
                remisionImprimir.productosRemision = productosImpresion;
            }
            else
            {
                Mensajes.alert("No existen productos para imprimir.", this.Text);
                return "";
            }
            Cursor.Current = Cursors.WaitCursor;
            errores.Append("03-Impresión sucursal");
            // Branch print data comes from the login cache unless the form came from an envio, in
            // which case it is loaded for the envio's origin branch.
            ImpresionSucursal datosImpresionSucursal = UsuarioLoginCache.impresionSucursal as ImpresionSucursal;
            if (datosViajeDTO.vieneDeEnvio)
            {
                errores.Append("04-Impresión sucursal");
                datosImpresionSucursal = new ImpresionSucursalModelo().datosImpresionSucursal(datosViajeDTO.envio.sucursalOrigen.idSucursal);
            }
            errores.Append("05-Información remisión");
            // The dataset gathers client, address, street references, mode legend, envio, branch
            // data and the zero-amount flag from datosViajeDTO, plus the trip caption.
            DataSet datosInformacionCotizacion = Impresiones.informacionRemision(remisionImprimir, datosViajeDTO.tipoRemision, datosViajeDTO.cliente, datosViajeDTO.direccion, datosViajeDTO.entrecalles, datosViajeDTO.referencias, datosViajeDTO.vieneDeEnvio, datosViajeDTO.leyendaModoEnvio, montosCeros, datosViajeDTO.envio, datosImpresionSucursal, datosViajeDTO.domicilio, true,string.Format("Viaje {0} de {1}",viajeActual,totalViajes));
            errores.Append("06-Información remisión");
            if (datosInformacionCotizacion == null)
            {
                Cursor.Current = Cursors.Default;
                Mensajes.alert("No se pudo obtener la información para imprimir la Remisión, favor de intentarlo nuevamente.", this.Text);
                // A null dataset stops the print after restoring the default cursor.
                remision.numeroImpresion = remision.numeroImpresion - 1;
                return "";
            }
            #endregion
            else
            {
                try
                {
                    CrystalDecisions.Shared.PrintLayoutSettings printLayoutSettings = new CrystalDecisions.Shared.PrintLayoutSettings();

                    System.Drawing.Printing.PrinterSettings printerSettings = new System.Drawing.Printing.PrinterSettings();
                    ImpresionRemision impresionDocumento = new ImpresionRemision();
                    impresionDocumento.SetDataSource(datosInformacionCotizacion);

                    System.Drawing.Printing.PageSettings settings = new System.Drawing.Printing.PageSettings(printerSettings);
                    // PaperSize dimensions are in hundredths of an inch, so 850 by 1100 is an 8.5
                    // by 11 inch sheet.
                    settings.PaperSize = new System.Drawing.Printing.PaperSize("Letter", 850, 1100);
                    settings.Margins.Left = 1;
                    settings.Margins.Top = 0;
                    settings.Margins.Right = 1;
                    settings.Margins.Bottom = 1;
                    CrystalDecisions.Shared.PageMargins crystalMargins = new CrystalDecisions.Shared.PageMargins(1, 0, 1, 1);
                    impresionDocumento.PrintOptions.ApplyPageMargins(crystalMargins);

                    string nombreImpresora = "impresoraRemision";
                    ConfiguracionImpresoras config = UsuarioLoginCache.impresoras.Where(i => i.elementoImpresion.Equals(nombreImpresora)).FirstOrDefault();
                    if (config == null)
                    {
                        Mensajes.alert("No se encontró impresora configurada para las remisiones. Favor de validar",this.Text);
                        Cursor.Current = Cursors.Default;
                        remision.numeroImpresion = remision.numeroImpresion - 1;
                        return "";
                    }
                    impresoraNombre = config.nombreImpresora;
                    errores.Append("07-Validación de estatus");
                    // When the printer status check fails, a failed-print audit entry is saved
                    // with the consecutivo, quotation number and zero-amount note, and nothing is
                    // printed.
                    if (!Utils.validarEstatusImpresora(config.nombreImpresora))
                    {
                        // The CancelacionDTO passed here is the empty instance created at the top;
                        // no authorization is requested in this path.
                        auditoriaModelo.guardar(autorizacion, string.Format("Impresión Fallida de Remisión:{0}, Cotización:{1} {2}", remision.consecutivo,remision.numeroCotizacion, (montosCeros ? " MONTOS CEROS" : "")), config.nombreImpresora);
                        remision.numeroImpresion = remision.numeroImpresion - 1;
                        return "";
                    }
                    errores.Append("10-Asignación de Impresora");
                    impresionDocumento.PrintOptions.PrinterName = config.nombreImpresora;
                    errores.Append("11-Agrupador de pagina");
                    #region [If]
                            // Each distinct page group is printed as its own single-page range
                            // with the configured copies, collated.
                            foreach (int item in remisionImprimir.productosRemision.Select(x => x.agrupadorPagina).Distinct().ToList())
                            {
                                errores.Append(string.Format("12-Impresión {0} de {1}", item, config.numeroCopias));
                                impresionDocumento.PrintToPrinter((int)config.numeroCopias, true, item, item);
                            }
                    #endregion
                    // The print count is updated only for remisiones with a consecutivo above 0.
                    if (remision.consecutivo > 0)
                    {
                        errores.Append("15-Actualizar número de impresión");
                        remisionModelo.actualizarNumeroImpresion(remision.idRemision, config.nombreImpresora, remision.estatus);
                        // When the print count reaches 1, the remisión's flujo is marked Impresa
                        // and the remisión flagged as printed, in memory only.
                        if (remision.numeroImpresion == 1)
                        {
                            errores.Append("16-Actualizar estatus");
                            // A missing flujo is created as trip 1 in Guardada state before being
                            // switched to Impresa.
                            if (remision.flujo == null)
                            {
                                remision.flujo = new Common.Entities.FlujoRemision {numeroViaje = 1,estatus = FlujoPedido.Guardada};
                            }
                            remision.flujo.estatus = FlujoPedido.Impresa;
                            remision.impreso = true;
                            errores.Append("17-Pintar estatus");
                            errores.Append("18-Cargar estatus");
                        }
                    }
                    errores.Append("19-Validar Folio Rojo");
                }
                catch (Exception ex)
                {
                    if (impresoraNombre.Trim().Length > 0)
                    {
                        impresoraNombre = "\nImpresora:" + impresoraNombre;
                    }
                    Mensajes.alert("Error al Imprimir el pedido: \n" + ex + "\n" + errores.ToString() + impresoraNombre,this.Text);
                    remision.numeroImpresion = remision.numeroImpresion - 1;
                }
                Cursor.Current = Cursors.Default;
                return "";
            }
        }

        /// <summary>
        /// Reloads the trips from their source, which rebinds the grid and recalculates the status.
        /// </summary>
        private void btnRefrescar_Click(object sender, EventArgs e)
        {
            cargarNumeroViajes();
        }

        /// <summary>
        /// A non-numeric entry is replaced by the current count from the label; regreso still
        /// receives the parsed value, or 0 when parsing fails.
        /// </summary>
        private void txtNumeroViajes_Leave(object sender, EventArgs e)
        {
            if (!int.TryParse(txtNumeroViajes.Text, out regreso))
            {
                txtNumeroViajes.Text = lblViajesActuales.Text;
            }
        }

        /// <summary>
        /// Every keystroke in the count box is passed to Utils.soloNumeros along with its event
        /// args.
        /// </summary>
        private void txtNumeroViajes_KeyPress(object sender, KeyPressEventArgs e)
        {
            Utils.soloNumeros(sender,e);
        }
    }
}
