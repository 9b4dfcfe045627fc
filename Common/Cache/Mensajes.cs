/*
 * Shared helpers for the forms: fixed strings for the title bar and for a session not started, a
 * settable page size that starts at 50, a warning message box, a label status setter, and lookup
 * of a branch's database server in the application's connection strings.
 */
using System.Configuration;
using System.Drawing;
using System.Windows.Forms;

namespace Common.Cache
{
    public static class Mensajes
    {
        public const string BARRA_TITULO = "Sistema de Ventas";
        public const string SESION_NO_INICIADA = "No se ha iniciado sesión.";
        public static int numeroFilasPorPagina { get; set; } = 50;

        public static void alert(string mensaje, string text)
        {
            MessageBox.Show(mensaje, text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        /// <summary>Name of the database server of the branch connection (its Server= part; this machine's name when it is local), or the machine name.</summary>
        public static string getServerName(long idSucursal)
        {
            // Connection strings are keyed by the branch id as text, so branch 3 is looked up
            // under "3"; an unknown key gives null and ends at the machine name.
            ConnectionStringSettings cadena = ConfigurationManager.ConnectionStrings[idSucursal.ToString()];
            if (cadena != null)
            {
                foreach (string parte in cadena.ConnectionString.Split(';'))
                {
                    string[] valor = parte.Split('=');
                    // Only parts with exactly one '=' count, and the key ignores case and
                    // surrounding spaces, so "Data Source = db01" yields "db01".
                    if (valor.Length == 2 && (valor[0].Trim().ToLower() == "server" || valor[0].Trim().ToLower() == "data source"))
                    {
                        string servidor = valor[1].Trim();
                        return servidor == "127.0.0.1" || servidor.ToLower() == "localhost" ? System.Environment.MachineName : servidor;
                    }
                }
            }
            return System.Environment.MachineName;
        }

        /// <summary>
        /// Text and colour are written even when mostrar is false, so a hidden label still holds
        /// the last message.
        /// </summary>
        public static void mostrarOcultarMensaje(bool mostrar, Label estatus, string mensaje, Color color)
        {
            estatus.Text = mensaje;
            estatus.ForeColor = color;
            estatus.Visible = mostrar;
        }
    }
}
