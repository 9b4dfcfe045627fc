/*
 * Drives the payroll forms by reflection once they are shown, through their private fields and
 * methods. xUnit builds a new instance per test, so the constructor runs before each one: it
 * prepares the listed tables, inserts a branch and two payroll concepts, and sets the static login
 * cache. campo and llamar read private fields and invoke private methods. avisos runs an action
 * while a timer closes each modal box and collects its text, so each test can assert which
 * messages a save or a validation raised.
 */
using Common.Cache;
using Common.Entities;
using Common.ValueObjects;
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
    /// The payroll screens shown as the menu opens them (under Xvfb): what Guardar writes is what
    /// the screen reads, and the values limpiar resets their lists to are entries the checks answer.
    /// </summary>
    public class FormulariosNominaTests
    {
        /// <summary>
        /// Non-public instance members only. A public field or method asked for through campo or
        /// llamar is not found, and the call then throws.
        /// </summary>
        private const BindingFlags Privado = BindingFlags.Instance | BindingFlags.NonPublic;

        public FormulariosNominaTests()
        {
            BaseDatos.Preparar("nomina", "sucursal", "conceptonomina", "prestamo", "vacacionesincapacidad");
            BaseDatos.Ejecutar(BaseDatos.SUCURSAL, "insert into sucursal (idSucursal, descripcion) values (1,'CENTRO')");
            BaseDatos.Ejecutar(BaseDatos.SUCURSAL, "insert into conceptonomina (idConceptoNomina, codigoConcepto, descripcion) values (1,'000','SELECCIONE'),(2,'015','VACACIONES')");
            UsuarioLoginCache.sucursalActual = new Sucursal { idSucursal = 1 };
            UsuarioLoginCache.username = "prueba";
            // The constructor runs before each test, so this list is replaced even though one test
            // adds to it.
            UsuarioLoginCache.permisos = new List<string> { "VEN_NOMI_VER_SUCURSA" };
        }

        private static object campo(Form forma, string nombre)
        {
            // GetType() looks on the form's runtime type. A private field declared on a base class
            // is not found this way.
            return forma.GetType().GetField(nombre, Privado).GetValue(forma);
        }

        private static object llamar(Form forma, string metodo, params object[] argumentos)
        {
            // Arguments come as the params array, so (null, EventArgs.Empty) is a sender and an
            // event. Invoke wraps exceptions thrown by the method in TargetInvocationException. An
            // overloaded name makes GetMethod throw AmbiguousMatchException.
            return forma.GetType().GetMethod(metodo, Privado).Invoke(forma, argumentos);
        }

        /// <summary>Runs the action, closing each message box it shows; returns their texts.</summary>
        private static List<string> avisos(Action accion)
        {
            List<string> textos = new List<string>();
            using (Timer reloj = new Timer { Interval = 200 })
            {
                reloj.Tick += (s, e) =>
                {
                    // Only modal forms are closed, so the forms under test, opened with Show, stay
                    // open. ToList copies first, because closing a form changes OpenForms during
                    // enumeration.
                    foreach (Form forma in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
                    {
                        // The text is read from the box's private msgbox_text field before Close.
                        textos.Add((string)forma.GetType().GetField("msgbox_text", Privado).GetValue(forma));
                        forma.Close();
                    }
                };
                reloj.Start();
                // The timer is disposed when the action returns, so a box raised after that is
                // neither closed nor recorded.
                accion();
            }
            return textos;
        }

        [Fact]
        public void unPeriodoGuardadoSeListaAlAbrirOtraVezLaPantallaYUnSegundoGuardarPideLaSucursal()
        {
            using (frmRegistrarNomina forma = new frmRegistrarNomina())
            {
                forma.Show();
                ((ComboBox)campo(forma, "cboSucursal")).SelectedValue = 1L;
                // The first Guardar saves a period for branch 1, and its messages are discarded.
                // Saving again must then give exactly one message, the one asking for the
                // sucursal.
                avisos(() => llamar(forma, "btnGuardar_Click", null, EventArgs.Empty));
                Assert.Contains("Una sucursal", Assert.Single(avisos(() => llamar(forma, "btnGuardar_Click", null, EventArgs.Empty))));
            }
            using (frmRegistrarNomina forma = new frmRegistrarNomina())
            {
                forma.Show();
                Nomina nomina = Assert.Single((List<Nomina>)campo(forma, "listadoNominas"));
                // Object arrays compare with Equals, so 1L matches only when idSucursal is a long.
                Assert.Equal(new object[] { 1L, EstatusNomina.SIN_PROCESAR }, new object[] { nomina.sucursal.idSucursal, nomina.estatus });
            }
        }

        [Fact]
        public void unUniformeGuardaElProductoDeSuCodigoYUnCodigoDesconocidoSeRechaza()
        {
            BaseDatos.Preparar("uniforme", "producto");
            BaseDatos.Ejecutar(BaseDatos.SUCURSAL, "insert into producto (idProducto, codigoInterno, estatus) values (5,'CHALECO',1)");
            using (frmAgregarEditarUniforme forma = new frmAgregarEditarUniforme())
            {
                // The form is never shown; the private uniforme has to be set before Guardar can
                // fill it.
                forma.GetType().GetField("uniforme", Privado).SetValue(forma, new Uniforme { estatus = EstatusEntidad.ACTIVO });
                ((TextBox)campo(forma, "txtCodigo")).Text = "ch-m";
                ((TextBox)campo(forma, "txtDescripcion")).Text = "chaleco m";
                ((TextBox)campo(forma, "txtCosto")).Text = "120";
                ((TextBox)campo(forma, "txtCodigoProducto")).Text = "NOEXISTE";
                Assert.Equal("El producto especificado no existe", Assert.Single(avisos(() => llamar(forma, "btnGuardar_Click", null, EventArgs.Empty))));
                ((TextBox)campo(forma, "txtCodigoProducto")).Text = "chaleco";
                // Not run under avisos: a message box here would block the test, so this save must
                // succeed quietly.
                llamar(forma, "btnGuardar_Click", null, EventArgs.Empty);
            }
            // The code was typed as ch-m and is looked up as CH-M, and chaleco had to match
            // CHALECO. Case must not matter anywhere on this path.
            Uniforme leido = new Domain.Models.UniformeModelo().uniformePorCodigo("CH-M");
            Assert.Equal("5 CHALECO", leido.idProducto + " " + leido.codigoProducto);
        }

        [Fact]
        public void unPrestamoACuatroSemanasTieneCuatroPagosYSinPeriodoSeRechaza()
        {
            using (frmPrestamoEmpleado forma = new frmPrestamoEmpleado())
            {
                forma.Show();
                ((TextBox)campo(forma, "txtMontoPrestamo")).Text = "1200";
                ComboBox periodo = (ComboBox)campo(forma, "cboPeriodo");
                // Range(0, 13) is 0 through 12. The combo holds every PeriodoSemanas value in
                // order.
                Assert.Equal(Enumerable.Range(0, 13), periodo.Items.Cast<PeriodoSemanas>().Select(p => (int)p));
                Assert.Equal(new[] { "CERO", "UNO" }, periodo.Items.Cast<object>().Take(2).Select(p => p.ToString()));
                periodo.SelectedItem = PeriodoSemanas.CUATRO;
                List<MovimientoPrestamo> pagos = (List<MovimientoPrestamo>)llamar(forma, "calcularAmortizacion", false);
                // 1200 over four weeks gives four payments of 300, and the balance after the last
                // one is 0.
                Assert.Equal(new[] { 300.0, 300.0, 300.0, 300.0 }, pagos.Select(p => p.montoCobrar));
                Assert.Equal(0, pagos.Last().montoFinal);

                // Omitting the collected first week moves it and every later week one week on: all are saved.
                for (int i = 0; i < 4; i++) { pagos[i].idMovimientoPrestamo = i + 1; }
                pagos[0].estatus = EstatusMovimientoPrestamo.PROCESADO;
                using (frmAmortizacion amortizacion = new frmAmortizacion())
                {
                    typeof(frmAmortizacion).GetField("esPrestamo", Privado).SetValue(amortizacion, true);
                    typeof(frmAmortizacion).GetField("movimientosPrestamo", Privado).SetValue(amortizacion, pagos);
                    llamar(amortizacion, "omitirMovimiento", 1L);
                    // Four payments come out as five entries flagged modificar == 1, so the list
                    // to adjust holds more than the original four.
                    Assert.Equal(5, ((List<MovimientoPrestamo>)campo(amortizacion, "movimientosPrestamoAjustar")).Count(m => m.modificar == 1));
                }

                periodo.SelectedItem = PeriodoSemanas.NO_VALIDO;
                // With NO_VALIDO selected, validaciones must give exactly one message about a
                // period greater than zero.
                Assert.Contains("Un periodo mayor a cero", Assert.Single(avisos(() => llamar(forma, "validaciones", EstatusPrestamo.ACTIVO))));
            }
        }

        [Fact]
        public void elTipoDeDescuentoAlQueLimpiarRegresaCalculaElDescuento()
        {
            using (frmPrestamoEmpleado prestamo = new frmPrestamoEmpleado())
            using (frmConsumosEmpleado consumo = new frmConsumosEmpleado())
            {
                foreach (Form forma in new Form[] { prestamo, consumo })
                {
                    forma.Show();
                    // Both forms are reset the same way before the amount and the period are
                    // typed.
                    llamar(forma, "limpiar", true);
                    ((TextBox)campo(forma, forma == prestamo ? "txtMontoPrestamo" : "txtMontoConsumo")).Text = "300";
                    ((ComboBox)campo(forma, "cboPeriodo")).SelectedItem = PeriodoSemanas.TRES;
                    // 300 over three weeks gives a discount of 100 per week.
                    Assert.Equal(100.0, double.Parse(((TextBox)campo(forma, "txtMontoDescuento")).Text));
                }
            }
        }

        /// <summary>A request double-clicked while the combo shows another concept is loaded with its own amount.</summary>
        [Fact]
        public void unaSolicitudDeOtroConceptoSeCargaConSuMonto()
        {
            BaseDatos.Preparar("empleado");
            BaseDatos.Ejecutar(BaseDatos.SUCURSAL, "insert into conceptonomina (idConceptoNomina, codigoConcepto, descripcion) values (3,'016','INCAPACIDAD'); insert into empleado (idEmpleado, idSucursal) values (7,1)");
            BaseDatos.Ejecutar(BaseDatos.SUCURSAL, "insert into vacacionesincapacidad (idEmpleado, idSucursal, codigoConcepto, fechaSolicitud, fechaPago, fechaInicio, fechaFin, monto) values (7,1,'016',now(),now(),now(),now(),300)");
            using (frmVacacionesIncapacidades forma = new frmVacacionesIncapacidades())
            {
                forma.Show();
                // Loads employee 7, inserted above, and with it the request of concept 016 before
                // the double click.
                llamar(forma, "buscarEmpleado", 7L, true);
                ((ComboBox)campo(forma, "cboConcepto")).SelectedValue = "015";
                // Called with null sender and null event args. The request that gets loaded comes
                // from the form's own state.
                llamar(forma, "dgvRegistros_CellMouseDoubleClick", null, null);
                // The combo moves from 015 to the request's own concept, 016, and the amount shows
                // 300.00.
                Assert.Equal("016 300.00", ((ComboBox)campo(forma, "cboConcepto")).SelectedValue + " " + ((TextBox)campo(forma, "txtMonto")).Text);
            }
        }

        /// <summary>A loaded cash cut is not its own duplicate: Aprobar's checks pass; a second one that day is refused.</summary>
        [Fact]
        public void unCorteDeCajaCargadoNoSeCuentaComoDuplicadoDeSiMismo()
        {
            BaseDatos.Preparar("empleado", "consumo");
            UsuarioLoginCache.parametrosActivos = new List<string>();
            UsuarioLoginCache.permisos.Add("VEN_NOMI_VER_PERCE");
            // Goes back to the most recent Wednesday, today included. A Wednesday (3) gives
            // (3+4)%7 = 0, so today; a Thursday (4) gives 1 day back; a Tuesday (2) gives 6.
            DateTime miercoles = DateTime.Today.AddDays(-(((int)DateTime.Today.DayOfWeek + 4) % 7));
            BaseDatos.Ejecutar(BaseDatos.SUCURSAL, "insert into conceptonomina (idConceptoNomina, codigoConcepto, descripcion) values (4,'002','CORTE DE CAJA'); insert into empleado (idEmpleado, idSucursal) values (7,1)");
            BaseDatos.Ejecutar(BaseDatos.SUCURSAL, "insert into consumo (idEmpleado, idSucursal, codigoConcepto, fechaConsumo, fechaInicio, fechaFin, monto, montoDescuento, tipoDescuento, periodoSemanas, autoriza, comentarios, estatus) " +
                "values (7,1,'002',@p0,@p0,@p0,100,100,2,1,'ANA','CORTE',0)", miercoles);
            using (frmConsumosEmpleado forma = new frmConsumosEmpleado())
            {
                forma.Show();
                llamar(forma, "buscarEmpleado", 7L, true);
                llamar(forma, "dgvRegistros_CellMouseDoubleClick", null, null);
                // With the loaded record still in the private consumo, validation raises no
                // message and returns true.
                Assert.Empty(avisos(() => Assert.True((bool)llamar(forma, "validaciones", EstatusPrestamo.APROBADO))));
                // Clearing consumo makes the same row count as another cut on that day, and the
                // duplicate check now refuses.
                forma.GetType().GetField("consumo", Privado).SetValue(forma, null);
                Assert.Contains("Ya existe un registro", Assert.Single(avisos(() => llamar(forma, "validaciones", EstatusPrestamo.APROBADO))));
            }
        }

        [Fact]
        public void losCombosAlQueLimpiarRegresaLasVacacionesSonLosQueLasValidacionesPiden()
        {
            using (frmVacacionesIncapacidades forma = new frmVacacionesIncapacidades())
            {
                forma.Show();
                llamar(forma, "limpiar", true);
                // limpiar leaves cboModo on ESPECIFICO and cboEstatus on CAPTURADO.
                Assert.Equal(ModoVacacionesIncapacidad.ESPECIFICO, ((ComboBox)campo(forma, "cboModo")).SelectedItem);
                Assert.Equal(EstatusVacacionesIncapacidades.CAPTURADO, ((ComboBox)campo(forma, "cboEstatus")).SelectedItem);
                forma.GetType().GetField("empleado", Privado).SetValue(forma, new Empleado { idEmpleado = 7 });
                // With an employee set, the only message concerns the concept. The modo and
                // estatus left by limpiar therefore pass validation.
                Assert.Contains("Un concepto válido", Assert.Single(avisos(() => llamar(forma, "validaciones", EstatusVacacionesIncapacidades.CAPTURADO))));
            }
        }
    }
}
