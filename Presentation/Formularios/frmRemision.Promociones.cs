/*
 * Applies product promotions to the lines of a sales note's product grid, saves or issues the
 * note, and sets which controls are enabled for the chosen note type, the delivery date and the
 * way the form was opened. The grid is the shared state: cells are read and written by fixed
 * column index, with column 4 holding the editable price, column 9 the price that zero-amount and
 * type changes restore, column 6 the line amount and column 13 the line discount that the totals
 * use. Promotion rows are linked to their source row through the promotion id in column 16 and the
 * gift product id in column 17, and a promotion is always undone before a new one is applied.
 * Flags such as vieneDeEnvio, vieneDeAdquisicion, esDomingo and precioModificadoCredito are set by
 * the entry points and events here and then steer the shared handlers. Issuing a note checks, in
 * order, the user's confirmation, the delivery date and the client's credit limit, and only then
 * asks the model for a consecutive number.
 */
using Common.Cache;
using Common.Catalogs;
using Common.Contracts;
using Common.Entities;
using Common.Utils;
using Common.ValueObjects;
using Domain.Models;
using Presentation.Reportes;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;

namespace Presentation.Formularios
{
    public partial class frmRemision : Form, IOpenerRegreso, IOpenerRegresoProducto, IOpenerImagenes
    {

        #region Métodos Privados

        /// <summary>
        /// Metodo que procesa las promociones del producto seleccionado. Regresa 1 si se aplicó una promoción y 0 en caso contrario.
        /// </summary>
        /// <param name="idProducto">Id del producto</param>
        /// <param name="cantidadVendida">Número de piezas a Vender</param>
        private int procesarPromociones(long idProducto, double cantidadVendida)
        {
            // Stays 0 unless a branch completes; regreso is set to 1 only as the last step of each
            // branch, so an exception caught below always returns 0.
            int regreso = 0;
            try
            {
                // Only the grid's current row is processed; with no current row nothing changes
                // and 0 is returned.
                if (dgvProductos.CurrentRow != null)
                {
                    // A null result means the product has no promotion, and the row is left
                    // exactly as it was.
                    var promoProductos = promocionModelo.buscarPromocionProducto(idProducto);

                    if (promoProductos != null)
                    {
                        frmSeleccionarPromocion frmPromo = new frmSeleccionarPromocion();
                        // The dialog receives the product id, the row's description from column 3,
                        // the quantity and this form as opener, and returns the chosen promotion
                        // or null if none was chosen.
                        Promocion promocionSeleccionada = frmPromo.inicializar(idProducto, dgvProductos.CurrentRow.Cells[3].Value.ToString(), false, cantidadVendida, this);

                        // The promotion id is cleared and any gift rows from an earlier promotion
                        // are removed before the choice is checked, so cancelling the dialog still
                        // leaves the row without its earlier promotion link.
                        dgvProductos.CurrentRow.Cells[16].Value = "0";
                        eliminarPromocionesProducto();

                        // Nothing was chosen, so the method ends with the cleanup above already
                        // done.
                        if (promocionSeleccionada == null) { return 0; }

                        //Se valida que esté seleccionada una promoción de porcentaje
                        if (promocionSeleccionada.tipoPromocion == TipoPromocion.PROCENTAJE && cantidadVendida >= promocionSeleccionada.cantidadBase)
                        {
                            // Turns the promotion's value into a fraction of the price; the branch
                            // applies only when at least cantidadBase pieces are sold.
                            double porcentaje = promocionSeleccionada.procentajePromocion / 100;
                            double precioProducto = double.Parse(dgvProductos.CurrentRow.Cells[4].Value.ToString());
                            // For example, a price of 200 with a fraction of 0.1 becomes 180, and
                            // 3 pieces give an amount of 540.
                            precioProducto -= precioProducto * porcentaje;
                            double importe = precioProducto * cantidadVendida;
                            dgvProductos.CurrentRow.Cells[4].Value = precioProducto.ToString("N2");
                            // The discount is measured against column 9, not the price before this
                            // step: with 200 in column 9 and a new price of 180, 3 pieces give a
                            // discount of 60.
                            dgvProductos.CurrentRow.Cells[13].Value = ((double.Parse(dgvProductos.CurrentRow.Cells[9].Value.ToString()) - precioProducto) * cantidadVendida).ToString("N2");
                            dgvProductos.CurrentRow.Cells[6].Value = importe.ToString("N2");
                            // Columns 15, 14, 16 and the five asterisks on the description mark
                            // the row as promoted; column 16 is what later steps search for to
                            // find this promotion's rows.
                            dgvProductos.CurrentRow.Cells[15].Value = promocionSeleccionada.consecutivo.ToString();
                            dgvProductos.CurrentRow.Cells[14].Style.BackColor = Color.MediumSeaGreen;
                            dgvProductos.CurrentRow.Cells[16].Value = promocionSeleccionada.idPromocion.ToString();
                            dgvProductos.CurrentRow.Cells[3].Value += "*****";

                            regreso = 1;
                        }
                        else if (promocionSeleccionada.tipoPromocion == TipoPromocion.PRECIO_FIJO && cantidadVendida >= promocionSeleccionada.cantidadBase) //Se valida que esté seleccionado un precio fijo por cantidad
                        {
                            // In this branch the promotion's value is a per-piece amount taken off
                            // the price, not a final price: a price of 150 with a value of 20
                            // becomes 130, so 4 pieces give an amount of 520 and a discount of 80.
                            double precioDescuento = promocionSeleccionada.procentajePromocion;
                            double precioProducto = double.Parse(dgvProductos.CurrentRow.Cells[4].Value.ToString());
                            precioProducto -= precioDescuento;
                            double importe = precioProducto * cantidadVendida;
                            dgvProductos.CurrentRow.Cells[4].Value = precioProducto.ToString("N2");
                            dgvProductos.CurrentRow.Cells[13].Value = (precioDescuento * cantidadVendida).ToString("N2");
                            dgvProductos.CurrentRow.Cells[6].Value = importe.ToString("N2");
                            dgvProductos.CurrentRow.Cells[15].Value = promocionSeleccionada.consecutivo.ToString();
                            dgvProductos.CurrentRow.Cells[14].Style.BackColor = Color.MediumSeaGreen;
                            dgvProductos.CurrentRow.Cells[16].Value = promocionSeleccionada.idPromocion.ToString();
                            dgvProductos.CurrentRow.Cells[3].Value += "*****";

                            regreso = 1;
                        }
                        else if (promocionSeleccionada.tipoPromocion == TipoPromocion.PORCENTAJE_2X1 || promocionSeleccionada.tipoPromocion == TipoPromocion.PORCENTAJE_MAX_MIN) //Se válida que esté seleccionada un porcentaje 2x1 o un porcentaje max min
                        {
                            // Gift-product promotions: the base product's pieces are counted
                            // across the whole grid and a read-only row with the gift product is
                            // added.
                            double cantidadPiezasPromocion = 0;
                            List<long> idProductos = new List<long>();
                            // Rows already tied to this promotion are dropped first so a second
                            // run doesn't add the gift twice; the current row survives because its
                            // column 16 was reset to "0" above.
                            foreach (DataGridViewRow fila in dgvProductos.Rows.Cast<DataGridViewRow>().ToList())
                            {
                                if (fila.Cells[16].Value.ToString().Equals(promocionSeleccionada.idPromocion.ToString()))
                                {
                                    // The loop runs over a copy of the rows, so removing one
                                    // doesn't change what it enumerates.
                                    dgvProductos.Rows.Remove(fila);
                                }
                            }

                            // Every row whose product id in column 0 equals the promotion's base
                            // product adds its quantity from column 2, so two lines of 2 and 3
                            // pieces count as 5.
                            foreach (DataGridViewRow fila in dgvProductos.Rows)
                            {
                                if (promocionSeleccionada.productoBase.idProducto.ToString().Equals(fila.Cells[0].Value.ToString()))
                                {
                                    idProductos.Add(long.Parse(fila.Cells[0].Value.ToString()));
                                    cantidadPiezasPromocion += double.Parse(fila.Cells[2].Value.ToString());
                                }
                            }

                            // When no row matches the base product, the quantity passed in is
                            // kept.
                            if (cantidadPiezasPromocion > 0)
                            {
                                cantidadVendida = cantidadPiezasPromocion;
                            }

                            // Below the base quantity nothing is added and 0 is returned, although
                            // the promotion's earlier rows have already been removed above.
                            if (cantidadVendida < promocionSeleccionada.cantidadProductoBase)
                            {
                                return 0;
                            }

                            // Besides the base quantity, a gift row is added only when the
                            // promotion names a gift product with a positive id.
                            if ((promocionSeleccionada.tipoPromocion == TipoPromocion.PORCENTAJE_2X1 || promocionSeleccionada.tipoPromocion == TipoPromocion.PORCENTAJE_MAX_MIN) && cantidadVendida >= promocionSeleccionada.cantidadProductoBase && promocionSeleccionada.productoPromocion.idProducto > 0)
                            {
                                // Column 17 of the source row stores the gift product id;
                                // eliminarPromocionesProducto uses it later to find and remove the
                                // added gift row.
                                dgvProductos.CurrentRow.Cells[17].Value = promocionSeleccionada.productoPromocion.idProducto;
                                // The gift product is loaded for the user's current branch into a
                                // form field, which is then used to build the row.
                                produtoPromocion = productoModelo.productoPorId(promocionSeleccionada.productoPromocion.idProducto, UsuarioLoginCache.sucursalActual.idSucursal);
                                if (produtoPromocion != null)
                                {
                                    // Both values are truncated to integers before dividing, so
                                    // only complete sets count. For example, 7 pieces with a base
                                    // of 3 gives 2 sets, each worth the promotion's quantity. A base
                                    // quantity below 1 would make this a division by zero.
                                    double cantidadAgregarPromocion = ((int)cantidadVendida / (int)promocionSeleccionada.cantidadProductoBase) * promocionSeleccionada.cantidadProductoPromocion;
                                    // Prices, amount and discount of the gift row are zero so it
                                    // adds nothing to the totals; columns 0 and 17 both hold the
                                    // gift product id, which is the pair
                                    // eliminarPromocionesProducto matches, and column 9 carries
                                    // the product's sale price formatted with "N".
                                    dgvProductos.Rows.Add(new object[]
                            {
                                        produtoPromocion.idProducto,
                                        produtoPromocion.codigoInterno,
                                        cantidadAgregarPromocion,
                                        produtoPromocion.descripcion,
                                        "0.00",
                                        "0.00",
                                        "0.00",
                                        produtoPromocion.productoReferencia.idProducto,
                                        produtoPromocion.cantidadVenta,
                                        produtoPromocion.precioVenta.ToString("N"),
                                        "0.00",
                                        "0",
                                        "0",
                                        "0.00",
                                        "a",
                                        promocionSeleccionada.consecutivo,
                                        promocionSeleccionada.idPromocion,
                                        promocionSeleccionada.productoPromocion.idProducto,
                                        produtoPromocion.precioCompra
                            });

                                    // A read-only row is skipped by the plus and minus keys and
                                    // can't be edited in the grid.
                                    dgvProductos.Rows[dgvProductos.Rows.Count - 1].ReadOnly = true;
                                    dgvProductos.Rows[dgvProductos.Rows.Count - 1].Cells[14].Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                                    // Column 14 of the gift row holds the text "a", shown centered
                                    // in a large Webdings font on the promotion color.
                                    dgvProductos.Rows[dgvProductos.Rows.Count - 1].Cells[14].Style.Font = new Font("Webdings", 25);
                                    dgvProductos.Rows[dgvProductos.Rows.Count - 1].Cells[14].Style.BackColor = Color.MediumSeaGreen;

                                    // Every row of the base product gets the promotion's
                                    // consecutive number and the green marker, so all lines that
                                    // made up the count are shown as part of the promotion.
                                    foreach (DataGridViewRow fila in dgvProductos.Rows)
                                    {
                                        if (idProductos.Contains(long.Parse(fila.Cells[0].Value.ToString())))
                                        {
                                            fila.Cells[15].Value = "a";
                                            fila.Cells[15].Value = promocionSeleccionada.consecutivo.ToString();
                                            fila.Cells[14].Style.BackColor = Color.MediumSeaGreen;
                                        }
                                    }
                                }

                                regreso = 1;
                            }

                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // The error is shown to the user instead of being thrown, so callers only see a
                // return value of 0.
                Mensajes.alert("Ocurrió un error al procesar las promociones. Favor de validar.\n" + ex.Message, this.Text);
            }

            return regreso;
        }

        /// <summary>
        /// Removes the gift rows added for the current row's promotion; it acts only when column 11
        /// is above 0 and column 17 holds a positive gift product id, and both cells must parse as
        /// numbers.
        /// </summary>
        private void eliminarPromocionesProducto()
        {
            if (int.Parse(dgvProductos.CurrentRow.Cells[11].Value.ToString()) > 0 && long.Parse(dgvProductos.CurrentRow.Cells[17].Value.ToString()) > 0)
            {
                string idPaquete = dgvProductos.CurrentRow.Cells[17].Value.ToString();
                // Column 17 is cleared before the loop so the current row can't match itself, even
                // when the gift product is the same product as the base.
                dgvProductos.CurrentRow.Cells[17].Value = "0";
                // The loop runs over a copy of the rows so removing a row doesn't change what is
                // enumerated.
                foreach (DataGridViewRow item in dgvProductos.Rows.Cast<DataGridViewRow>().ToList())
                {
                    // Matches only rows whose product id and column 17 both equal the stored id,
                    // which is the shape of the rows added by procesarPromociones.
                    if (item.Cells[0].Value.ToString() == idPaquete.ToString() && item.Cells[17].Value.ToString() == idPaquete.ToString())
                    {
                        dgvProductos.Rows.Remove(item);
                    }
                }
            }
        }

        /// <summary>
        /// Metodo privado que elimina la fila del producto seleccionado en el control DataGridView.
        /// </summary>
        /// <param name="fila">Objeto de tipo DataGridViewRow donde se obtienen los datos de la fila a eliminar</param>
        private void eliminarFila(DataGridViewRow fila)
        {
            // Gift rows tied to the grid's current row are cleared before the given row is
            // removed.
            eliminarPromocionesProducto();

            dgvProductos.Rows.Remove(fila);
            // With an empty grid the note can't be saved, quoted or paid, so those actions are
            // disabled and entry goes back to the code box.
            if (dgvProductos.Rows.Count == 0)
            {
                desactivarControles();
                txtAtiende.Enabled = true;
                txtCodigo.Enabled = true;
                txtCodigo.Focus();
            }

            // Totals are rebuilt from the amounts in column 6 and the discounts in column 13, and
            // shipping is checked again because it can depend on the lines.
            Utils.calcularTotales(dgvProductos, 6, txtIva, txtSubtotal, txtTotal, txtDescuento, 13);
            validarEnvios();
        }

        /// <summary>
        /// Método que desactiva los siguientes controles: btnCotizar, btnGenerarRemision, btnPagar y txtAtiende
        /// </summary>
        private void desactivarControles()
        {
            btnCotizar.Enabled = false;
            btnGenerarRemision.Enabled = false;
            btnPagar.Enabled = false;
            txtAtiende.Enabled = false;
        }
        #endregion

        /// <summary>
        /// Returns true when the sale may go ahead; the limit is checked only for a note of type id
        /// 2 with credit applied, and a missing balance also returns true.
        /// </summary>
        private bool validarCredito()
        {
            if (chkAplicaCredito.Checked && remision.tipo.idTipo == 2)
            {
                CreditoModelo creditoModelo = new CreditoModelo();
                // The balance is looked up with the note's client id, while the limit below comes
                // from the form's cliente field.
                var credito = creditoModelo.buscarSaldoCliente(remision.cliente.idCliente, DateTime.MinValue, 0, false);
                if (credito != null)
                {                    
                    // A maximum of 0 means no limit is enforced.
                    if (cliente.creditoMaximo == 0)
                    {
                        return true;
                    }

                    if (credito.creditoActual > 0)
                    {
                        // A positive current balance is added to the maximum: with 500 current and
                        // a maximum of 2000, a total up to 2500 passes.
                        double acreditar = credito.creditoActual + cliente.creditoMaximo;
                        if (double.Parse(txtTotal.Text) > acreditar)
                        {
                            Mensajes.alert("El crédito máximo del cliente se ha superado.\nMax: " + acreditar.ToString("N2"), this.Text);
                            return false;
                        }
                    }
                    else
                    {
                        // A zero or negative balance counts as debt: with -800 current and a
                        // maximum of 2000, a purchase of 1500 gives 2300 and is refused.
                        if ((Math.Abs(credito.creditoActual) + double.Parse(txtTotal.Text)) > cliente.creditoMaximo)
                        {
                            Mensajes.alert("El crédito máximo del cliente se ha superado.\nMax: " + cliente.creditoMaximo.ToString("N2") + "\nActual: " + Math.Abs(credito.creditoActual).ToString("N2") + "\nCompra: " + txtTotal.Text, this.Text);
                            return false;
                        }
                    }
                }                
            }
            return true;
        }
        #region Eventos
        #region Botones

        //Metodo que genera la Remision
        private void btnGenerarRemision_Click(object sender, EventArgs e)
        {
            // The wait cursor is shown only while guardar runs.
            Cursor.Current = Cursors.WaitCursor;
            guardar();
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// A note that already has an id is issued in place after checks; otherwise the note is
        /// first saved through the overload with the save action and the note status.
        /// </summary>
        private void guardar()
        {
            if (remision != null && remision.idRemision > 0)
            {
                // The confirmation comes first, then the delivery date, then the comments, then
                // credit; any failing check returns with nothing issued.
                DialogResult dlg = MessageBox.Show("¿Confirma que desea generar la Remisión?.", this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                if (dlg == DialogResult.No) { return; }
                if (!validarFechaEntrega())
                {
                    return;
                }

                remision.comentarios = txtComentarios.Text.Trim();

                if (!validarCredito())
                {
                    return;
                }

                RemisionModelo remisionModelo = new RemisionModelo();
                // A consecutive number above 0 means the note was issued; anything else is
                // reported and the form stays as it was.
                int consecutivo = remisionModelo.generarRemision(remision);
                if (consecutivo > 0)
                {
                    // The number is shown and stored on the note, and the buttons switch from
                    // editing to the issued state.
                    txtConsecutivo.Text = consecutivo.ToString();
                    remision.consecutivo = consecutivo;
                    btnModificar.Visible = false;
                    Utils.pintarEstatus(EstatusVentas.REMISION, lblEstatus, remision.impreso);
                    btnGenerarRemision.Enabled = false;                    
                    btnCotizar.Visible = true;
                    txtComentarios.ReadOnly = true;
                    if (!btnComentarios.Visible)
                    {
                        btnComentarios.Visible = true;
                    }

                    // A workflow is registered only once; an existing one is kept and just shown.
                    if (remision.flujo == null)
                    {
                        remision.flujo = remisionModelo.registrarFlujo(remision);
                    }

                    if (remision.flujo != null)
                    {
                        cargarFlujo(remision.flujo.estatus);
                    }

                    remision.estatus = EstatusVentas.REMISION;
                    btnGenerarRemision.Enabled = false;
                    // Only when verBotonCerrar is set is the opener told the new consecutive
                    // number for the tab named by Tag.
                    if (verBotonCerrar)
                        iOpenerPrincipalRemision.setTabName(Tag.ToString(), AccionesRemision.GUARDAR, txtConsecutivo.Text);
                    // Changing data is offered only before printing and with the matching
                    // permission.
                    btnCambiarDatos.Visible = !remision.impreso && UsuarioLoginCache.permisos.Contains("VEN_REM_MODIF_DATOS");
                }
                else
                {
                    Mensajes.alert("No se pudo obtener el número de Remisión", "Remisiones");
                }

            }
            else
            {
                guardar(AccionesRemision.GUARDAR, EstatusVentas.REMISION);
            }
        }
        #endregion

        #region Controles

        private void panelControlBox_Paint(object sender, PaintEventArgs e)
        {
        }

        //Evento que detecta las teclas presionadas en el dgvProductos
        private void dgvProductos_KeyDown(object sender, KeyEventArgs e)
        {
            // Keys are ignored on an empty or read-only grid.
            if (dgvProductos.Rows.Count < 1) { return; }
            if (dgvProductos.ReadOnly == true) { return; }

            if ((e.KeyData == Keys.Oemplus || e.KeyData == Keys.Add) && !dgvProductos.CurrentRow.ReadOnly)
            {
                // Plus and minus change the quantity by one piece of an editable row; minus never
                // goes down to zero, so deleting is the only way to remove a line.
                double cantidad = double.Parse(dgvProductos[2, dgvProductos.CurrentCell.RowIndex].Value.ToString());
                dgvProductos[2, dgvProductos.CurrentCell.RowIndex].Value = cantidad + 1;
                // The amount is recomputed from quantity and price in the columns passed, and the
                // totals below pick it up.
                Utils.cambiarImporte(dgvProductos.CurrentRow, 2, 4, 5, 6);
            }
            if ((e.KeyData == Keys.OemMinus || e.KeyData == Keys.Subtract) && !dgvProductos.CurrentRow.ReadOnly)
            {
                double cantidad = double.Parse(dgvProductos[2, dgvProductos.CurrentCell.RowIndex].Value.ToString());
                if (cantidad - 1 > 0)
                {
                    dgvProductos[2, dgvProductos.CurrentCell.RowIndex].Value = cantidad - 1;
                    Utils.cambiarImporte(dgvProductos.CurrentRow, 2, 4, 5, 6);
                }
            }

            //Elminar producto
            if (e.KeyData == Keys.Delete)
            {
                // Deleting goes through eliminarFila, so gift rows of the current row go too and
                // the form resets when the grid empties.
                eliminarFila(dgvProductos.CurrentRow);
            }

            // Totals and shipping are recomputed after every key that reaches this point, not only
            // the keys handled above.
            Utils.calcularTotales(dgvProductos, 6, txtIva, txtSubtotal, txtTotal, txtDescuento, 13);
            validarEnvios();
        }

        //Evento que detecta cuando esta escribiendo en la columna de cantida y solo puede introducir numeros
        private void dgvProductos_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            // The grid reuses its editing TextBox, so the numeric filter is always removed first;
            // otherwise it would be attached twice or stay on in other columns.
            e.Control.KeyPress -= new KeyPressEventHandler(Utils.soloNumerosDecimal);
            // Only quantity (column 2) and price (column 4) get the numeric filter.
            if ((dgvProductos.CurrentCell.ColumnIndex == 2 || dgvProductos.CurrentCell.ColumnIndex == 4))
            {
                TextBox txt = e.Control as TextBox;
                if (txt == null) { return; }
                // Rows whose code in column 1 is "001" or "002" keep free text entry in these
                // columns.
                if (dgvProductos.CurrentRow.Cells[1].Value.ToString().Equals("001") || dgvProductos.CurrentRow.Cells[1].Value.ToString().Equals("002")) { return; }
                txt.KeyPress += new KeyPressEventHandler(Utils.soloNumerosDecimal);
            }
        }
        #endregion
        #endregion

        #region Implementacion de interfaces
        /// <summary>
        /// Opens the form modally for a shipment: it loads the shipment's note, then disables
        /// actions and re-enables them by shipment type, the user's branch and permissions.
        /// </summary>
        public void inicializarEnvio(Envio envio, IWin32Window owner)
        {
            this.envio = envio;
            vieneDeEnvio = true;
            remisionModelo = new RemisionModelo();

            envioDTO.idEnvio = envio.idEnvio;
            envioDTO.idRemision = envio.remision.idRemision;
            envioDTO.estatus = envio.estatus;
            // FirstOrDefault is dereferenced directly, so the shipment's mode must exist in the
            // catalog or this line throws.
            envioDTO.leyendaModoEnvio = Listas.catalogoModoEnvio().Where(i => i.idModoEnvio.Equals(envio.modoEnvio.idModoEnvio)).FirstOrDefault().leyendaModoEnvio;

            // Catalogs are loaded before the note is shown so its lists can be selected.
            cargarCatalogos();
            poblarInformacionRemision(envio.remision);
            // The shipment's zero-amount setting is applied only when the box isn't already
            // checked; checking it reprices every row through its handler.
            if (!chkMontosCeros.Checked)
            {
                chkMontosCeros.Checked = envio.montosCeros;
            }

            #region Se eliminan botonoes primero a todos 
            // At the shipment's origin branch printing, paying and comments are always off; at
            // another branch they are turned off only once the shipment is finished.
            if (envio.sucursalOrigen.idSucursal == UsuarioLoginCache.sucursalActual.idSucursal)
            {
                btnImprimir.Enabled = false;
                btnImprimeCeros.Enabled = false;
                btnImpresionAlternativa.Enabled = false;
                btnImpresionAlternativa.Visible = btnImpresionAlternativa.Enabled;
                btnComentarios.Visible = false;
                btnPagar.Enabled = false;
            }
            else
            {

                if (envio.estatus == FlujoPedido.TERMINADO)
                {
                    btnImprimir.Enabled = false;
                    btnImprimeCeros.Enabled = false;
                    btnImpresionAlternativa.Enabled = false;
                    btnImpresionAlternativa.Visible = btnImpresionAlternativa.Enabled;
                    btnComentarios.Visible = false;
                    btnPagar.Enabled = false;
                }
            }

            // These three actions are always disabled when the form is opened for a shipment.
            btnCfdi.Enabled = false;
            btnEnviarPorCorreo.Enabled = false;
            btnNumeroViajes.Enabled = false;
            #endregion

            #region Se habilitan botones de acuerdo al modo de envío
            // For collection shipments, paying and printing are allowed only at a branch other
            // than the origin and only with the matching permission.
            if (envio.tipo == TipoEnvio.COBRANZA)
            {
                btnPagar.Enabled = envio.sucursalOrigen.idSucursal != UsuarioLoginCache.sucursalActual.idSucursal && UsuarioLoginCache.permisos.Contains("VEN_REM_PAGAR");
                btnImprimir.Enabled = envio.sucursalOrigen.idSucursal != UsuarioLoginCache.sucursalActual.idSucursal && UsuarioLoginCache.permisos.Contains("VEN_REM_IMPRIMIR");
                btnImpresionAlternativa.Enabled = envio.sucursalOrigen.idSucursal != UsuarioLoginCache.sucursalActual.idSucursal && UsuarioLoginCache.permisos.Contains("VEN_REM_IMPRIMIR") && UsuarioLoginCache.permisos.Contains("VEN_REM_IMPR_ALTER");
                btnImpresionAlternativa.Visible = btnImpresionAlternativa.Enabled;
                btnComentarios.Visible = true;
                this.Text = "Remisiones - [Solo para Cobro]";
                this.Text = this.Text;
                Utils.pintarEstatus(remision.estatus, lblEstatus, remision.impreso);

                if (envio.estatus == FlujoPedido.COBRO)
                {
                    btnPagar.Text = "&Ver Pagos";
                }
            }
            else
            {
                Utils.pintarEstatus(remision.estatus, lblEstatus, remision.impreso);

                // For modes 1 or 2, paying is enabled at any branch other than the origin.
                if ((envio.modoEnvio.idModoEnvio == 1 || envio.modoEnvio.idModoEnvio == 2) && !(envio.sucursalOrigen.idSucursal == UsuarioLoginCache.sucursalActual.idSucursal))
                {
                    btnPagar.Enabled = true;
                }

                if (envio.remision.pagado)
                {
                    btnPagar.Text = "&Ver Pagos";
                }

                if (remision.impreso)
                {
                    // The trips button is enabled only for an already printed note.
                    btnNumeroViajes.Enabled = true;
                }
            }
            #endregion
            // ShowDialog blocks until the form closes, so setup must be complete before this call.
            ShowDialog(owner);
        }

        /// <summary>
        /// With consecutivo 0 a new note starts for the client using their first address, which
        /// must exist; otherwise the given consecutive is shown and the note is treated as coming
        /// from quotes.
        /// </summary>
        public Remision inicializarAdquisicion(Cliente cliente, int consecutivo, IWin32Window owner)
        {
            vieneDeAdquisicion = true;
            if (consecutivo == 0)
            {
                cargarTiposRemision();
                Domicilio dom = domicilioModelo.domicilioPorId(cliente.persona.domicilios[0].idDomicilio);
                regresarCliente(cliente, dom, true);
            }
            else
            {
                txtConsecutivo.Text = consecutivo.ToString();
                vieneDePresupuestos = true;
            }
            
            ShowDialog(owner);
            if (remision != null)
            {
                // The note built while the dialog was open is returned after it closes, or null if
                // none was made.
                return remision;
            }
            return null;
        }
        #endregion

        #region Eventos usados            

        private void txtFechaEntrega_ValueChanged(object sender, EventArgs e)
        {
            // The day name is taken in the "es-ES" culture, so the Sunday test doesn't depend on
            // the machine's culture.
            esDomingo = txtFechaEntrega.Value.ToString("dddd", new CultureInfo("es-ES")).ToUpper().Equals("DOMINGO");
            chkEnvioDomingo.Checked = esDomingo;
            chkEnvioDomingo.BackColor = esDomingo ? Color.DarkCyan : Color.Transparent;
            lblEnvio.Text = esDomingo ? "Envío Dom." : "Envío";

            // Type rules are applied again because they set the Sunday box and clear it for some
            // note types.
            procesarTiposRemision();

            if (!vieneDeEnvio)
            {
                // Skipped when opened for a shipment, so the date change doesn't update the
                // comments for it.
                Utils.diaSemanaString(txtFechaEntrega.Value, true, chkEnvioExpress.Checked, chkTransferencia.Checked, txtComentarios, ref diaEntregaRemision, limpiandoDatos);
            }

            // Without an address there is no freight rate to show.
            if (domicilio == null) { return; }

            // The colonia's Sunday rate is used for a Sunday date and its normal rate on any other
            // day.
            if (esDomingo)
            {
                txtEnvio.Text = domicilio.colonia.fleteDomingo.ToString("N");
            }
            else
            {
                txtEnvio.Text = domicilio.colonia.flete.ToString("N");
            }

            // Shipping lines are checked again only when the grid has rows.
            if (dgvProductos.Rows.Count > 0)
            {
                validarEnvios(true);
            }
        }

        public void buscarProducto(string codigoInterno, bool vieneDeRegreso)
        {
            // Codes containing "PAQ-", after trimming and in any case, are handled as packages;
            // any other code is searched as a single product.
            if (codigoInterno.Trim().ToUpper().Contains("PAQ-"))
            {
                procesarPaquetes(codigoInterno);
            }
            else
            {
                buscarProducto(codigoInterno, true, vieneDeRegreso);
            }
        }

        private void cboTipoRemision_SelectedIndexChanged(object sender, EventArgs e)
        {
            procesarTiposRemision();
        }

        /// <summary>
        /// Resets the options to defaults and then applies the rules of the selected type value "1"
        /// to "4", with any other value falling to the last branch; the flags checked at the end
        /// override those rules.
        /// </summary>
        private void procesarTiposRemision()
        {
            bool sePuedeModificar = true;
            chkEnvioExpress.Checked = false;
            chkEnvioExpress.Enabled = false;
            chkTransferencia.Checked = false;
            chkTransferencia.Enabled = true;
            chkMejoravit.Enabled = true;
            chkMontosCeros.Enabled = true;

            // Code, price and amount columns start read-only; a branch below may open the price
            // column again.
            dgvProductos.Columns[1].ReadOnly = true;
            dgvProductos.Columns[4].ReadOnly = true;
            dgvProductos.Columns[6].ReadOnly = true;

            btnGenerarRemision.Enabled = UsuarioLoginCache.permisos.Contains("VEN_REM_GEN_REM");


            btnCotizar.Enabled = true;
            
            chkEnvioDomingo.Checked = esDomingo;
            chkEnvioDomingo.BackColor = esDomingo ? Color.DarkCyan : Color.Transparent;
            if (cboTipoRemision.SelectedValue.ToString().Equals("2"))
            {
                chkMejoravit.Checked = false;
                chkEnvioCredito.Checked = false;
                chkEnvioCredito.Enabled = true;

                sePuedeModificar = false;

                // A credit note for a client whose credit doesn't apply is blocked: the user is
                // warned and saving and quoting are disabled.
                if (txtCliente.Tag != null && !chkAplicaCredito.Checked)
                {
                    Mensajes.alert("El cliente seleccionado no permite la generación de créditos. Favor de validar.", this.Text);
                    btnGenerarRemision.Enabled = false;                   
                    btnCotizar.Enabled = false;
                    dgvProductos.Columns[4].ReadOnly = true;
                }else
                {
                    // Editing the price needs the permission and either no note yet or a quote
                    // that hasn't been issued (quote number above 0 and consecutive 0).
                    dgvProductos.Columns[4].ReadOnly = !(UsuarioLoginCache.permisos.Contains("VEN_REM_MODIF_PRECIO") && (remision == null || (remision != null && remision.numeroCotizacion > 0 && remision.consecutivo == 0)));
                }
                
                chkEnvioDomingo.Checked = false;
                chkEnvioDomingo.BackColor = Color.Transparent;
            }
            else if (cboTipoRemision.SelectedValue.ToString().Equals("3"))
            {
                dgvProductos.Columns[4].ReadOnly = !(UsuarioLoginCache.permisos.Contains("VEN_REM_MODIF_PREC_N") && (remision == null || (remision != null && remision.numeroCotizacion > 0 && remision.consecutivo == 0)));
                chkEnvioCredito.Checked = false;
                chkEnvioCredito.Enabled = false;
                chkEnvioDomingo.Checked = false;
                chkEnvioDomingo.BackColor = Color.Transparent;
            }
            else if (cboTipoRemision.SelectedValue.ToString().Equals("4"))
            {
                chkEnvioCredito.Checked = false;
                chkEnvioCredito.Enabled = false;
                chkEnvioDomingo.Checked = false;
                chkEnvioDomingo.BackColor = Color.Transparent;
            }
            else if (cboTipoRemision.SelectedValue.ToString().Equals("1"))
            {
                chkEnvioCredito.Checked = false;
                chkEnvioCredito.Enabled = false;
                chkEnvioExpress.Checked = false;
                chkEnvioExpress.Enabled = true;
                chkMejoravit.Checked = false;
            }
            else //Aqui caen las cotizaciones
            {
                chkMejoravit.Enabled = false;
                chkMejoravit.Checked = false;
                chkMontosCeros.Enabled = false;
                chkMontosCeros.Checked = false;
                chkEnvioExpress.Enabled = false;
                chkEnvioExpress.Checked = false;
                chkTransferencia.Enabled = false;
                chkTransferencia.Checked = false;
            }

            // When leaving a type that allowed price changes, each row whose price differs from
            // column 9 gets column 9 back and its amount recomputed; the flag is cleared only when
            // at least one row was reset.
            if (sePuedeModificar && precioModificadoCredito)
            {
                foreach (DataGridViewRow fila in dgvProductos.Rows)
                {
                    if (double.Parse(fila.Cells[4].Value.ToString())
                        != double.Parse(fila.Cells[9].Value.ToString()))
                    {
                        fila.Cells[4].Value = fila.Cells[9].Value.ToString();
                        Utils.cambiarImporte(fila, 2, 4, 5, 6);
                        precioModificadoCredito = false;
                    }
                }
            }

            // Shipping is checked again after every type change.
            validarEnvios(true);

            // These flags are checked last so they override the rules above: an acquisition never
            // enables these two boxes, and a quote being edited can't be issued.
            if (vieneDeAdquisicion)
            {
                chkMejoravit.Enabled = false;
                chkTransferencia.Enabled = false;
            }

            if (modificandoCotizacion)
            {
                btnGenerarRemision.Enabled = false;
            }
        }

        private void dgvProductos_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {

        }

        private void chkEnvioCredito_CheckedChanged(object sender, EventArgs e)
        {
            // The color shows the state, and shipping is checked again.
            chkEnvioCredito.BackColor = chkEnvioCredito.Checked ? Color.DarkCyan : Color.Transparent;
            validarEnvios(true);
        }

        private void chkEnvioExpress_CheckedChanged(object sender, EventArgs e)
        {
            chkEnvioExpress.BackColor = chkEnvioExpress.Checked ? Color.DarkCyan : Color.Transparent;

            // The flag is set on every change of the box and is not reset here.
            vieneDeCheckExpress = true;
            if (chkEnvioExpress.Checked)
            {

            }
            else
            {

            }
            validarEnvios(true);

            // Comments aren't updated for a shipment or while a search is running.
            if (!vieneDeEnvio && !buscando)
            {
                Utils.diaSemanaString(txtFechaEntrega.Value, true, chkEnvioExpress.Checked, chkTransferencia.Checked, txtComentarios, ref diaEntregaRemision, limpiandoDatos);
            }
        }

        private void chkMejoravit_CheckedChanged(object sender, EventArgs e)
        {
            chkMejoravit.BackColor = chkMejoravit.Checked ? Color.DarkCyan : Color.Transparent;
            // Checking this box forces type 3, which raises the type change event and reruns the
            // type rules.
            if (chkMejoravit.Checked && !cboTipoRemision.SelectedValue.ToString().Equals("3"))
            {
                cboTipoRemision.SelectedValue = 3;
            }
        }

        
        #endregion

        private void btnModificar_Click(object sender, EventArgs e)
        {
            // Editing a quote is confirmed first because amounts and shipping may change.
            DialogResult dlg = MessageBox.Show("Confirma que desea modificar la Cotizacion. Al hacerlo los montos pueden variar asi como el envío.\n\nEn caso de contar con envío actual, se eliminará.", this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
            if (dlg == DialogResult.Yes)
            {
                activaDesactivaControlesModificar(false);

                #region Se modifica esta parte para mantener el tipo de remision que se habia seleccionado
                // Unlike procesarTiposRemision, this only enables or disables boxes and doesn't
                // change their checked state, so the options chosen before are kept.
                procesaCheckBoxRemision();

                #endregion
            }
        }

        private void procesaCheckBoxRemision()
        {
            chkEnvioExpress.Enabled = false;
            chkTransferencia.Enabled = true;
            chkMejoravit.Enabled = true;
            chkMontosCeros.Enabled = true;
            btnGenerarRemision.Enabled = UsuarioLoginCache.permisos.Contains("VEN_REM_GEN_REM");
            btnCotizar.Enabled = true;

            // While a quote is being modified it can't be issued or emailed.
            btnGenerarRemision.Enabled = false;
            btnEnviarPorCorreo.Enabled = false;

            chkEnvioDomingo.BackColor = esDomingo ? Color.DarkCyan : Color.Transparent;

            #region Tipo Remision
            if (cboTipoRemision.SelectedValue.ToString().Equals("2")) //Crédito
            {
                chkEnvioCredito.Enabled = true;
            }
            else if (cboTipoRemision.SelectedValue.ToString().Equals("3")) //Precio Neto
            {
                chkEnvioCredito.Enabled = false;
            }
            else if (cboTipoRemision.SelectedValue.ToString().Equals("4")) //Precio Ya con Descuento
            {
                chkEnvioCredito.Enabled = false;
            }
            else if (cboTipoRemision.SelectedValue.ToString().Equals("1")) //Presupuesto
            {
                chkEnvioCredito.Enabled = false;
                chkEnvioExpress.Enabled = true;
            }
            else
            {
                chkMejoravit.Enabled = false;
                chkMontosCeros.Enabled = false;
                chkEnvioExpress.Enabled = false;
                chkTransferencia.Enabled = false;
            }
            #endregion
        }

        private void eliminarEnvioActual()
        {
            // Removes every row whose colCodigo is one of the three codes checked, each through
            // eliminarFila so totals are recomputed; the loop runs over a copy of the rows.
            foreach (DataGridViewRow fila in dgvProductos.Rows.Cast<DataGridViewRow>().ToList())
            {
                if (fila.Cells["colCodigo"].Value.ToString() == "9999999" || fila.Cells["colCodigo"].Value.ToString() == "999999" || fila.Cells["colCodigo"].Value.ToString() == "99999999")
                {
                    // The loop runs over a copy of the rows, so removing one doesn't change what it
                    // enumerates.
                    eliminarFila(fila);
                }
            }
        }

        private void chkMontosCeros_CheckedChanged(object sender, EventArgs e)
        {
            chkMontosCeros.BackColor = chkMontosCeros.Checked ? Color.DarkCyan : Color.Transparent;
            // Every row, read-only ones too, gets a price of "0.00" or its column 9 price back,
            // and its amount is recomputed before the totals.
            foreach (DataGridViewRow item in dgvProductos.Rows)
            {
                item.Cells[4].Value = chkMontosCeros.Checked ? "0.00" : item.Cells[9].Value.ToString();
                Utils.cambiarImporte(item, 2, 4, 5, 6);
            }
            Utils.calcularTotales(dgvProductos, 6, txtIva, txtSubtotal, txtTotal, txtDescuento, 13);
            validarEnvios();
        }

        private void btnImprimeCeros_Click(object sender, EventArgs e)
        {
            DialogResult dlg = MessageBox.Show($"¿Confirma que desea imprimir el/la {cboTipoRemision.Text} con montos ceros?.", this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
            if (dlg == DialogResult.No) { return; }
            // Printing with zero amounts happens only after the user confirms.
            imprimir(imprimeCeros: true, paraPresupuesto: false);
        }

        private void imgEstatus_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            verflujo();
        }

        private void verflujo()
        {
            // A quote, or a note not issued yet, has no workflow to show.
            if (remision == null || remision.flujo == null) { return; }

            frmFlujoRemision flujoRemision = new frmFlujoRemision();
            FlujoPedido estatusAnterior = remision.flujo.estatus;
            // A label already showing PAGADO marks the note as paid before the workflow dialog
            // reads it.
            if (!remision.pagado && lblEstatus.Text.Contains("PAGADO"))
            {
                remision.pagado = true;
            }

            FlujoRemision flujoRegreso = flujoRemision.inicializar(remision, this);

            // Nothing is updated unless the dialog returned a different status.
            if (estatusAnterior != flujoRegreso.estatus)
            {
                // The first move to the printing status records the print once with the chosen
                // printer and updates the status label.
                if (flujoRegreso.estatus == FlujoPedido.IMPRESION && remision.numeroImpresion == 0)
                {
                    remisionModelo.actualizarNumeroImpresion(remision.idRemision, flujoRegreso.impresora, remision.estatus);
                    remision.numeroImpresion++;
                    Utils.pintarEstatus(remision.estatus, lblEstatus, remision.impreso);                    
                }

                remision.flujo = flujoRegreso;
                cargarFlujo(flujoRegreso.estatus);
            }
        }

        private void lblCintaVacia_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // Double-clicking this label opens the same workflow view as the status image.
            verflujo();
        }

    }

}
