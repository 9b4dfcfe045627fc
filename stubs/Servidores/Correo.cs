// Stands in for an SMTP server: accepts every message (no authentication, no TLS) and writes it,
// as received, to CARPETA/<fecha>_<n>.eml.
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace Servidores
{
    public class Correo
    {
        private readonly string carpeta;
        private int contador;

        public Correo(string carpeta)
        {
            this.carpeta = carpeta;
        }

        public void escuchar(int puerto)
        {
            TcpListener escucha = new TcpListener(IPAddress.Loopback, puerto);
            escucha.Start();
            Console.WriteLine("escuchando en 127.0.0.1:" + puerto);
            while (true)
            {
                TcpClient cliente = escucha.AcceptTcpClient();
                new Thread(() => sesion(cliente)) { IsBackground = true }.Start();
            }
        }

        private void sesion(TcpClient cliente)
        {
            using (cliente)
            using (NetworkStream flujo = cliente.GetStream())
            using (StreamReader lector = new StreamReader(flujo, Encoding.ASCII))
            using (StreamWriter escritor = new StreamWriter(flujo, Encoding.ASCII) { NewLine = "\r\n", AutoFlush = true })
            {
                escritor.WriteLine("220 localhost SMTP");
                string linea;
                while ((linea = lector.ReadLine()) != null)
                {
                    string comando = linea.Length >= 4 ? linea.Substring(0, 4).ToUpperInvariant() : linea.ToUpperInvariant();
                    if (comando == "EHLO")
                    {
                        escritor.WriteLine("250-localhost");
                        escritor.WriteLine("250 8BITMIME");
                    }
                    else if (comando == "DATA")
                    {
                        // DATA is accepted even without MAIL and RCPT before it, and the sender
                        // and recipients are not kept; an RFC 5321 server answers 503 to DATA out
                        // of sequence.
                        escritor.WriteLine("354 fin con <CRLF>.<CRLF>");
                        StringBuilder mensaje = new StringBuilder();
                        while ((linea = lector.ReadLine()) != null && linea != ".")
                            mensaje.Append(linea.StartsWith("..") ? linea.Substring(1) : linea).Append("\r\n");
                        string nombre = string.Format("{0:yyyyMMddHHmmssfff}_{1}.eml", DateTime.Now, Interlocked.Increment(ref contador));
                        File.WriteAllText(Path.Combine(carpeta, nombre), mensaje.ToString());
                        escritor.WriteLine("250 guardado " + nombre);
                    }
                    else if (comando == "QUIT")
                    {
                        escritor.WriteLine("221 adios");
                        break;
                    }
                    else if (comando == "RSET" || comando == "NOOP" || comando == "HELO" || comando == "MAIL" || comando == "RCPT")
                        escritor.WriteLine("250 OK");
                    else
                        escritor.WriteLine("502 no implementado");
                }
            }
        }
    }
}
