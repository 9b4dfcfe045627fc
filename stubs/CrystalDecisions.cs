// Stand-in for CrystalDecisions (Crystal Reports runtime): a report renders the DataSet it is
// given as text (one block per table; rows with an agrupadorPagina column make one page per
// group), ExportToDisk writes that as a PDF and PrintToPrinter prints it through PrintDocument.
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using CrystalDecisions.Shared;

namespace CrystalDecisions.Shared
{
    public enum ExportFormatType
    {
        PortableDocFormat = 5
    }

    public class PrintLayoutSettings
    {
    }

    /// <summary>Margins in twips, as Crystal takes them.</summary>
    public struct PageMargins
    {
        public int leftMargin, topMargin, rightMargin, bottomMargin;

        public PageMargins(int leftMargin, int topMargin, int rightMargin, int bottomMargin)
        {
            this.leftMargin = leftMargin;
            this.topMargin = topMargin;
            this.rightMargin = rightMargin;
            this.bottomMargin = bottomMargin;
        }
    }
}

namespace CrystalDecisions.CrystalReports.Engine
{
    public class PrintOptions
    {
        public string PrinterName { get; set; }
        public PageMargins PageMargins { get; private set; }

        public void ApplyPageMargins(PageMargins margins)
        {
            PageMargins = margins;
        }
    }

    public class ReportDocument : IDisposable
    {
        private const int LINEAS_PAGINA = 70, ANCHO = 110;
        private DataSet datos = new DataSet();

        public PrintOptions PrintOptions { get; } = new PrintOptions();

        public void SetDataSource(DataSet dataSet)
        {
            datos = dataSet ?? new DataSet();
        }

        /// <summary>Logical pages (by page number) of text lines.</summary>
        private SortedDictionary<int, List<string>> paginas()
        {
            List<string> general = new List<string> { GetType().Name };
            SortedDictionary<int, List<string>> grupos = new SortedDictionary<int, List<string>>();
            foreach (DataTable tabla in datos.Tables)
            {
                DataColumn[] columnas = tabla.Columns.Cast<DataColumn>().Where(c => c.DataType != typeof(byte[])).ToArray();
                if (tabla.Columns.Contains("agrupadorPagina"))
                {
                    foreach (DataRow fila in tabla.Rows)
                    {
                        int grupo = fila["agrupadorPagina"] == DBNull.Value ? 1 : Convert.ToInt32(fila["agrupadorPagina"]);
                        if (!grupos.ContainsKey(grupo))
                            grupos[grupo] = new List<string>();
                        if (!grupos[grupo].Contains(tabla.TableName))
                        {
                            grupos[grupo].Add("");
                            grupos[grupo].Add(tabla.TableName);
                            grupos[grupo].Add(string.Join(" | ", columnas.Select(c => c.ColumnName)));
                        }
                        grupos[grupo].Add(string.Join(" | ", columnas.Select(c => texto(fila[c]))));
                    }
                    continue;
                }
                general.Add("");
                general.Add(tabla.TableName);
                if (tabla.Rows.Count == 1)
                    general.AddRange(columnas.Select(c => c.ColumnName + ": " + texto(tabla.Rows[0][c])));
                else
                {
                    general.Add(string.Join(" | ", columnas.Select(c => c.ColumnName)));
                    general.AddRange(tabla.Rows.Cast<DataRow>().Select(f => string.Join(" | ", columnas.Select(c => texto(f[c])))));
                }
            }
            SortedDictionary<int, List<string>> resultado = new SortedDictionary<int, List<string>>();
            if (grupos.Count == 0)
                resultado[1] = general;
            foreach (var grupo in grupos)
                resultado[grupo.Key] = general.Concat(grupo.Value).ToList();
            return resultado;
        }

        private static string texto(object valor)
        {
            return Convert.ToString(valor, CultureInfo.InvariantCulture);
        }

        /// <summary>Printed pages of the logical pages between inicio and fin (all when none is in range).</summary>
        private List<List<string>> hojas(int inicio, int fin)
        {
            var todas = paginas();
            var elegidas = todas.Where(p => p.Key >= inicio && p.Key <= fin).ToList();
            if (elegidas.Count == 0)
                elegidas = todas.ToList();
            List<List<string>> resultado = new List<List<string>>();
            foreach (var pagina in elegidas)
            {
                List<string> lineas = pagina.Value.SelectMany(l => partir(l)).ToList();
                for (int i = 0; i < lineas.Count; i += LINEAS_PAGINA)
                    resultado.Add(lineas.Skip(i).Take(LINEAS_PAGINA).ToList());
            }
            return resultado;
        }

        private static IEnumerable<string> partir(string linea)
        {
            if (linea.Length == 0)
                yield return linea;
            for (int i = 0; i < linea.Length; i += ANCHO)
                yield return linea.Substring(i, Math.Min(ANCHO, linea.Length - i));
        }

        public void ExportToDisk(ExportFormatType formatType, string fileName)
        {
            List<List<string>> paginasPdf = hojas(int.MinValue, int.MaxValue);
            Encoding latin1 = Encoding.GetEncoding("iso-8859-1");
            using (MemoryStream pdf = new MemoryStream())
            {
                List<long> posiciones = new List<long>();
                Action<string> escribir = s => { byte[] b = latin1.GetBytes(s); pdf.Write(b, 0, b.Length); };
                Action<int, string> objeto = (n, s) => { posiciones.Add(pdf.Position); escribir(n + " 0 obj\n" + s + "\nendobj\n"); };
                escribir("%PDF-1.4\n");
                int total = paginasPdf.Count;
                objeto(1, "<</Type/Catalog/Pages 2 0 R>>");
                objeto(2, "<</Type/Pages/Count " + total + "/Kids[" + string.Join(" ", Enumerable.Range(0, total).Select(i => (4 + 2 * i) + " 0 R")) + "]>>");
                objeto(3, "<</Type/Font/Subtype/Type1/BaseFont/Courier/Encoding/WinAnsiEncoding>>");
                for (int i = 0; i < total; i++)
                {
                    StringBuilder contenido = new StringBuilder("BT /F1 8 Tf 10 TL 36 756 Td\n");
                    foreach (string linea in paginasPdf[i])
                        contenido.Append("(" + linea.Replace("\\", "\\\\").Replace("(", "\\(").Replace(")", "\\)") + ") Tj T*\n");
                    contenido.Append("ET");
                    objeto(4 + 2 * i, "<</Type/Page/Parent 2 0 R/MediaBox[0 0 612 792]/Resources<</Font<</F1 3 0 R>>>>/Contents " + (5 + 2 * i) + " 0 R>>");
                    objeto(5 + 2 * i, "<</Length " + latin1.GetByteCount(contenido.ToString()) + ">>\nstream\n" + contenido + "\nendstream");
                }
                long xref = pdf.Position;
                escribir("xref\n0 " + (posiciones.Count + 1) + "\n0000000000 65535 f \n");
                foreach (long p in posiciones)
                    escribir(p.ToString("0000000000") + " 00000 n \n");
                escribir("trailer\n<</Size " + (posiciones.Count + 1) + "/Root 1 0 R>>\nstartxref\n" + xref + "\n%%EOF\n");
                File.WriteAllBytes(fileName, pdf.ToArray());
            }
        }

        /// <summary>
        /// Page numbers here pick agrupadorPagina groups, not printed pages, and a range that
        /// matches no group prints everything. So 0 and 0 print only group 0 when such a group
        /// exists, whereas in Crystal the numbers count printed pages and 0 and 0 mean all pages.
        /// </summary>
        public void PrintToPrinter(int nCopies, bool collated, int startPageN, int endPageN)
        {
            PrinterSettings impresora = new PrinterSettings { Copies = (short)Math.Max(1, nCopies), Collate = collated };
            if (!string.IsNullOrEmpty(PrintOptions.PrinterName))
                impresora.PrinterName = PrintOptions.PrinterName;
            imprimir(impresora, null, hojas(startPageN, endPageN));
        }

        /// <summary>
        /// reformatReportPageSettings is ignored here; Crystal uses it to decide whether to
        /// reformat the report to the given page settings.
        /// </summary>
        public void PrintToPrinter(PrinterSettings printerSettings, PageSettings pageSettings, bool reformatReportPageSettings)
        {
            imprimir(printerSettings, pageSettings, hojas(int.MinValue, int.MaxValue));
        }

        private void imprimir(PrinterSettings impresora, PageSettings pagina, List<List<string>> lista)
        {
            using (PrintDocument documento = new PrintDocument())
            using (Font fuente = new Font(FontFamily.GenericMonospace, 7))
            {
                documento.DocumentName = GetType().Name;
                documento.PrintController = new StandardPrintController();
                documento.PrinterSettings = impresora;
                if (pagina != null)
                    documento.DefaultPageSettings = pagina;
                // Without ApplyPageMargins these margins are all zero; Crystal instead keeps the
                // margins saved in the report.
                PageMargins m = PrintOptions.PageMargins;
                // Twips to hundredths of an inch.
                documento.DefaultPageSettings.Margins = new Margins(m.leftMargin * 10 / 144, m.rightMargin * 10 / 144, m.topMargin * 10 / 144, m.bottomMargin * 10 / 144);
                int hoja = 0;
                documento.PrintPage += (s, e) =>
                {
                    float y = e.MarginBounds.Top;
                    foreach (string linea in lista[hoja])
                    {
                        e.Graphics.DrawString(linea, fuente, Brushes.Black, e.MarginBounds.Left, y);
                        y += fuente.GetHeight(e.Graphics);
                    }
                    hoja++;
                    e.HasMorePages = hoja < lista.Count;
                };
                documento.Print();
            }
        }

        public void Close()
        {
            Dispose();
        }

        /// <summary>
        /// Only drops the DataSet; Crystal's Dispose releases the loaded report and its engine
        /// resources.
        /// </summary>
        public void Dispose()
        {
            datos = null;
        }
    }

    /// <summary>
    /// Loads no report layout; output is a plain text dump of the DataSet under the class name,
    /// whereas Crystal's ReportClass loads the report's embedded definition.
    /// </summary>
    public class ReportClass : ReportDocument
    {
    }
}
