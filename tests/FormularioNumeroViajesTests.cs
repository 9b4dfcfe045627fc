/*
 * Saves a one-line remission of 2 pieces at 500 and copies its flow to a second trip. It then
 * opens frmNumeroViajes on trip 1 with inicializar, which does not return until the form closes. A
 * WinForms timer ticking on that form's message loop edits the grid and saves both trips before
 * closing the form. The assertion reads the split rows back from productoviajeremision.
 */
using Common.Cache;
using Common.Catalogs;
using Common.Entities;
using Common.Objetos;
using Common.ValueObjects;
using Domain.Models;
using Presentation.Formularios;
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace Pruebas
{
    /// <summary>
    /// A printed remission split into two trips in frmNumeroViajes as frmRemision opens it: a WinForms
    /// timer sends 1 of the 2 pieces on trip 1 and the rest on trip 2. Needs a display (Xvfb).
    /// </summary>
    public class FormularioNumeroViajesTests
    {
        /// <summary>
        /// Includes NonPublic so the designer's private control fields and handlers can be reached.
        /// </summary>
        private const BindingFlags Instancia = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

        public FormularioNumeroViajesTests()
        {
            BaseDatos.Preparar("remision", "productoremision", "flujoremision", "productoviajeremision", "producto", "secuencia");
            BaseDatos.Ejecutar(BaseDatos.SUCURSAL, "insert into producto (idProducto, codigoInterno, descripcion, productoReferencia, cantidadVenta) values (7,'A7','cemento',0,1)");
            UsuarioLoginCache.sucursalActual = new Sucursal { idSucursal = 1 };
            UsuarioLoginCache.username = "ANA";
        }

        [Fact]
        public void losViajesDeUnaLineaSumanLaNota()
        {
            RemisionModelo modelo = new RemisionModelo();
            long id = modelo.guardar(new Remision
            {
                accion = AccionesRemision.RegistrarRemision, tipo = new CatalogoTipoRemision { idTipo = 1 }, cliente = new Cliente { idCliente = 5 }, domicilio = new Domicilio { idDomicilio = 6 },
                sucursal = new Sucursal { idSucursal = 1 }, recibe = "", atiende = "", comentarios = "", usuarioPago = "", usuarioCreacion = "ANA", motivoCancelacion = "", llaveComprobante = "",
                usuarioCancelacion = "", fechaEntrega = DateTime.Today, entrega = DateTime.Today, fechaCreacion = DateTime.Now, total = 1000, iva = 137.93,
                productosRemision = new List<ProductoRemision> { new ProductoRemision { idProducto = 7, cantidad = 2, precio = 500, importe = 1000, iva = 137.93, subtotal = 862.07, total = 1000 } }
            }).idRemision;
            // Adds the flow row for trip 2, which gives dgvFlujos the two rows the timer selects.
            modelo.replicarFlujo(new FlujoRemision { idRemision = id, numeroViaje = 2 });
            Remision remision = modelo.buscar(new RemisionDTO { idRemision = id, numeroViaje = 1 });

            frmNumeroViajes viajes = new frmNumeroViajes();
            DataGridView flujos = (DataGridView)typeof(frmNumeroViajes).GetField("dgvFlujos", Instancia).GetValue(viajes);
            DataGridView productos = (DataGridView)typeof(frmNumeroViajes).GetField("dgvProductos", Instancia).GetValue(viajes);
            Button guardar = (Button)typeof(frmNumeroViajes).GetField("btnGuardarProductos", Instancia).GetValue(viajes);
            // A Windows Forms timer raises Tick on the UI thread, so it keeps running while
            // inicializar holds the test inside the form's loop.
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                // Ticks that arrive before the form is shown are ignored; stopping the timer first
                // keeps the script from running twice.
                if (!viajes.Visible)
                    return;
                timer.Stop();
                flujos.CurrentCell = flujos.Rows[0].Cells["colNumeroViaje"];
                productos.CurrentCell = productos.Rows[0].Cells["colCantidadEnviar"];
                productos.CurrentCell.Value = "1";
                // Setting Value in code does not end an edit, so CellEndEdit is raised by hand for
                // column 3, row 0, to make the form take the 1.
                typeof(frmNumeroViajes).GetMethod("dgvProductos_CellEndEdit", Instancia).Invoke(viajes, new object[] { productos, new DataGridViewCellEventArgs(3, 0) });
                guardar.PerformClick();
                // Selecting trip 2 and saving again sends the remaining piece on that trip.
                flujos.CurrentCell = flujos.Rows[1].Cells["colNumeroViaje"];
                guardar.PerformClick();
                viajes.Close();
            };
            timer.Start();
            viajes.inicializar(remision, new DatosViajeDTO { vieneDeEnvio = false }, null);
            timer.Dispose();

            // Expects two rows whose importe adds up to the note's 1000 and whose iva, rounded to
            // cents, adds back to 137.93. Adding 0e0 makes the sums doubles, so concat prints 1000
            // instead of a fixed-scale decimal.
            Assert.Equal("2,1000,137.93", BaseDatos.Valor(BaseDatos.SUCURSAL, "select concat(count(*),',',sum(importe)+0e0,',',round(sum(iva),2)+0e0) from productoviajeremision where idRemisionTraspaso=@p0", id));
        }
    }
}
