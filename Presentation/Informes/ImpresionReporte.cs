using Common.Cache;
using Common.Entities;
using CrystalDecisions.CrystalReports.Engine;
using System.Data;
using System.Linq;

namespace Presentation.Informes
{
    /// <summary>
    /// Prints a letter-size report with its DataSet on the machine's remission printer
    /// (impresoraRemision), as the remissions are printed.
    /// </summary>
    public static class ImpresionReporte
    {
        public static void imprimir(ReportClass reporte, DataSet datos, string titulo)
        {
            ConfiguracionImpresoras impresora = UsuarioLoginCache.impresoras.Where(i => i.elementoImpresion.Equals("impresoraRemision")).FirstOrDefault();
            if (impresora == null)
            {
                Mensajes.alert("No se encontró impresora configurada para las remisiones favor de validar", titulo);
                return;
            }
            reporte.SetDataSource(datos);
            reporte.PrintOptions.PrinterName = impresora.nombreImpresora;
            reporte.PrintToPrinter((int)impresora.numeroCopias, true, 0, 0);
        }
    }
}
