using ClosedXML.Excel;
using Common.Entities;
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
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
        /// exist. destinatario may hold several addresses separated by ';' or ','.
        /// </summary>
        public static bool enviarCorreo(string asunto, string cuerpo, string destinatario, List<string> archivos, ConfiguracionCorreo configuracionCorreo, bool mostrarMensajes, bool esHtml, bool copiaRemitente)
        {
            try
            {
                using (MailMessage mensaje = new MailMessage())
                using (SmtpClient cliente = new SmtpClient(configuracionCorreo.servidor, configuracionCorreo.puerto))
                {
                    mensaje.From = new MailAddress(configuracionCorreo.correoRemitente, configuracionCorreo.nombreRemitente);
                    foreach (string correo in (destinatario ?? "").Split(new[] { ';', ',' }, StringSplitOptions.RemoveEmptyEntries))
                        mensaje.To.Add(correo.Trim());
                    if (copiaRemitente)
                        mensaje.Bcc.Add(mensaje.From);
                    mensaje.Subject = asunto;
                    mensaje.Body = cuerpo;
                    mensaje.IsBodyHtml = esHtml;
                    foreach (string archivo in (archivos ?? new List<string>()).Where(File.Exists))
                        mensaje.Attachments.Add(new Attachment(archivo));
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
    }
}
