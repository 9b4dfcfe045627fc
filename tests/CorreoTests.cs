/*
 * Sends one mail with a PDF-named attachment through Utils.enviarCorreo to a Servidor listening on
 * a local port. It then reads the .eml file that server writes to its folder and checks the
 * recipient, the attachment's name and its base64 body.
 */
using Common.Entities;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using Xunit;

namespace Pruebas
{
    public class CorreoTests
    {
        [Fact]
        public void unCorreoLlegaAlServidorConSuAdjunto()
        {
            string adjunto = Path.Combine(Path.GetTempPath(), "REM_00042.pdf");
            File.WriteAllText(adjunto, "contenido del adjunto");
            using (Servidor smtp = new Servidor("correo"))
            {
                ConfiguracionCorreo configuracion = new ConfiguracionCorreo { servidor = "127.0.0.1", puerto = smtp.puerto, correoRemitente = "ventas@example.com", nombreRemitente = "Ventas" };
                Assert.True(Common.Utils.Utils.enviarCorreo("Remisión 00042", "Se comparte la remisión", "cliente@example.com", new List<string> { adjunto }, configuracion, false, true, false));

                string[] correos = new string[0];
                // Polls up to 50 times every 100 ms, about five seconds, because the file may
                // appear after enviarCorreo returns; Assert.Single then fails on no mail or on
                // more than one.
                for (int i = 0; i < 50 && correos.Length == 0; i++, Thread.Sleep(100))
                    correos = Directory.GetFiles(smtp.carpeta, "*.eml");
                string correo = File.ReadAllText(Assert.Single(correos));
                Assert.Contains("cliente@example.com", correo);
                Assert.Contains("REM_00042.pdf", correo);
                // The 21-byte text encodes to 28 base64 characters, short enough to stay on one
                // encoded line, so a plain Contains can find it.
                Assert.Contains(System.Convert.ToBase64String(File.ReadAllBytes(adjunto)), correo);
            }
        }
    }
}
