/*
 * Exercises printing end to end: a Crystal Reports remission exported to PDF, a shipments form
 * printing to a cups-pdf queue, and a report form switching queries in one grid. Each test builds
 * its own data, either as an in-memory DataSet or as rows in the test databases, sets what it
 * needs in UsuarioLoginCache, and then checks the output file or the grid. Tests that wait for
 * output poll the disk or pump messages instead of blocking.
 */
using Common.Cache;
using Common.Entities;
using Presentation.Formularios;
using Presentation.Reportes;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using Xunit;

namespace Pruebas
{
    public class ReporteTests
    {
        /// <summary>A remission report as the forms use it (SetDataSource, margins, export to PDF): the PDF holds the data, a page per agrupadorPagina.</summary>
        [Fact]
        public void laRemisionSeExportaAPdfConSusDatos()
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
            // The two products carry different agrupadorPagina values, 1 and 2, which is why the
            // PDF must have two pages.
            productos.Rows.Add("Cemento gris", 3, 1);
            productos.Rows.Add("Varilla 3/8", 10, 2);

            ImpresionRemision report = new ImpresionRemision();
            report.SetDataSource(datos);
            report.PrintOptions.ApplyPageMargins(new CrystalDecisions.Shared.PageMargins(1, 0, 1, 1));

            string pdf = Path.Combine(Path.GetTempPath(), "REM_00042.pdf");
            report.ExportToDisk(CrystalDecisions.Shared.ExportFormatType.PortableDocFormat, pdf);
            // ISO-8859-1 maps each byte to one character, so binary PDF content reads without
            // error and Latin-1 text such as the accented client name can be matched.
            string contenido = File.ReadAllText(pdf, System.Text.Encoding.GetEncoding("iso-8859-1"));
            Assert.StartsWith("%PDF-", contenido);
            Assert.Contains("Juan Pérez", contenido);
            // /Count in the PDF page tree gives the page total, here 2 for the two groups.
            Assert.Contains("/Count 2", contenido);
        }

        /// <summary>
        /// frmEnviosEnviadosRecibidos loads the received shipments of the central database and
        /// prints the settlement report to the printer of role "impresoraFrentes", the cups-pdf queue.
        /// </summary>
        [Fact]
        public void laFormaDeEnviosImprimeLosFrentesEnCupsPdf()
        {
            BaseDatos.Preparar("envio", "remision", "sucursal");
            BaseDatos.Ejecutar(BaseDatos.CENTRAL, "insert into sucursal (idSucursal, descripcion) values (1,'MATRIZ'),(2,'NORTE')");
            // The remission belongs to branch 2 and the shipment goes from 2 to 1, the signed-in
            // branch, so it counts as received here.
            BaseDatos.Ejecutar(BaseDatos.CENTRAL, "insert into remision (idRemision, consecutivo, tipo, idCliente, idSucursal, pagado) values (420240101000000002,8,2,1,2,1)");
            BaseDatos.Ejecutar(BaseDatos.CENTRAL, "insert into envio (idEnvio, idRemision, consecutivo, idSucursalOrigen, idSucursalDestino, tipo, modoEnvio, estatus, total, restante, fechaCreacion, fechaEntrega) " +
                "values (4, 420240101000000002, 8, 2, 1, 1, 1, 1, 100, 40, @p0, @p0)", DateTime.Today);
            UsuarioLoginCache.sucursalActual = new Sucursal { idSucursal = 1 };
            UsuarioLoginCache.username = "prueba";
            UsuarioLoginCache.permisos = new List<string> { "VEN_ENV_FRENTES" };
            // impresoraFrentes is mapped to the PDF queue, so the print lands as a file in the
            // output folder.
            UsuarioLoginCache.impresoras = new List<ConfiguracionImpresoras> { new ConfiguracionImpresoras { elementoImpresion = "impresoraFrentes", nombreImpresora = "PDF", numeroCopias = Common.ValueObjects.NumeroCopias.UNA } };

            string salida = Path.Combine(Environment.GetEnvironmentVariable("HOME"), "PDF");
            Directory.CreateDirectory(salida);
            // Going back one second allows for file-time precision, so a file written within the
            // same second still counts.
            DateTime antes = DateTime.Now.AddSeconds(-1);
            using (frmEnviosEnviadosRecibidos forma = new frmEnviosEnviadosRecibidos())
            {
                BindingFlags privado = BindingFlags.Instance | BindingFlags.NonPublic;
                // Private members are called directly: loading fills pedidosRecibidos, which must
                // hold the one shipment before imprimir runs.
                typeof(frmEnviosEnviadosRecibidos).GetMethod("cargarPedidosRecibidos", privado).Invoke(forma, null);
                Assert.Single((List<Common.Catalogs.CatalogoEnvio>)typeof(frmEnviosEnviadosRecibidos).GetField("pedidosRecibidos", privado).GetValue(forma));
                typeof(frmEnviosEnviadosRecibidos).GetMethod("imprimir", privado).Invoke(forma, new object[] { false, false });
            }
            string[] impresos = new string[0];
            // The queue writes the file on its own schedule, so the folder is polled up to 100
            // times at 200 ms, about 20 seconds, for a non-empty PDF newer than antes.
            for (int i = 0; i < 100 && impresos.Length == 0; i++, Thread.Sleep(200))
                impresos = Directory.GetFiles(salida, "*.pdf").Where(f => File.GetLastWriteTime(f) >= antes && new FileInfo(f).Length > 0).ToArray();
            Assert.NotEmpty(impresos);
        }

        /// <summary>Reporte de Vales: Vales, Montos and Vales again in one window, each read to its last column; each grid shows its own query's columns and rows, and paints without error.</summary>
        [Fact]
        public void cadaConsultaDelReporteMuestraSusColumnas()
        {
            BaseDatos.Preparar("vale", "pago");
            BaseDatos.Ejecutar(BaseDatos.SUCURSAL, "insert into vale (idVale, consecutivo, identificador, origen, montoVale, fechaCreacion) values (1,1,'SUC1',2,150,now())");
            BaseDatos.Ejecutar(BaseDatos.SUCURSAL, "insert into pago (idPago, idElemento, idFormaPago, monto, cambio, elemento, fecha) values (1,42,9,150,0,1,now())");
            Exception error = null;
            // Exceptions that WinForms hands to Application.ThreadException while messages are
            // pumped, such as during painting, are recorded instead of showing a dialog.
            ThreadExceptionEventHandler anotar = (s, e) => error = e.Exception;
            System.Windows.Forms.Application.ThreadException += anotar;
            try
            {
                using (frmReporteVales reporte = new frmReporteVales())
                {
                    reporte.Show();
                    System.Windows.Forms.DataGridView grid = (System.Windows.Forms.DataGridView)reporte.Controls["dgvReporte"];
                    // Vales, then Montos, then Vales again checks that switching queries replaces
                    // the columns instead of keeping the previous ones: 11, then 2, then 11.
                    foreach (var (boton, columnas) in new[] { ("btnVales", 11), ("btnMontos", 2), ("btnVales", 11) })
                    {
                        ((System.Windows.Forms.Button)reporte.Controls[boton]).PerformClick();
                        // Refresh and DoEvents make the grid paint, so a painting error is
                        // recorded before the check.
                        grid.Refresh();
                        System.Windows.Forms.Application.DoEvents();
                        Assert.Null(error);
                        Assert.Equal(new[] { columnas, 1 }, new[] { grid.Columns.Count, grid.Rows.Count });
                        // Moving to the row's last cell scrolls the grid across every column.
                        grid.CurrentCell = grid.Rows[0].Cells[columnas - 1];
                    }
                    // The vale was inserted with origen 2 and is shown by name, REMISION, not by
                    // number.
                    Assert.Equal("REMISION", grid.Rows[0].Cells["origen"].Value);
                }
            }
            finally
            {
                // The handler is removed so it does not outlive this test.
                System.Windows.Forms.Application.ThreadException -= anotar;
            }
        }
    }
}
