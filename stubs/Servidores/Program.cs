// Starts one of the stand-in servers on 127.0.0.1: the e-invoice stamping service, the CONTPAQi
// web service or the SMTP sink. Arguments: timbrado|contpaqi|correo PUERTO CARPETA.
using System;
using System.IO;
using System.Net;
using System.Text;

namespace Servidores
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            if (args.Length < 3)
            {
                Console.Error.WriteLine("uso: Servidores.exe timbrado|contpaqi|correo PUERTO CARPETA");
                return 2;
            }
            int puerto = int.Parse(args[1]);
            string carpeta = Path.GetFullPath(args[2]);
            Directory.CreateDirectory(carpeta);
            switch (args[0])
            {
                case "timbrado": atender(puerto, new Timbrado(carpeta).atender); break;
                case "contpaqi": atender(puerto, new Contpaqi(carpeta).atender); break;
                case "correo": new Correo(carpeta).escuchar(puerto); break;
                default: Console.Error.WriteLine("servidor desconocido: " + args[0]); return 2;
            }
            return 0;
        }

        /// <summary>HTTP loop: the handler gets method, path and body and answers status and JSON.</summary>
        private static void atender(int puerto, Func<string, string, string, Tuple<int, string>> manejador)
        {
            HttpListener escucha = new HttpListener();
            escucha.Prefixes.Add(string.Format("http://127.0.0.1:{0}/", puerto));
            escucha.Start();
            Console.WriteLine("escuchando en 127.0.0.1:" + puerto);
            while (true)
            {
                HttpListenerContext contexto = escucha.GetContext();
                Tuple<int, string> respuesta;
                try
                {
                    string cuerpo;
                    using (StreamReader lector = new StreamReader(contexto.Request.InputStream, Encoding.UTF8))
                        cuerpo = lector.ReadToEnd();
                    respuesta = manejador(contexto.Request.HttpMethod, contexto.Request.Url.AbsolutePath, cuerpo);
                }
                catch (Exception ex)
                {
                    respuesta = Tuple.Create(500, "{\"error\":" + Newtonsoft.Json.JsonConvert.ToString(ex.Message) + "}");
                }
                byte[] datos = Encoding.UTF8.GetBytes(respuesta.Item2);
                contexto.Response.StatusCode = respuesta.Item1;
                contexto.Response.ContentType = "application/json; charset=utf-8";
                contexto.Response.ContentLength64 = datos.Length;
                contexto.Response.OutputStream.Write(datos, 0, datos.Length);
                contexto.Response.Close();
            }
        }
    }
}
