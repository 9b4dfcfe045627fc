using ClosedXML.Excel;
using Common.Cache;
using Common.Entities;
using Common.Objetos;
using Common.ValueObjects;
using System;
using System.Collections.Generic;
using System.Data;
using System.Configuration;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Mail;
using System.Security.Principal;
using System.Windows.Forms;

namespace Common.Utils
{
    public static class Utils
    {
        #region ventanas
        private const int WM_SYSCOMMAND = 0x112;
        private static Timer arrastre;

        /// <summary>Managed stand-in of user32 ReleaseCapture: frees the mouse capture of the active form's controls.</summary>
        public static bool ReleaseCapture()
        {
            if (Form.ActiveForm != null)
                soltar(Form.ActiveForm);
            return true;
        }

        private static void soltar(Control control)
        {
            control.Capture = false;
            foreach (Control hijo in control.Controls)
                soltar(hijo);
        }

        /// <summary>
        /// Managed stand-in of user32 SendMessage for the one message the forms send:
        /// WM_SYSCOMMAND with SC_MOVE (0xF010 + HTCAPTION), which moves the form with the mouse
        /// while the left button stays down.
        /// </summary>
        public static int SendMessage(IntPtr hWnd, int wMsg, int wParam, int lParam)
        {
            Form forma = Control.FromHandle(hWnd) as Form;
            if (wMsg != WM_SYSCOMMAND || (wParam & 0xFFF0) != 0xF010 || forma == null)
                return 0;
            System.Drawing.Point desplazamiento = new System.Drawing.Point(Cursor.Position.X - forma.Left, Cursor.Position.Y - forma.Top);
            if (arrastre != null)
                arrastre.Dispose();
            arrastre = new Timer { Interval = 15 };
            arrastre.Tick += (s, e) =>
            {
                if (forma.IsDisposed || (Control.MouseButtons & MouseButtons.Left) == 0)
                {
                    ((Timer)s).Dispose();
                    return;
                }
                forma.Location = new System.Drawing.Point(Cursor.Position.X - desplazamiento.X, Cursor.Position.Y - desplazamiento.Y);
            };
            arrastre.Start();
            return 1;
        }

        public static bool IsRunAsAdministrator()
        {
            if (Environment.OSVersion.Platform == PlatformID.Unix)
                return Environment.UserName == "root";
            return new WindowsPrincipal(WindowsIdentity.GetCurrent()).IsInRole(WindowsBuiltInRole.Administrator);
        }

        /// <summary>Lets every user read and write the file (chmod a+rw here).</summary>
        public static void GrantAccess(string fullPath)
        {
            if (Environment.OSVersion.Platform != PlatformID.Unix)
                return;
            using (Process chmod = Process.Start(new ProcessStartInfo("chmod", "a+rw \"" + fullPath + "\"") { UseShellExecute = false }))
                chmod.WaitForExit();
        }
        #endregion

        #region impresoras
        /// <summary>True when CUPS has the printer and it is enabled and accepting jobs.</summary>
        public static bool validarEstatusImpresora(string nombreImpresora)
        {
            string salida = "";
            int codigo = -1;
            try
            {
                ProcessStartInfo inicio = new ProcessStartInfo("lpstat", "-p \"" + nombreImpresora + "\" -a \"" + nombreImpresora + "\"")
                {
                    UseShellExecute = false,
                    RedirectStandardOutput = true,
                    RedirectStandardError = true
                };
                using (Process lpstat = Process.Start(inicio))
                {
                    salida = lpstat.StandardOutput.ReadToEnd() + lpstat.StandardError.ReadToEnd();
                    lpstat.WaitForExit();
                    codigo = lpstat.ExitCode;
                }
            }
            catch (Exception ex)
            {
                salida = ex.Message;
            }
            if (codigo == 0 && !salida.Contains("disabled") && !salida.Contains("not accepting"))
                return true;
            MessageBox.Show(string.Format("La impresora {0} no está disponible.\n{1}", nombreImpresora, salida.Trim()), "Impresora");
            return false;
        }
        #endregion

        #region correo
        /// <summary>
        /// Sends the mail through the SMTP server of the configuration, attaching the files that
        /// exist. destinatario may hold several addresses separated by ';', ',' or '*#*' (as the fiscal
        /// data keeps them).
        /// </summary>
        public static bool enviarCorreo(string asunto, string cuerpo, string destinatario, List<string> archivos, ConfiguracionCorreo configuracionCorreo, bool mostrarMensajes, bool esHtml, bool copiaRemitente)
        {
            try
            {
                using (MailMessage mensaje = new MailMessage())
                using (SmtpClient cliente = new SmtpClient(configuracionCorreo.servidor, configuracionCorreo.puerto))
                {
                    mensaje.From = new MailAddress(configuracionCorreo.correoRemitente, configuracionCorreo.nombreRemitente);
                    foreach (string correo in (destinatario ?? "").Split(new[] { ";", ",", "*#*" }, StringSplitOptions.RemoveEmptyEntries))
                        mensaje.To.Add(correo.Trim());
                    if (copiaRemitente)
                        mensaje.Bcc.Add(mensaje.From);
                    mensaje.Subject = asunto;
                    mensaje.Body = cuerpo;
                    mensaje.IsBodyHtml = esHtml;
                    foreach (string archivo in (archivos ?? new List<string>()).Where(File.Exists))
                        mensaje.Attachments.Add(new Attachment(new MemoryStream(File.ReadAllBytes(archivo)), Path.GetFileName(archivo)));
                    cliente.EnableSsl = configuracionCorreo.habilitarSsl;
                    if (!string.IsNullOrEmpty(configuracionCorreo.usuario))
                        cliente.Credentials = new NetworkCredential(configuracionCorreo.usuario, configuracionCorreo.contrasenia);
                    cliente.Send(mensaje);
                }
                if (mostrarMensajes)
                    MessageBox.Show("El correo se envió correctamente a " + destinatario, "Correo");
                return true;
            }
            catch (Exception ex)
            {
                if (mostrarMensajes)
                    MessageBox.Show("No se pudo enviar el correo.\n" + ex.Message, "Correo");
                return false;
            }
        }
        #endregion

        #region excel
        /// <summary>Folder where the Excel files are written: Documents/Reportes of the user.</summary>
        private static string rutaExcel(string nombreArchivo)
        {
            string carpeta = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments), "Reportes");
            Directory.CreateDirectory(carpeta);
            foreach (char c in Path.GetInvalidFileNameChars())
                nombreArchivo = nombreArchivo.Replace(c, '_');
            return Path.Combine(carpeta, nombreArchivo + ".xlsx");
        }

        private static string nombreHoja(XLWorkbook libro, string nombre)
        {
            foreach (char c in @"[]:*?/\")
                nombre = nombre.Replace(c, '_');
            nombre = string.IsNullOrWhiteSpace(nombre) ? "Hoja" : nombre;
            nombre = nombre.Length > 28 ? nombre.Substring(0, 28) : nombre;
            string unico = nombre;
            for (int i = 2; libro.Worksheets.Any(h => h.Name.Equals(unico, StringComparison.OrdinalIgnoreCase)); i++)
                unico = nombre + i;
            return unico;
        }

        /// <summary>A sheet with the title lines, then the table (with a totals row when asked).</summary>
        private static IXLWorksheet agregarHoja(XLWorkbook libro, string hoja, DataTable tabla, bool totales, params string[] titulos)
        {
            IXLWorksheet ws = libro.Worksheets.Add(nombreHoja(libro, hoja));
            int fila = 1;
            foreach (string titulo in titulos.Where(t => !string.IsNullOrEmpty(t)))
            {
                ws.Cell(fila, 1).Value = titulo;
                ws.Cell(fila, 1).Style.Font.Bold = true;
                fila++;
            }
            if (fila > 1)
                fila++;
            IXLTable tablaExcel = ws.Cell(fila, 1).InsertTable(tabla.Copy());
            if (totales)
            {
                tablaExcel.ShowTotalsRow = true;
                foreach (DataColumn columna in tabla.Columns)
                    if (columna.DataType == typeof(decimal) || columna.DataType == typeof(double) || columna.DataType == typeof(float))
                        tablaExcel.Field(columna.ColumnName).TotalsRowFunction = XLTotalsRowFunction.Sum;
            }
            ws.Columns().AdjustToContents();
            return ws;
        }

        private static string guardar(XLWorkbook libro, string nombreArchivo)
        {
            string ruta = rutaExcel(nombreArchivo);
            libro.SaveAs(ruta);
            return ruta;
        }

        public static string exportarTablaExcel(DataTable tabla, string nombreArchivo, string titulo)
        {
            using (XLWorkbook libro = new XLWorkbook())
            {
                agregarHoja(libro, titulo, tabla, false, titulo, "Generado el " + DateTime.Now.ToString("dd/MM/yyyy HH:mm"));
                return guardar(libro, nombreArchivo);
            }
        }

        public static string exportarTablaExcelCreditos(DataTable tabla, string nombreArchivo, string cliente)
        {
            using (XLWorkbook libro = new XLWorkbook())
            {
                agregarHoja(libro, "Creditos", tabla, true, "Créditos del cliente", cliente, "Generado el " + DateTime.Now.ToString("dd/MM/yyyy HH:mm"));
                return guardar(libro, nombreArchivo);
            }
        }

        public static string exportarExcelKardex(DataTable tabla, string nombreArchivo, string periodo, string producto)
        {
            using (XLWorkbook libro = new XLWorkbook())
            {
                agregarHoja(libro, "Movimientos", tabla, false, string.IsNullOrEmpty(producto) ? "Reporte de movimientos" : "Kardex del producto " + producto, periodo);
                return guardar(libro, nombreArchivo);
            }
        }

        /// <summary>One sheet per table of the data set, named after the table.</summary>
        public static string exportarExcelEntregas(DataSet datos, string nombreArchivo, string titulo)
        {
            using (XLWorkbook libro = new XLWorkbook())
            {
                foreach (DataTable tabla in datos.Tables)
                    agregarHoja(libro, tabla.TableName, tabla, false, titulo, tabla.TableName);
                return guardar(libro, nombreArchivo);
            }
        }

        public static string exportarExcelCalculador(DataTable tabla, string nombreArchivo, string titulo)
        {
            using (XLWorkbook libro = new XLWorkbook())
            {
                agregarHoja(libro, "Calculador de compras", tabla, false, "Calculador de compras", titulo, "Generado el " + DateTime.Now.ToString("dd/MM/yyyy HH:mm"));
                return guardar(libro, nombreArchivo);
            }
        }

        public static string exportarTablaMovimientosNomina(DataSet datos, string nombreArchivo, string semana)
        {
            using (XLWorkbook libro = new XLWorkbook())
            {
                foreach (DataTable tabla in datos.Tables)
                    agregarHoja(libro, tabla.TableName, tabla, true, "Movimientos de nómina", semana);
                return guardar(libro, nombreArchivo);
            }
        }

        /// <summary>The products with their prices from A1, with no title, so the sheet can be edited and read back.</summary>
        public static string actualizarPrecioProductos(DataTable tabla, string nombreArchivo, string nombreHojaPrecios)
        {
            using (XLWorkbook libro = new XLWorkbook())
            {
                agregarHoja(libro, nombreHojaPrecios, tabla, false);
                return guardar(libro, nombreArchivo);
            }
        }
        #endregion

        #region generales
        public const double TASA_IVA = 0.16;
        private static readonly CultureInfo culturaMx = new CultureInfo("es-MX");

        /// <summary>Folder of the update feed, from the appSetting carpetaActualizaciones.</summary>
        public static string CARPETA_ACTUALIZACION
        {
            get { return ConfigurationManager.AppSettings["carpetaActualizaciones"] ?? ""; }
        }

        /// <summary>Prefix of the update feed (appSetting urlActualizaciones; empty when the feed is a local folder).</summary>
        public static string URL_ACTUALIZACIONES
        {
            get { return ConfigurationManager.AppSettings["urlActualizaciones"] ?? ""; }
        }

        /// <summary>Title suffix naming the database server of this branch.</summary>
        public static string CONEXION
        {
            get
            {
                long idSucursal;
                long.TryParse(ConfigurationManager.AppSettings["idSucursal"], out idSucursal);
                return " - [" + Mensajes.getServerName(idSucursal) + "]";
            }
        }

        /// <summary>The enum member named value (exact name first, then ignoring case).</summary>
        public static T ParseEnum<T>(this string value)
        {
            value = (value ?? "").Trim();
            if (Enum.IsDefined(typeof(T), value))
                return (T)Enum.Parse(typeof(T), value);
            return (T)Enum.Parse(typeof(T), value, true);
        }

        /// <summary>KeyPress handler that lets through digits and control keys only.</summary>
        public static void soloNumeros(object sender, KeyPressEventArgs e)
        {
            e.Handled = !char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar);
        }

        /// <summary>KeyPress handler that lets through digits, control keys and one decimal point.</summary>
        public static void soloNumerosDecimal(object sender, KeyPressEventArgs e)
        {
            if (char.IsDigit(e.KeyChar) || char.IsControl(e.KeyChar))
            {
                e.Handled = false;
                return;
            }
            TextBox texto = sender as TextBox;
            e.Handled = e.KeyChar != '.' || (texto != null && texto.Text.Remove(texto.SelectionStart, texto.SelectionLength).Contains("."));
        }

        public static bool IsMailValid(string correo)
        {
            if (string.IsNullOrWhiteSpace(correo))
                return false;
            try
            {
                return new MailAddress(correo).Address == correo.Trim();
            }
            catch (FormatException)
            {
                return false;
            }
        }

        /// <summary>Whether the day of fecha lies between the days of fechaInicio and fechaFin, both included.</summary>
        public static bool isBetweenDate(DateTime fecha, DateTime fechaInicio, DateTime fechaFin)
        {
            return fecha.Date >= fechaInicio.Date && fecha.Date <= fechaFin.Date;
        }

        /// <summary>
        /// The payroll week holding fecha: it runs from Thursday to Wednesday, the day the cash cut is made.
        /// fecha.AddDays(atras) is its first day and fecha.AddDays(adelante) its last.
        /// </summary>
        public static ProcesoDiasPeriodoNomina periodoNominaCalcular(DateTime fecha)
        {
            int adelante = ((int)DayOfWeek.Wednesday - (int)fecha.DayOfWeek + 7) % 7;
            return new ProcesoDiasPeriodoNomina { fecha = fecha.Date, adelante = adelante, atras = adelante - 6 };
        }

        /// <summary>Amount in Spanish words, e.g. 1250.5 gives "UN MIL DOSCIENTOS CINCUENTA PESOS 50/100 M.N.".</summary>
        public static string NumeroALetras(decimal numero)
        {
            numero = Math.Round(Math.Abs(numero), 2);
            long entero = (long)Math.Truncate(numero);
            int centavos = (int)((numero - entero) * 100);
            string letras = entero == 0 ? "CERO" : enLetras(entero);
            return string.Format("{0} {1} {2:00}/100 M.N.", letras, entero == 1 ? "PESO" : "PESOS", centavos);
        }

        private static string enLetras(long n)
        {
            string[] unidades = { "", "UN", "DOS", "TRES", "CUATRO", "CINCO", "SEIS", "SIETE", "OCHO", "NUEVE", "DIEZ", "ONCE", "DOCE", "TRECE", "CATORCE", "QUINCE", "DIECISEIS", "DIECISIETE", "DIECIOCHO", "DIECINUEVE", "VEINTE", "VEINTIUN", "VEINTIDOS", "VEINTITRES", "VEINTICUATRO", "VEINTICINCO", "VEINTISEIS", "VEINTISIETE", "VEINTIOCHO", "VEINTINUEVE" };
            string[] decenas = { "", "", "", "TREINTA", "CUARENTA", "CINCUENTA", "SESENTA", "SETENTA", "OCHENTA", "NOVENTA" };
            string[] centenas = { "", "CIENTO", "DOSCIENTOS", "TRESCIENTOS", "CUATROCIENTOS", "QUINIENTOS", "SEISCIENTOS", "SETECIENTOS", "OCHOCIENTOS", "NOVECIENTOS" };
            if (n >= 1000000)
            {
                long millones = n / 1000000;
                string texto = millones == 1 ? "UN MILLON" : enLetras(millones) + " MILLONES";
                return n % 1000000 == 0 ? texto : texto + " " + enLetras(n % 1000000);
            }
            if (n >= 1000)
            {
                string texto = enLetras(n / 1000) + " MIL";
                return n % 1000 == 0 ? texto : texto + " " + enLetras(n % 1000);
            }
            if (n >= 100)
            {
                if (n == 100)
                    return "CIEN";
                return n % 100 == 0 ? centenas[n / 100] : centenas[n / 100] + " " + enLetras(n % 100);
            }
            if (n < 30)
                return unidades[n];
            return n % 10 == 0 ? decenas[n / 10] : decenas[n / 10] + " Y " + unidades[n % 10];
        }
        #endregion

        #region ventas
        /// <summary>
        /// Recomputes a product row after its quantity or price changed: importe = cantidad × precio and,
        /// when calcularIva and the row carries IVA, the IVA included in that importe.
        /// </summary>
        public static void cambiarImporte(DataGridViewRow fila, int colCantidad, int colPrecio, int colIva, int colImporte, bool calcularIva = true)
        {
            if (fila == null)
                return;
            double cantidad = numero(fila.Cells[colCantidad].Value);
            double precio = numero(fila.Cells[colPrecio].Value);
            double importe = Math.Round(cantidad * precio, 2);
            fila.Cells[colImporte].Value = importe.ToString("N2");
            if (calcularIva && numero(fila.Cells[colIva].Value) != 0)
                fila.Cells[colIva].Value = Math.Round(importe - importe / (1 + TASA_IVA), 2).ToString("N2");
        }

        /// <summary>
        /// Sums the grid into the total boxes: the importe column (prices include IVA), the IVA column before
        /// it and, when colDescuento is not negative, the discount column. Boxes passed as null are skipped.
        /// </summary>
        public static void calcularTotales(DataGridView productos, int colImporte, TextBox iva, TextBox subtotal, TextBox total, TextBox descuento, int colDescuento)
        {
            double sumaImporte = 0, sumaIva = 0, sumaDescuento = 0;
            foreach (DataGridViewRow fila in productos.Rows)
            {
                if (fila.IsNewRow)
                    continue;
                sumaImporte += numero(fila.Cells[colImporte].Value);
                if (colImporte > 0)
                    sumaIva += numero(fila.Cells[colImporte - 1].Value);
                if (colDescuento >= 0)
                    sumaDescuento += numero(fila.Cells[colDescuento].Value);
            }
            if (iva != null)
                iva.Text = sumaIva.ToString("N2");
            if (subtotal != null)
                subtotal.Text = (sumaImporte - sumaIva).ToString("N2");
            if (total != null)
                total.Text = sumaImporte.ToString("N2");
            if (descuento != null)
                descuento.Text = sumaDescuento.ToString("N2");
        }

        private static double numero(object valor)
        {
            double resultado;
            return valor != null && double.TryParse(valor.ToString(), out resultado) ? resultado : 0;
        }

        /// <summary>Whether a shipping product (Listas.productosEnvio) is among the rows (code in column 1).</summary>
        public static bool remisionTieneEnvio(DataGridView productos)
        {
            foreach (DataGridViewRow fila in productos.Rows)
            {
                if (!fila.IsNewRow && fila.Cells[1].Value != null && Listas.productosEnvio().Contains(fila.Cells[1].Value.ToString().Trim()))
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Moves the grid selection one row down (esDerecha) or up, enables the two buttons as far as rows
        /// remain, and returns the id (column 0) of the row now selected, or 0 when the grid is empty.
        /// </summary>
        public static long seleccionarRegistroGrid(DataGridView productos, bool esDerecha, Control adelante, Control atras)
        {
            if (productos.Rows.Count == 0)
                return 0;
            int indice = productos.CurrentRow == null ? 0 : productos.CurrentRow.Index + (esDerecha ? 1 : -1);
            indice = Math.Max(0, Math.Min(productos.Rows.Count - 1, indice));
            productos.ClearSelection();
            productos.CurrentCell = productos.Rows[indice].Cells[productos.CurrentCell != null ? productos.CurrentCell.ColumnIndex : 0];
            productos.Rows[indice].Selected = true;
            if (adelante != null)
                adelante.Enabled = indice < productos.Rows.Count - 1;
            if (atras != null)
                atras.Enabled = indice > 0;
            long id;
            return productos.Rows[indice].Cells[0].Value != null && long.TryParse(productos.Rows[indice].Cells[0].Value.ToString(), out id) ? id : 0;
        }

        /// <summary>
        /// Writes the delivery day into the comments: "ENTREGA LUNES 05/02/2024", with EXPRESS and TRANSFERENCIA
        /// when those apply. The text written last is kept in diaEntregaRemision so a new date replaces it;
        /// while the form is being cleared the comments start empty.
        /// </summary>
        public static void diaSemanaString(DateTime fechaEntrega, bool escribirComentario, bool envioExpress, bool transferencia, TextBox comentarios, ref string diaEntregaRemision, bool limpiandoDatos)
        {
            string texto = string.Format("ENTREGA {0} {1}", fechaEntrega.ToString("dddd", culturaMx).ToUpper(culturaMx), fechaEntrega.ToString("dd/MM/yyyy"));
            if (envioExpress)
                texto += " EXPRESS";
            if (transferencia)
                texto += " TRANSFERENCIA";
            if (!escribirComentario || comentarios == null)
            {
                diaEntregaRemision = texto;
                return;
            }
            string actual = limpiandoDatos ? "" : comentarios.Text;
            if (!string.IsNullOrEmpty(diaEntregaRemision) && actual.Contains(diaEntregaRemision))
                actual = actual.Replace(diaEntregaRemision, texto);
            else
                actual = actual.Trim().Length > 0 ? texto + " " + actual.Trim() : texto;
            comentarios.Text = actual;
            diaEntregaRemision = texto;
        }

        public static void pintarEstatus(EstatusVentas estatus, Label etiqueta, bool impreso)
        {
            pintarEstatus(estatus, etiqueta, impreso, false, "", null);
        }

        public static void pintarEstatus(EstatusVentas estatus, Label etiqueta, bool impreso, bool pagoOtraSucursal)
        {
            pintarEstatus(estatus, etiqueta, impreso, pagoOtraSucursal, "", null);
        }

        /// <summary>
        /// Shows the status of a sale in the label, with its color and "IMPRESO" when printed. With
        /// pagoOtraSucursal the sale is paid in the branch named sucursal, so the label says so and the pay
        /// button is disabled.
        /// </summary>
        public static void pintarEstatus(EstatusVentas estatus, Label etiqueta, bool impreso, bool pagoOtraSucursal, string sucursal, Button pagar)
        {
            if (etiqueta == null)
                return;
            string texto;
            Color color;
            switch (estatus)
            {
                case EstatusVentas.CANCELADO: texto = "CANCELADO"; color = Color.DarkRed; break;
                case EstatusVentas.PAGADO: texto = "PAGADO"; color = Color.MediumSeaGreen; break;
                case EstatusVentas.PagadoParcial: texto = "PAGO PARCIAL"; color = Color.DarkOrange; break;
                case EstatusVentas.REMISION: texto = "GUARDADO"; color = Color.RoyalBlue; break;
                case EstatusVentas.CONFIRMADO: texto = "CONFIRMADO"; color = Color.SteelBlue; break;
                case EstatusVentas.MATERIAL_FINANCIADO: texto = "MATERIAL FINANCIADO"; color = Color.DarkViolet; break;
                default: texto = ""; color = etiqueta.ForeColor; break;
            }
            if (impreso && texto.Length > 0)
                texto += " - IMPRESO";
            if (pagoOtraSucursal)
            {
                texto += " - PAGO EN " + (sucursal ?? "").ToUpper();
                if (pagar != null)
                    pagar.Enabled = false;
            }
            etiqueta.Text = texto;
            etiqueta.ForeColor = color;
            etiqueta.Visible = texto.Length > 0;
        }
        #endregion
    }
}
