/*
 * Windows Forms screen for creating, loading and editing product promotions of four kinds:
 * buy-and-get, percentage off, gift product, and fixed-amount discount. The user picks a type,
 * looks up the base product (and for some types a gift product) by code, and types quantities or
 * amounts. Every such change rebuilds the long description label, and that text is what gets
 * saved. Guardar runs validaciones and then guardar, which builds a Promocion and hands it to
 * PromocionModelo. The promocion field is the shared mode switch: null means a new record, and
 * non-null means a loaded one. That changes which date checks run, whether the dates recalculate
 * the status, and which audit fields are stamped.
 */
using Common.Cache;
using Common.Entities;
using Common.Utils;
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
    /// Product ids travel between methods as text in the Tag of txtProductoBase and
    /// txtProductoPromocion, with "0" meaning none chosen; the methods parse them with long.Parse
    /// each time.
    /// </summary>
    public class frmPromociones : Form
    {
        #region Variables locales
        /// <summary>
        /// Filled on each save check with the active promotions that clash with the one being
        /// edited; it is only used to count them for the message.
        /// </summary>
        IEnumerable<Promocion>    promociones   = null;
        /// <summary>
        /// Set by buscarPromocion when a lookup succeeds, or created inside guardar for a new
        /// record, and cleared only by limpiar. After a save it stays set, so the form remains in
        /// edit mode until Nuevo or another search.
        /// </summary>
        Promocion                 promocion     = null;
        /// <summary>
        /// Created once per form and reused for every product lookup.
        /// </summary>
        ProductoModelo            productoModelo= new ProductoModelo();
        /// <summary>
        /// Reused for the lookup by number, the search for clashing promotions and every save.
        /// </summary>
        PromocionModelo           promocionModelo = new PromocionModelo();
        /// <summary>
        /// Receives the parse result from the Leave handlers. Only whether parsing succeeds
        /// matters; the text is then parsed again to format it.
        /// </summary>
        double       validaCantidad       = 0.0;
        /// <summary>
        /// Designer container for components; Dispose releases it together with the form.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        #endregion
        #region Controles
        private ComboBox cboTipoPromocion;
        private Label lblTipo;
        private Label lblDescripcion;
        private Label lblInicioVigencia;
        private DateTimePicker txtInicioVigencia;
        private Label lblFinVigencia;
        private DateTimePicker txtFinVigencia;
        private Label lblProductoBase;
        private Label lblProductoPromocion;
        private TextBox txtDescripcion;
        /// <summary>
        /// Read-only display of the found product's description; its Tag carries the product id as
        /// text.
        /// </summary>
        private TextBox txtProductoBase;
        private TextBox txtProductoPromocion;
        private TextBox txtCantidadProductoBase;
        private TextBox txtCantidadProductoPromocion;
        private ComboBox cboEstatus;
        private Label lblEstatus;
        private FlowLayoutPanel layoutBotones;
        private Button btnNueva;
        private Button btnGuardar;
        private Label lblCodigo;
        private TextBox txtCodigo;
        /// <summary>
        /// Used both to type a promotion number for lookup and to show the id returned after a
        /// successful save.
        /// </summary>
        private TextBox txtConsecutivo;
        private Label lblFechaCreacion;
        private TextBox txtCodigoProductoBase;
        private TextBox txtCodigoProductoPromocion;
        private Label lblCantidadProductoBase;
        private Label lblCantidadPromocion;
        /// <summary>
        /// Holds a percentage for PORCENTAJE_EN_COMPRA and a money amount for DESCUENTO; guardar
        /// stores either one in procentajePromocion.
        /// </summary>
        private TextBox txtPorcentajePromocion;
        /// <summary>
        /// Generated by descripcionPromocion and saved as descripcionLarga, so its text is data,
        /// not just a caption.
        /// </summary>
        private Label lblDescripcionLarga;
        /// <summary>
        /// Minimum quantity for the two discount types; it is enabled only when one of them is
        /// selected.
        /// </summary>
        private TextBox txtCantidadBase;
        private Label lblCantidad;
        #endregion

        public frmPromociones()
        {
            // Builds the controls and wires their handlers. The combos stay empty until Load fills
            // them.
            InitializeComponent();
        }
        #region Botones
        private void btnCerrar_Click_1(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btnMinimizar_Click(object sender, EventArgs e)
        {
            this.WindowState = FormWindowState.Minimized;
        }


        private void panelControlBox_MouseMove(object sender, MouseEventArgs e)
        {
            this.moverVentana();
        }
        private void lblBarraTitulo_MouseMove(object sender, MouseEventArgs e)
        {
            this.moverVentana();
        }
        /// <summary>
        /// Shared by the title label and the control box panel handlers, so both react to mouse
        /// movement the same way.
        /// </summary>
        private void moverVentana()
        {
            Utils.ReleaseCapture();
            Utils.SendMessage(Handle, 0x112, 0xf012, 0);
        }

        private void txtCantidadProductoBase_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Key filtering lives in Utils. The Leave handler still re-checks the text with
            // TryParse before formatting it.
            Utils.soloNumerosDecimal(txtCantidadProductoBase, e);
        }

        private void txtCantidadProductoPromocion_KeyPress(object sender, KeyPressEventArgs e)
        {
            Utils.soloNumerosDecimal(txtCantidadProductoPromocion, e);
        }

        private void txtCantidadProductoBase_Leave(object sender, EventArgs e)
        {
            // A parse failure resets the box to 0.00, which keeps the later double.Parse calls in
            // descripcionPromocion and guardar from throwing. Valid text is shown with group
            // separators and two decimals; for example, 1234.5 becomes 1,234.50 in a culture that
            // uses commas. double.Parse accepts group separators by default, so that text reads
            // back as 1234.5.
            if (!double.TryParse(txtCantidadProductoBase.Text.Trim(), out validaCantidad))
            {
                txtCantidadProductoBase.Text = "0.00";
            }
            else
            {
                txtCantidadProductoBase.Text = double.Parse(txtCantidadProductoBase.Text).ToString("N");
            }
            descripcionPromocion();
        }

        private void txtCantidadProductoPromocion_Leave(object sender, EventArgs e)
        {
            // Same reset-or-format rule as the base quantity box, applied to the gift quantity.
            if (!double.TryParse(txtCantidadProductoPromocion.Text.Trim(), out validaCantidad))
            {
                txtCantidadProductoPromocion.Text = "0.00";
            }
            else
            {
                txtCantidadProductoPromocion.Text = double.Parse(txtCantidadProductoPromocion.Text).ToString("N");
            }
            descripcionPromocion();
        }

        /// <summary>
        /// Each case reads the Tag and the quantity boxes with long.Parse and double.Parse. It
        /// therefore depends on limpiar, the type handler and the Leave handlers always leaving
        /// numeric text there. When a case's conditions are not met, the label stays empty.
        /// </summary>
        private void descripcionPromocion()
        {
            lblDescripcionLarga.Text = "";
            // The long text is rebuilt from scratch whenever a quantity, amount or product
            // changes. It is what gets saved as descripcionLarga, and the save check rejects it
            // when empty. So a promotion can only be saved once its case here has produced text.
            switch ((TipoPromocion)cboTipoPromocion.SelectedValue)
            {
                /*Compra paquete de 12 huevos y te regalamos  un paquete de 6  ==>  18 x Compra paquete de 12 huevos en [HUE02]-[Huevo Rojo caja de 12 piezas]*/
                case TipoPromocion.COMPRA_X_TE_DAMOS_Y:
                    // Tag holds the product id as text, and "0" means no product chosen. Both
                    // quantities must be at least 1 before any text is shown.
                    if (long.Parse(txtProductoBase.Tag.ToString()) > 0 && double.Parse(txtCantidadProductoBase.Text.ToString()) >= 1 && double.Parse(txtCantidadProductoPromocion.Text.ToString()) >= 1)
                    {
                        // Argument 3 is the total the customer takes home. With a base of 12.00
                        // and a gift of 6.00 it shows 18.00.
                        lblDescripcionLarga.Text = string.Format("Compras {0} y te regalamos {2}  ==>  {3} x {0} en [{1}]-[{4}]", txtCantidadProductoBase.Text,
                                                                                                                        txtCodigoProductoBase.Text,
                                                                                                                        txtCantidadProductoPromocion.Text,
                                                                                                                        (double.Parse(txtCantidadProductoBase.Text) + double.Parse(txtCantidadProductoPromocion.Text)).ToString("N") ,
                                                                                                                        txtProductoBase.Text);
                    }
                    // Example: base 12.00 and gift 6.00 of product HUE02 give "Compras 12.00 y te
                    // regalamos 6.00 ==> 18.00 x 12.00 en [HUE02]-[...]". The gift product is not
                    // named, because buscarProductoBase copies the base product into it for this
                    // type.
                    break;
                    /*Promoción de 10% de descuento en producto cuando compres 12 huevos*/
                case TipoPromocion.PORCENTAJE_EN_COMPRA:
                    // For this type the percentage is typed in txtPorcentajePromocion, and the
                    // minimum quantity is typed in txtCantidadBase.
                    if (long.Parse(txtProductoBase.Tag.ToString()) > 0 && double.Parse(txtPorcentajePromocion.Text.ToString()) > 0)
                    {
                        // This case does not check the minimum quantity; validaciones rejects a
                        // zero minimum separately.
                        string txtUnidades = "unidades";
                        // Singular wording only when the minimum quantity is exactly 1.
                        if (double.Parse(txtCantidadBase.Text) == 1)
                        {
                            txtUnidades = "unidad";
                        }
                        // The percentage goes through double.Parse, so 10.00 prints as "10"; a
                        // minimum of 12.00 ends the text with "comprando al menos 12.00 unidades".
                        lblDescripcionLarga.Text = string.Format("{0} % de descuento en [{1}]-[{2}] comprando al menos {3} {4}", double.Parse(txtPorcentajePromocion.Text),
                                                                                                                        txtCodigoProductoBase.Text,
                                                                                                                        txtProductoBase.Text,
                                                                                                                        txtCantidadBase.Text,
                                                                                                                        txtUnidades);
                    }
                    break;
                // Both quantities must reach 1, as in the buy-and-get case; a gift quantity of
                // 0.50 leaves the text empty.
                case TipoPromocion.REGALAME_BASE:
                    /*Compra paquete de 12 huevos y te damos un kilo de jamon Gratis       ==>  Compra 12 x Compra paquete de 12 huevos en [HUE02]-[Huevo Rojo caja de 12 piezas]  y te damos  1 x un kilo de jamon en [JAM02]-[Jamon] Gratis*/
                    if ( long.Parse(txtProductoBase.Tag.ToString()) > 0 && double.Parse(txtCantidadProductoBase.Text.ToString()) >= 1 && double.Parse(txtCantidadProductoPromocion.Text.ToString()) >= 1)
                    {
                        // Comparing the id tags tells whether the gift is the same product as the
                        // base one. If it is, the product is not repeated in the text.
                        if (txtProductoBase.Tag.ToString().Equals(txtProductoPromocion.Tag.ToString()))
                        {
                            // Same product: base 12.00 and gift 1.00 give "Compras 12.00 - [code]
                            // - [name] y te damos 1.00 gratis".
                            lblDescripcionLarga.Text = string.Format("Compras {0} - [{1}] - [{2}] y te damos {3} gratis", txtCantidadProductoBase.Text,
                                                                                                                         txtCodigoProductoBase.Text,
                                                                                                                         txtProductoBase.Text,
                                                                                                                         txtCantidadProductoPromocion.Text);
                        }
                        else
                        {
                            // Different products: the gift's own code and description follow the
                            // gift quantity.
                            lblDescripcionLarga.Text = string.Format("Compras {0} - [{1}] - [{2}] y te damos {3} - [{4}] - [{5}] gratis", txtCantidadProductoBase.Text,
                                                                                                                                             txtCodigoProductoBase.Text,
                                                                                                                                             txtProductoBase.Text,
                                                                                                                                             txtCantidadProductoPromocion.Text,
                                                                                                                                             txtCodigoProductoPromocion.Text,
                                                                                                                                             txtProductoPromocion.Text);
                        }
                    }

                    break;
                case TipoPromocion.DESCUENTO:
                    /* $10.50 de descuento en producto cuando compres 12 huevos            */
                    if (long.Parse(txtProductoBase.Tag.ToString()) > 0 && double.Parse(txtPorcentajePromocion.Text.ToString()) > 0)
                    {
                        string txtUnidades = "unidades";
                        // A minimum of exactly 1.00 gives the singular "unidad"; 2.00 or 0.50 give
                        // "unidades".
                        if (double.Parse(txtCantidadBase.Text) == 1)
                        {
                            txtUnidades = "unidad";
                        }
                        // The {0:N} format always shows two decimals with the current culture's
                        // separators; for example, 10.5 becomes "$10.50".
                        lblDescripcionLarga.Text = string.Format("${0:N} de descuento en [{1}]-[{2}] comprando al menos {3} {4}", double.Parse(txtPorcentajePromocion.Text),
                                                                                                                            txtCodigoProductoBase.Text,
                                                                                                                            txtProductoBase.Text,
                                                                                                                            txtCantidadBase.Text,
                                                                                                                            txtUnidades);
                    }
                    break;
            }

        }

        private void btnNueva_Click(object sender, EventArgs e)
        {
            // Passing false also clears the promotion number, so the next save starts a fresh
            // record.
            limpiar(false);
        }

        /// <summary>
        /// When buscando is true the promotion number typed by the user is kept, so it can be
        /// looked up after the form is reset.
        /// </summary>
        private void limpiar(bool buscando)
        {
            if (!buscando)
            {
                txtConsecutivo.Text             = "";
            }
            // Clearing promocion puts the form back into "new" mode. In that mode guardar creates
            // a record, the date checks apply, and the date pickers recalculate the status.
            promocion                       = null;
            txtCodigo.Text                  = "";
            txtCodigo.Enabled               = true;
            txtDescripcion.Text             = "";
            txtDescripcion.Enabled          = true;
            // Setting the pickers can raise their ValueChanged handlers. Because promocion is
            // already null, those handlers recompute the status from the dates. The explicit
            // POR_LIBERAR assignment below then overrides that result.
            txtInicioVigencia.Value         = DateTime.Now;
            txtInicioVigencia.Enabled       = true;
            txtFinVigencia.Value            = DateTime.Now;
            txtFinVigencia.Enabled          = true;

            // Setting the type raises cboTipoPromocion_SelectedValueChanged, which clears the
            // product fields again and enables the fields that type needs.
            cboTipoPromocion.SelectedItem   = TipoPromocion.COMPRA_X_TE_DAMOS_Y;
            cboTipoPromocion.Enabled        = true;

            // New promotions start as POR_LIBERAR. validadVigencia may later change this from the
            // dates.
            cboEstatus.SelectedItem         = EstatusPromocion.POR_LIBERAR;
            cboEstatus.Enabled              = true;

            txtCodigoProductoBase.Text      = "";
            txtCodigoProductoBase.Enabled   = true;
            txtProductoBase.Text            = "";
            txtProductoBase.Tag             = "0";
            txtCantidadProductoBase.Text    = "0.00";
            // Quantity boxes stay disabled until a base product is found, so no quantity can be
            // typed against a missing product.
            txtCantidadProductoBase.Enabled = false;

            txtCodigoProductoPromocion.Text     = "";
            txtProductoPromocion.Text           = "";
            txtProductoPromocion.Tag            = "0";
            txtCantidadProductoPromocion.Text   = "0.00";
            txtCantidadProductoPromocion.Enabled= false;

            // The minimum quantity is disabled here; only the discount types turn it back on.
            txtCantidadBase.Text        = "0.00";
            txtCantidadBase.Enabled     = false;
            // Re-enabled because guardar disables it after a successful save.
            btnGuardar.Enabled          = true;

            lblDescripcionLarga.Text    = "";
            // Leaves the cursor in the first field for the next entry.
            txtCodigo.Focus();
        }

        /// <summary>
        /// A save happens only after every check passes. The wait cursor covers the call to the
        /// model.
        /// </summary>
        private void btnGuardar_Click(object sender, EventArgs e)
        {
            if (!validaciones())
            {
                return;
            }
            // The cursor is restored only after guardar returns.
            Cursor.Current = Cursors.WaitCursor;
            guardar();
            Cursor.Current = Cursors.Default;
        }

        private void guardar()
        {
            // A null promocion means a new record: only then are the creation user, date and
            // branch stamped. A loaded record gets its modification fields stamped instead.
            if (promocion == null)
            {
                promocion                   = new Promocion();
                promocion.fechaCreacion     = DateTime.Now;
                promocion.usuarioCreacion   = UsuarioLoginCache.username;
                // SelectedItem and SelectedValue return the same enum here, because the combo's
                // DataSource is a plain list of enum values with no ValueMember.
                promocion.estatus           = (EstatusPromocion) cboEstatus.SelectedItem;
                promocion.sucursalAlta      = UsuarioLoginCache.sucursalActual;
            }
            else
            {
                promocion.fechaModificacion = DateTime.Now;
                promocion.usuarioModificacion = UsuarioLoginCache.username;
                promocion.estatus           = (EstatusPromocion)cboEstatus.SelectedValue;
            }

            // Code and description are trimmed on save; validaciones has already rejected them
            // when blank.
            promocion.codigo                = txtCodigo.Text.Trim();
            promocion.descripcion           = txtDescripcion.Text.Trim();
            // The generated long text is stored as it is shown on screen.
            promocion.descripcionLarga      = lblDescripcionLarga.Text.Trim();
            promocion.inicioVigencia        = txtInicioVigencia.Value;
            promocion.finVigencia           = txtFinVigencia.Value;
            promocion.tipoPromocion         = (TipoPromocion)cboTipoPromocion.SelectedValue;
            // Only the product ids are sent. Tag "0" becomes id 0 for types that have no gift
            // product.
            promocion.productoBase          = new Producto()
                                                {
                                                    idProducto = long.Parse(txtProductoBase.Tag.ToString())
                                                };
            promocion.productoPromocion     = new Producto()
                                                {
                                                    idProducto = long.Parse(txtProductoPromocion.Tag.ToString())
                                                };
            // For the discount types, the base and gift quantity boxes were reset to 0.00 by the
            // type handler, so 0 is saved for them.
            promocion.cantidadProductoBase      = double.Parse(txtCantidadProductoBase.Text.Trim());
            promocion.cantidadProductoPromocion = double.Parse(txtCantidadProductoPromocion.Text.Trim());
            // For DESCUENTO this field receives the money amount, not a percentage.
            promocion.procentajePromocion       = double.Parse(txtPorcentajePromocion.Text.Trim()); 
            promocion.cantidadBase              = double.Parse(txtCantidadBase.Text.Trim());

            // Every save also records a branch movement so the change can be synchronised. The id
            // is 0 for a new record, which marks it as new there.
            promocion.movimientoSucursal        = movimientoSucursalInicializar(promocion.idPromocion, promocion.CODIGO_MODELO, "Promoción");


            // The model returns the record id, and a value of 0 or less means the save failed. On
            // success the number is shown and Guardar is disabled until Nuevo or a search enables
            // it again.
            long id = promocionModelo.guardar(promocion);
            if (id > 0)
            {
                // The returned id is shown in the number box, so Enter there reloads the saved
                // record.
                txtConsecutivo.Text = id.ToString();
                btnGuardar.Enabled = false;
                Mensajes.alert("La promoción se guardó correctamente.", this.Text);
            }
            else
            {
                // On failure promocion keeps the object built above, and Guardar stays enabled so
                // the user can retry.
                Mensajes.alert("La promoción no se pudo guardar, favor de intentarlo nuevamente o reportarlo.", this.Text);
            }
        }

        /// <summary>
        /// The movement is stamped LOCAL with the current user and the origin branch. codigoModelo
        /// must be numeric text, or int.Parse throws.
        /// </summary>
        private MovimientoSucursal movimientoSucursalInicializar(long idEntidad, string codigoModelo, string descripcion)
        {
            // Both creation and modification fields carry the same user and time. For a new entity
            // the description starts as "Registro de" followed by the given text.
            var movimientoSucursal = new MovimientoSucursal()
            {
                modoMovimiento = ModoMovimiento.LOCAL,
                fechaModificacion = DateTime.Now,
                usuarioModificacion = UsuarioLoginCache.username,
                usuarioCreacion = UsuarioLoginCache.username,
                fechaCreacion = DateTime.Now,
                descripcion = "Registro de " + descripcion,
                codigoModelo = int.Parse(codigoModelo),
                idEntidad = idEntidad,
                idSucursalOrigen = UsuarioLoginCache.sucursalActual.idSucursal
            };

            // A positive entity id means the record already exists, so the movement becomes an
            // update.
            if (idEntidad > 0)
            {
                // Example: editing promotion id 42 gives tipoMovimiento ACTUALIZACION and the
                // description "Modificación de Promoción". For id 0 tipoMovimiento is not set
                // here.
                movimientoSucursal.tipoMovimiento = TipoMovimiento.ACTUALIZACION;
                movimientoSucursal.descripcion = "Modificación de " + descripcion;
            }
            return movimientoSucursal;
        }


        /// <summary>
        /// Every failed rule is collected into one message, so the user sees all problems at once.
        /// The method returns false if any rule failed.
        /// </summary>
        private bool validaciones()
        {
            // Starts true and turns false only at the end, when the message builder holds at least
            // one line.
            var validaciones = true;
            var mensaje = new System.Text.StringBuilder();
            if (txtCodigo.Text.Trim().Length == 0)
            {
                mensaje.Append("==>El código para la promoción.\n");
            }

            if (txtDescripcion.Text.Trim().Length == 0)
            {
                mensaje.Append("==>Una descripción.\n");
            }

            // The long text is empty whenever descripcionPromocion's conditions failed. For
            // example, a base quantity of 0.50 in the buy-and-get type passes the zero check below
            // but yields no text, so the promotion is rejected here.
            if (lblDescripcionLarga.Text.Trim().Length == 0)
            {
                mensaje.Append("==>Una descripción larga.\n");
            }

            // Dates are only checked for new promotions. A loaded one keeps its stored dates, and
            // its pickers are disabled.
            if (promocion == null)
            {
                // Dates are compared as yyyyMMdd integers. This compares whole days and ignores
                // the time of day: a later day always gives a larger number, because the digits
                // run year, month, day. A start date of today is accepted.
                if (int.Parse(txtInicioVigencia.Value.ToString("yyyyMMdd")) < int.Parse(DateTime.Now.ToString("yyyyMMdd")))
                {
                    mensaje.Append("==>La fecha inicio debe ser mayor o igual a la fecha Actual.\n");
                }

                // A start equal to the end is accepted, which gives a one-day promotion.
                if (int.Parse(txtInicioVigencia.Value.ToString("yyyyMMdd")) > int.Parse(txtFinVigencia.Value.ToString("yyyyMMdd")))
                {
                    mensaje.Append("==>La fecha fin debe ser mayor a la fecha inicio.\n");
                }
            }

            // Tag "0" is the no-product marker set by limpiar and the type handler.
            if (long.Parse(txtProductoBase.Tag.ToString()) == 0)
            {
                mensaje.Append("==>El Producto base.\n");
            }
            else
            {
                // A clash is another promotion that is neither cancelled nor finished, is in force
                // today, has the same type and the same base product, and is not the record being
                // edited. Promotions of other types on the same product do not clash.
                promociones = promocionModelo.buscarPromocionProducto(long.Parse(txtProductoBase.Tag.ToString())).Where(x =>
                                                                                                          x.estatus != EstatusPromocion.CANCELADO &&
                                                                                                          x.estatus != EstatusPromocion.FINALIZADO &&
                                                                                                          int.Parse(DateTime.Now.ToString("yyyyMMdd")) >= int.Parse(x.inicioVigencia.ToString("yyyyMMdd")) &&
                                                                                                          int.Parse(DateTime.Now.ToString("yyyyMMdd")) <= int.Parse(x.finVigencia.ToString("yyyyMMdd"))&&
                                                                                                          x.tipoPromocion == (TipoPromocion)cboTipoPromocion.SelectedItem &&
                                                                                                          x.productoBase.idProducto.ToString().Equals( txtProductoBase.Tag.ToString() )&&
                                                                                                          (promocion == null || x.idPromocion != promocion.idPromocion));
                if (promociones != null && promociones.Count() > 0)
                {
                    mensaje.Append(string.Format("==>Se tienen {0} promociones vigentes para el producto {1}.\n", promociones.Count() , txtProductoBase.Text) );
                }
            }

            // Only the types with a gift product need a second product. Percentage and fixed
            // discount apply to the base product alone.
            if( (TipoPromocion)cboTipoPromocion.SelectedItem != TipoPromocion.PORCENTAJE_EN_COMPRA && 
                (TipoPromocion)cboTipoPromocion.SelectedItem != TipoPromocion.DESCUENTO)
            {
                if (long.Parse(txtProductoPromocion.Tag.ToString()) == 0)
                {
                    mensaje.Append("==>El Producto para la promoción.\n");
                }
            }

            // Gift types need a base quantity. Discount types need instead a positive amount in
            // txtPorcentajePromocion and a positive minimum quantity.
            if ((TipoPromocion)cboTipoPromocion.SelectedItem != TipoPromocion.PORCENTAJE_EN_COMPRA && 
                (TipoPromocion)cboTipoPromocion.SelectedItem != TipoPromocion.DESCUENTO)
            {
                // Only a base quantity of exactly zero is caught here. Values between 0 and 1 are
                // caught through the empty long text instead.
                if (double.Parse(txtCantidadProductoBase.Text.Trim()) == 0)
                {
                    mensaje.Append("==>Una cantidad para el producto Base.\n");
                }
            }
            else
            {
                // For DESCUENTO the same box holds a money amount, so the rule is only that it is
                // above zero; no upper limit is checked for either type.
                if (double.Parse(txtPorcentajePromocion.Text.Trim()) <= 0)
                {
                    mensaje.Append("==>Un porcentaje válido y mayor a Cero.\n");
                }

                if (double.Parse(txtCantidadBase.Text.Trim()) <= 0)
                {
                    mensaje.Append("==>Una cantidad base válida y mayor a Cero.\n");
                }
            }

            // The builder is empty only when every rule passed, so its length decides the result.
            if (mensaje.ToString().Trim().Length > 0)
            {
                // All problems appear in one dialog, each on its own line.
                MessageBox.Show("Favor de especificar/validar lo siguiente:\n\n" + mensaje.ToString(), this.Text);
                validaciones = false;
            }
            return validaciones;
        }

        private void txtConsecutivo_KeyPress(object sender, KeyPressEventArgs e)
        {
            Utils.soloNumeros(txtConsecutivo, e);
        }

        private void txtConsecutivo_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyData includes modifier keys, so only a plain Enter matches; Shift+Enter does
            // nothing.
            int consecutivo = 0;
            // A lookup runs only on Enter and only for a number that fits in an int. Any other
            // input does nothing.
            if (e.KeyData == Keys.Return && int.TryParse(txtConsecutivo.Text, out consecutivo))
            {
                // Numbers typed beyond the int range fail TryParse and are ignored.
                buscarPromocion(consecutivo);
            }
        }

        private void buscarPromocion(int consecutivo)
        {
            // The form is reset before loading but the typed number is kept. If nothing is found
            // the form stays blank in "new" mode.
            limpiar(true);
            // A null result means no promotion has that number. promocion then stays null, keeping
            // the form in new mode.
            promocion = promocionModelo.buscarPromocion(consecutivo);
            if (promocion != null)
            {
                txtCodigo.Text                      = promocion.codigo;
                txtDescripcion.Text                 = promocion.descripcion;
                // The pickers' ValueChanged handlers see a non-null promocion here, so they do not
                // overwrite the status.
                txtInicioVigencia.Value             = promocion.inicioVigencia;
                txtFinVigencia.Value                = promocion.finVigencia;

                // The type must be set before the product fields. Its change handler clears those
                // fields, so setting it afterwards would wipe the loaded products.
                cboTipoPromocion.SelectedItem       = promocion.tipoPromocion;

                // These product fields are filled after the type has been set, so the type
                // handler's reset does not clear them.
                txtCodigoProductoBase.Text          = promocion.productoBase.codigoInterno;
                txtProductoBase.Text                = promocion.productoBase.descripcion;
                txtProductoBase.Tag                 = promocion.productoBase.idProducto.ToString();
                // Quantities are shown in the same N format that the Leave handlers produce.
                txtCantidadProductoBase.Text        = promocion.cantidadProductoBase.ToString("N");
                
                txtCodigoProductoPromocion.Text     = promocion.productoPromocion.codigoInterno;
                txtProductoPromocion.Text           = promocion.productoPromocion.descripcion;
                txtProductoPromocion.Tag            = promocion.productoPromocion.idProducto.ToString();
                txtCantidadProductoPromocion.Text   = promocion.cantidadProductoPromocion.ToString("N");

                txtCantidadBase.Text                = promocion.cantidadBase.ToString("N");

                // The code, description, type, base product, dates and minimum quantity are locked
                // on an existing promotion. Only the status and the quantities remain editable.
                cboTipoPromocion.Enabled            = false;
                txtCodigo.Enabled                   = false;
                txtDescripcion.Enabled              = false;
                txtCodigoProductoBase.Enabled       = false;
                // Enabled even if a previous save disabled it; the status check below may disable
                // it again.
                btnGuardar.Enabled                  = true;
                txtInicioVigencia.Enabled           = false;
                txtFinVigencia.Enabled              = false;
                txtCantidadBase.Enabled             = false;

                // Filled only after the type was set, because the type handler resets this box to
                // 0.00.
                txtPorcentajePromocion.Text         = promocion.procentajePromocion.ToString("N");
                // Status is first derived from the stored dates, then overwritten just below by
                // the stored status. The stored value is what the user sees.
                validadVigencia();

                cboEstatus.SelectedItem             = promocion.estatus;

                // Finished or cancelled promotions are read-only. Both saving and changing their
                // status are blocked.
                if (promocion.estatus == EstatusPromocion.FINALIZADO || promocion.estatus == EstatusPromocion.CANCELADO)
                {
                    // Disabling Guardar also stops validaciones and guardar from running for these
                    // records.
                    btnGuardar.Enabled              = false;
                    cboEstatus.Enabled              = false;
                }

                // Rebuilding the long text here also refills lblDescripcionLarga, which the save
                // check requires.
                descripcionPromocion();
            }
            else
            {
                Mensajes.alert("La promoción especificada no se encuentró.", this.Text);
            }
        }

        private void txtCodigoBase_KeyDown(object sender, KeyEventArgs e)
        {
            // Only a plain Enter starts the lookup, using the trimmed code.
            if (e.KeyData == Keys.Return)
            {
                buscarProductoBase(txtCodigoProductoBase.Text.Trim());
            }
        }
        private void txtCodigoPromocion_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
            {
                // Same as the base code box, for the gift product.
                buscarProductoPromocion(txtCodigoProductoPromocion.Text.Trim());
            }
        }

        /// <summary>
        /// Finding the base product enables only the inputs its promotion type uses. An unknown
        /// code leaves the current product untouched.
        /// </summary>
        private void buscarProductoBase(string codigoInterno)
        {
            // A null result means the code was not found; the existing product and its Tag stay as
            // they were.
            var producto = productoModelo.productoVenta(codigoInterno);
            if (producto != null)
            {
                // The base quantity box is enabled for every type, although the discount types
                // keep it hidden behind the amount box.
                txtCantidadProductoBase.Enabled     = true;
                txtProductoBase.Text                = producto.descripcion;
                txtProductoBase.Tag                 = producto.idProducto.ToString();
                switch((TipoPromocion)cboTipoPromocion.SelectedValue)
                {
                    // In this type the gift is the same product as the base one. It is copied over
                    // so the user never types it twice.
                    case TipoPromocion.COMPRA_X_TE_DAMOS_Y:
                        // The code typed in the base box is copied as entered, together with the
                        // base product's id, so the two Tags compare equal.
                        txtCodigoProductoPromocion.Text     = codigoInterno;
                        txtProductoPromocion.Text           = producto.descripcion;
                        txtProductoPromocion.Tag            = producto.idProducto.ToString();
                        txtCantidadProductoPromocion.Enabled= true;
                        break;
                    case TipoPromocion.PORCENTAJE_EN_COMPRA:
                        txtPorcentajePromocion.Enabled      = true;
                        break;
                    // For this type the gift product is chosen separately, so its code box is
                    // opened here.
                    case TipoPromocion.REGALAME_BASE:
                        txtCodigoProductoPromocion.Enabled  = true;
                        break;
                    case TipoPromocion.DESCUENTO:
                        txtPorcentajePromocion.Enabled      = true;
                        break;
                }
                // The text is rebuilt here, so the label reflects the product as soon as it is
                // found.
                descripcionPromocion();
                
            }
            else
            {
                Mensajes.alert("El codigo no se encontró.", this.Text);
            }
        }
        private void buscarProductoPromocion(string codigoInterno)
        {
            // Updates only the description and id; the typed code stays in its box as entered.
            var producto = productoModelo.productoVenta(codigoInterno);
            if (producto != null)
            {
                txtProductoPromocion.Text           = producto.descripcion;
                txtProductoPromocion.Tag            = producto.idProducto.ToString();
                // The gift quantity box becomes usable only once a gift product exists.
                txtCantidadProductoPromocion.Enabled= true;
                descripcionPromocion();
            }
            else
            {
                Mensajes.alert("El codigo no se encontró.", this.Text);
            }
        }

        /// <summary>
        /// The combos must be filled before the status is derived, because validadVigencia selects
        /// an item in cboEstatus.
        /// </summary>
        private void frmPromociones_Load(object sender, EventArgs e)
        {
            // Filling the type combo selects its first item. That raises
            // cboTipoPromocion_SelectedValueChanged, which prepares that type's fields before the
            // status is derived.
            cargarCombos();
            validadVigencia();
        }

        /// <summary>
        /// The status follows today's date: in range gives VIGENTE, past the end gives FINALIZADO,
        /// before the start gives POR_LIBERAR. Whole days are compared through yyyyMMdd integers.
        /// </summary>
        private void validadVigencia()
        {
            int inicioVigencia  = int.Parse(txtInicioVigencia.Value.ToString("yyyyMMdd"));
            int finVigencia     = int.Parse(txtFinVigencia.Value.ToString("yyyyMMdd"));
            int fechaActual     = int.Parse(DateTime.Now.ToString("yyyyMMdd"));

            // Every date combination reaches one branch. Even with the start after the end, today
            // is either past the end, giving FINALIZADO, or before the start, giving POR_LIBERAR.
            if (fechaActual >= inicioVigencia && fechaActual <= finVigencia)
            {
                cboEstatus.SelectedItem = EstatusPromocion.VIGENTE;
            }
            else if (finVigencia < fechaActual)
            {
                cboEstatus.SelectedItem = EstatusPromocion.FINALIZADO;
            }
            else if (inicioVigencia > fechaActual)
            {
                cboEstatus.SelectedItem = EstatusPromocion.POR_LIBERAR;
            }
        }

        /// <summary>
        /// Distinct drops repeated values if two enum names share one. Both combos bind to plain
        /// enum lists, so SelectedItem and SelectedValue each return the enum value.
        /// </summary>
        private void cargarCombos()
        {
            // The -1 type value is left out of the list. For status, any negative value is left
            // out.
            cboTipoPromocion.DataSource = Enum.GetValues(typeof(TipoPromocion))
                                                            .OfType<TipoPromocion>().Distinct().Where(x => (int)x != -1)
                                                            .ToList();
            // Keeping only values of 0 and above hides every negative status.
            cboEstatus.DataSource       = Enum.GetValues(typeof(EstatusPromocion))
                                                            .OfType<EstatusPromocion>().Where(x => (int)x >= 0)
                                                            .ToList();
        }
        #endregion

        /// <summary>
        /// Each type gives different meanings to the quantity boxes, so all product and amount
        /// fields are reset here. The type's own fields are then re-enabled.
        /// </summary>
        private void cboTipoPromocion_SelectedValueChanged(object sender, EventArgs e)
        {
            // Every box whose meaning depends on the type is cleared, and the gift Tag goes back
            // to "0". A gift chosen for one type therefore never carries over to another.
            txtCantidadBase.Enabled                 = false;
            txtProductoPromocion.Text               = "";
            txtProductoPromocion.Tag                = "0";
            txtCodigoProductoPromocion.Text         = "";

            txtCantidadProductoPromocion.Text       = "0.00";
            txtCantidadProductoBase.Text            = "0.00";
            txtPorcentajePromocion.Text             = "0.00";

            txtCantidadProductoBase.Enabled         = false;
            txtPorcentajePromocion.Enabled          = false;
            txtCodigoProductoPromocion.Enabled      = false;
            txtCantidadProductoPromocion.Enabled    = false;

            // txtPorcentajePromocion and txtCantidadProductoBase share the same spot on the form.
            // Only one of them is visible at a time.
            txtPorcentajePromocion.Visible          = false;

            // The gift types show the base quantity box and its default caption; the two discount
            // cases below swap them.
            txtCantidadProductoBase.Visible         = true;
            lblCantidadProductoBase.Text            = "C. Base";

            // The old long text no longer matches the new type, so it is cleared until
            // descripcionPromocion runs again.
            lblDescripcionLarga.Text                = "";


            txtCodigoProductoBase.Text              = "";
            txtProductoBase.Text                    = "";
            // The base product is cleared too, so the user has to look it up again under the new
            // type.
            txtProductoBase.Tag                     = "0";

            switch ((TipoPromocion)cboTipoPromocion.SelectedValue)
            {
                // The base quantity opens at once; the gift quantity waits until
                // buscarProductoBase copies the product over.
                case TipoPromocion.COMPRA_X_TE_DAMOS_Y:
                    txtCantidadProductoBase.Enabled     = true;
                    break;
                // The percentage and discount types show the amount box in place of the base
                // quantity, and they enable the minimum quantity.
                case TipoPromocion.PORCENTAJE_EN_COMPRA:
                    txtPorcentajePromocion.Visible      = true;
                    txtCantidadProductoBase.Visible     = false;
                    lblCantidadProductoBase.Text        = "% Base";
                    txtCantidadBase.Enabled             = true;
                    break;
                // Nothing is enabled yet. buscarProductoBase opens the gift code box once a base
                // product is found.
                case TipoPromocion.REGALAME_BASE:
                    break;
                case TipoPromocion.DESCUENTO:
                    txtPorcentajePromocion.Visible      = true;
                    txtCantidadProductoBase.Visible     = false;
                    lblCantidadProductoBase.Text        = "Desc. Base";
                    txtCantidadBase.Enabled             = true;
                    break;
            }
            // Focus moves to the base product code, the next field the user has to fill.
            txtCodigoProductoBase.Focus();
        }

        private void txtPorcentajePromocion_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Same key filtering as the quantity boxes, whether the box holds a percentage or an
            // amount.
            Utils.soloNumerosDecimal(txtPorcentajePromocion, e);
        }

        /// <summary>
        /// Leaving the box with text that does not parse resets it to 0.00. Valid text is
        /// reformatted with two decimals, then the long text is refreshed.
        /// </summary>
        private void txtPorcentajePromocion_Leave(object sender, EventArgs e)
        {
            if (!double.TryParse(txtPorcentajePromocion.Text.Trim(), out validaCantidad))
            {
                txtPorcentajePromocion.Text = "0.00";
            }
            else
            {
                txtPorcentajePromocion.Text = double.Parse(txtPorcentajePromocion.Text).ToString("N");
            }
            descripcionPromocion();
        }

        private void txtInicioVigencia_ValueChanged(object sender, EventArgs e)
        {
            // Dates recalculate the status only for a new promotion. When loading a stored one,
            // the saved status must not be overwritten.
            if (promocion == null)
            {
                validadVigencia();
            }
        }

        private void txtFinVigencia_ValueChanged(object sender, EventArgs e)
        {
            // Same rule as the start date: only a new promotion has its status recalculated.
            if (promocion == null)
            {
                validadVigencia();
            }
        }

        private void txtCantidadBase_KeyPress(object sender, KeyPressEventArgs e)
        {
            // The minimum quantity accepts decimals, so a value such as 0.50 is possible.
            Utils.soloNumerosDecimal(txtCantidadBase, e);
        }

        private void txtCantidadBase_Leave(object sender, EventArgs e)
        {
            // The long text is refreshed afterwards, which also switches between "unidad" and
            // "unidades".
            if (!double.TryParse(txtCantidadBase.Text.Trim(), out validaCantidad))
            {
                txtCantidadBase.Text = "0.00";
            }
            else
            {
                txtCantidadBase.Text = double.Parse(txtCantidadBase.Text).ToString("N");
            }
            descripcionPromocion();
        }

        protected override void Dispose(bool disposing)
        {
            // Only the designer container is released here; the controls themselves are disposed
            // through the base form.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates, places and wires every control. Both product Tags start as "0", so the parsing
        /// in descripcionPromocion and validaciones works before any lookup. txtPorcentajePromocion
        /// occupies the same position as txtCantidadProductoBase and starts hidden.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmPromociones));
            this.txtDescripcion = new TextBox();
            this.cboTipoPromocion = new ComboBox();
            this.lblTipo = new Label();
            this.lblDescripcion = new Label();
            this.lblInicioVigencia = new Label();
            this.txtInicioVigencia = new DateTimePicker();
            this.lblFinVigencia = new Label();
            this.txtFinVigencia = new DateTimePicker();
            this.txtProductoBase = new TextBox();
            this.lblProductoBase = new Label();
            this.txtProductoPromocion = new TextBox();
            this.lblProductoPromocion = new Label();
            this.txtCantidadProductoBase = new TextBox();
            this.txtCantidadProductoPromocion = new TextBox();
            this.cboEstatus = new ComboBox();
            this.lblEstatus = new Label();
            this.layoutBotones = new FlowLayoutPanel();
            this.btnNueva = new Button();
            this.btnGuardar = new Button();
            this.lblCodigo = new Label();
            this.txtCodigo = new TextBox();
            this.txtConsecutivo = new TextBox();
            this.lblFechaCreacion = new Label();
            this.txtCodigoProductoBase = new TextBox();
            this.txtCodigoProductoPromocion = new TextBox();
            this.lblCantidadProductoBase = new Label();
            this.lblCantidadPromocion = new Label();
            this.txtPorcentajePromocion = new TextBox();
            this.lblDescripcionLarga = new Label();
            this.txtCantidadBase = new TextBox();
            this.lblCantidad = new Label();
            this.layoutBotones.SuspendLayout();
            this.SuspendLayout();
            // 
            // txtDescripcion
            // 
            this.txtDescripcion.BackColor = SystemColors.Control;
            this.txtDescripcion.Font = new Font("Microsoft Sans Serif", 14.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.txtDescripcion.Location = new Point(181, 104);
            this.txtDescripcion.MaxLength = 100;
            this.txtDescripcion.Name = "txtDescripcion";
            this.txtDescripcion.Size = new Size(603, 29);
            this.txtDescripcion.TabIndex = 1;
            // 
            // cboTipoPromocion
            // 
            this.cboTipoPromocion.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboTipoPromocion.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.cboTipoPromocion.FormattingEnabled = true;
            this.cboTipoPromocion.Location = new Point(353, 164);
            this.cboTipoPromocion.Name = "cboTipoPromocion";
            this.cboTipoPromocion.Size = new Size(240, 28);
            this.cboTipoPromocion.TabIndex = 5;
            this.cboTipoPromocion.SelectedValueChanged += new EventHandler(this.cboTipoPromocion_SelectedValueChanged);
            // 
            // lblTipo
            // 
            this.lblTipo.AutoSize = true;
            this.lblTipo.BackColor = Color.Transparent;
            this.lblTipo.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblTipo.Location = new Point(349, 142);
            this.lblTipo.Name = "lblTipo";
            this.lblTipo.Size = new Size(132, 20);
            this.lblTipo.TabIndex = 97;
            this.lblTipo.Text = "Tipo Promoción";
            // 
            // lblDescripcion
            // 
            this.lblDescripcion.AutoSize = true;
            this.lblDescripcion.BackColor = Color.Transparent;
            this.lblDescripcion.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblDescripcion.Location = new Point(177, 79);
            this.lblDescripcion.Name = "lblDescripcion";
            this.lblDescripcion.Size = new Size(103, 20);
            this.lblDescripcion.TabIndex = 96;
            this.lblDescripcion.Text = "Descripción";
            // 
            // lblInicioVigencia
            // 
            this.lblInicioVigencia.AutoSize = true;
            this.lblInicioVigencia.BackColor = Color.Transparent;
            this.lblInicioVigencia.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblInicioVigencia.Location = new Point(5, 142);
            this.lblInicioVigencia.Name = "lblInicioVigencia";
            this.lblInicioVigencia.Size = new Size(122, 20);
            this.lblInicioVigencia.TabIndex = 99;
            this.lblInicioVigencia.Text = "Inicio vigencia";
            // 
            // txtInicioVigencia
            // 
            this.txtInicioVigencia.CustomFormat = "dd/MM/yyyy";
            this.txtInicioVigencia.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.txtInicioVigencia.Format = DateTimePickerFormat.Custom;
            this.txtInicioVigencia.Location = new Point(9, 165);
            this.txtInicioVigencia.Name = "txtInicioVigencia";
            this.txtInicioVigencia.Size = new Size(160, 26);
            this.txtInicioVigencia.TabIndex = 3;
            this.txtInicioVigencia.ValueChanged += new EventHandler(this.txtInicioVigencia_ValueChanged);
            // 
            // lblFinVigencia
            // 
            this.lblFinVigencia.AutoSize = true;
            this.lblFinVigencia.BackColor = Color.Transparent;
            this.lblFinVigencia.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblFinVigencia.Location = new Point(177, 142);
            this.lblFinVigencia.Name = "lblFinVigencia";
            this.lblFinVigencia.Size = new Size(104, 20);
            this.lblFinVigencia.TabIndex = 101;
            this.lblFinVigencia.Text = "Fin vigencia";
            // 
            // txtFinVigencia
            // 
            this.txtFinVigencia.CustomFormat = "dd/MM/yyyy";
            this.txtFinVigencia.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.txtFinVigencia.Format = DateTimePickerFormat.Custom;
            this.txtFinVigencia.Location = new Point(181, 165);
            this.txtFinVigencia.Name = "txtFinVigencia";
            this.txtFinVigencia.Size = new Size(160, 26);
            this.txtFinVigencia.TabIndex = 4;
            this.txtFinVigencia.ValueChanged += new EventHandler(this.txtFinVigencia_ValueChanged);
            // 
            // txtProductoBase
            // 
            this.txtProductoBase.BackColor = SystemColors.Control;
            this.txtProductoBase.Font = new Font("Microsoft Sans Serif", 14.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.txtProductoBase.Location = new Point(121, 226);
            this.txtProductoBase.MaxLength = 100;
            this.txtProductoBase.Name = "txtProductoBase";
            this.txtProductoBase.ReadOnly = true;
            this.txtProductoBase.Size = new Size(460, 29);
            this.txtProductoBase.TabIndex = 7;
            this.txtProductoBase.TabStop = false;
            this.txtProductoBase.Tag = "0";
            // 
            // lblProductoBase
            // 
            this.lblProductoBase.AutoSize = true;
            this.lblProductoBase.BackColor = Color.Transparent;
            this.lblProductoBase.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblProductoBase.Location = new Point(5, 202);
            this.lblProductoBase.Name = "lblProductoBase";
            this.lblProductoBase.Size = new Size(127, 20);
            this.lblProductoBase.TabIndex = 103;
            this.lblProductoBase.Text = "Producto Base";
            // 
            // txtProductoPromocion
            // 
            this.txtProductoPromocion.BackColor = SystemColors.Control;
            this.txtProductoPromocion.Font = new Font("Microsoft Sans Serif", 14.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.txtProductoPromocion.Location = new Point(121, 286);
            this.txtProductoPromocion.MaxLength = 100;
            this.txtProductoPromocion.Name = "txtProductoPromocion";
            this.txtProductoPromocion.ReadOnly = true;
            this.txtProductoPromocion.Size = new Size(543, 29);
            this.txtProductoPromocion.TabIndex = 10;
            this.txtProductoPromocion.TabStop = false;
            this.txtProductoPromocion.Tag = "0";
            // 
            // lblProductoPromocion
            // 
            this.lblProductoPromocion.AutoSize = true;
            this.lblProductoPromocion.BackColor = Color.Transparent;
            this.lblProductoPromocion.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblProductoPromocion.Location = new Point(5, 261);
            this.lblProductoPromocion.Name = "lblProductoPromocion";
            this.lblProductoPromocion.Size = new Size(170, 20);
            this.lblProductoPromocion.TabIndex = 105;
            this.lblProductoPromocion.Text = "Producto Promoción";
            // 
            // txtCantidadProductoBase
            // 
            this.txtCantidadProductoBase.BackColor = SystemColors.ControlLight;
            this.txtCantidadProductoBase.Enabled = false;
            this.txtCantidadProductoBase.Font = new Font("Microsoft Sans Serif", 14.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.txtCantidadProductoBase.Location = new Point(670, 226);
            this.txtCantidadProductoBase.MaxLength = 35;
            this.txtCantidadProductoBase.Name = "txtCantidadProductoBase";
            this.txtCantidadProductoBase.Size = new Size(114, 29);
            this.txtCantidadProductoBase.TabIndex = 8;
            this.txtCantidadProductoBase.Text = "0.00";
            this.txtCantidadProductoBase.TextAlign = HorizontalAlignment.Right;
            this.txtCantidadProductoBase.KeyPress += new KeyPressEventHandler(this.txtCantidadProductoBase_KeyPress);
            this.txtCantidadProductoBase.Leave += new EventHandler(this.txtCantidadProductoBase_Leave);
            // 
            // txtCantidadProductoPromocion
            // 
            this.txtCantidadProductoPromocion.BackColor = SystemColors.ControlLight;
            this.txtCantidadProductoPromocion.Enabled = false;
            this.txtCantidadProductoPromocion.Font = new Font("Microsoft Sans Serif", 14.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.txtCantidadProductoPromocion.Location = new Point(670, 286);
            this.txtCantidadProductoPromocion.MaxLength = 35;
            this.txtCantidadProductoPromocion.Name = "txtCantidadProductoPromocion";
            this.txtCantidadProductoPromocion.Size = new Size(114, 29);
            this.txtCantidadProductoPromocion.TabIndex = 11;
            this.txtCantidadProductoPromocion.Text = "0.00";
            this.txtCantidadProductoPromocion.TextAlign = HorizontalAlignment.Right;
            this.txtCantidadProductoPromocion.KeyPress += new KeyPressEventHandler(this.txtCantidadProductoPromocion_KeyPress);
            this.txtCantidadProductoPromocion.Leave += new EventHandler(this.txtCantidadProductoPromocion_Leave);
            // 
            // cboEstatus
            // 
            this.cboEstatus.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboEstatus.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.cboEstatus.FormattingEnabled = true;
            this.cboEstatus.Location = new Point(602, 164);
            this.cboEstatus.Name = "cboEstatus";
            this.cboEstatus.Size = new Size(182, 28);
            this.cboEstatus.TabIndex = 6;
            // 
            // lblEstatus
            // 
            this.lblEstatus.AutoSize = true;
            this.lblEstatus.BackColor = Color.Transparent;
            this.lblEstatus.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblEstatus.Location = new Point(598, 142);
            this.lblEstatus.Name = "lblEstatus";
            this.lblEstatus.Size = new Size(71, 20);
            this.lblEstatus.TabIndex = 113;
            this.lblEstatus.Text = "Estatus";
            // 
            // layoutBotones
            // 
            this.layoutBotones.Controls.Add(this.btnNueva);
            this.layoutBotones.Controls.Add(this.btnGuardar);
            this.layoutBotones.Dock = DockStyle.Top;
            this.layoutBotones.Location = new Point(0, 0);
            this.layoutBotones.Name = "layoutBotones";
            this.layoutBotones.Size = new Size(790, 47);
            this.layoutBotones.TabIndex = 147;
            // 
            // btnNueva
            // 
            this.btnNueva.Cursor = Cursors.Hand;
            this.btnNueva.Font = new Font("Arial Black", 10F, FontStyle.Bold);
            this.btnNueva.Image = ((Image)(resources.GetObject("btnNueva.Image")));
            this.btnNueva.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnNueva.Location = new Point(3, 3);
            this.btnNueva.Name = "btnNueva";
            this.btnNueva.Size = new Size(99, 39);
            this.btnNueva.TabIndex = 11;
            this.btnNueva.TabStop = false;
            this.btnNueva.Text = "&Nuevo";
            this.btnNueva.TextAlign = ContentAlignment.MiddleLeft;
            this.btnNueva.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.btnNueva.UseVisualStyleBackColor = true;
            this.btnNueva.Click += new EventHandler(this.btnNueva_Click);
            // 
            // btnGuardar
            // 
            this.btnGuardar.Cursor = Cursors.Hand;
            this.btnGuardar.Font = new Font("Arial Black", 10F, FontStyle.Bold);
            this.btnGuardar.Image = ((Image)(resources.GetObject("btnGuardar.Image")));
            this.btnGuardar.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnGuardar.Location = new Point(108, 3);
            this.btnGuardar.Name = "btnGuardar";
            this.btnGuardar.Size = new Size(109, 39);
            this.btnGuardar.TabIndex = 12;
            this.btnGuardar.TabStop = false;
            this.btnGuardar.Text = "&Guardar";
            this.btnGuardar.TextAlign = ContentAlignment.MiddleLeft;
            this.btnGuardar.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.btnGuardar.UseVisualStyleBackColor = true;
            this.btnGuardar.Click += new EventHandler(this.btnGuardar_Click);
            // 
            // lblCodigo
            // 
            this.lblCodigo.AutoSize = true;
            this.lblCodigo.BackColor = Color.Transparent;
            this.lblCodigo.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblCodigo.Location = new Point(8, 79);
            this.lblCodigo.Name = "lblCodigo";
            this.lblCodigo.Size = new Size(65, 20);
            this.lblCodigo.TabIndex = 156;
            this.lblCodigo.Text = "Código";
            // 
            // txtCodigo
            // 
            this.txtCodigo.BackColor = SystemColors.Control;
            this.txtCodigo.Font = new Font("Microsoft Sans Serif", 14.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.txtCodigo.Location = new Point(12, 104);
            this.txtCodigo.MaxLength = 8;
            this.txtCodigo.Name = "txtCodigo";
            this.txtCodigo.Size = new Size(157, 29);
            this.txtCodigo.TabIndex = 0;
            this.txtCodigo.Tag = "";
            // 
            // txtConsecutivo
            // 
            this.txtConsecutivo.BackColor = SystemColors.Control;
            this.txtConsecutivo.Font = new Font("Microsoft Sans Serif", 14.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.txtConsecutivo.Location = new Point(670, 50);
            this.txtConsecutivo.MaxLength = 8;
            this.txtConsecutivo.Name = "txtConsecutivo";
            this.txtConsecutivo.Size = new Size(114, 29);
            this.txtConsecutivo.TabIndex = 0;
            this.txtConsecutivo.TabStop = false;
            this.txtConsecutivo.Tag = "";
            this.txtConsecutivo.TextAlign = HorizontalAlignment.Center;
            this.txtConsecutivo.KeyDown += new KeyEventHandler(this.txtConsecutivo_KeyDown);
            this.txtConsecutivo.KeyPress += new KeyPressEventHandler(this.txtConsecutivo_KeyPress);
            // 
            // lblFechaCreacion
            // 
            this.lblFechaCreacion.BackColor = Color.Transparent;
            this.lblFechaCreacion.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblFechaCreacion.Location = new Point(331, 55);
            this.lblFechaCreacion.Name = "lblFechaCreacion";
            this.lblFechaCreacion.Size = new Size(184, 20);
            this.lblFechaCreacion.TabIndex = 157;
            this.lblFechaCreacion.TextAlign = ContentAlignment.MiddleRight;
            // 
            // txtCodigoProductoBase
            // 
            this.txtCodigoProductoBase.BackColor = SystemColors.Control;
            this.txtCodigoProductoBase.Font = new Font("Microsoft Sans Serif", 14.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.txtCodigoProductoBase.Location = new Point(9, 226);
            this.txtCodigoProductoBase.MaxLength = 8;
            this.txtCodigoProductoBase.Name = "txtCodigoProductoBase";
            this.txtCodigoProductoBase.Size = new Size(106, 29);
            this.txtCodigoProductoBase.TabIndex = 7;
            this.txtCodigoProductoBase.Tag = "";
            this.txtCodigoProductoBase.KeyDown += new KeyEventHandler(this.txtCodigoBase_KeyDown);
            // 
            // txtCodigoProductoPromocion
            // 
            this.txtCodigoProductoPromocion.BackColor = SystemColors.Control;
            this.txtCodigoProductoPromocion.Font = new Font("Microsoft Sans Serif", 14.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.txtCodigoProductoPromocion.Location = new Point(9, 286);
            this.txtCodigoProductoPromocion.MaxLength = 8;
            this.txtCodigoProductoPromocion.Name = "txtCodigoProductoPromocion";
            this.txtCodigoProductoPromocion.Size = new Size(106, 29);
            this.txtCodigoProductoPromocion.TabIndex = 10;
            this.txtCodigoProductoPromocion.Tag = "";
            this.txtCodigoProductoPromocion.KeyDown += new KeyEventHandler(this.txtCodigoPromocion_KeyDown);
            // 
            // lblCantidadProductoBase
            // 
            this.lblCantidadProductoBase.AutoSize = true;
            this.lblCantidadProductoBase.BackColor = Color.Transparent;
            this.lblCantidadProductoBase.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblCantidadProductoBase.Location = new Point(669, 202);
            this.lblCantidadProductoBase.Name = "lblCantidadProductoBase";
            this.lblCantidadProductoBase.Size = new Size(72, 20);
            this.lblCantidadProductoBase.TabIndex = 158;
            this.lblCantidadProductoBase.Text = "C. Base";
            // 
            // lblCantidadPromocion
            // 
            this.lblCantidadPromocion.AutoSize = true;
            this.lblCantidadPromocion.BackColor = Color.Transparent;
            this.lblCantidadPromocion.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblCantidadPromocion.Location = new Point(669, 263);
            this.lblCantidadPromocion.Name = "lblCantidadPromocion";
            this.lblCantidadPromocion.Size = new Size(115, 20);
            this.lblCantidadPromocion.TabIndex = 159;
            this.lblCantidadPromocion.Text = "C. Promoción";
            // 
            // txtPorcentajePromocion
            // 
            this.txtPorcentajePromocion.BackColor = SystemColors.ControlLight;
            this.txtPorcentajePromocion.Enabled = false;
            this.txtPorcentajePromocion.Font = new Font("Microsoft Sans Serif", 14.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.txtPorcentajePromocion.Location = new Point(670, 226);
            this.txtPorcentajePromocion.MaxLength = 35;
            this.txtPorcentajePromocion.Name = "txtPorcentajePromocion";
            this.txtPorcentajePromocion.Size = new Size(114, 29);
            this.txtPorcentajePromocion.TabIndex = 9;
            this.txtPorcentajePromocion.Text = "0.00";
            this.txtPorcentajePromocion.TextAlign = HorizontalAlignment.Right;
            this.txtPorcentajePromocion.Visible = false;
            this.txtPorcentajePromocion.KeyPress += new KeyPressEventHandler(this.txtPorcentajePromocion_KeyPress);
            this.txtPorcentajePromocion.Leave += new EventHandler(this.txtPorcentajePromocion_Leave);
            // 
            // lblDescripcionLarga
            // 
            this.lblDescripcionLarga.BackColor = Color.LightGray;
            this.lblDescripcionLarga.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblDescripcionLarga.Location = new Point(9, 327);
            this.lblDescripcionLarga.Name = "lblDescripcionLarga";
            this.lblDescripcionLarga.Size = new Size(775, 64);
            this.lblDescripcionLarga.TabIndex = 12;
            this.lblDescripcionLarga.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // txtCantidadBase
            // 
            this.txtCantidadBase.BackColor = SystemColors.ControlLight;
            this.txtCantidadBase.Enabled = false;
            this.txtCantidadBase.Font = new Font("Microsoft Sans Serif", 14.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.txtCantidadBase.Location = new Point(584, 226);
            this.txtCantidadBase.MaxLength = 35;
            this.txtCantidadBase.Name = "txtCantidadBase";
            this.txtCantidadBase.Size = new Size(80, 29);
            this.txtCantidadBase.TabIndex = 8;
            this.txtCantidadBase.Text = "0.00";
            this.txtCantidadBase.TextAlign = HorizontalAlignment.Right;
            this.txtCantidadBase.KeyPress += new KeyPressEventHandler(this.txtCantidadBase_KeyPress);
            this.txtCantidadBase.Leave += new EventHandler(this.txtCantidadBase_Leave);
            // 
            // lblCantidad
            // 
            this.lblCantidad.AutoSize = true;
            this.lblCantidad.BackColor = Color.Transparent;
            this.lblCantidad.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblCantidad.Location = new Point(583, 203);
            this.lblCantidad.Name = "lblCantidad";
            this.lblCantidad.Size = new Size(81, 20);
            this.lblCantidad.TabIndex = 164;
            this.lblCantidad.Text = "Cantidad";
            // 
            // frmPromociones
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(790, 399);
            this.Controls.Add(this.txtCantidadBase);
            this.Controls.Add(this.lblCantidad);
            this.Controls.Add(this.lblDescripcionLarga);
            this.Controls.Add(this.txtPorcentajePromocion);
            this.Controls.Add(this.lblCantidadPromocion);
            this.Controls.Add(this.lblCantidadProductoBase);
            this.Controls.Add(this.txtCodigoProductoPromocion);
            this.Controls.Add(this.txtCodigoProductoBase);
            this.Controls.Add(this.lblFechaCreacion);
            this.Controls.Add(this.txtConsecutivo);
            this.Controls.Add(this.lblCodigo);
            this.Controls.Add(this.txtCodigo);
            this.Controls.Add(this.layoutBotones);
            this.Controls.Add(this.cboEstatus);
            this.Controls.Add(this.lblEstatus);
            this.Controls.Add(this.txtCantidadProductoPromocion);
            this.Controls.Add(this.txtCantidadProductoBase);
            this.Controls.Add(this.txtProductoPromocion);
            this.Controls.Add(this.lblProductoPromocion);
            this.Controls.Add(this.txtProductoBase);
            this.Controls.Add(this.lblProductoBase);
            this.Controls.Add(this.lblFinVigencia);
            this.Controls.Add(this.txtFinVigencia);
            this.Controls.Add(this.lblInicioVigencia);
            this.Controls.Add(this.txtInicioVigencia);
            this.Controls.Add(this.txtDescripcion);
            this.Controls.Add(this.cboTipoPromocion);
            this.Controls.Add(this.lblTipo);
            this.Controls.Add(this.lblDescripcion);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "frmPromociones";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Configuración de Promociones";
            this.Load += new EventHandler(this.frmPromociones_Load);
            this.layoutBotones.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
