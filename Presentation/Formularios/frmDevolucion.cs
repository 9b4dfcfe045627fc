/*
 * Lists returns through the report base's query hook and prints the one selected in the grid.
 * Printing reads the Folio cell of the current row and loads that return for the branch held in
 * UsuarioLoginCache. It then sends the return to the printer configured as impresoraTicket. It
 * stops with an alert when no row is selected or no such printer is configured.
 */
using Common.Cache;
using Common.Entities;
using Domain.Models;
using Presentation.Informes;
using System;
using System.Linq;

namespace Presentation.Formularios
{
    /// <summary>
    /// Devoluciones: returns between two dates (reporteDevoluciones), shown in a grid; the selected
    /// return is printed on the ticket printer.
    /// </summary>
    public class frmDevolucion : frmReporteBase
    {
        public frmDevolucion() : base("Devoluciones")
        {
            // The query is a lambda, so filtros() is read again each time it runs, not once here.
            agregarConsultar(() => reporteModelo.reporteDevoluciones(filtros()));
            agregarBoton("btnImprimir", "&Imprimir", btnImprimir_Click);
        }

        private void btnImprimir_Click(object sender, EventArgs e)
        {
            if (dgvReporte.CurrentRow == null) { Mensajes.alert("Favor de seleccionar la devolución", Text); return; }
            Devolucion devolucion = new DevolucionModelo().buscarDevolucion(Convert.ToInt32(dgvReporte.CurrentRow.Cells["Folio"].Value), UsuarioLoginCache.sucursalActual.idSucursal);
            // FirstOrDefault gives null when no entry matches, which the next line catches before
            // anything is printed.
            ConfiguracionImpresoras impresora = UsuarioLoginCache.impresoras.Where(i => i.elementoImpresion.Equals("impresoraTicket")).FirstOrDefault();
            if (impresora == null) { Mensajes.alert("No se ha configurado una impresora para los tickets, favor de validar.", Text); return; }
            ImpresionTicket.impresionDevolucion(impresora, devolucion);
        }
    }
}
