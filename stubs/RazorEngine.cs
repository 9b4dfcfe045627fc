// Stand-in for RazorEngine: Razor.Parse fills a template with "@Model.A.B" values (HTML encoded)
// and "@foreach (var x in Model.Lista) { ... }" blocks; "@@" writes "@".
using System.Collections;
using System.Collections.Generic;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;

namespace RazorEngine
{
    public static class Razor
    {
        private static readonly Regex ciclo = new Regex(@"\G@foreach\s*\(\s*var\s+(\w+)\s+in\s+([\w.]+)\s*\)\s*\{");
        private static readonly Regex valor = new Regex(@"\G@(\w+(?:\.\w+)*)");

        public static string Parse(string razorTemplate, object model)
        {
            return llenar(razorTemplate, new Dictionary<string, object> { { "Model", model } });
        }

        private static string llenar(string plantilla, Dictionary<string, object> variables)
        {
            StringBuilder sb = new StringBuilder();
            int i = 0;
            while (i < plantilla.Length)
            {
                int arroba = plantilla.IndexOf('@', i);
                if (arroba < 0)
                {
                    sb.Append(plantilla, i, plantilla.Length - i);
                    break;
                }
                sb.Append(plantilla, i, arroba - i);
                i = arroba;
                Match m;
                if (plantilla.Length > i + 1 && plantilla[i + 1] == '@')
                {
                    sb.Append('@');
                    i += 2;
                }
                else if ((m = ciclo.Match(plantilla, i)).Success)
                {
                    int inicio = i + m.Length, nivel = 1, fin = inicio;
                    for (; fin < plantilla.Length && nivel > 0; fin++)
                        nivel += plantilla[fin] == '{' ? 1 : plantilla[fin] == '}' ? -1 : 0;
                    string cuerpo = plantilla.Substring(inicio, fin - 1 - inicio);
                    IEnumerable lista = resolver(m.Groups[2].Value, variables) as IEnumerable;
                    if (lista != null)
                        foreach (object elemento in lista)
                        {
                            Dictionary<string, object> ambito = new Dictionary<string, object>(variables);
                            ambito[m.Groups[1].Value] = elemento;
                            sb.Append(llenar(cuerpo, ambito));
                        }
                    i = fin;
                }
                else if ((m = valor.Match(plantilla, i)).Success && variables.ContainsKey(m.Groups[1].Value.Split('.')[0]))
                {
                    sb.Append(WebUtility.HtmlEncode(System.Convert.ToString(resolver(m.Groups[1].Value, variables))));
                    i += m.Length;
                }
                else
                {
                    sb.Append('@');
                    i++;
                }
            }
            return sb.ToString();
        }

        private static object resolver(string ruta, Dictionary<string, object> variables)
        {
            string[] partes = ruta.Split('.');
            object actual;
            variables.TryGetValue(partes[0], out actual);
            for (int p = 1; p < partes.Length && actual != null; p++)
            {
                var propiedad = actual.GetType().GetProperty(partes[p]);
                var campo = actual.GetType().GetField(partes[p]);
                // A member the model lacks gives null and an empty output here, where RazorEngine
                // raises an error.
                actual = propiedad != null ? propiedad.GetValue(actual) : campo != null ? campo.GetValue(actual) : null;
            }
            return actual;
        }
    }
}
