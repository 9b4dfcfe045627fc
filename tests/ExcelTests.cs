/*
 * Exports a DataTable of two rows and three columns through Utils.exportarTablaExcel, then reopens
 * the returned file with ClosedXML. It checks that the sheet named by the third argument holds
 * exactly one table, with the same headers, row count and typed values. The file is deleted in
 * finally, even when an assertion fails.
 */
using ClosedXML.Excel;
using System.Data;
using System.IO;
using System.Linq;
using Xunit;

namespace Pruebas
{
    public class ExcelTests
    {
        [Fact]
        public void exportarTablaExcelEscribeUnLibroConLasFilasDeLaTabla()
        {
            DataTable tabla = new DataTable();
            tabla.Columns.Add("codigo", typeof(string));
            tabla.Columns.Add("descripcion", typeof(string));
            tabla.Columns.Add("precio", typeof(double));
            tabla.Rows.Add("CEM-01", "Cemento gris", 245.5);
            tabla.Rows.Add("VAR-38", "Varilla 3/8", 189.0);

            string ruta = Common.Utils.Utils.exportarTablaExcel(tabla, "ListadoProductos_[prueba]", "Lista de Productos");
            try
            {
                using (XLWorkbook libro = new XLWorkbook(ruta))
                {
                    IXLTable leida = libro.Worksheet("Lista de Productos").Tables.Single();
                    Assert.Equal(new[] { "codigo", "descripcion", "precio" }, leida.Fields.Select(f => f.Name));
                    var filas = leida.DataRange.Rows().ToList();
                    Assert.Equal(2, filas.Count);
                    // ClosedXML cells are 1-based here: filas[1] is the second data row and
                    // Cell(2) its descripcion column.
                    Assert.Equal("Varilla 3/8", filas[1].Cell(2).GetString());
                    Assert.Equal(245.5, filas[0].Cell(3).GetDouble());
                }
            }
            finally
            {
                File.Delete(ruta);
            }
        }
    }
}
