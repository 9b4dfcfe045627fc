/*
 * Starts a helper server process for a test and keeps it running until disposal. It picks a free
 * loopback port, launches Servidores.exe under mono with the given type, that port and a new temp
 * folder, then polls the port until it accepts a connection. Dispose ends the process.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace Pruebas
{
    /// <summary>A stand-in server of stubs/Servidores started with mono on 127.0.0.1 for one test.</summary>
    public sealed class Servidor : IDisposable
    {
        public readonly int puerto;
        public readonly string carpeta = Path.Combine(Path.GetTempPath(), "servidor_" + Guid.NewGuid().ToString("N"));
        private readonly Process proceso;

        public Servidor(string tipo)
        {
            // Binding port 0 makes the OS assign a free port; the listener is stopped at once so
            // the child process can bind that same port.
            TcpListener libre = new TcpListener(IPAddress.Loopback, 0);
            libre.Start();
            puerto = ((IPEndPoint)libre.LocalEndpoint).Port;
            libre.Stop();
            string exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Servidores.exe");
            proceso = Process.Start(new ProcessStartInfo("mono", string.Format("\"{0}\" {1} {2} \"{3}\"", exe, tipo, puerto, carpeta)) { UseShellExecute = false });
            // Polls up to 100 times with 100 ms pauses, about 10 seconds. The constructor returns
            // at the first connection that succeeds.
            for (int i = 0; i < 100; i++)
            {
                try
                {
                    using (new TcpClient("127.0.0.1", puerto))
                        return;
                }
                catch (SocketException)
                {
                    Thread.Sleep(100);
                }
            }
            // Reached only when none of the 100 connection attempts succeeded.
            throw new InvalidOperationException("El servidor " + tipo + " no inició");
        }

        public string url
        {
            get { return "http://127.0.0.1:" + puerto; }
        }

        public void Dispose()
        {
            // Kill is only called while the process is still running.
            if (!proceso.HasExited)
                proceso.Kill();
            proceso.Dispose();
        }
    }
}
