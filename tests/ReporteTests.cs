using Presentation.Reportes;
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Threading;
using Xunit;

namespace Pruebas
{
    public class ReporteTests
    {
        /// <summary>A remission report as the forms use it (SetDataSource, margins, export and print to the cups-pdf queue "PDF").</summary>
        [Fact]
        public void laRemisionSeExportaAPdfYSeImprimeEnCupsPdf()
        {
            DataSet datos = new DataSet();
            DataTable remision = datos.Tables.Add("dataTableDatosRemision");
            remision.Columns.Add("folio", typeof(string));
            remision.Columns.Add("cliente", typeof(string));
            remision.Rows.Add("00042", "Juan Pérez");
            DataTable productos = datos.Tables.Add("dataTableProductosRemision");
            productos.Columns.Add("descripcion", typeof(string));
            productos.Columns.Add("cantidad", typeof(double));
            productos.Columns.Add("agrupadorPagina", typeof(int));
            productos.Rows.Add("Cemento gris", 3, 1);
            productos.Rows.Add("Varilla 3/8", 10, 2);

            ImpresionRemision report = new ImpresionRemision();
            report.SetDataSource(datos);
            report.PrintOptions.ApplyPageMargins(new CrystalDecisions.Shared.PageMargins(1, 0, 1, 1));

            string pdf = Path.Combine(Path.GetTempPath(), "REM_00042.pdf");
            report.ExportToDisk(CrystalDecisions.Shared.ExportFormatType.PortableDocFormat, pdf);
            string contenido = File.ReadAllText(pdf, System.Text.Encoding.GetEncoding("iso-8859-1"));
            Assert.StartsWith("%PDF-", contenido);
            Assert.Contains("Juan Pérez", contenido);
            Assert.Contains("/Count 2", contenido);

            string salida = Path.Combine(Environment.GetEnvironmentVariable("HOME"), "PDF");
            Directory.CreateDirectory(salida);
            DateTime antes = DateTime.Now.AddSeconds(-1);
            report.PrintOptions.PrinterName = "PDF";
            report.PrintToPrinter(1, true, 2, 2);
            string[] impresos = new string[0];
            for (int i = 0; i < 100 && impresos.Length == 0; i++, Thread.Sleep(200))
                impresos = Directory.GetFiles(salida, "*.pdf").Where(f => File.GetLastWriteTime(f) >= antes && new FileInfo(f).Length > 0).ToArray();
            Assert.NotEmpty(impresos);
        }
    }
}
