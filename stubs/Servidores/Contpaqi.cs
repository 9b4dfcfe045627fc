// Stands in for the CONTPAQi invoicing web service: POST /facturacliente/guardar/{sistema}/{sucursal},
// /facturaproducto/guardar/{sistema}/{sucursal} and /facturadocumento/generar/{sistema}/{sucursal}.
// It stores each JSON it receives under CARPETA/{sistema}/{sucursal}/ and answers
// Respuesta {Exito, Mensage, Data}; a document gets the next folio of its serie and comes back
// stamped in Data (Exito 2).
using System;
using System.IO;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Servidores
{
    public class Contpaqi
    {
        private readonly string carpeta;
        private readonly object bloqueo = new object();

        public Contpaqi(string carpeta)
        {
            this.carpeta = carpeta;
        }

        public Tuple<int, string> atender(string metodo, string ruta, string cuerpo)
        {
            string[] partes = ruta.Trim('/').Split('/');
            if (metodo != "POST" || partes.Length != 4)
                return Tuple.Create(404, respuesta(0, "Recurso no encontrado", null));
            JObject entidad;
            try
            {
                entidad = JObject.Parse(cuerpo);
            }
            catch (JsonException ex)
            {
                return Tuple.Create(200, respuesta(0, "JSON inválido: " + ex.Message, null));
            }
            string destino = Path.Combine(carpeta, partes[2], partes[3]);
            lock (bloqueo)
            {
                switch (partes[0] + "/" + partes[1])
                {
                    case "facturacliente/guardar":
                        string rfc = (string)entidad.SelectToken("datosFiscales.rfc");
                        if (string.IsNullOrWhiteSpace(rfc))
                            return Tuple.Create(200, respuesta(0, "El cliente no tiene RFC", null));
                        guardar(Path.Combine(destino, "clientes"), rfc, entidad);
                        return Tuple.Create(200, respuesta(1, "Cliente " + rfc + " guardado", null));
                    case "facturaproducto/guardar":
                        string codigo = (string)(entidad["codigoInterno"] ?? entidad["idProducto"]);
                        if (string.IsNullOrWhiteSpace(codigo))
                            return Tuple.Create(200, respuesta(0, "El producto no tiene código", null));
                        guardar(Path.Combine(destino, "productos"), codigo, entidad);
                        return Tuple.Create(200, respuesta(1, "Producto " + codigo + " guardado", null));
                    case "facturadocumento/generar":
                        string serie = (string)entidad["serie"] ?? "";
                        string contador = Path.Combine(destino, "folio_" + serie + ".txt");
                        int folio = File.Exists(contador) ? int.Parse(File.ReadAllText(contador)) + 1 : 1;
                        Directory.CreateDirectory(destino);
                        File.WriteAllText(contador, folio.ToString());
                        entidad["folio"] = folio;
                        entidad["idDocumentoContpaqi"] = folio;
                        entidad["timbrado"] = true;
                        entidad["documentosGenerados"] = true;
                        guardar(Path.Combine(destino, "documentos"), serie + folio, entidad);
                        return Tuple.Create(200, respuesta(2, "Documento " + serie + folio + " generado", entidad));
                }
            }
            return Tuple.Create(404, respuesta(0, "Recurso no encontrado", null));
        }

        private static void guardar(string carpetaEntidad, string nombre, JObject entidad)
        {
            Directory.CreateDirectory(carpetaEntidad);
            foreach (char c in Path.GetInvalidFileNameChars())
                nombre = nombre.Replace(c, '_');
            File.WriteAllText(Path.Combine(carpetaEntidad, nombre + ".json"), entidad.ToString());
        }

        private static string respuesta(int exito, string mensaje, JObject datos)
        {
            return JsonConvert.SerializeObject(new { Exito = exito, Mensage = mensaje, Data = datos });
        }
    }
}
