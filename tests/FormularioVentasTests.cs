/*
 * Exercises frmTickets, frmRemision and frmVales with two products: CEM (250, purchase 200) and
 * VAR (120.50, purchase 90), both taxed at 0.16, with the cache set to branch 1. responder answers
 * modal dialogs by calling the dialog's own handler from a timer while the action that opened it
 * waits. campo reads private controls and lists. Promotions are saved with PromocionModelo and
 * then triggered by typing a quantity into the remission grid through venderConPromocion.
 */
using Common.Cache;
using Common.Catalogs;
using Common.Entities;
using Common.ValueObjects;
using Domain.Models;
using Presentation.Formularios;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace Pruebas
{
    /// <summary>
    /// The Tickets tab's Convertir and the remission's promotions as the cashier uses them: a WinForms
    /// timer answers the modal dialog (frmConvertir, frmSeleccionarPromocion) through its own handler.
    /// Needs a display (Xvfb).
    /// </summary>
    public class FormularioVentasTests
    {
        private const BindingFlags Instancia = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

        public FormularioVentasTests()
        {
            BaseDatos.Preparar("producto", "promocion", "secuencia");
            BaseDatos.Ejecutar(BaseDatos.SUCURSAL, "insert into producto (idProducto, codigoInterno, descripcion, precioVenta, precioCompra, cantidadVenta, productoReferencia, estatus, aplicaIva, tasaCuota) values " +
                "(10,'CEM','CEMENTO',250,200,1,0,1,1,0.16),(11,'VAR','VARILLA',120.50,90,1,0,1,1,0.16)");
            UsuarioLoginCache.sucursalActual = new Sucursal { idSucursal = 1, abreviatura = "MTZ" };
            UsuarioLoginCache.username = "prueba";
            UsuarioLoginCache.permisos = new List<string> { "MNU_VENT_PEDIDO" };
        }

        // Runs accion while a timer calls the handler of the first open T dialog (with EventArgs, or the
        // given arguments).
        private static void responder<T>(string manejador, Action accion, object argumento = null) where T : Form
        {
            // The Tick handler runs on the UI thread while accion waits for the modal dialog. It
            // finds the first visible T, stops the timer so it answers only once, and calls the
            // handler with the dialog as sender.
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                T dialogo = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
                if (dialogo == null)
                    return;
                timer.Stop();
                // Without an argument the handler gets EventArgs.Empty; a KeyEventArgs for Escape,
                // for example, reaches frmConvertir_KeyDown as it is.
                typeof(T).GetMethod(manejador, Instancia).Invoke(dialogo, new[] { dialogo, argumento ?? EventArgs.Empty });
            };
            timer.Start();
            accion();
            // If no T ever shows, the timer keeps polling until it is disposed here, after accion
            // returns.
            timer.Dispose();
        }

        private static T campo<T>(object forma, string nombre)
        {
            // Looks the field up on the runtime type of forma; an unknown name makes GetField
            // return null and the cast-and-read throw.
            return (T)forma.GetType().GetField(nombre, Instancia).GetValue(forma);
        }

        [Fact]
        public void convertirAbreLaRemisionDelTipoElegidoYConEscElTicketQueda()
        {
            // The main form is given to the tickets form as iOpenerCoversion, and the assertions
            // look for the converted remission among its OwnedForms.
            using (frmPrincipal principal = new frmPrincipal())
            using (frmTickets tickets = new frmTickets { iOpenerCoversion = principal })
            {
                Action convertir = () => typeof(frmTickets).GetMethod("btnConvertir_Click", Instancia).Invoke(tickets, new object[] { tickets, EventArgs.Empty });
                // "2xCEM" leaves CEM with quantity 2 as the single entry of the ticket's products
                // list.
                tickets.buscarProducto("2xCEM", false, false);

                responder<frmConvertir>("frmConvertir_KeyDown", convertir, new KeyEventArgs(Keys.Escape));
                // Escape closes frmConvertir without opening a remission, and the ticket keeps its
                // product.
                Assert.Empty(principal.OwnedForms);
                Assert.Single(campo<List<ProductoVenta>>(tickets, "productos"));

                // Crédito is remission type 2; Cliente se lo lleva, type 4.
                foreach (var (boton, tipo) in new[] { ("btnCreditos_Click", 2), ("btnClienteSeLoLleva_Click", 4) })
                {
                    responder<frmConvertir>(boton, convertir);
                    // Exactly one remission is owned by the main form after each button, and it is
                    // disposed before the next round.
                    using (frmRemision remision = Assert.Single(principal.OwnedForms.OfType<frmRemision>()))
                    {
                        Assert.Equal(tipo, campo<ComboBox>(remision, "cboTipoRemision").SelectedValue);
                        // Cell 2 of the first row shows the quantity 2 carried over from the
                        // ticket.
                        Assert.Equal("2", campo<DataGridView>(remision, "dgvProductos").Rows[0].Cells[2].Value.ToString());
                    }
                    // Converting empties the ticket, so the product is searched again for the next
                    // button.
                    Assert.Empty(campo<List<ProductoVenta>>(tickets, "productos"));
                    tickets.buscarProducto("2xCEM", false, false);
                }
            }
        }

        [Fact]
        public void unDescuentoPorPiezaDeFrmPromocionesSeAplicaEnLaRemision()
        {
            // A DESCUENTO promotion on VAR with cantidadBase 2 and procentajePromocion 20; the
            // assertions show the 20 taken off each piece as an amount.
            new PromocionModelo().guardar(new Promocion
            {
                codigo = "P1", descripcion = "20 MENOS", descripcionLarga = "$20.00 DE DESCUENTO", inicioVigencia = DateTime.Now, finVigencia = DateTime.Now, estatus = EstatusPromocion.VIGENTE,
                tipoPromocion = TipoPromocion.DESCUENTO, productoBase = new Producto { idProducto = 11 }, productoPromocion = new Producto(), cantidadBase = 2, procentajePromocion = 20,
                sucursalAlta = UsuarioLoginCache.sucursalActual, fechaCreacion = DateTime.Now, usuarioCreacion = "prueba", fechaModificacion = DateTime.Now
            });
            using (frmRemision remision = new frmRemision
            {
                listaProductos = new List<ProductoVenta> { new ProductoModelo().productoVenta("VAR") },
                catalogoTipoRemision = new CatalogoTipoRemision { idTipo = 3 }, vieneTransformado = true
            })
            {
                DataGridView productos = venderConPromocion(remision, 3);

                // 120.50 less 20 a piece: 100.50, 60.00 off, 301.50 for the three.
                Assert.Equal(new[] { "100.50", "60.00", "301.50" }, new[] { 4, 13, 6 }.Select(c => productos.Rows[0].Cells[c].Value.ToString()));
                // The total box matches the single line's 301.50, so the discounted amount is what
                // the note charges.
                Assert.Equal("301.50", campo<TextBox>(remision, "txtTotal").Text);
            }
        }

        [Fact]
        public void elRegaloDeUnaPromocionDaSuCantidadPorJuegoCompletoConSuPrecioDeCompra()
        {
            BaseDatos.Preparar("productosucursal");
            // CEM, the gift product, gets a productosucursal row for branch 1.
            BaseDatos.Ejecutar(BaseDatos.SUCURSAL, "insert into productosucursal (idProducto, idSucursal) values (10,1)");
            // REGALAME_BASE here means that each 10 VAR sold bring 2 CEM.
            new PromocionModelo().guardar(new Promocion
            {
                codigo = "P2", descripcion = "VARILLA REGALA CEMENTO", descripcionLarga = "Compras 10 y te damos 2 gratis", inicioVigencia = DateTime.Now, finVigencia = DateTime.Now, estatus = EstatusPromocion.VIGENTE,
                tipoPromocion = TipoPromocion.REGALAME_BASE, productoBase = new Producto { idProducto = 11 }, cantidadProductoBase = 10, productoPromocion = new Producto { idProducto = 10 }, cantidadProductoPromocion = 2,
                sucursalAlta = UsuarioLoginCache.sucursalActual, fechaCreacion = DateTime.Now, usuarioCreacion = "prueba", fechaModificacion = DateTime.Now
            });
            using (frmRemision remision = new frmRemision
            {
                listaProductos = new List<ProductoVenta> { new ProductoModelo().productoVenta("VAR") },
                catalogoTipoRemision = new CatalogoTipoRemision { idTipo = 3 }, vieneTransformado = true
            })
            {
                DataGridView productos = venderConPromocion(remision, 19.6);

                // 19.6 VAR is one complete set of 10: the promotion's 2 CEM at 0.00, with CEM's purchase price where guardar reads it.
                DataGridViewCellCollection regalo = productos.Rows[1].Cells;
                Assert.Equal(new object[] { "CEM", 2.0, "0.00", 200.0 }, new object[] { regalo[1].Value, Convert.ToDouble(regalo[2].Value), regalo[4].Value, Convert.ToDouble(regalo[18].Value) });

                // Changed to 20, the gift row is replaced by one of two sets.
                venderConPromocion(remision, 20);
                // 20 divided by 10 gives two complete sets, and 2 × 2 makes the 4 CEM in the only
                // other row.
                Assert.Equal(new[] { "VAR 20", "CEM 4" }, productos.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[1].Value + " " + r.Cells[2].Value));
            }
        }

        /// <summary>Shows the remission, types its first line's quantity, ends the edit with Return and takes the promotion offered.</summary>
        private static DataGridView venderConPromocion(frmRemision remision, double cantidad)
        {
            // The form is shown non-modally so the grid can enter edit mode; column 2 of the first
            // row is the quantity cell.
            remision.Show();
            DataGridView productos = campo<DataGridView>(remision, "dgvProductos");
            productos.CurrentCell = productos.Rows[0].Cells[2];
            responder<frmSeleccionarPromocion>("btnSeleccionar_Click", () =>
            {
                // BeginEdit and the editing control's Text stand for typing. ProcessEnterKey is a
                // protected DataGridView method, reached by reflection, that commits the edit as
                // Return would. DoEvents lets the resulting messages run while responder answers
                // the promotion dialog.
                productos.BeginEdit(true);
                productos.EditingControl.Text = cantidad.ToString();
                typeof(DataGridView).GetMethod("ProcessEnterKey", Instancia).Invoke(productos, new object[] { Keys.Enter });
                Application.DoEvents();
            });
            return productos;
        }

        [Fact]
        public void unValeDeRemisionBuscaLaRemisionPorSuFolio()
        {
            BaseDatos.Preparar("remision", "vale");
            // A remission with consecutive 1 and total 1640 for branch 1; frmVales has to find it
            // by that consecutive, not by its id.
            BaseDatos.Ejecutar(BaseDatos.SUCURSAL, "insert into remision (idRemision, consecutivo, tipo, idCliente, idSucursal, total) values (420240101000000001,1,3,1,1,1640)");
            using (frmVales vales = new frmVales())
            {
                vales.Show();
                campo<ComboBox>(vales, "cboOrigen").SelectedItem = OrigenMovimientoFinanciero.REMISION;
                campo<TextBox>(vales, "txtConsecutivoElemento").Text = "1";
                typeof(frmVales).GetMethod("buscarConsecutivoOrigen", Instancia).Invoke(vales, null);
                // The origin amount is shown as 1,640.00, with a thousands separator and two
                // decimals.
                Assert.Equal("1,640.00", campo<TextBox>(vales, "txtMontoOrigen").Text);
            }
        }
    }
}
