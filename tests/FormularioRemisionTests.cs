/*
 * Checks frmRemision by reflection instead of through the screen, because the tested handlers and
 * fields are private. The subscription test walks the form's control tree and its component fields
 * and gathers every delegate each one holds: delegate fields, plus whatever the protected Events
 * store keeps, which is walked recursively. It then matches each handler-shaped method to the
 * component whose name prefixes it. The behaviour tests set private fields such as remision,
 * invoke private methods directly and read dgvProductos and txtTotal back. A WinForms Timer
 * ticking every 100 ms answers or closes the modal dialogs that would otherwise block those calls.
 * Each form is shown and disposed inside its own using block.
 */
using Common.Cache;
using Common.Catalogs;
using Common.Entities;
using Presentation.Formularios;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace Pruebas
{
    /// <summary>
    /// frmRemision is six partial files plus the designer: every handler those files have
    /// (private void x(object, EventArgs-derived)) is subscribed after construction, on the
    /// control its name says (the form itself for frm* names). Needs a display (Xvfb) under Mono.
    /// </summary>
    public class FormularioRemisionTests
    {
        /// <summary>
        /// Public and non-public instance members, so private handlers and fields are found. Call
        /// sites add DeclaredOnly when only members declared on frmRemision itself should count,
        /// not those inherited from Form.
        /// </summary>
        private const BindingFlags Instancia = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

        [Fact]
        public void CadaManejadorQuedaSuscritoASuControl()
        {
            using (frmRemision forma = new frmRemision())
            {
                // DeclaredOnly keeps Form's own inherited On* and handler-like methods out. The
                // filters keep the handler shape: private, returning void, taking (object,
                // EventArgs or a subclass).
                List<MethodInfo> manejadores = typeof(frmRemision).GetMethods(Instancia | BindingFlags.DeclaredOnly)
                    .Where(m => m.IsPrivate && m.ReturnType == typeof(void))
                    .Where(m =>
                    {
                        ParameterInfo[] p = m.GetParameters();
                        // IsAssignableFrom admits KeyEventArgs, MouseEventArgs,
                        // DataGridViewCellEventArgs and the like, not only EventArgs itself.
                        return p.Length == 2 && p[0].ParameterType == typeof(object) && typeof(EventArgs).IsAssignableFrom(p[1].ParameterType);
                    })
                    .ToList();
                // A lower bound on how many handlers were found. If the filter above matched
                // nothing, the loop below would pass with an empty list and prove nothing.
                Assert.True(manejadores.Count >= 59, "manejadores encontrados: " + manejadores.Count);

                // Maps each component to the methods of delegates whose Target is this form
                // instance. Delegates that a control wires to its own internals are ignored. The
                // HashSet absorbs a handler subscribed more than once.
                Dictionary<Component, HashSet<MethodInfo>> suscritos = new Dictionary<Component, HashSet<MethodInfo>>();
                foreach (Component componente in componentes(forma))
                {
                    suscritos[componente] = new HashSet<MethodInfo>(delegados(componente).Where(d => d.Target == forma).Select(d => d.Method));
                }

                List<string> sinSuscribir = new List<string>();
                foreach (MethodInfo manejador in manejadores)
                {
                    // The control name is everything before the last underscore, e.g.
                    // dgvProductos_KeyDown gives dgvProductos and btnCopiar_Click gives btnCopiar.
                    // A name without an underscore makes LastIndexOf return -1, and Substring(0,
                    // -1) throws.
                    string nombreControl = manejador.Name.Substring(0, manejador.Name.LastIndexOf('_'));
                    // A prefix starting with frm stands for the form itself, e.g. a
                    // frmRemision_Load handler. Any other prefix is read as a field of
                    // frmRemision. A missing field or a non-Component value yields null, which is
                    // reported as unsubscribed.
                    Component esperado = nombreControl.StartsWith("frm")
                        ? forma
                        : typeof(frmRemision).GetField(nombreControl, Instancia)?.GetValue(forma) as Component;
                    // Any of three gaps counts as unsubscribed: no component under that name, a
                    // component not reached by componentes, or the method not among that
                    // component's delegates.
                    if (esperado == null || !suscritos.ContainsKey(esperado) || !suscritos[esperado].Contains(manejador))
                    {
                        sinSuscribir.Add(manejador.Name);
                    }
                }
                // Collecting names first lets one failure list every unsubscribed handler, not
                // just the first.
                Assert.Empty(sinSuscribir);
                Assert.Equal("frmRemision", forma.Name);
            }
        }

        /// <summary>
        /// The screen's shipment is the one saved for its remission: Enviar closed without saving leaves
        /// none for Pagar, and one saved for remission 1 is gone once remission 2 is opened by its number.
        /// </summary>
        [Fact]
        public void elEnvioQuePagarRecibeEsElGuardadoParaLaRemisionAbierta()
        {
            BaseDatos.Preparar("envio");
            // Static login state shared by every test in the process. Branch 1 matches the
            // remission built below.
            UsuarioLoginCache.sucursalActual = new Sucursal { idSucursal = 1 };
            Remision remision = new Remision
            {
                idRemision = 1, consecutivo = 1, sucursal = new Sucursal { idSucursal = 1 }, tipo = new CatalogoTipoRemision { idTipo = 1 },
                cliente = new Cliente { persona = new Persona { nombre = "JUAN", tipoPersona = new CatalogoTipoPersona { tipoPersona = "M" } } }
            };
            FieldInfo envio = typeof(frmRemision).GetField("envio", Instancia);
            using (frmRemision forma = new frmRemision())
            using (Timer cerrar = new Timer { Interval = 100 })
            {
                // enviar blocks inside the envios dialog. The tick runs on the modal loop and
                // closes it without saving, which is the case the first assertion checks.
                cerrar.Tick += (s, e) => Application.OpenForms.OfType<frmEnvios>().FirstOrDefault(f => f.Visible)?.Close();
                forma.Show();
                cerrar.Start();
                // The remission is injected straight into the private field, so nothing is loaded
                // from the database for it.
                typeof(frmRemision).GetField("remision", Instancia).SetValue(forma, remision);
                typeof(frmRemision).GetMethod("enviar", Instancia).Invoke(forma, null);
                Assert.Null(envio.GetValue(forma));

                // Stands for a shipment already saved for remission 1, which opening another
                // remission must discard.
                envio.SetValue(forma, new Envio { remision = remision });
                // Per the summary, "2" is the number of the remission opened. The remaining
                // arguments are passed exactly as given.
                typeof(frmRemision).GetMethod("nueva", Instancia).Invoke(forma, new object[] { "", "2", false, true, false });
                Assert.Null(envio.GetValue(forma));
            }
        }

        /// <summary>
        /// Cancelar is refused while the remission has a live frente, also with no collection shipment, and goes on
        /// when its only collection shipment is cancelled.
        /// </summary>
        [Fact]
        public void soloUnEnvioVivoImpideCancelarLaRemision()
        {
            BaseDatos.Preparar("envio", "remision");
            // Two remissions, both of branch 1, so that validarEnvioExistente sees them under the
            // same sucursal as the form's remision.
            BaseDatos.Ejecutar(BaseDatos.CENTRAL, "insert into remision (idRemision, consecutivo, idSucursal) values (1,1,1),(2,2,1)");
            // Remission 1: a frente on its way (8); remission 2: a collection shipment cancelled (6).
            BaseDatos.Ejecutar(BaseDatos.CENTRAL, "insert into envio (idEnvio, idRemision, consecutivo, idSucursalOrigen, idSucursalDestino, tipo, estatus, numeroViaje) values (1,1,1,1,2,1,8,1),(2,2,2,1,2,2,6,1)");
            using (frmRemision forma = new frmRemision())
            {
                // Select is lazy, so the two invocations run while Assert.Equal enumerates, in
                // order 1 then 2. Expected: true, refused, for the live frente of remission 1, and
                // false for remission 2, whose only shipment is cancelled.
                Assert.Equal(new[] { true, false }, new[] { 1, 2 }.Select(id =>
                {
                    // The same form instance is reused, so only the remision field changes between
                    // the two checks.
                    typeof(frmRemision).GetField("remision", Instancia).SetValue(forma, new Remision { idRemision = id, consecutivo = id, sucursal = new Sucursal { idSucursal = 1 } });
                    // Invoke returns the method's result boxed. It is unboxed as the five-item
                    // ValueTuple, and Item1 is the refusal flag compared above.
                    object envio = typeof(frmRemision).GetMethod("validarEnvioExistente", Instancia).Invoke(forma, new object[] { false, Common.ValueObjects.TipoEnvio.Frente, true });
                    return ((ValueTuple<bool, bool, string, long, string>)envio).Item1;
                }));
            }
        }

        /// <summary>
        /// Copiar takes the freight line off the copy, and Incidencias → Yes takes off every incident row;
        /// the totals are those of the rows left.
        /// </summary>
        [Fact]
        public void copiarQuitaElFleteYEliminarIncidenciasLasQuitaTodas()
        {
            using (frmRemision forma = new frmRemision())
            using (Timer si = new Timer { Interval = 100 })
            {
                // Every tick answers any open message box with Yes. Setting DialogResult on a
                // modal form closes it, so every question raised by Copiar and eliminarIncidencia
                // is accepted. The box is matched by type name, not by type.
                si.Tick += (s, e) =>
                {
                    Form mensaje = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm");
                    if (mensaje != null) mensaje.DialogResult = DialogResult.Yes;
                };
                // Four lines: CEM, 999999 and two 999999999. Each totals 100.00, so after the
                // removals the total shows only what is left.
                DataGridView productos = lineas(forma, "CEM", "999999", "999999999", "999999999");
                si.Start();
                typeof(frmRemision).GetMethod("btnCopiar_Click", Instancia).Invoke(forma, new object[] { forma, EventArgs.Empty });
                // Cells[1] is the code column as lineas fills it. The copy keeps every line except
                // 999999.
                Assert.Equal(new[] { "CEM", "999999999", "999999999" }, productos.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[1].Value));
                typeof(frmRemision).GetMethod("eliminarIncidencia", Instancia).Invoke(forma, null);
                // Both 999999999 lines go at once. Only CEM is left, so the total is one line:
                // 100.00.
                Assert.Equal(new[] { "CEM" }, productos.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[1].Value));
                Assert.Equal("100.00", ((TextBox)typeof(frmRemision).GetField("txtTotal", Instancia).GetValue(forma)).Text);
            }
        }

        /// <summary>A quantity typed as 0 and ended with Return removes that line once the grid has moved on.</summary>
        [Fact]
        public void unaCantidadCeroConEnterQuitaLaLinea()
        {
            using (frmRemision forma = new frmRemision())
            {
                DataGridView productos = lineas(forma, "CEM", "VAR");
                // The grid needs focus and a current cell before BeginEdit creates an editing
                // control to type into.
                productos.Focus();
                // Cells[2] is the quantity, which lineas sets to 1.
                productos.CurrentCell = productos.Rows[0].Cells[2];
                productos.BeginEdit(true);
                productos.EditingControl.Text = "0";
                // ProcessEnterKey is protected on DataGridView. It is invoked by reflection to
                // commit the edit and move on as a Return keypress would.
                typeof(DataGridView).GetMethod("ProcessEnterKey", Instancia).Invoke(productos, new object[] { Keys.Enter });
                // Runs the messages queued by the commit and the move, after which the
                // zero-quantity line is gone.
                Application.DoEvents();
                Assert.Equal(new[] { "VAR" }, productos.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[1].Value));
                // Only VAR's 100.00 remains in the total.
                Assert.Equal("100.00", ((TextBox)typeof(frmRemision).GetField("txtTotal", Instancia).GetValue(forma)).Text);
            }
        }

        /// <summary>Cerrar with unsaved lines asks once; Yes closes the screen and its tab.</summary>
        [Fact]
        public void cerrarConDatosSinGuardarPreguntaUnaVezYCierraLaPestania()
        {
            Pestanias pestanias = new Pestanias();
            HashSet<Form> preguntas = new HashSet<Form>();
            using (frmRemision forma = new frmRemision { Tag = "tabPagePedidos_1", iOpenerPrincipalRemision = pestanias })
            using (Timer si = new Timer { Interval = 100 })
            {
                si.Tick += (s, e) =>
                {
                    Form mensaje = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm");
                    // preguntas.Add is false for a box already seen. Each dialog is answered and
                    // counted once even though the timer keeps ticking, so a second question would
                    // show up as a second entry.
                    if (mensaje != null && preguntas.Add(mensaje)) mensaje.DialogResult = DialogResult.Yes;
                };
                lineas(forma, "CEM");
                si.Start();
                typeof(frmRemision).GetMethod("btnCerrar_Click", Instancia).Invoke(forma, new object[] { forma, EventArgs.Empty });
            }
            // Checked after the using block has disposed the form. The stub still holds what
            // cerrarPestania recorded.
            Assert.Single(preguntas);
            // The Tag given to the form is the tab name expected in cerrarPestania.
            Assert.Equal(new[] { "tabPagePedidos_1" }, pestanias.cerradas);
        }

        /// <summary>Plus and minus change an editable line's quantity and leave a read-only one (a gift) as it is.</summary>
        [Fact]
        public void masYMenosNoCambianUnaLineaDeSoloLectura()
        {
            using (frmRemision forma = new frmRemision())
            {
                DataGridView productos = lineas(forma, "CEM", "CLAVO");
                // The read-only line starts at quantity 2, so any change made by the keys would
                // show.
                productos.Rows[1].Cells[2].Value = 2;
                productos.Rows[1].ReadOnly = true;
                List<string> cantidades = new List<string>();
                // Add on editable row 0 takes 1 to 2. Add and then Subtract on read-only row 1
                // must leave it at 2. Hence three readings of "2".
                foreach (Tuple<int, Keys> tecla in new[] { Tuple.Create(0, Keys.Add), Tuple.Create(1, Keys.Add), Tuple.Create(1, Keys.Subtract) })
                {
                    productos.CurrentCell = productos.Rows[tecla.Item1].Cells[2];
                    // The handler is invoked directly with the grid as sender. CurrentCell, set
                    // just before, decides which line the key acts on.
                    typeof(frmRemision).GetMethod("dgvProductos_KeyDown", Instancia).Invoke(forma, new object[] { productos, new KeyEventArgs(tecla.Item2) });
                    cantidades.Add(productos.Rows[tecla.Item1].Cells[2].Value.ToString());
                }
                Assert.Equal(new[] { "2", "2", "2" }, cantidades);
            }
        }

        /// <summary>Double-clicking the status image of a quote, which has no workflow yet, opens nothing.</summary>
        [Fact]
        public void laImagenDeEstatusDeUnaCotizacionNoAbreElFlujo()
        {
            using (frmRemision forma = new frmRemision())
            {
                // numeroCotizacion set marks this remission as a quote.
                typeof(frmRemision).GetField("remision", Instancia).SetValue(forma, new Remision { idRemision = 1, numeroCotizacion = 1 });
                // A left double click at (0,0), as MouseEventArgs counts clicks 2.
                typeof(frmRemision).GetMethod("imgEstatus_MouseDoubleClick", Instancia).Invoke(forma, new object[] { forma, new MouseEventArgs(MouseButtons.Left, 2, 0, 0, 0) });
                // OpenForms lists every open form, so any frmFlujoRemision the handler opened
                // would appear here.
                Assert.Empty(Application.OpenForms.OfType<frmFlujoRemision>());
            }
        }

        /// <summary>
        /// Stub for the opener interface: it records each closed tab name in order and ignores
        /// setTabName.
        /// </summary>
        private class Pestanias : Common.Contracts.IOpenerPrincipalRemision
        {
            public List<string> cerradas = new List<string>();
            public void cerrarPestania(string nombrePestania) { cerradas.Add(nombrePestania); }
            public void setTabName(string nombrePestania, Common.ValueObjects.AccionesRemision accionesRemision, string texto) { }
        }

        // Shows the screen with one editable line of 100.00 (cells as buscarProducto fills them) per code.
        private static DataGridView lineas(frmRemision forma, params string[] codigos)
        {
            // Shown first so the grid's handle exists and editing, focus and the form's grid
            // handlers behave as on screen.
            forma.Show();
            DataGridView productos = (DataGridView)typeof(frmRemision).GetField("dgvProductos", Instancia).GetValue(forma);
            // A read-only grid would block BeginEdit in the quantity test, so lines are made
            // editable here.
            productos.ReadOnly = false;
            // Rows.Add fills cells by position. The value count and order follow the grid's
            // columns, with the code at positions 1 and 3, quantity 1 at position 2 and 100.00
            // amounts in the money cells.
            foreach (string codigo in codigos)
                productos.Rows.Add(1, codigo, 1, codigo, "100.00", "13.79", "100.00", 0, 1, "100.00", "0.00", "0", "0", "0.00", "a", "0", "0", "0", 0);
            return productos;
        }

        // The form, every control under it and every component field of the form.
        private static IEnumerable<Component> componentes(frmRemision forma)
        {
            // Identity of each component visited. The returned set is also the result.
            HashSet<Component> vistos = new HashSet<Component>();
            Stack<Control> pendientes = new Stack<Control>();
            // Depth-first walk of the control tree through a stack, starting at the form itself.
            pendientes.Push(forma);
            while (pendientes.Count > 0)
            {
                Control control = pendientes.Pop();
                // A control already seen is skipped rather than walked again.
                if (!vistos.Add(control))
                    continue;
                foreach (Control hijo in control.Controls)
                    pendientes.Push(hijo);
            }
            // Components that are not child controls, such as ToolStripItem or Timer instances
            // held in fields, are reached only through the form's fields.
            foreach (FieldInfo campo in typeof(frmRemision).GetFields(Instancia | BindingFlags.DeclaredOnly))
            {
                if (campo.GetValue(forma) is Component componente)
                    vistos.Add(componente);
            }
            return vistos;
        }

        // Every delegate a component holds: its delegate fields and whatever its protected Events list
        // keeps (read structurally, so it works with both the .NET and the Mono implementations).
        private static IEnumerable<Delegate> delegados(Component componente)
        {
            List<Delegate> encontrados = new List<Delegate>();
            // Delegate fields are read on every class up the hierarchy, because GetFields with
            // DeclaredOnly returns only one level. GetInvocationList splits multicast delegates
            // into single handlers.
            for (Type tipo = componente.GetType(); tipo != null; tipo = tipo.BaseType)
            {
                foreach (FieldInfo campo in tipo.GetFields(Instancia | BindingFlags.DeclaredOnly))
                {
                    if (typeof(Delegate).IsAssignableFrom(campo.FieldType) && campo.GetValue(componente) is Delegate d)
                        encontrados.AddRange(d.GetInvocationList());
                }
            }
            // Component.Events is protected, hence reflection with NonPublic. Its value is the
            // EventHandlerList where most WinForms events are stored.
            object eventos = typeof(Component).GetProperty("Events", Instancia).GetValue(componente, null);
            // The walk starts at depth 0 with a reference-identity visited set, so objects that
            // override Equals are still kept apart.
            recorrer(eventos, encontrados, new HashSet<object>(new Referencia()), 0);
            return encontrados;
        }

        private static void recorrer(object valor, List<Delegate> encontrados, HashSet<object> vistos, int profundidad)
        {
            // Stops at null, at a depth of 2000 and at other Components, whose own handlers belong
            // to them. Strings, Type and MemberInfo objects are not walked, as their fields lead
            // into runtime metadata rather than event storage.
            if (valor == null || profundidad > 2000 || valor is Component || valor is string || valor is Type || valor is MemberInfo)
                return;
            // A delegate is a leaf. Its handlers are recorded, and its Target, usually the form,
            // is not walked.
            if (valor is Delegate d)
            {
                encontrados.AddRange(d.GetInvocationList());
                return;
            }
            Type tipo = valor.GetType();
            // Primitives and enums hold no delegates. A reference already visited stops cycles.
            // Value types are not tracked, because each GetValue boxes a new copy that would never
            // match.
            if (tipo.IsPrimitive || tipo.IsEnum || (!tipo.IsValueType && !vistos.Add(valor)))
                return;
            // Arrays are walked element by element; their fields would not expose the contents.
            if (valor is Array arreglo)
            {
                foreach (object elemento in arreglo)
                    recorrer(elemento, encontrados, vistos, profundidad + 1);
                return;
            }
            // All fields up the hierarchy, short of object, are followed one level deeper each.
            for (Type t = tipo; t != null && t != typeof(object); t = t.BaseType)
            {
                foreach (FieldInfo campo in t.GetFields(Instancia | BindingFlags.DeclaredOnly))
                {
                    // Primitive-typed fields are skipped without reading, which saves boxing
                    // values that cannot hold delegates.
                    if (!campo.FieldType.IsPrimitive)
                        recorrer(campo.GetValue(valor), encontrados, vistos, profundidad + 1);
                }
            }
        }

        /// <summary>
        /// Compares by reference and hashes by RuntimeHelpers.GetHashCode, the identity hash.
        /// Objects whose Equals or GetHashCode are overridden, or would throw, stay distinct and
        /// unaffected.
        /// </summary>
        private class Referencia : IEqualityComparer<object>
        {
            public new bool Equals(object x, object y) { return ReferenceEquals(x, y); }
            public int GetHashCode(object o) { return System.Runtime.CompilerServices.RuntimeHelpers.GetHashCode(o); }
        }
    }
}
