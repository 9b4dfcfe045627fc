/*
 * Checks behaviour several screens rely on: each test seeds rows, then reads them back through a
 * model or a shown form. The constructor prepares the remission, client, address and branch tables
 * and puts branch 1, a user and two permissions into UsuarioLoginCache. Form tests reach private
 * members by reflection, and those that wait on background work pump messages until the expected
 * value appears or ten seconds pass.
 */
using Common.Cache;
using Common.Entities;
using Common.Objetos;
using Common.Utils;
using Common.ValueObjects;
using Domain.Models;
using Presentation.Formularios;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace Pruebas
{
    /// <summary>
    /// What the screens of several jobs share: the culture their dates are parsed in, the lists they reset,
    /// and the status names they list. Form tests need a display (Xvfb).
    /// </summary>
    public class ListasPantallasTests
    {
        private const BindingFlags Instancia = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

        public ListasPantallasTests()
        {
            BaseDatos.Preparar("remision", "flujoremision", "cliente", "persona", "domicilio", "colonia", "municipio", "sucursal", "remisionsucursal");
            UsuarioLoginCache.sucursalActual = new Sucursal { idSucursal = 1 };
            UsuarioLoginCache.username = "ANA";
            UsuarioLoginCache.permisos = new List<string> { "VEN_REM_GEN_REM", "VEN_FLU_ENTREGADO" };
        }

        [Fact]
        public void laFechaDelTableroDePagosSeLeeEnLaCulturaDelPrograma()
        {
            BaseDatos.Ejecutar(BaseDatos.SUCURSAL, "insert into remision (idRemision, consecutivo, tipo, total, estatus, pagado, fechaCreacion) values (5,5,1,100,0,0,'2026-12-13 10:00:00')");
            // Single fails if the report lists the inserted remission twice or not at all.
            DataRow fila = new ReporteModelo().reportePedidosTableroPagos(new ReporteDTO()).reporte.Rows.Cast<DataRow>().Single(r => r["referencia"].ToString() == "R#5");
            // frmTableroPagos.abrirVentanaPagos parses it so.
            DateTime fecha = Convert.ToDateTime(fila["fecha"].ToString());
            // Convert.ToDateTime reads the text in the current culture, so this holds only if the
            // report's formatted date parses back to the same day; the expected value has no time
            // part, so the parsed fecha carries the day alone.
            Assert.Equal(new DateTime(2026, 12, 13), fecha);
        }

        [Fact]
        public void unaRemisionNuevaQuedaSinTipoYSuValidacionLaRechaza()
        {
            using (frmRemision forma = new frmRemision())
            using (Timer mensajes = new Timer { Interval = 100 })
            {
                // Closes the message box that validaciones raises, which would otherwise hold the
                // test in a modal loop.
                mensajes.Tick += (s, e) => Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm")?.Close();
                mensajes.Start();
                forma.Show();
                // After nueva resets the form for a new remission, no type is selected, which
                // shows as a SelectedValue of -1.
                typeof(frmRemision).GetMethod("nueva", Instancia).Invoke(forma, new object[] { "", "", false, true, false });
                ComboBox tipo = (ComboBox)typeof(frmRemision).GetField("cboTipoRemision", Instancia).GetValue(forma);
                Assert.Equal(-1, tipo.SelectedValue);
                // With no type chosen, validation for GUARDAR must refuse the save.
                Assert.False((bool)typeof(frmRemision).GetMethod("validaciones", Instancia).Invoke(forma, new object[] { AccionesRemision.GUARDAR }));
                // Setting 4 shows the reset left the combo's values in place and it still accepts
                // a real type.
                tipo.SelectedValue = 4;
                Assert.Equal(4, tipo.SelectedValue);
            }
        }

        [Fact]
        public void laCuentaDeRemisionesSucursalEsLaDeLasFilasListadas()
        {
            // Two rows for branch 1 go into the central database, so the listing must count 2.
            BaseDatos.Ejecutar(BaseDatos.CENTRAL, "insert into sucursal (idSucursal, descripcion) values (1,'MATRIZ'); insert into remisionsucursal (idRemision, consecutivo, cliente, fecha, sucursalOrigen) values (1,5,'LUIS',now(),1),(2,6,'ANA',now(),1)");
            using (frmRemisionesSucursal forma = new frmRemisionesSucursal())
            {
                forma.Show();
                Label registros = (Label)forma.Controls.Find("lblNumeroRegistros", true)[0];
                // The search runs on a worker; writing the count is its last step.
                for (DateTime limite = DateTime.Now.AddSeconds(10); registros.Text != "2" && DateTime.Now < limite; )
                    Application.DoEvents();
                // Label and grid row count are compared in one assert, so a mismatch shows both
                // values.
                Assert.Equal(new[] { "2", "2" }, new[] { registros.Text, ((DataGridView)forma.Controls.Find("dgvPedidos", true)[0]).Rows.Count.ToString() });
            }
        }

        [Fact]
        public void cadaEtapaSeListaUnaVezConSuNombre()
        {
            using (frmRegresarFlujo forma = new frmRegresarFlujo())
            {
                forma.Show();
                ComboBox estatus = (ComboBox)typeof(frmRegresarFlujo).GetField("cboEstatus", Instancia).GetValue(forma);
                // Each flow stage must appear once, in this order, under its own name.
                Assert.Equal(new[] { "NINGUNO", "IMPRESO", "PROCESO", "CARGANDO", "ENTREGADO", "NO_ENTREGADO" }, estatus.Items.Cast<object>().Select(x => x.ToString()));
            }
            // A quotation (consecutivo 0) is listed by the Remisiones Sucursal tab as 13 and opened as one; a
            // remission with no flow as saved.
            BaseDatos.Ejecutar(BaseDatos.SUCURSAL, "insert into sucursal (idSucursal, descripcion) values (1,'MATRIZ'); insert into municipio (idMunicipio, descripcion) values (1,'M'); insert into colonia (idColonia, idMunicipio, descripcion) values (1,1,'C'); insert into domicilio (idDomicilio, idColonia) values (1,1); insert into persona (idPersona, nombre) values (1,'LUIS'); insert into cliente (idCliente, idPersona) values (1,1)");
            BaseDatos.Ejecutar(BaseDatos.SUCURSAL, "insert into remision (idRemision, numeroCotizacion, consecutivo, idCliente, idDomicilio, idSucursal, fechaCreacion) values (1,4,0,1,1,1,now()),(2,0,9,1,1,1,now())");
            // The model reads the local database for today, and sorting by id puts the quotation
            // (id 1) before the remission (id 2).
            List<RemisionSucursal> lista = new MovimientoSucursalModelo().remisionesSucursal(DateTime.Today, TipoConexion.LOCAL).OrderBy(r => r.idRemision).ToList();
            Assert.Equal(new[] { "cotizacion", "GUARDADO" }, lista.Select(r => r.estatus.ToString()));
            // ParseEnum must turn the listed text back into FlujoPedido.cotizacion.
            Assert.Equal(FlujoPedido.cotizacion, lista[0].estatus.ToString().ParseEnum<FlujoPedido>());
        }
    }
}
