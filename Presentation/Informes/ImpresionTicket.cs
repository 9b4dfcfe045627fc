/*
 * Prints sales tickets, returns, internal-use slips, requisitions, vouchers, cash withdrawals,
 * employee acquisitions and consumptions, extra days, quotations and payroll slips on pages 2.8
 * inches wide. Most public entries decide which copies to print (ORIGINAL and COPIA, SUCURSAL and
 * CLIENTE, or REIMPRESION) and call a private method that builds a PrintDocument with a paper
 * height worked out from the item count and zero margins, then calls Print. Print raises PrintPage
 * into a renderer that draws line after line while it advances a y coordinate. Branch texts, the
 * branch id and the active parameters are read from UsuarioLoginCache. Long tickets, internal-use
 * slips, requisitions and quotations can go to a temporary XPS file first, which impresionXps then
 * sends to the real queue, and non-thermal ticket and return printing sends plain text through
 * RawPrinterHelper.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Controls;
using System.Windows.Xps.Packaging;
using System.Printing;
using System.Threading;
using System.Drawing;
using Presentation.Properties;
using Common.Cache;
using Common.Entities;
using System.Drawing.Printing;
using Common.ValueObjects;
using Common.Utils;
using Common.Objetos;

namespace Presentation.Informes
{
    /// <summary>
    /// A stateless static class with no fields, so every call stands alone and shares only what it
    /// reads from UsuarioLoginCache. Paper sizes and drawing coordinates share one unit, hundredths
    /// of an inch: PaperSize takes width then height in that unit, and a printer's PrintPage
    /// Graphics uses it by default. The page width of 280 and the centring width of 280 in the
    /// renderers are therefore the same 2.8 inches.
    /// </summary>
    public static class ImpresionTicket
    {
        /// <summary>
        /// Entry point for a sale ticket. On a thermal printer it draws the ticket through GDI+
        /// once or twice, each time with a status word. Otherwise it sends one plain-text copy
        /// through the raw path, and that copy has no status word.
        /// </summary>
        public static void impresionTicket(ConfiguracionImpresoras configuracionImpresoras, Ticket ticket)
        {
            if (configuracionImpresoras.esTermica)
            {
                // Identifier shared by the XPS file names and the print job name: "T_", the
                // ticket's consecutivo, "_", and the current time as yyyyMMddHHmmss. The ORIGINAL
                // and COPIA passes differ only by file suffix.
                string identificadorXps = "T_" + ticket.consecutivo.ToString() + "_" + DateTime.Now.ToString("yyyyMMddHHmmss");
                string nombreXps = "";
                // A numeroImpresion of 1 prints ORIGINAL and then COPIA. Any other value,
                // including 0, prints a single REIMPRESION.
                if (ticket.numeroImpresion == 1)
                {
                    nombreXps = Path.GetTempPath() + "\\" + identificadorXps + "_ORIGINAL.xps";
                    // impresionTicketTermica has either printed straight to the ticket printer or
                    // written an XPS file. Its return value says which, and only in the XPS case
                    // does the file still need to be sent on.
                    bool imprimirXps = impresionTicketTermica(configuracionImpresoras.nombreImpresora, ticket, "ORIGINAL", nombreXps);
                    if (imprimirXps)
                    {
                        impresionXps(nombreXps, identificadorXps, configuracionImpresoras.nombreImpresora);
                    }

                    // The copy gets its own file name, so the ORIGINAL file is not overwritten
                    // while it may still be queued.
                    nombreXps = Path.GetTempPath() + "\\" + identificadorXps + "_COPIA.xps";
                    imprimirXps = impresionTicketTermica(configuracionImpresoras.nombreImpresora, ticket, "COPIA", nombreXps);
                    if (imprimirXps)
                    {
                        impresionXps(nombreXps, identificadorXps, configuracionImpresoras.nombreImpresora);
                    }
                }
                else
                {
                    // Reprints use the same flow with the REIMPRESION suffix and status word.
                    nombreXps = Path.GetTempPath() + "\\" + identificadorXps + "_REIMPRESION.xps";
                    bool imprimirXps = impresionTicketTermica(configuracionImpresoras.nombreImpresora, ticket, "REIMPRESION", nombreXps);
                    if (imprimirXps)
                    {
                        impresionXps(nombreXps, identificadorXps, configuracionImpresoras.nombreImpresora);
                    }
                }
            }
            else
            {
                // Non-thermal printers receive plain text with no status word, so a single copy is
                // printed whatever numeroImpresion is.
                impresionTicketRaw(configuracionImpresoras.nombreImpresora, ticket);
            }
        }

        /// <summary>
        /// Sends an XPS file written by a print-to-file pass to the named printer through WPF
        /// printing. nombreImpresora may be a local queue name or a network form with two leading
        /// backslashes. identificadorXps becomes the spooler job description.
        /// </summary>
        private static void impresionXps(string nombreXps, string identificadorXps, string nombreImpresora)
        {
            PrintDialog pd = new PrintDialog();
            string servidorImpresion = null;
            string nombreImpresoraCopia = nombreImpresora;
            // A name such as two backslashes, "srv", a backslash, "prn" splits on the backslash
            // with empty entries removed into ["srv", "prn"]. The server becomes the two
            // backslashes plus "srv" and the queue becomes "prn". A name with no double backslash
            // is treated as a local queue.
            if (nombreImpresora.Contains("\\\\"))
            {
                servidorImpresion = "\\\\" + nombreImpresora.Split(new string[] { "\\" }, StringSplitOptions.RemoveEmptyEntries)[0];
                nombreImpresoraCopia = nombreImpresora.Split(new string[] { "\\" }, StringSplitOptions.RemoveEmptyEntries)[1];
            }
            // With no server part, the parameterless PrintServer, the local print server, is used.
            PrintServer ps = string.IsNullOrEmpty(servidorImpresion) ? new PrintServer() : new PrintServer(servidorImpresion);
            pd.PrintQueue = ps.GetPrintQueue(nombreImpresoraCopia);
            // If no queue is found, the user is alerted and nothing is printed. The XPS file stays
            // in the temp folder.
            if (pd.PrintQueue == null)
            {
                Mensajes.alert("Error al localizar la impresora de los tickets", "Alertas");
                return;
            }
            // Waits two seconds before looking for the file, so the XPS file from the
            // print-to-file run has time to be written. If it still isn't there, the user is
            // alerted instead.
            Thread.Sleep(2000);
            if (!File.Exists(nombreXps))
            {
                Mensajes.alert("No se encontró el archivo a imprimir:\n" + nombreXps, "Alertas");
                return;
            }
            // The file is opened read-only and its fixed document sequence is paginated straight
            // into the chosen queue.
            XpsDocument xps = new XpsDocument(nombreXps, FileAccess.Read);
            pd.PrintDocument(xps.GetFixedDocumentSequence().DocumentPaginator, identificadorXps);
        }

        /// <summary>
        /// Builds a plain-text ticket with "\n" line ends for printers that are not driven through
        /// GDI+, and hands the whole string to RawPrinterHelper in one call.
        /// </summary>
        private static void impresionTicketRaw(string nombreImpresora, Ticket ticket)
        {
            StringBuilder sb = new StringBuilder();
            string newLine = "\n";
            string secondLine = "\n\n\n";


            // The seven header lines come from the branch configuration under the keys
            // impresionTicket1 to impresionTicket7, in that order.
            sb.Append(UsuarioLoginCache.sucursalActual.configuracion.valoresConfiguracion["impresionTicket1"]).Append(newLine);
            sb.Append(UsuarioLoginCache.sucursalActual.configuracion.valoresConfiguracion["impresionTicket2"]).Append(newLine);
            sb.Append(UsuarioLoginCache.sucursalActual.configuracion.valoresConfiguracion["impresionTicket3"]).Append(newLine);
            sb.Append(UsuarioLoginCache.sucursalActual.configuracion.valoresConfiguracion["impresionTicket4"]).Append(newLine);
            sb.Append(UsuarioLoginCache.sucursalActual.configuracion.valoresConfiguracion["impresionTicket5"]).Append(newLine);
            sb.Append(UsuarioLoginCache.sucursalActual.configuracion.valoresConfiguracion["impresionTicket6"]).Append(newLine);
            sb.Append(UsuarioLoginCache.sucursalActual.configuracion.valoresConfiguracion["impresionTicket7"]).Append(newLine);
            // Date as dd/MM/yyyy, then the culture's short time, with leading spaces to centre it
            // by eye on a 40-column line such as the rule below it.
            sb.Append("       " + ticket.fechaCreacion.ToString("dd/MM/yyyy") + "     " + ticket.fechaCreacion.ToShortTimeString());
            sb.Append(newLine).Append("________________________________________").Append(newLine);

            // The ticket number is zero-padded to six digits. From the second print onward the
            // print number is appended: consecutivo 42 with numeroImpresion 3 gives "TICKET #:
            // 000042-3".
            sb.Append("           TICKET #: " + ticket.consecutivo.ToString("000000")).
                Append((ticket.numeroImpresion > 1 ? "-" + ticket.numeroImpresion.ToString() : "")).
                Append(newLine);

            // Each product takes three lines: internal code, description, and a tab-separated row
            // of quantity, unit price and amount.
            foreach (ProductoTicket item in ticket.productosTicket)
            {
                sb.Append(item.codigoInterno).Append(newLine);
                sb.Append(item.descripcion).Append(newLine);

                // A quantity of exactly 0.5 or 0.6 prints as "1/2", and any other quantity uses
                // its default ToString. Price and amount use the "N" format: culture grouping and
                // its default decimals, for example 1234.5 as "1,234.50".
                sb.Append(((item.cantidad == 0.5 || item.cantidad == 0.6) ? "1/2" : item.cantidad.ToString()) + "\t" + item.precio.ToString("N") + "\t" + item.importe.ToString("N"));
                sb.Append(newLine);
            }

            sb.Append(newLine);
            // The total is the ticket's stored monto, not a sum of the rows printed above.
            sb.Append("           TOTAL: " + ticket.monto.ToString("N")).Append(newLine);

            sb.Append(newLine);
            sb.Append("________________________________________").Append(newLine);

            sb.Append("          LO ATENDIO:" + ticket.atiende).Append(newLine);
            sb.Append("________________________________________").Append(newLine);
            // The thanks line is followed by three groups of three newlines, nine line feeds in
            // all, which advance the paper after the last printed text.
            sb.Append("     ¡GRACIAS POR SU PREFERENCIA!").Append(secondLine).Append(secondLine).Append(secondLine);
            RawPrinterHelper.SendStringToPrinter(nombreImpresora, sb.ToString());
        }

        /// <summary>
        /// Plain-text version of an internal-use slip: the same seven header lines and date as the
        /// ticket, then a quantity line and a description line for each product. It has no total or
        /// footer.
        /// </summary>
        private static void impresionUsoInternoRaw(string nombreImpresora, UsoInterno usoInterno)
        {
            StringBuilder sb = new StringBuilder();
            string newLine = "\n";
            string secondLine = "\n\n\n";

            sb.Append(UsuarioLoginCache.sucursalActual.configuracion.valoresConfiguracion["impresionTicket1"]).Append(newLine);
            sb.Append(UsuarioLoginCache.sucursalActual.configuracion.valoresConfiguracion["impresionTicket2"]).Append(newLine);
            sb.Append(UsuarioLoginCache.sucursalActual.configuracion.valoresConfiguracion["impresionTicket3"]).Append(newLine);
            sb.Append(UsuarioLoginCache.sucursalActual.configuracion.valoresConfiguracion["impresionTicket4"]).Append(newLine);
            sb.Append(UsuarioLoginCache.sucursalActual.configuracion.valoresConfiguracion["impresionTicket5"]).Append(newLine);
            sb.Append(UsuarioLoginCache.sucursalActual.configuracion.valoresConfiguracion["impresionTicket6"]).Append(newLine);
            sb.Append(UsuarioLoginCache.sucursalActual.configuracion.valoresConfiguracion["impresionTicket7"]).Append(newLine);
            sb.Append("       " + usoInterno.fechaCreacion.ToString("dd/MM/yyyy") + "     " + usoInterno.fechaCreacion.ToShortTimeString());
            sb.Append(newLine).Append("________________________________________").Append(newLine);

            // Six-digit zero-padded number with no reprint suffix, because this method is given no
            // print count.
            sb.Append("           TICKET #: " + usoInterno.consecutivo.ToString("000000")).Append(newLine);

            foreach (ProductoUsoInterno item in usoInterno.productosUsoInterno)
            {
                // The same 0.5 or 0.6 to "1/2" rule as the ticket. Quantity and description sit on
                // separate lines here rather than on a tab-separated row.
                sb.Append((item.cantidad == 0.5 || item.cantidad == 0.6) ? "1/2" : item.cantidad.ToString()).Append(newLine);
                sb.Append(item.descripcion).Append(newLine);
            }

            RawPrinterHelper.SendStringToPrinter(nombreImpresora, sb.ToString());
        }

        /// <summary>
        /// Prints one thermal copy of a ticket labelled with estatus. It returns true when the page
        /// went to nombreXps through the XPS writer rather than to the ticket printer, which tells
        /// the caller to call impresionXps.
        /// </summary>
        private static bool impresionTicketTermica(string nombreImpresora, Ticket ticket, string estatus, string nombreXps)
        {
            bool imprimirXps = false;
            using (PrintDocument pd = new PrintDocument())
            {
                // PaperSize takes width then height, so 280 is the width (2.8 inches) and anchura
                // is the height. One product gives 410, and n products otherwise give 410 + 49n: 2
                // gives 508, 10 gives 900.
                int altura = 280;
                int anchura = ticket.productosTicket.Count() == 1 ? 410 : 410 + 49 * ticket.productosTicket.Count();
                PaperSize customPaperSize = new PaperSize("Custom", altura, anchura);
                // A RawKind of 0 marks the size as custom rather than a predefined paper kind.
                customPaperSize.RawKind = 0;

                // StandardPrintController prints without the progress dialog that the default
                // controller shows.
                PrintController printController = new StandardPrintController();
                pd.PrintController = printController;
                
                // Both the document's default page settings and the printer settings' default page
                // settings get the custom size and zero margins, so the two PageSettings objects
                // agree.
                pd.PrinterSettings.DefaultPageSettings.PaperSize = customPaperSize;
                pd.DefaultPageSettings.PaperSize = customPaperSize;
                pd.DefaultPageSettings.Margins = new System.Drawing.Printing.Margins(0, 0, 0, 0);
                pd.PrinterSettings.DefaultPageSettings.Margins = new System.Drawing.Printing.Margins(0, 0, 0, 0);
                pd.PrinterSettings.PrinterName = nombreImpresora;
                // The lambda captures the local imprimirXps, not its current value. Because of
                // this, the true set a few lines below is seen by the renderer when Print raises
                // PrintPage. Setting it after Print would leave the renderer with false.
                pd.PrintPage += (sender, args) => impresionPrintDocument(nombreImpresora, ticket, estatus, imprimirXps, args);

                // The XPS route is taken only when there are more than 17 products and the
                // IMPRIMIR_XPS parameter is active. Otherwise the page goes straight to
                // nombreImpresora.
                if (ticket.productosTicket.Count() > 17 && UsuarioLoginCache.parametrosActivos.Contains(Parametros.IMPRIMIR_XPS))
                {
                    // Redirects this one job to the Windows XPS document writer, which writes to
                    // nombreXps instead of printing.
                    pd.PrinterSettings.PrinterName = "Microsoft XPS Document Writer";
                    pd.PrinterSettings.PrintToFile = true;
                    pd.PrinterSettings.PrintFileName = nombreXps;
                    imprimirXps = true;
                }

                // Print runs synchronously and raises PrintPage once. The renderer never sets
                // HasMorePages, so the ticket is always a single page of the height chosen above.
                pd.Print();
            }

            // True only if the page was written to the XPS file.
            return imprimirXps;
        }

        /// <summary>
        /// Same flow as impresionTicketTermica for an internal-use slip. The height is 300 for one
        /// product, otherwise 300 + 20n: 2 gives 340, 5 gives 400. The status word is passed on to
        /// the renderer.
        /// </summary>
        private static bool impresionUsoInternoTermica(string nombreImpresora, UsoInterno usoInterno, string estatus, string nombreXps)
        {
            bool imprimirXps = false;
            using (PrintDocument pd = new PrintDocument())
            {
                int altura = 280;
                int anchura = 350;
                int calculoAltura = usoInterno.productosUsoInterno.Count() == 1 ? 300 : 300 + 20 * usoInterno.productosUsoInterno.Count();
                // Width 280 and height calculoAltura, both in hundredths of an inch.
                PaperSize customPaperSize = new PaperSize("Custom", altura, calculoAltura);
                customPaperSize.RawKind = 0;

                PrintController printController = new StandardPrintController();
                pd.PrintController = printController;

                pd.PrinterSettings.DefaultPageSettings.PaperSize = customPaperSize;
                pd.DefaultPageSettings.PaperSize = customPaperSize;
                pd.DefaultPageSettings.Margins = new System.Drawing.Printing.Margins(0, 0, 0, 0);
                pd.PrinterSettings.DefaultPageSettings.Margins = new System.Drawing.Printing.Margins(0, 0, 0, 0);
                pd.PrinterSettings.PrinterName = nombreImpresora;
                // The same capture of imprimirXps as in the ticket method, so the renderer sees
                // the value set just below before Print runs.
                pd.PrintPage += (sender, args) => impresionPrintDocumentUsoInterno(nombreImpresora, usoInterno, estatus, imprimirXps, args);

                // The XPS threshold is again more than 17 products with IMPRIMIR_XPS active.
                if (usoInterno.productosUsoInterno.Count() > 17 && UsuarioLoginCache.parametrosActivos.Contains(Parametros.IMPRIMIR_XPS))
                {
                    pd.PrinterSettings.PrinterName = "Microsoft XPS Document Writer";
                    pd.PrinterSettings.PrintToFile = true;
                    pd.PrinterSettings.PrintFileName = nombreXps;
                    imprimirXps = true;
                }

                pd.Print();
            }

            return imprimirXps;
        }

        /// <summary>
        /// Entry point for a return. A thermal printer gets GDI+ copies; any other printer gets one
        /// plain-text copy through the raw path.
        /// </summary>
        public static void impresionDevolucion(ConfiguracionImpresoras configuracionImpresoras, Devolucion devolucion)
        {
            if (configuracionImpresoras.esTermica)
            {
                // Here the first print is recognised by numeroImpresion equal to 0, unlike tickets
                // where it is 1. It yields ORIGINAL and COPIA; any other value yields REIMPRESION.
                if (devolucion.numeroImpresion == 0)
                {
                    impresionDevolucionTermica(configuracionImpresoras.nombreImpresora, devolucion, "ORIGINAL");
                    impresionDevolucionTermica(configuracionImpresoras.nombreImpresora, devolucion, "COPIA");
                }
                else
                {
                    impresionDevolucionTermica(configuracionImpresoras.nombreImpresora, devolucion, "REIMPRESION");
                }
            }
            else
            {
                impresionDevolucionRaw(configuracionImpresoras.nombreImpresora, devolucion);
            }
        }

        /// <summary>
        /// Plain-text return slip laid out like the raw ticket, but labelled "DEVOLUCION #" and
        /// without a reprint suffix. The rows use cantidad, not cantidadDevolver as the thermal
        /// renderer does.
        /// </summary>
        private static void impresionDevolucionRaw(string nombreImpresora, Devolucion devolucion)
        {
            StringBuilder sb = new StringBuilder();
            string newLine = "\n";
            string secondLine = "\n\n\n";


            sb.Append(UsuarioLoginCache.sucursalActual.configuracion.valoresConfiguracion["impresionTicket1"]).Append(newLine);
            sb.Append(UsuarioLoginCache.sucursalActual.configuracion.valoresConfiguracion["impresionTicket2"]).Append(newLine);
            sb.Append(UsuarioLoginCache.sucursalActual.configuracion.valoresConfiguracion["impresionTicket3"]).Append(newLine);
            sb.Append(UsuarioLoginCache.sucursalActual.configuracion.valoresConfiguracion["impresionTicket4"]).Append(newLine);
            sb.Append(UsuarioLoginCache.sucursalActual.configuracion.valoresConfiguracion["impresionTicket5"]).Append(newLine);
            sb.Append(UsuarioLoginCache.sucursalActual.configuracion.valoresConfiguracion["impresionTicket6"]).Append(newLine);
            sb.Append(UsuarioLoginCache.sucursalActual.configuracion.valoresConfiguracion["impresionTicket7"]).Append(newLine);
            sb.Append("       " + devolucion.fechaCreacion.ToString("dd/MM/yyyy") + "     " + devolucion.fechaCreacion.ToShortTimeString());
            sb.Append(newLine).Append("________________________________________").Append(newLine);

            // Zero-padded to six digits, for example 15 as "DEVOLUCION #: 000015".
            sb.Append("       DEVOLUCION #: " + devolucion.consecutivo.ToString("000000")).Append(newLine);

            foreach (ProductoDevolucion item in devolucion.productosDevolucion)
            {
                sb.Append(item.codigoInterno).Append(newLine);
                sb.Append(item.descripcion).Append(newLine);

                // Same "1/2" rule and tab-separated quantity, price and amount as the raw ticket.
                sb.Append(((item.cantidad == 0.5 || item.cantidad == 0.6) ? "1/2" : item.cantidad.ToString()) + "\t" + item.precio.ToString("N") + "\t" + item.importe.ToString("N"));
                sb.Append(newLine);
            }

            sb.Append(newLine);
            sb.Append("           TOTAL: " + devolucion.monto.ToString("N")).Append(newLine);

            sb.Append(newLine);
            sb.Append("________________________________________").Append(newLine);

            sb.Append("          LO ATENDIO:" + devolucion.atiende).Append(newLine);
            sb.Append("________________________________________").Append(newLine);
            // The same nine trailing line feeds as the raw ticket.
            sb.Append("     ¡GRACIAS POR SU PREFERENCIA!").Append(secondLine).Append(secondLine).Append(secondLine);
            RawPrinterHelper.SendStringToPrinter(nombreImpresora, sb.ToString());
        }

        /// <summary>
        /// Prints one thermal return page. It has no XPS route, so the page always goes to
        /// nombreImpresora. The height is 350 plus 65 for a single product, otherwise 350 + 60n: 3
        /// products give 530, and 0 products give 350.
        /// </summary>
        private static void impresionDevolucionTermica(string nombreImpresora, Devolucion devolucion, string estatus)
        {
            PrintDocument pd = new PrintDocument();
            int altura = 280;
            int anchura = 350;
            int calculoAltura = devolucion.productosDevolucion.Count() == 1 ? 65 : 60 * devolucion.productosDevolucion.Count();
            // The paper size here has an empty name and no RawKind set, unlike the ticket method.
            PaperSize customPaperSize = new PaperSize("", altura, anchura + calculoAltura);
            // The PrintPage handler is attached before the print controller and page settings are
            // set. That order is fine, because nothing is drawn until Print is called.
            pd.PrintPage += (sender, args) => impresionPrintDocumentDevolucion(nombreImpresora, devolucion, estatus, args);
            pd.PrintController = new StandardPrintController();
            // Margins are zeroed one by one on the existing Margins object instead of by assigning
            // a new one.
            pd.DefaultPageSettings.Margins.Left = 0;
            pd.DefaultPageSettings.Margins.Right = 0;
            pd.DefaultPageSettings.Margins.Top = 0;
            pd.DefaultPageSettings.Margins.Bottom = 0;
            pd.DefaultPageSettings.PaperSize = customPaperSize;
            pd.PrinterSettings.PrinterName = nombreImpresora;
            pd.Print();
        }

        /// <summary>
        /// Draws one thermal ticket page in this order: optional logo, centred branch header, date,
        /// status word, ticket number, products, total, attendant and footer. Each line advances
        /// coordenadaY, mostly by 15. imprimirXps only shifts the product columns.
        /// </summary>
        private static void impresionPrintDocument(string nombreImpresora, Ticket ticket, string estatus, bool imprimirXps, PrintPageEventArgs e)
        {
            // Header lines start at y 75, below the logo drawn from y 7 with a height of 45 and
            // the title at a fixed y of 60. doblaCoordenadaY is the usual 15-unit line step.
            int coordenadaY = 75;
            int doblaCoordenadaY = 15;
            int ancho = 280;
            float anchoImagen = 180f;
            float alturaImagen = 45f;
            float fuenteDos = 12f;
            float fuenteTres = 7f;
            float fuenteCuatro = 11f;
            float fuenteCinco = 7f;
            // Product columns start at x 13 on the XPS route and at x 5 when printing directly, an
            // 8-unit shift for the XPS file.
            int leftProductos = imprimirXps ? 13 : 5;

            Graphics gpg = e.Graphics;
            float width = ancho;
            string printText = "";
            SizeF stringSizeF;
            string parItemName = estatus;
            // The branch id is compared as a string below, so these checks rely on its ToString
            // form.
            string sucursal = UsuarioLoginCache.sucursalActual.idSucursal.ToString();
            Font fontDos = new Font("Verdana", fuenteDos, FontStyle.Bold);
            Font fontTres = new Font("Verdana", fuenteTres, FontStyle.Regular);
            Font fontCuatro = new Font("Verdana", fuenteCuatro, FontStyle.Regular);
            Font fontCinco = new Font("Verdana", fuenteCinco, FontStyle.Regular);
            SolidBrush linesColor = new SolidBrush(Color.Black);

            // The logo is drawn only for the branch ids listed here and in the else-if, always at
            // x 50 and y 7 with a size of 180 by 45. Other branches get no logo, and the header
            // text starts at the same positions.
            if (sucursal == "100010" || sucursal == "100020" || sucursal == "100040")
            {
                gpg.DrawImage(Resources.logoGarsalix2, 50, 7f, anchoImagen, alturaImagen);
            }
            else if (sucursal == "100030")
            {
                gpg.DrawImage(Resources.logoGarsalix2, 50, 7f, anchoImagen, alturaImagen);
            }

            // Each header line is centred by measuring it in the 7-point font and starting it at
            // half the leftover width: a 100-unit-wide line starts at (280 - 100) / 2 = 90.
            printText = UsuarioLoginCache.sucursalActual.configuracion.valoresConfiguracion["textoImpresionTitulo"];
            stringSizeF = gpg.MeasureString(printText.ToString(), fontTres);
            gpg.DrawString(printText, fontTres, linesColor, (width - stringSizeF.Width) / 2, 60);

            // From here on, each branch text (RFC, street, neighbourhood and postcode,
            // municipality, phones) is drawn at the current y, and y then moves down 15.
            printText = UsuarioLoginCache.sucursalActual.configuracion.valoresConfiguracion["textoImpresionRfc"];
            stringSizeF = gpg.MeasureString(printText.ToString(), fontTres);
            gpg.DrawString(printText, fontTres, linesColor, (width - stringSizeF.Width) / 2, coordenadaY);
            coordenadaY += doblaCoordenadaY;

            printText = UsuarioLoginCache.sucursalActual.configuracion.valoresConfiguracion["textoImpresionCalleNumero"];
            stringSizeF = gpg.MeasureString(printText.ToString(), fontTres);
            gpg.DrawString(printText, fontTres, linesColor, (width - stringSizeF.Width) / 2, coordenadaY);
            coordenadaY += doblaCoordenadaY;

            printText = UsuarioLoginCache.sucursalActual.configuracion.valoresConfiguracion["textoImpresionColoniaCp"];
            stringSizeF = gpg.MeasureString(printText.ToString(), fontTres);
            gpg.DrawString(printText, fontTres, linesColor, (width - stringSizeF.Width) / 2, coordenadaY);
            coordenadaY += doblaCoordenadaY;

            printText = UsuarioLoginCache.sucursalActual.configuracion.valoresConfiguracion["textoImpresionMunicipio"];
            stringSizeF = gpg.MeasureString(printText.ToString(), fontTres);
            gpg.DrawString(printText, fontTres, linesColor, (width - stringSizeF.Width) / 2, coordenadaY);
            coordenadaY += doblaCoordenadaY;

            printText = UsuarioLoginCache.sucursalActual.configuracion.valoresConfiguracion["textoImpresionTelefonos"];
            stringSizeF = gpg.MeasureString(printText.ToString(), fontTres);
            gpg.DrawString(printText, fontTres, linesColor, (width - stringSizeF.Width) / 2, coordenadaY);
            coordenadaY += doblaCoordenadaY;

            // Date as dd/MM/yyyy, ten spaces, then the culture's short time, centred as one
            // string.
            printText = ticket.fechaCreacion.ToString("dd/MM/yyyy") + "          " + ticket.fechaCreacion.ToShortTimeString();
            stringSizeF = gpg.MeasureString(printText.ToString(), fontTres);
            gpg.DrawString(printText, fontTres, linesColor, (width - stringSizeF.Width) / 2, coordenadaY);
            coordenadaY += doblaCoordenadaY;

            // The status word (ORIGINAL, COPIA or REIMPRESION) is drawn in the 11-point font. The
            // following step is only 8 (15 - 7), so the rule below hugs it.
            printText = parItemName;
            stringSizeF = gpg.MeasureString(printText.ToString(), fontCuatro);
            gpg.DrawString(printText, fontCuatro, linesColor, (width - stringSizeF.Width) / 2, coordenadaY);
            coordenadaY = coordenadaY + doblaCoordenadaY - 7;

            printText = "________________________________________________________";
            stringSizeF = gpg.MeasureString(printText.ToString(), fontTres);
            gpg.DrawString(printText, fontTres, linesColor, (width - stringSizeF.Width) / 2, coordenadaY);
            coordenadaY += doblaCoordenadaY;

            // Same numbering as the raw ticket: six digits, plus "-n" when numeroImpresion is
            // above 1.
            printText = "TICKET #: " + ticket.consecutivo.ToString("000000") + (ticket.numeroImpresion > 1 ? "-" + ticket.numeroImpresion.ToString() : "");
            stringSizeF = gpg.MeasureString(printText.ToString(), fontTres);
            gpg.DrawString(printText, fontTres, linesColor, (width - stringSizeF.Width) / 2, coordenadaY);
            coordenadaY += doblaCoordenadaY;

            // Each product uses 50 units of height: 15 for the code, 15 for the description, and
            // 20 for the quantity, price and amount row. The page height in impresionTicketTermica
            // grows by 49 per product.
            foreach (var item in ticket.productosTicket)
            {
                gpg.DrawString(item.codigoInterno, fontTres, linesColor, leftProductos, coordenadaY);
                coordenadaY += doblaCoordenadaY;

                gpg.DrawString(item.descripcion, fontTres, linesColor, leftProductos, coordenadaY);
                coordenadaY += doblaCoordenadaY;

                // The quantity column keeps the raw path's rule: exactly 0.5 or 0.6 shows as
                // "1/2".
                printText = (item.cantidad == 0.5 || item.cantidad == 0.6) ? "1/2" : item.cantidad.ToString();
                gpg.DrawString(printText, fontTres, linesColor, leftProductos, coordenadaY);

                // The unit price starts 40 units and the amount 135 units right of the product
                // margin, all on the same y as the quantity.
                printText = "P.U. $" + item.precio.ToString("N");
                gpg.DrawString(printText, fontTres, linesColor, leftProductos + 40, coordenadaY);

                printText = "$" + item.importe.ToString("N");
                gpg.DrawString(printText, fontTres, linesColor, leftProductos + 135, coordenadaY);

                // The row step of 20 leaves a 5-unit gap before the next product's code.
                coordenadaY = coordenadaY + doblaCoordenadaY + 5;
            }

            // The total is centred in the 11-point font, from the stored monto.
            printText = "TOTAL: $" + ticket.monto.ToString("N");
            stringSizeF = gpg.MeasureString(printText.ToString(), fontCuatro);
            gpg.DrawString(printText, fontCuatro, linesColor, (width - stringSizeF.Width) / 2, coordenadaY);
            coordenadaY += doblaCoordenadaY;

            printText = "________________________________________________________";
            stringSizeF = gpg.MeasureString(printText.ToString(), fontTres);
            gpg.DrawString(printText, fontTres, linesColor, (width - stringSizeF.Width) / 2, coordenadaY);
            coordenadaY += doblaCoordenadaY;

            // The attendant name is upper-cased. The next step of 6 (15 - 9) pulls the closing
            // rule up under it.
            printText = "LO ATENDIÓ: " + ticket.atiende.ToUpper();
            stringSizeF = gpg.MeasureString(printText.ToString(), fontTres);
            gpg.DrawString(printText, fontTres, linesColor, (width - stringSizeF.Width) / 2, coordenadaY);
            coordenadaY = coordenadaY + doblaCoordenadaY - 9;

            printText = "________________________________________________________";
            stringSizeF = gpg.MeasureString(printText.ToString(), fontTres);
            gpg.DrawString(printText, fontTres, linesColor, (width - stringSizeF.Width) / 2, coordenadaY);
            coordenadaY = coordenadaY + doblaCoordenadaY + 2;

            printText = "GRACIAS POR SU PREFERENCIA!";
            stringSizeF = gpg.MeasureString(printText.ToString(), fontTres);
            gpg.DrawString(printText, fontTres, linesColor, (width - stringSizeF.Width) / 2, coordenadaY);
            coordenadaY += doblaCoordenadaY;

            // The "PEDIDOS EN LINEA" heading is drawn only when the branch id text is exactly "1".
            if (sucursal == "1")
            {
                printText = "PEDIDOS EN LINEA";
                stringSizeF = gpg.MeasureString(printText.ToString(), fontTres);
                gpg.DrawString(printText, fontTres, linesColor, (width - stringSizeF.Width) / 2, coordenadaY);
                coordenadaY += doblaCoordenadaY;
            }

            // The online-order URL line is drawn, and space is taken for it, only when the
            // configured text is not blank after trimming.
            printText = UsuarioLoginCache.sucursalActual.configuracion.valoresConfiguracion["textoImpresionUrlPedidoEnLinea"];
            if (printText.Trim().Length > 0)
            {
                stringSizeF = gpg.MeasureString(printText.ToString(), fontTres);
                gpg.DrawString(printText, fontTres, linesColor, (width - stringSizeF.Width) / 2, coordenadaY);
                coordenadaY += doblaCoordenadaY;
            }

            // The fixed social-media heading, followed by the configured social-media and branch
            // lines, each centred with a 15-unit step.
            printText = "VISITENOS EN FACEBOOK";
            stringSizeF = gpg.MeasureString(printText.ToString(), fontTres);
            gpg.DrawString(printText, fontTres, linesColor, (width - stringSizeF.Width) / 2, coordenadaY);
            coordenadaY += doblaCoordenadaY;

            printText = UsuarioLoginCache.sucursalActual.configuracion.valoresConfiguracion["textoImpresionFacebook"];
            stringSizeF = gpg.MeasureString(printText.ToString(), fontTres);
            gpg.DrawString(printText, fontTres, linesColor, (width - stringSizeF.Width) / 2, coordenadaY);
            coordenadaY += doblaCoordenadaY;

            printText = UsuarioLoginCache.sucursalActual.configuracion.valoresConfiguracion["textoImpresionSucursal"];
            stringSizeF = gpg.MeasureString(printText.ToString(), fontTres);
            gpg.DrawString(printText, fontTres, linesColor, (width - stringSizeF.Width) / 2, coordenadaY);
            coordenadaY += doblaCoordenadaY;


            gpg.Dispose();
        }
        /// <summary>
        /// Draws one thermal internal-use page: optional logo, fixed title, requester, authoriser,
        /// wrapped reason, folio, timestamp, products, the person who delivered, and a signature
        /// area. The estatus argument is not drawn; the status only appears in the XPS file name
        /// that the caller builds.
        /// </summary>
        private static void impresionPrintDocumentUsoInterno(string nombreImpresora, UsoInterno usoInterno, string estatus, bool imprimirXps, PrintPageEventArgs e)
        {
            // Drawing starts at y 45 because there is no centred branch header, only the logo area
            // above.
            int coordenadaY = 45;
            int doblaCoordenadaY = 15;
            int ancho = 280;
            float anchoImagen = 180f;
            float alturaImagen = 45f;
            float fuenteDos = 12f;
            float fuenteTres = 7f;
            float fuenteCuatro = 11f;
            int leftProductos = imprimirXps ? 13 : 5;

            Graphics gpg = e.Graphics;
            float width = ancho;
            string printText = "";
            SizeF stringSizeF;
            string titulo = "MERCANCIA USO INTERNO";
            string sucursal = UsuarioLoginCache.sucursalActual.idSucursal.ToString();

            // The logo list here also includes branch 100050, which the ticket and return
            // renderers leave out.
            if (sucursal == "100010" || sucursal == "100020" || sucursal == "100040" || sucursal == "100050")
            {
                gpg.DrawImage(Resources.logoGarsalix2, 50, 7f, anchoImagen, alturaImagen);
            }
            else if (sucursal == "100030")
            {
                gpg.DrawImage(Resources.logoGarsalix2, 50, 7f, anchoImagen, alturaImagen);
            }

            System.Drawing.Font fontDos = new Font("Verdana", fuenteDos, FontStyle.Bold);
            System.Drawing.Font fontTres = new Font("Verdana", fuenteTres, FontStyle.Regular);
            System.Drawing.Font fontCuatro = new Font("Verdana", fuenteCuatro, FontStyle.Regular);
            System.Drawing.SolidBrush linesColor = new SolidBrush(Color.Black);


            // A centred rule, then the title in 11 point. The steps of 11 and 8 keep the two rules
            // close around the title.
            printText = "________________________________________________________";
            stringSizeF = gpg.MeasureString(printText.ToString(), fontTres);
            gpg.DrawString(printText, fontTres, linesColor, (width - stringSizeF.Width) / 2, coordenadaY);
            coordenadaY = coordenadaY + doblaCoordenadaY - 4;

            printText = titulo;
            stringSizeF = gpg.MeasureString(printText.ToString(), fontCuatro);
            gpg.DrawString(printText, fontCuatro, linesColor, (width - stringSizeF.Width) / 2, coordenadaY);
            coordenadaY = coordenadaY + doblaCoordenadaY - 7;

            printText = "________________________________________________________";
            stringSizeF = gpg.MeasureString(printText.ToString(), fontTres);
            gpg.DrawString(printText, fontTres, linesColor, (width - stringSizeF.Width) / 2, coordenadaY);
            coordenadaY += doblaCoordenadaY;

            // Requester and authoriser are left-aligned at the product margin and upper-cased.
            printText = "SOLICITA : " + usoInterno.solicita.ToUpper();
            stringSizeF = gpg.MeasureString(printText.ToString(), fontTres);
            gpg.DrawString(printText, fontTres, linesColor, leftProductos, coordenadaY);
            coordenadaY += doblaCoordenadaY;

            printText = "AUTORIZA: " + usoInterno.autoriza.ToUpper();
            stringSizeF = gpg.MeasureString(printText.ToString(), fontTres);
            gpg.DrawString(printText, fontTres, linesColor, leftProductos, coordenadaY);
            coordenadaY += doblaCoordenadaY;

            // The reason is wrapped by fixed 45-character slices, not at word boundaries. "MOTIVO
            // : " is 11 characters, so a 100-character reason gives 111 characters: slices 0–44
            // and 45–89, then a tail of 21.
            printText = "MOTIVO   : " + usoInterno.comentarios.ToUpper();
            stringSizeF = gpg.MeasureString(printText.ToString(), fontTres);
            int longitud = (printText.Trim().Length);
            int lineas = longitud / 45;
            int indice = 0;
            // Fewer than 45 characters after trimming: the whole untrimmed string is drawn on one
            // line.
            if (lineas < 1)
            {
                gpg.DrawString(printText.Substring(indice, printText.Length), fontTres, linesColor, leftProductos, coordenadaY);
                coordenadaY += doblaCoordenadaY;
            }
            else
            {
                // lineasRestantes is the same quotient as lineas, so in this branch the tail is
                // always drawn after the full slices. For an exact multiple, such as 90
                // characters, the tail is an empty string, but y still moves 15.
                int lineasRestantes = longitud / 45;
                for (int i = 0; i < lineas; i++)
                {
                    gpg.DrawString(printText.Substring(indice, 45), fontTres, linesColor, leftProductos, coordenadaY);
                    coordenadaY += doblaCoordenadaY;
                    indice += 45;
                }
                if (lineasRestantes > 0)
                {
                    gpg.DrawString(printText.Substring(indice, longitud - indice), fontTres, linesColor, leftProductos, coordenadaY);
                    coordenadaY += doblaCoordenadaY;
                }
            }
            // The folio is zero-padded to five digits, unlike the six digits on the ticket: 42
            // gives "FOLIO #: 00042".
            printText = "FOLIO #: " + usoInterno.consecutivo.ToString("00000");
            stringSizeF = gpg.MeasureString(printText.ToString(), fontTres);
            gpg.DrawString(printText, fontTres, linesColor, (width - stringSizeF.Width) / 2, coordenadaY);
            coordenadaY += doblaCoordenadaY;

            // The full creation timestamp with seconds. The step of 10 brings the next rule
            // closer.
            printText = usoInterno.fechaCreacion.ToString("dd/MM/yyyy HH:mm:ss");
            stringSizeF = gpg.MeasureString(printText.ToString(), fontTres);
            gpg.DrawString(printText, fontTres, linesColor, (width - stringSizeF.Width) / 2, coordenadaY);
            coordenadaY = coordenadaY + doblaCoordenadaY - 5;

            printText = "________________________________________________________";
            stringSizeF = gpg.MeasureString(printText.ToString(), fontTres);
            gpg.DrawString(printText, fontTres, linesColor, (width - stringSizeF.Width) / 2, coordenadaY);
            coordenadaY += doblaCoordenadaY;

            foreach (var item in usoInterno.productosUsoInterno)
            {
                // Branch 100020 gets code, quantity and description on one row at x offsets 0, 40
                // and 85. Other branches get quantity and description at offsets 0 and 35. Both
                // layouts step 20 per product, matching the 20 per product in the page height.
                if (UsuarioLoginCache.sucursalActual.idSucursal == 100020)
                {
                    gpg.DrawString(item.codigoInterno, fontTres, linesColor, leftProductos, coordenadaY);
                    // The quantity uses the "N" format here, so 0.5 prints as "0.50", not "1/2" as
                    // on tickets.
                    gpg.DrawString(" - " + item.cantidad.ToString("N"), fontTres, linesColor, leftProductos + 40, coordenadaY);
                    gpg.DrawString(" - " + item.descripcion, fontTres, linesColor, leftProductos + 85, coordenadaY);



                    coordenadaY = coordenadaY + doblaCoordenadaY + 5;
                }
                else
                {
                    gpg.DrawString(item.cantidad.ToString("N"), fontTres, linesColor, leftProductos, coordenadaY);
                    gpg.DrawString(" - " + item.descripcion, fontTres, linesColor, leftProductos + 35, coordenadaY);

                    coordenadaY = coordenadaY + doblaCoordenadaY + 5;
                }
            }



            printText = "________________________________________________________";
            stringSizeF = gpg.MeasureString(printText.ToString(), fontTres);
            gpg.DrawString(printText, fontTres, linesColor, (width - stringSizeF.Width) / 2, coordenadaY);
            coordenadaY += doblaCoordenadaY;

            // The name of the person who delivered is centred and upper-cased, followed by a rule
            // at a 6-unit step.
            printText = "ENTREGÓ: " + usoInterno.entrega.ToUpper();
            stringSizeF = gpg.MeasureString(printText.ToString(), fontTres);
            gpg.DrawString(printText, fontTres, linesColor, (width - stringSizeF.Width) / 2, coordenadaY);
            coordenadaY = coordenadaY + doblaCoordenadaY - 9;

            printText = "________________________________________________________";
            stringSizeF = gpg.MeasureString(printText.ToString(), fontTres);
            gpg.DrawString(printText, fontTres, linesColor, (width - stringSizeF.Width) / 2, coordenadaY);
            coordenadaY = coordenadaY + doblaCoordenadaY + 2;

            // Whitespace and newlines leave no ink; y then moves 17 down to the signature line.
            printText = " \n\n\n\n\n\n ";
            stringSizeF = gpg.MeasureString(printText.ToString(), fontTres);
            gpg.DrawString(printText, fontTres, linesColor, (width - stringSizeF.Width) / 2, coordenadaY);
            coordenadaY = coordenadaY + doblaCoordenadaY + 2;

            // A shorter centred rule forms the signature line, with "FIRMA DE RECIBIDO" beneath
            // it.
            printText = "________________________";
            stringSizeF = gpg.MeasureString(printText.ToString(), fontTres);
            gpg.DrawString(printText, fontTres, linesColor, (width - stringSizeF.Width) / 2, coordenadaY);
            coordenadaY = coordenadaY + doblaCoordenadaY + 2;

            printText = "FIRMA DE RECIBIDO";
            stringSizeF = gpg.MeasureString(printText.ToString(), fontTres);
            gpg.DrawString(printText, fontTres, linesColor, (width - stringSizeF.Width) / 2, coordenadaY);
            coordenadaY = coordenadaY + doblaCoordenadaY + 2;
        }

        /// <summary>
        /// Draws one thermal return page. The layout matches the ticket renderer, plus lines for
        /// the returned document, its date and the status word. The product margin is fixed at 5,
        /// because returns have no XPS route.
        /// </summary>
        private static void impresionPrintDocumentDevolucion(string nombreImpresora, Devolucion devolucion, string estatus, PrintPageEventArgs e)
        {
            int coordenadaY = 75;
            int doblaCoordenadaY = 15;
            int ancho = 280;
            float anchoImagen = 180f;
            float alturaImagen = 45f;
            float fuenteDos = 12f;
            float fuenteTres = 7f;
            float fuenteCuatro = 11f;
            float fuenteCinco = 9f;
            int leftProductos = 5;

            Graphics gpg = e.Graphics;
            float width = ancho;
            string printText = "";
            SizeF stringSizeF;
            string parItemName = estatus;
            string sucursal = UsuarioLoginCache.sucursalActual.idSucursal.ToString();

            // The logo rules are the same as for tickets: branch ids 100010, 100020, 100040 and
            // 100030.
            if (sucursal == "100010" || sucursal == "100020" || sucursal == "100040")
            {
                gpg.DrawImage(Resources.logoGarsalix2, 50, 7f, anchoImagen, alturaImagen);
            }
            else if (sucursal == "100030")
            {
                gpg.DrawImage(Resources.logoGarsalix2, 50, 7f, anchoImagen, alturaImagen);
            }

            System.Drawing.Font fontDos = new Font("Verdana", fuenteDos, FontStyle.Bold);
            System.Drawing.Font fontTres = new Font("Verdana", fuenteTres, FontStyle.Regular);
            System.Drawing.Font fontCuatro = new Font("Verdana", fuenteCuatro, FontStyle.Regular);
            System.Drawing.Font fontCinco = new Font("Verdana", fuenteCinco, FontStyle.Regular);
            System.Drawing.SolidBrush linesColor = new SolidBrush(Color.Black);

            // The same centred header keys and positions as the ticket: the title at y 60, then
            // the other lines from y 75 in steps of 15.
            printText = UsuarioLoginCache.sucursalActual.configuracion.valoresConfiguracion["textoImpresionTitulo"];
            stringSizeF = gpg.MeasureString(printText.ToString(), fontTres);
            gpg.DrawString(printText, fontTres, linesColor, (width - stringSizeF.Width) / 2, 60);


            printText = UsuarioLoginCache.sucursalActual.configuracion.valoresConfiguracion["textoImpresionRfc"];
            stringSizeF = gpg.MeasureString(printText.ToString(), fontTres);
            gpg.DrawString(printText, fontTres, linesColor, (width - stringSizeF.Width) / 2, coordenadaY);
            coordenadaY += doblaCoordenadaY;

            printText = UsuarioLoginCache.sucursalActual.configuracion.valoresConfiguracion["textoImpresionCalleNumero"];
            stringSizeF = gpg.MeasureString(printText.ToString(), fontTres);
            gpg.DrawString(printText, fontTres, linesColor, (width - stringSizeF.Width) / 2, coordenadaY);
            coordenadaY += doblaCoordenadaY;

            printText = UsuarioLoginCache.sucursalActual.configuracion.valoresConfiguracion["textoImpresionColoniaCp"];
            stringSizeF = gpg.MeasureString(printText.ToString(), fontTres);
            gpg.DrawString(printText, fontTres, linesColor, (width - stringSizeF.Width) / 2, coordenadaY);
            coordenadaY += doblaCoordenadaY;

            printText = UsuarioLoginCache.sucursalActual.configuracion.valoresConfiguracion["textoImpresionMunicipio"];
            stringSizeF = gpg.MeasureString(printText.ToString(), fontTres);
            gpg.DrawString(printText, fontTres, linesColor, (width - stringSizeF.Width) / 2, coordenadaY);
            coordenadaY += doblaCoordenadaY;

            printText = UsuarioLoginCache.sucursalActual.configuracion.valoresConfiguracion["textoImpresionTelefonos"];
            stringSizeF = gpg.MeasureString(printText.ToString(), fontTres);
            gpg.DrawString(printText, fontTres, linesColor, (width - stringSizeF.Width) / 2, coordenadaY);
            coordenadaY += doblaCoordenadaY;

            printText = devolucion.fechaCreacion.ToString("dd/MM/yyyy") + "          " + devolucion.fechaCreacion.ToShortTimeString();
            stringSizeF = gpg.MeasureString(printText.ToString(), fontTres);
            gpg.DrawString(printText, fontTres, linesColor, (width - stringSizeF.Width) / 2, coordenadaY);
            coordenadaY += doblaCoordenadaY;

            printText = parItemName;
            stringSizeF = gpg.MeasureString(printText.ToString(), fontCuatro);
            gpg.DrawString(printText, fontCuatro, linesColor, (width - stringSizeF.Width) / 2, coordenadaY);
            coordenadaY = coordenadaY + doblaCoordenadaY - 7;

            printText = "________________________________________________________";
            stringSizeF = gpg.MeasureString(printText.ToString(), fontTres);
            gpg.DrawString(printText, fontTres, linesColor, (width - stringSizeF.Width) / 2, coordenadaY);
            coordenadaY += doblaCoordenadaY;

            // The return number is padded to only three digits and drawn in 9 point: 7 gives
            // "DEVOLUCION: 007", and 1234 gives "DEVOLUCION: 1234".
            printText = "DEVOLUCION: " + devolucion.consecutivo.ToString("000");
            stringSizeF = gpg.MeasureString(printText.ToString(), fontCinco);
            gpg.DrawString(printText, fontCinco, linesColor, (width - stringSizeF.Width) / 2, coordenadaY);
            coordenadaY = coordenadaY + doblaCoordenadaY + 5;

            // Names the returned document by its elemento's ToString and its consecutivoElemento,
            // unpadded.
            printText = "DOCUMENTO A DEVOLVER: " + devolucion.elemento.ToString() + " " + devolucion.consecutivoElemento.ToString();
            stringSizeF = gpg.MeasureString(printText.ToString(), fontTres);
            gpg.DrawString(printText, fontTres, linesColor, (width - stringSizeF.Width) / 2, coordenadaY);
            coordenadaY += doblaCoordenadaY;

            // The returned document's date uses the culture's short date pattern.
            printText = "FECHA DOCUMENTO: " + devolucion.fechaElemento.ToShortDateString();
            stringSizeF = gpg.MeasureString(printText.ToString(), fontTres);
            gpg.DrawString(printText, fontTres, linesColor, (width - stringSizeF.Width) / 2, coordenadaY);
            coordenadaY += doblaCoordenadaY;

            // Each product steps 50 units, as on the ticket, but the price and amount columns sit
            // at offsets 45 and 145, 5 and 10 units further right than on the ticket.
            foreach (var item in devolucion.productosDevolucion)
            {
                gpg.DrawString(item.codigoInterno, fontTres, linesColor, leftProductos, coordenadaY);
                coordenadaY += doblaCoordenadaY;

                gpg.DrawString(item.descripcion, fontTres, linesColor, leftProductos, coordenadaY);
                coordenadaY += doblaCoordenadaY;

                // The quantity shown is cantidadDevolver, the amount being returned, with the same
                // "1/2" rule.
                printText = (item.cantidadDevolver == 0.5 || item.cantidadDevolver == 0.6) ? "1/2" : item.cantidadDevolver.ToString();
                gpg.DrawString(printText, fontTres, linesColor, leftProductos, coordenadaY);

                printText = "P.U. $" + item.precio.ToString("N");
                gpg.DrawString(printText, fontTres, linesColor, leftProductos + 45, coordenadaY);

                printText = "$" + item.importe.ToString("N");
                gpg.DrawString(printText, fontTres, linesColor, leftProductos + 145, coordenadaY);

                coordenadaY = coordenadaY + doblaCoordenadaY + 5;
            }

            printText = "TOTAL: $" + devolucion.monto.ToString("N");
            stringSizeF = gpg.MeasureString(printText.ToString(), fontCuatro);
            gpg.DrawString(printText, fontCuatro, linesColor, (width - stringSizeF.Width) / 2, coordenadaY);
            coordenadaY += doblaCoordenadaY;

            printText = "________________________________________________________";
            stringSizeF = gpg.MeasureString(printText.ToString(), fontTres);
            gpg.DrawString(printText, fontTres, linesColor, (width - stringSizeF.Width) / 2, coordenadaY);
            coordenadaY += doblaCoordenadaY;

            printText = "LO ATENDIÓ: " + devolucion.atiende.ToUpper();
            stringSizeF = gpg.MeasureString(printText.ToString(), fontTres);
            gpg.DrawString(printText, fontTres, linesColor, (width - stringSizeF.Width) / 2, coordenadaY);
            coordenadaY = coordenadaY + doblaCoordenadaY - 9;

            printText = "________________________________________________________";
            stringSizeF = gpg.MeasureString(printText.ToString(), fontTres);
            gpg.DrawString(printText, fontTres, linesColor, (width - stringSizeF.Width) / 2, coordenadaY);
            coordenadaY = coordenadaY + doblaCoordenadaY + 2;

            printText = "GRACIAS POR SU PREFERENCIA!";
            stringSizeF = gpg.MeasureString(printText.ToString(), fontTres);
            gpg.DrawString(printText, fontTres, linesColor, (width - stringSizeF.Width) / 2, coordenadaY);
            coordenadaY += doblaCoordenadaY;

            // The same optional "PEDIDOS EN LINEA" heading for branch "1" and blank-skipping URL
            // line as the ticket footer.
            if (sucursal == "1")
            {
                printText = "PEDIDOS EN LINEA";
                stringSizeF = gpg.MeasureString(printText.ToString(), fontTres);
                gpg.DrawString(printText, fontTres, linesColor, (width - stringSizeF.Width) / 2, coordenadaY);
                coordenadaY += doblaCoordenadaY;
            }

            printText = UsuarioLoginCache.sucursalActual.configuracion.valoresConfiguracion["textoImpresionUrlPedidoEnLinea"];
            if (printText.Trim().Length > 0)
            {
                stringSizeF = gpg.MeasureString(printText.ToString(), fontTres);
                gpg.DrawString(printText, fontTres, linesColor, (width - stringSizeF.Width) / 2, coordenadaY);
                coordenadaY += doblaCoordenadaY;
            }

            printText = "VISITENOS EN FACEBOOK";
            stringSizeF = gpg.MeasureString(printText.ToString(), fontTres);
            gpg.DrawString(printText, fontTres, linesColor, (width - stringSizeF.Width) / 2, coordenadaY);
            coordenadaY += doblaCoordenadaY;

            printText = UsuarioLoginCache.sucursalActual.configuracion.valoresConfiguracion["textoImpresionFacebook"];
            stringSizeF = gpg.MeasureString(printText.ToString(), fontTres);
            gpg.DrawString(printText, fontTres, linesColor, (width - stringSizeF.Width) / 2, coordenadaY);
            coordenadaY += doblaCoordenadaY;

            printText = UsuarioLoginCache.sucursalActual.configuracion.valoresConfiguracion["textoImpresionSucursal"];
            stringSizeF = gpg.MeasureString(printText.ToString(), fontTres);
            gpg.DrawString(printText, fontTres, linesColor, (width - stringSizeF.Width) / 2, coordenadaY);
            coordenadaY += doblaCoordenadaY;
        }

        /// <summary>
        /// Prints an internal-use slip through the thermal path whatever esTermica is. A call that
        /// does not come from the button prints ORIGINAL and COPIA; a button call prints
        /// REIMPRESION.
        /// </summary>
        public static void impresionUsoInterno(ConfiguracionImpresoras configuracionImpresoras, UsoInterno usoInterno, bool vieneDeBoton)
        {
            // The identifier starts with "U_", followed by the slip's consecutivo and the
            // yyyyMMddHHmmss timestamp.
            string identificadorXps = "U_" + usoInterno.consecutivo.ToString() + "_" + DateTime.Now.ToString("yyyyMMddHHmmss");
            string nombreXps = "";
            if (!vieneDeBoton)
            {
                nombreXps = Path.GetTempPath() + "\\" + identificadorXps + "_ORIGINAL.xps";
                // Each copy whose impresionUsoInternoTermica call returns true was written to an
                // XPS file, and that file is then sent with impresionXps.
                bool imprimirXps = impresionUsoInternoTermica(configuracionImpresoras.nombreImpresora, usoInterno, "ORIGINAL", nombreXps);
                if (imprimirXps)
                {
                    impresionXps(nombreXps, identificadorXps, configuracionImpresoras.nombreImpresora);
                }

                nombreXps = Path.GetTempPath() + "\\" + identificadorXps + "_COPIA.xps";
                imprimirXps = impresionUsoInternoTermica(configuracionImpresoras.nombreImpresora, usoInterno, "COPIA", nombreXps);
                if (imprimirXps)
                {
                    impresionXps(nombreXps, identificadorXps, configuracionImpresoras.nombreImpresora);
                }
            }
            else
            {
                nombreXps = Path.GetTempPath() + "\\" + identificadorXps + "_REIMPRESION.xps";
                bool imprimirXps = impresionUsoInternoTermica(configuracionImpresoras.nombreImpresora, usoInterno, "REIMPRESION", nombreXps);
                if (imprimirXps)
                {
                    impresionXps(nombreXps, identificadorXps, configuracionImpresoras.nombreImpresora);
                }
            }
        }

        /// <summary>
        /// Prints one requisition copy through the thermal path whatever esTermica is. textoEstatus
        /// is both the status drawn near the bottom and part of the XPS file name. reimpresion
        /// controls the suffix after the origin number.
        /// </summary>
        public static void impresionRequisicion(ConfiguracionImpresoras configuracionImpresoras, Requisicion requisicion, string textoEstatus, bool reimpresion)
        {
            string identificadorXps = "R_" + requisicion.consecutivo.ToString() + "_" + DateTime.Now.ToString("yyyyMMddHHmmss");
            string nombreXps;
            // For example, "R_", consecutivo, "_", the timestamp, "_" and the status text, with a
            // ".xps" extension, in the temp folder.
            nombreXps = Path.GetTempPath() + "\\" + identificadorXps + "_" + textoEstatus + ".xps";
            bool imprimirXps = impresionRequisicionTermica(configuracionImpresoras.nombreImpresora, requisicion, textoEstatus, reimpresion, nombreXps);
            if (imprimirXps) impresionXps(nombreXps, identificadorXps, configuracionImpresoras.nombreImpresora);
        }

        /// <summary>
        /// Builds the requisition page: width 280, height 250 plus 231 for up to seven products,
        /// otherwise 250 plus 33 per product. It returns true when the page went to the XPS file.
        /// </summary>
        private static bool impresionRequisicionTermica(string nombreImpresora, Requisicion requisicion, string textoEstatus, bool reimpresion, string nombreXps)
        {
            bool imprimirXps = false;
            using (PrintDocument pd = new PrintDocument())
            {
                int altura = 280;
                int anchura = 250;
                // 5 products give 250 + 231 = 481, and 10 products give 250 + 330 = 580. The 231
                // is 7 × 33, so short lists get the same page as seven products, which matches the
                // padding the renderer adds.
                int calculoAltura = requisicion.productosRequisicion.Count() <= 7 ? 231 : requisicion.productosRequisicion.Count() * 33;
                PaperSize customPaperSize = new PaperSize("Custom", altura, anchura + calculoAltura);
                // No print controller is set here, so the PrintDocument keeps its default
                // controller.
                pd.DefaultPageSettings.Margins.Left = 0;
                pd.DefaultPageSettings.Margins.Right = 0;
                pd.DefaultPageSettings.Margins.Top = 0;
                pd.DefaultPageSettings.Margins.Bottom = 0;
                pd.DefaultPageSettings.PaperSize = customPaperSize;
                pd.PrinterSettings.PrinterName = nombreImpresora;
                // imprimirXps is captured by the lambda, so the renderer sees the value set below
                // before Print.
                pd.PrintPage += (sender, args) => impresionPrintDocumentRequisicion(nombreImpresora, requisicion, textoEstatus, reimpresion, imprimirXps, args);

                // Requisitions switch to the XPS file only above 30 products with IMPRIMIR_XPS
                // active.
                if (requisicion.productosRequisicion.Count() > 30 && UsuarioLoginCache.parametrosActivos.Contains(Parametros.IMPRIMIR_XPS))
                {
                    pd.PrinterSettings.PrinterName = "Microsoft XPS Document Writer";
                    pd.PrinterSettings.PrintToFile = true;
                    pd.PrinterSettings.PrintFileName = nombreXps;
                    imprimirXps = true;
                }

                pd.Print();
            }

            return imprimirXps;
        }

        /// <summary>
        /// Draws one requisition page: logo, title, requester, wrapped comments, origin number,
        /// products with sizes chosen by length, padding up to seven products, folio, timestamp and
        /// status. All positions come from a y that starts at 45.
        /// </summary>
        private static void impresionPrintDocumentRequisicion(string nombreImpresora, Requisicion requisicion, string textoEstatus, bool reimpresion, bool imprimirXps, PrintPageEventArgs e)
        {
            int coordenadaY = 45;
            int doblaCoordenadaY = 15;
            int ancho = 280;
            float anchoImagen = 180f;
            float alturaImagen = 45f;
            float fuenteDos = 12f;
            float fuenteTres = 7f;
            float fuenteCuatro = 6f;
            float fuenteCinco = 11f;
            int leftProductos = imprimirXps ? 13 : 5;

            Graphics gpg = e.Graphics;
            float width = ancho;
            string printText = "";
            SizeF stringSizeF;
            string titulo = "REQUISICIÓN DE MERCANCIA";
            float fuente = 6;
            string sucursal = UsuarioLoginCache.sucursalActual.idSucursal.ToString();

            if (sucursal == "100010" || sucursal == "100020" || sucursal == "100040" || sucursal == "100050")
            {
                gpg.DrawImage(Resources.logoGarsalix2, 50, 7f, anchoImagen, alturaImagen);
            }
            else if (sucursal == "100030")
            {
                gpg.DrawImage(Resources.logoGarsalix2, 50, 7f, anchoImagen, alturaImagen);
            }

            System.Drawing.Font fontDos = new Font("Verdana", fuenteDos, FontStyle.Bold);
            System.Drawing.Font fontTres = new Font("Verdana", fuenteTres, FontStyle.Regular);
            // fontCuatro is a 2-point font; it is used only for the final dot at the bottom.
            System.Drawing.Font fontCuatro = new Font("Verdana", 2, FontStyle.Regular);
            System.Drawing.Font fontCinco = new Font("Verdana", 9, FontStyle.Regular);
            System.Drawing.Font fontSeis = new Font("Verdana", fuenteCinco, FontStyle.Regular);
            System.Drawing.Font fontSiete = new Font("Verdana", fuenteCuatro, FontStyle.Regular);
            System.Drawing.SolidBrush linesColor = new SolidBrush(Color.Black);


            printText = "________________________________________________________";
            stringSizeF = gpg.MeasureString(printText.ToString(), fontTres);
            gpg.DrawString(printText, fontTres, linesColor, (width - stringSizeF.Width) / 2, coordenadaY);
            coordenadaY = coordenadaY + doblaCoordenadaY - 4;

            printText = titulo;
            stringSizeF = gpg.MeasureString(printText.ToString(), fontSeis);
            gpg.DrawString(printText, fontSeis, linesColor, (width - stringSizeF.Width) / 2, coordenadaY);
            coordenadaY = coordenadaY + doblaCoordenadaY - 7;

            printText = "________________________________________________________";
            stringSizeF = gpg.MeasureString(printText.ToString(), fontTres);
            gpg.DrawString(printText, fontTres, linesColor, (width - stringSizeF.Width) / 2, coordenadaY);
            coordenadaY += doblaCoordenadaY;

            // The requester is left-aligned and upper-cased, with extra spaces after the label.
            printText = "SOLICITA        : " + requisicion.solicita.ToUpper();
            stringSizeF = gpg.MeasureString(printText.ToString(), fontTres);
            gpg.DrawString(printText, fontTres, linesColor, leftProductos, coordenadaY);
            coordenadaY += doblaCoordenadaY;

            // The comments wrap in fixed 45-character slices, as the internal-use reason does. The
            // quotient is taken in integers and then stored as decimal: "COMENTARIOS: " plus 80
            // characters is 93 long and gives 2 full slices plus a tail of 3.
            printText = "COMENTARIOS: " + requisicion.comentarios.ToUpper();
            int longitud = (printText.Trim().Length);
            decimal lineas = longitud / 45;
            int indice = 0;
            if (lineas < 1)
            {
                gpg.DrawString(printText.Substring(indice, printText.Length), fontTres, linesColor, leftProductos, coordenadaY);
                coordenadaY += doblaCoordenadaY;
            }
            else
            {
                int lineasRestantes = longitud / 45;
                for (int i = 0; i < lineas; i++)
                {
                    gpg.DrawString(printText.Substring(indice, 45), fontTres, linesColor, leftProductos, coordenadaY);
                    coordenadaY += doblaCoordenadaY;
                    indice += 45;
                }
                if (lineasRestantes > 0)
                {
                    gpg.DrawString(printText.Substring(indice, longitud - indice), fontTres, linesColor, leftProductos, coordenadaY);
                    coordenadaY += doblaCoordenadaY;
                }
            }
            // The origin type name, its number padded to six digits, and for reprints "-" with
            // numeroImpresion + 1. Origin number 123 with numeroImpresion 1 gives the type name,
            // ": 000123-2".
            printText = requisicion.origen.ToString() + ": " + requisicion.consecutivoOrigen.ToString("000000") + (reimpresion ? "-" + (requisicion.numeroImpresion + 1).ToString() : "");
            stringSizeF = gpg.MeasureString(printText.ToString(), fontSeis);
            gpg.DrawString(printText, fontSeis, linesColor, (width - stringSizeF.Width) / 2, coordenadaY);
            coordenadaY = coordenadaY + doblaCoordenadaY - 5;

            printText = "________________________________________________________";
            stringSizeF = gpg.MeasureString(printText.ToString(), fontTres);
            gpg.DrawString(printText, fontTres, linesColor, (width - stringSizeF.Width) / 2, coordenadaY);
            coordenadaY += doblaCoordenadaY;

            // The first row of each product holds the code and quantity in 9 point, then comes the
            // description. Each product steps 33 units (15 + 18), the same 33 the page height adds
            // per product.
            foreach (var item in requisicion.productosRequisicion)
            {
                gpg.DrawString(item.codigoInterno, fontCinco, linesColor, leftProductos, coordenadaY);
                gpg.DrawString(" - " + item.cantidadRequisicion.ToString("N"), fontCinco, linesColor, leftProductos + 50, coordenadaY);
                coordenadaY += doblaCoordenadaY;

                // The description font shrinks with length: 45 or more characters use 6 point, 35
                // to 44 use 7 point, and anything shorter uses 8 point.
                int longitudProducto = item.descripcion.Length;
                if (longitudProducto >= 45)
                {
                    fuente = 6;
                }
                else if (longitudProducto >= 35 && longitudProducto < 45)
                {
                    fuente = 7;
                }
                else
                {
                    fuente = 8;
                }

                // A new font is created for each product, because the size can differ from row to
                // row.
                System.Drawing.Font fontProductos = new Font("Verdana", fuente, FontStyle.Regular);
                gpg.DrawString(item.descripcion, fontProductos, linesColor, leftProductos, coordenadaY);
                coordenadaY = coordenadaY + doblaCoordenadaY + 3;
            }

            // Lists of seven products or fewer are padded by 34 units per missing product. With 3
            // products y moves 4 × 34 = 136, so the footer sits about where a seven-product list
            // would end.
            if (requisicion.productosRequisicion.Count() <= 7)
            {
                coordenadaY += ((doblaCoordenadaY + doblaCoordenadaY + 4) * (7 - requisicion.productosRequisicion.Count()));
            }

            printText = "________________________________________________________";
            stringSizeF = gpg.MeasureString(printText.ToString(), fontTres);
            gpg.DrawString(printText, fontTres, linesColor, (width - stringSizeF.Width) / 2, coordenadaY);
            coordenadaY += doblaCoordenadaY;

            // The requisition's own folio is padded to five digits, separate from the origin
            // number above.
            printText = "FOLIO: " + requisicion.consecutivo.ToString("00000");
            stringSizeF = gpg.MeasureString(printText.ToString(), fontTres);
            gpg.DrawString(printText, fontTres, linesColor, (width - stringSizeF.Width) / 2, coordenadaY);
            coordenadaY += doblaCoordenadaY;

            printText = requisicion.fechaCreacion.ToString("dd/MM/yyyy HH:mm:ss");
            stringSizeF = gpg.MeasureString(printText.ToString(), fontTres);
            gpg.DrawString(printText, fontTres, linesColor, (width - stringSizeF.Width) / 2, coordenadaY);
            coordenadaY = coordenadaY + doblaCoordenadaY - 9;

            printText = "________________________________________________________";
            stringSizeF = gpg.MeasureString(printText.ToString(), fontTres);
            gpg.DrawString(printText, fontTres, linesColor, (width - stringSizeF.Width) / 2, coordenadaY);
            coordenadaY += doblaCoordenadaY;

            printText = " \n\n ";
            stringSizeF = gpg.MeasureString(printText.ToString(), fontTres);
            gpg.DrawString(printText, fontTres, linesColor, (width - stringSizeF.Width) / 2, coordenadaY);
            coordenadaY = coordenadaY + doblaCoordenadaY - 10;

            // The status text, centred, placed 5 units below the blank line above it.
            printText = textoEstatus;
            stringSizeF = gpg.MeasureString(printText.ToString(), fontTres);
            gpg.DrawString(printText, fontTres, linesColor, (width - stringSizeF.Width) / 2, coordenadaY);
            coordenadaY = coordenadaY + doblaCoordenadaY + 2;

            // Six newlines and a dot: the dot is inked six lines below the status, so the printed
            // content runs past it. The offset is measured with the 7-point font, although the dot
            // is drawn in the 2-point one.
            printText = "\n\n\n\n\n\n .";
            stringSizeF = gpg.MeasureString(printText.ToString(), fontTres);
            gpg.DrawString(printText, fontCuatro, linesColor, (width - stringSizeF.Width) / 2, coordenadaY);
            coordenadaY = coordenadaY + doblaCoordenadaY + 2;
        }

        /// <summary>
        /// Prints a voucher through the private overload whatever esTermica is. A call not from the
        /// button prints a SUCURSAL copy and then a CLIENTE copy; a button call prints one
        /// REIMPRESION.
        /// </summary>
        public static void impresionVale(ConfiguracionImpresoras configuracionImpresoras, Vale vale, bool vieneDeBoton)
        {
            if (!vieneDeBoton)
            {
                impresionVale(configuracionImpresoras.nombreImpresora, vale, "SUCURSAL");
                impresionVale(configuracionImpresoras.nombreImpresora, vale, "CLIENTE");
            }
            else
            {
                impresionVale(configuracionImpresoras.nombreImpresora, vale, "REIMPRESION");
            }
        }

        /// <summary>
        /// Prints one voucher copy to nombreImpresora with a fixed paper height of 30000 hundredths
        /// of an inch, so the size does not depend on the amount text or concept length.
        /// </summary>
        private static void impresionVale(string nombreImpresora, Vale vale, string estatus)
        {
            PrintDocument pd = new PrintDocument();
            int altura = 280;
            int anchura = 350;
            int anchuraCalculo = 65;
            PaperSize customPaperSize = new PaperSize("Custom", altura, 30000);
            pd.DefaultPageSettings.Margins.Left = 0;
            pd.DefaultPageSettings.Margins.Right = 0;
            pd.DefaultPageSettings.Margins.Top = 0;
            pd.DefaultPageSettings.Margins.Bottom = 0;
            pd.DefaultPageSettings.PaperSize = customPaperSize;
            pd.PrinterSettings.PrinterName = nombreImpresora;
            // The status word reaches the renderer only through this captured argument.
            pd.PrintPage += (sender, args) => impresionPrintDocumentVale(nombreImpresora, vale, estatus, args);
            pd.Print();
        }

        /// <summary>
        /// Draws one voucher: title, date and folio on the right, the amount with the amount in
        /// words, the concept, the ticket and remission references in boxes, and the authoriser,
        /// each on underlined fill-in lines. The long texts wrap every 38 characters.
        /// </summary>
        private static void impresionPrintDocumentVale(string nombreImpresora, Vale vale, string estatus, PrintPageEventArgs e)
        {
            int coordenadaY = 45;
            int doblaCoordenadaY = 15;
            int ancho = 280;
            float anchoImagen = 180f;
            float alturaImagen = 45f;
            float fuenteDos = 12f;
            // Vouchers use an 8-point body font, larger than the 7 point of the other slips. This
            // is also why the wrap width here is 38, not 45.
            float fuenteTres = 8f;
            float fuenteCuatro = 11f;
            int leftProductos = 5;

            Graphics gpg = e.Graphics;
            float width = ancho;
            int wordMaxLength = 38;
            string printText = "";
            SizeF stringSizeF;
            string parItemName = "";
            string titulo = "VALE";
            // The branch id stays numeric here and is compared with numbers, unlike the string
            // comparisons in the other renderers; the same ids get the logo.
            long sucursal = UsuarioLoginCache.sucursalActual.idSucursal;

            if (sucursal == 100010 || sucursal == 100020 || sucursal == 100040 || sucursal == 100050)
            {
                gpg.DrawImage(Resources.logoGarsalix2, 50, 7f, anchoImagen, alturaImagen);
            }
            else if (sucursal == 100030)
            {
                gpg.DrawImage(Resources.logoGarsalix2, 50, 7f, anchoImagen, alturaImagen);
            }

            System.Drawing.Font fontDos = new Font("Verdana", fuenteDos, FontStyle.Bold);
            System.Drawing.Font fontTres = new Font("Verdana", fuenteTres, FontStyle.Regular);
            System.Drawing.Font fontCuatro = new Font("Verdana", fuenteCuatro, FontStyle.Regular);
            System.Drawing.SolidBrush linesColor = new SolidBrush(Color.Black);


            printText = "________________________________________________________";
            stringSizeF = gpg.MeasureString(printText.ToString(), fontTres);
            gpg.DrawString(printText, fontTres, linesColor, (width - stringSizeF.Width) / 2, coordenadaY);
            coordenadaY = coordenadaY + doblaCoordenadaY - 4;

            printText = titulo;
            stringSizeF = gpg.MeasureString(printText.ToString(), fontCuatro);
            gpg.DrawString(printText, fontCuatro, linesColor, (width - stringSizeF.Width) / 2, coordenadaY);
            coordenadaY = coordenadaY + doblaCoordenadaY - 7;

            printText = "________________________________________________________";
            stringSizeF = gpg.MeasureString(printText.ToString(), fontTres);
            gpg.DrawString(printText, fontTres, linesColor, (width - stringSizeF.Width) / 2, coordenadaY);
            coordenadaY += doblaCoordenadaY;

            // Date and folio sit in a right-hand column at x 115.
            printText = "FECHA: " + vale.fechaCreacion.ToShortDateString();
            stringSizeF = gpg.MeasureString(printText.ToString(), fontTres);
            gpg.DrawString(printText, fontTres, linesColor, leftProductos + 110, coordenadaY);
            coordenadaY += doblaCoordenadaY;

            // The folio is the branch abbreviation, "-" and the unpadded voucher number, for
            // example the abbreviation followed by "-57".
            printText = "FOLIO : " + UsuarioLoginCache.sucursalActual.abreviatura + "-" + vale.consecutivo.ToString();
            stringSizeF = gpg.MeasureString(printText.ToString(), fontTres);
            gpg.DrawString(printText, fontTres, linesColor, leftProductos + 110, coordenadaY);
            coordenadaY = coordenadaY + doblaCoordenadaY + 7;

            // The amount in "N" format. The y step of 3 (15 - 12) places the underline just below
            // the text, starting at x 49 after the label.
            printText = "MONTO:  $ " + vale.montoVale.ToString("N");
            stringSizeF = gpg.MeasureString(printText.ToString(), fontTres);
            gpg.DrawString(printText, fontTres, linesColor, leftProductos, coordenadaY);
            coordenadaY = coordenadaY + doblaCoordenadaY - 12;
            gpg.DrawString("__________________", fontTres, linesColor, leftProductos + 44, coordenadaY);
            coordenadaY += doblaCoordenadaY;

            // Adds a further 10 units before the amount-in-words block.
            coordenadaY = coordenadaY + doblaCoordenadaY - 5;
            // Converts the amount to decimal and passes it to Common.Utils.Utils.NumeroALetras;
            // the result follows the "LETRA  : " label.
            printText = "LETRA  : " + Common.Utils.Utils.NumeroALetras((decimal)vale.montoVale);
            int longitud = (printText.Trim().Length);
            int lineas = longitud / wordMaxLength;
            int indice = 0;
            if (lineas < 1)
            {
                // Under 38 characters: one line with an underline starting at x 70 under the value
                // part, then a 27-unit step to the next field.
                gpg.DrawString(printText.Substring(indice, printText.Length), fontTres, linesColor, leftProductos, coordenadaY);
                coordenadaY = coordenadaY + doblaCoordenadaY - 12;
                parItemName = "____________________________";
                stringSizeF = gpg.MeasureString(parItemName.ToString(), fontTres);
                gpg.DrawString(parItemName, fontTres, linesColor, leftProductos + 65, coordenadaY);
                coordenadaY = coordenadaY + doblaCoordenadaY + 12;
            }
            else
            {
                int lineasRestantes = longitud / wordMaxLength;
                // Every full 38-character slice gets its own underline: the first one starts at x
                // 70 to leave the label clear, and later ones span from the left margin. Each
                // slice with its underline takes 23 units of height (3 + 20).
                for (int i = 0; i < lineas; i++)
                {
                    gpg.DrawString(printText.Substring(indice, wordMaxLength), fontTres, linesColor, leftProductos, coordenadaY);
                    coordenadaY = coordenadaY + doblaCoordenadaY - 12;
                    indice += wordMaxLength;
                    if (i == 0)
                    {
                        parItemName = "____________________________";
                        stringSizeF = gpg.MeasureString(parItemName.ToString(), fontTres);
                        gpg.DrawString(parItemName, fontTres, linesColor, leftProductos + 65, coordenadaY);
                        coordenadaY = coordenadaY + doblaCoordenadaY + 5;
                    }
                    else
                    {
                        parItemName = "_____________________________________";
                        stringSizeF = gpg.MeasureString(parItemName.ToString(), fontTres);
                        gpg.DrawString(parItemName, fontTres, linesColor, leftProductos, coordenadaY);
                        coordenadaY = coordenadaY + doblaCoordenadaY + 5;
                    }
                }
                // The trailing slice, which is empty when the length is an exact multiple of 38,
                // is drawn with a full-width underline.
                if (lineasRestantes > 0)
                {
                    gpg.DrawString(printText.Substring(indice, longitud - indice), fontTres, linesColor, leftProductos, coordenadaY);
                    coordenadaY = coordenadaY + doblaCoordenadaY - 12;
                    parItemName = "_____________________________________";
                    stringSizeF = gpg.MeasureString(parItemName.ToString(), fontTres);
                    gpg.DrawString(parItemName, fontTres, linesColor, leftProductos, coordenadaY);
                    coordenadaY = coordenadaY + doblaCoordenadaY + 5;
                }
            }

            coordenadaY = coordenadaY + doblaCoordenadaY - 5;
            // The concept is upper-cased and wrapped with the same 38-character slices and
            // underline layout as the amount in words.
            printText = "CONCEPTO: " + vale.concepto.ToUpper();
            longitud = (printText.Trim().Length);
            lineas = longitud / wordMaxLength;
            indice = 0;
            if (lineas < 1)
            {
                gpg.DrawString(printText.Substring(indice, printText.Length), fontTres, linesColor, leftProductos, coordenadaY);
                coordenadaY = coordenadaY + doblaCoordenadaY - 12;
                parItemName = "_____________________________";
                stringSizeF = gpg.MeasureString(parItemName.ToString(), fontTres);
                gpg.DrawString(parItemName, fontTres, linesColor, leftProductos + 65, coordenadaY);
                coordenadaY = coordenadaY + doblaCoordenadaY + 5;
            }
            else
            {
                int lineasRestantes = longitud / wordMaxLength;
                for (int i = 0; i < lineas; i++)
                {
                    gpg.DrawString(printText.Substring(indice, wordMaxLength), fontTres, linesColor, leftProductos, coordenadaY);
                    coordenadaY = coordenadaY + doblaCoordenadaY - 12;
                    indice += wordMaxLength;
                    if (i == 0)
                    {
                        parItemName = "____________________________";
                        stringSizeF = gpg.MeasureString(parItemName.ToString(), fontTres);
                        gpg.DrawString(parItemName, fontTres, linesColor, leftProductos + 65, coordenadaY);
                        coordenadaY = coordenadaY + doblaCoordenadaY + 5;
                    }
                    else
                    {
                        parItemName = "_____________________________________";
                        stringSizeF = gpg.MeasureString(parItemName.ToString(), fontTres);
                        gpg.DrawString(parItemName, fontTres, linesColor, leftProductos, coordenadaY);
                        coordenadaY = coordenadaY + doblaCoordenadaY + 5;
                    }
                }
                if (lineasRestantes > 0)
                {
                    gpg.DrawString(printText.Substring(indice, longitud - indice), fontTres, linesColor, leftProductos, coordenadaY);
                    coordenadaY = coordenadaY + doblaCoordenadaY - 12;
                    parItemName = "_____________________________________";
                    stringSizeF = gpg.MeasureString(parItemName.ToString(), fontTres);
                    gpg.DrawString(parItemName, fontTres, linesColor, leftProductos, coordenadaY);
                    coordenadaY = coordenadaY + doblaCoordenadaY + 5;
                }
            }
            // Adds 20 units before the reference row.
            coordenadaY = coordenadaY + doblaCoordenadaY + 5;

            // Quotation and return origins show "N/A" in whichever reference box doesn't match;
            // any other non-matching origin leaves it blank.
            string valor = vale.origen == OrigenMovimientoFinanciero.Cotizacion || vale.origen == OrigenMovimientoFinanciero.Devolucion ? "N/A" : "";
            // The TICKET box shows the six-digit origin number only when the origin is Ticket. A
            // ticket origin of 305 gives "TICKET: 000305", and REMISION then shows the blank
            // valor.
            printText = "TICKET: " + (vale.origen == OrigenMovimientoFinanciero.Ticket ? vale.consecutivoOrigen.ToString("000000") : valor);
            stringSizeF = gpg.MeasureString(printText.ToString(), fontTres);
            gpg.DrawString(printText, fontTres, linesColor, leftProductos + 20, coordenadaY);
            // Boxes 46 by 16 units are drawn at x 75 and x 223, one unit above the text line,
            // around the values after the TICKET and REMISION labels.
            gpg.DrawRectangle(Pens.Black, 75, coordenadaY - 1, 46, 16);
            gpg.DrawRectangle(Pens.Black, 223, coordenadaY - 1, 46, 16);

            printText = "REMISION: " + (vale.origen == OrigenMovimientoFinanciero.Remision ? vale.consecutivoOrigen.ToString("000000") : valor);
            stringSizeF = gpg.MeasureString(printText.ToString(), fontTres);
            gpg.DrawString(printText, fontTres, linesColor, leftProductos + 150, coordenadaY);
            coordenadaY = coordenadaY + doblaCoordenadaY + 15;


            // The authoriser is upper-cased, with an underline from x 67 three units below the
            // text. Then comes a 31-unit gap before the status word.
            printText = "AUTORIZA: " + vale.autoriza.ToUpper();
            stringSizeF = gpg.MeasureString(printText.ToString(), fontTres);
            gpg.DrawString(printText, fontTres, linesColor, leftProductos, coordenadaY);
            coordenadaY = coordenadaY + doblaCoordenadaY - 12;
            gpg.DrawString("____________________________", fontTres, linesColor, leftProductos + 62, coordenadaY);
            coordenadaY = coordenadaY + doblaCoordenadaY + 16;


            printText = estatus;
            stringSizeF = gpg.MeasureString(printText.ToString(), fontTres);
            gpg.DrawString(printText, fontTres, linesColor, (width - stringSizeF.Width) / 2, coordenadaY);
            coordenadaY += doblaCoordenadaY;

            printText = " \n\n\n\n\n\n ";
            stringSizeF = gpg.MeasureString(printText.ToString(), fontTres);
            gpg.DrawString(printText, fontTres, linesColor, (width - stringSizeF.Width) / 2, coordenadaY);
            coordenadaY = coordenadaY + doblaCoordenadaY + 2;
        }

        /// <summary>
        /// Prints a cash withdrawal slip through the thermal path whatever esTermica is. texto
        /// becomes the renderer's estatus argument, although that renderer does not draw it.
        /// </summary>
        public static void impresionRetiro(ConfiguracionImpresoras configuracionImpresoras, Retiro retiro, string texto)
        {
            impresionRetiroTermica(configuracionImpresoras.nombreImpresora, retiro, texto);
        }

        /// <summary>
        /// Uses the same fixed 30000 paper height as vouchers, with zero margins and the default
        /// print controller.
        /// </summary>
        private static void impresionRetiroTermica(string nombreImpresora, Retiro retiro, string texto)
        {
            PrintDocument pd = new PrintDocument();
            int altura = 280;
            int anchura = 350;
            int anchuraCalculo = 65;
            PaperSize customPaperSize = new PaperSize("Custom", altura, 30000);
            pd.DefaultPageSettings.Margins.Left = 0;
            pd.DefaultPageSettings.Margins.Right = 0;
            pd.DefaultPageSettings.Margins.Top = 0;
            pd.DefaultPageSettings.Margins.Bottom = 0;
            pd.DefaultPageSettings.PaperSize = customPaperSize;
            pd.PrinterSettings.PrinterName = nombreImpresora;
            pd.PrintPage += (sender, args) => impresionPrintDocumentRetiro(nombreImpresora, retiro, texto, args);
            pd.Print();
            pd.PrintPage -= (sender, args) => impresionPrintDocumentRetiro(nombreImpresora, retiro, texto, args);
        }

        /// <summary>
        /// Draws one cash withdrawal slip: title, who withdrew and who authorised, folio,
        /// timestamp, the amount between rules, and a signature line.
        /// </summary>
        private static void impresionPrintDocumentRetiro(string nombreImpresora, Retiro retiro, string estatus, PrintPageEventArgs e)
        {
            int coordenadaY = 45;
            int doblaCoordenadaY = 15;
            int ancho = 280;
            float anchoImagen = 180f;
            float alturaImagen = 45f;
            float fuenteDos = 12f;
            float fuenteTres = 7f;
            float fuenteCuatro = 11f;
            int leftProductos = 5;

            Graphics gpg = e.Graphics;
            float width = ancho;
            string printText = "";
            SizeF stringSizeF;
            // Any withdrawal already printed at least once (numeroImpresion above 0) gets " (R)"
            // after its title.
            string titulo = "RETIRO DE EFECTIVO" + (retiro.numeroImpresion > 0 ? " (R)" : "");
            string sucursal = UsuarioLoginCache.sucursalActual.idSucursal.ToString();

            if (sucursal == "100010" || sucursal == "100020" || sucursal == "100040" || sucursal == "100050")
            {
                gpg.DrawImage(Resources.logoGarsalix2, 50, 7f, anchoImagen, alturaImagen);
            }
            else if (sucursal == "100030")
            {
                gpg.DrawImage(Resources.logoGarsalix2, 50, 7f, anchoImagen, alturaImagen);
            }

            System.Drawing.Font fontDos = new Font("Verdana", fuenteDos, FontStyle.Bold);
            System.Drawing.Font fontTres = new Font("Verdana", fuenteTres, FontStyle.Regular);
            System.Drawing.Font fontCuatro = new Font("Verdana", fuenteCuatro, FontStyle.Regular);
            System.Drawing.SolidBrush linesColor = new SolidBrush(Color.Black);


            printText = "________________________________________________________";
            stringSizeF = gpg.MeasureString(printText.ToString(), fontTres);
            gpg.DrawString(printText, fontTres, linesColor, (width - stringSizeF.Width) / 2, coordenadaY);
            coordenadaY = coordenadaY + doblaCoordenadaY - 4;

            printText = titulo;
            stringSizeF = gpg.MeasureString(printText.ToString(), fontCuatro);
            gpg.DrawString(printText, fontCuatro, linesColor, (width - stringSizeF.Width) / 2, coordenadaY);
            coordenadaY = coordenadaY + doblaCoordenadaY - 7;

            printText = "________________________________________________________";
            stringSizeF = gpg.MeasureString(printText.ToString(), fontTres);
            gpg.DrawString(printText, fontTres, linesColor, (width - stringSizeF.Width) / 2, coordenadaY);
            coordenadaY += doblaCoordenadaY;

            // The user who created the withdrawal and the user who authorised it, both upper-cased
            // and left-aligned.
            printText = "RETIRÓ : " + retiro.usuarioCreacion.ToUpper();
            stringSizeF = gpg.MeasureString(printText.ToString(), fontTres);
            gpg.DrawString(printText, fontTres, linesColor, leftProductos, coordenadaY);
            coordenadaY += doblaCoordenadaY;

            printText = "AUTORIZA: " + retiro.usuarioAutoriza.ToUpper();
            stringSizeF = gpg.MeasureString(printText.ToString(), fontTres);
            gpg.DrawString(printText, fontTres, linesColor, leftProductos, coordenadaY);
            coordenadaY = coordenadaY + doblaCoordenadaY + 5;

            // A five-digit folio in 11 point: 42 gives "FOLIO #: 00042". The step of 25 sets the
            // timestamp apart.
            printText = "FOLIO #: " + retiro.consecutivo.ToString("00000");
            stringSizeF = gpg.MeasureString(printText.ToString(), fontCuatro);
            gpg.DrawString(printText, fontCuatro, linesColor, (width - stringSizeF.Width) / 2, coordenadaY);
            coordenadaY = coordenadaY + doblaCoordenadaY + 10;

            printText = retiro.fechaCreacion.ToString("dd/MM/yyyy HH:mm:ss");
            stringSizeF = gpg.MeasureString(printText.ToString(), fontTres);
            gpg.DrawString(printText, fontTres, linesColor, (width - stringSizeF.Width) / 2, coordenadaY);
            coordenadaY = coordenadaY + doblaCoordenadaY - 5;

            printText = "________________________________________________________";
            stringSizeF = gpg.MeasureString(printText.ToString(), fontTres);
            gpg.DrawString(printText, fontTres, linesColor, (width - stringSizeF.Width) / 2, coordenadaY);
            coordenadaY += doblaCoordenadaY;

            // "N2" always shows two decimals, whatever the culture's default.
            printText = "MONTO: " + retiro.montoRetirado.ToString("N2");
            stringSizeF = gpg.MeasureString(printText.ToString(), fontCuatro);
            gpg.DrawString(printText, fontCuatro, linesColor, (width - stringSizeF.Width) / 2, coordenadaY);
            coordenadaY += doblaCoordenadaY;

            printText = "________________________________________________________";
            stringSizeF = gpg.MeasureString(printText.ToString(), fontTres);
            gpg.DrawString(printText, fontTres, linesColor, (width - stringSizeF.Width) / 2, coordenadaY);
            coordenadaY = coordenadaY + doblaCoordenadaY + 2;

            printText = " \n\n\n\n\n\n ";
            stringSizeF = gpg.MeasureString(printText.ToString(), fontTres);
            gpg.DrawString(printText, fontTres, linesColor, (width - stringSizeF.Width) / 2, coordenadaY);
            coordenadaY = coordenadaY + doblaCoordenadaY + 2;

            printText = "________________________";
            stringSizeF = gpg.MeasureString(printText.ToString(), fontTres);
            gpg.DrawString(printText, fontTres, linesColor, (width - stringSizeF.Width) / 2, coordenadaY);
            coordenadaY = coordenadaY + doblaCoordenadaY + 2;

            printText = "FIRMA DE RECIBIDO";
            stringSizeF = gpg.MeasureString(printText.ToString(), fontTres);
            gpg.DrawString(printText, fontTres, linesColor, (width - stringSizeF.Width) / 2, coordenadaY);
            coordenadaY = coordenadaY + doblaCoordenadaY + 2;
        }

        /// <summary>
        /// Prints an employee acquisition straight through the thermal method; esTermica is not
        /// checked.
        /// </summary>
        public static void impresionAdquisicion(ConfiguracionImpresoras configuracionImpresoras, AdquisicionEmpleado adquisicion, string texto)
        {
            impresionAdquisicionTermica(configuracionImpresoras.nombreImpresora, adquisicion, texto);
        }

        /// <summary>
        /// Prints a consumption straight through the thermal method, with texto as the status word
        /// drawn near the bottom.
        /// </summary>
        public static void impresionConsumo(ConfiguracionImpresoras configuracionImpresoras, Consumo consumo, string texto)
        {
            impresionConsumoTermica(configuracionImpresoras.nombreImpresora, consumo, texto);
        }

        /// <summary>
        /// Prints an extra-day record straight through the thermal method, with texto as the status
        /// word.
        /// </summary>
        public static void impresionExtra(ConfiguracionImpresoras configuracionImpresoras, DiaExtra diaExtra, string texto)
        {
            impresionExtraTermica(configuracionImpresoras.nombreImpresora, diaExtra, texto);
        }

        /// <summary>
        /// Page height for a consumption: 350 plus 52 per product when there are any, plus extra
        /// height for long comments. 3 products and a 20-character comment give 350 + 156 + 0 =
        /// 506.
        /// </summary>
        private static void impresionConsumoTermica(string nombreImpresora, Consumo consumo, string texto)
        {
            PrintDocument pd = new PrintDocument();
            int altura = 280;
            int anchura = consumo.productos != null && consumo.productos.Count() > 0 ? 350 + (52 * consumo.productos.Count()) : 350;
            int lineas = 0;
            // Comments longer than 32 characters after trimming add space; shorter ones fit on the
            // single line the base height allows for.
            if (consumo.comentarios.Trim().Length > 32)
            {
                lineas = obtenerEspacioComentarios(consumo.comentarios.Trim().Length);
            }
            PaperSize customPaperSize = new PaperSize("Custom", altura, anchura + lineas);
            pd.DefaultPageSettings.Margins.Left = 0;
            pd.DefaultPageSettings.Margins.Right = 0;
            pd.DefaultPageSettings.Margins.Top = 0;
            pd.DefaultPageSettings.Margins.Bottom = 0;
            pd.PrinterSettings.DefaultPageSettings.PaperSize = customPaperSize;
            pd.DefaultPageSettings.PaperSize = customPaperSize;
            pd.PrinterSettings.PrinterName = nombreImpresora;
            pd.PrintPage += (sender, args) => impresionPrintDocumentConsumo(nombreImpresora, consumo, texto, args);
            pd.Print();
        }

        /// <summary>
        /// An extra-day record has no product list, so its height is 300 plus the same comment
        /// allowance used for consumptions.
        /// </summary>
        private static void impresionExtraTermica(string nombreImpresora, DiaExtra diaExtra, string texto)
        {
            PrintDocument pd = new PrintDocument();
            int altura = 280;
            int anchura = 300;
            int lineas = 0;
            if (diaExtra.comentarios.Trim().Length > 32)
            {
                lineas = obtenerEspacioComentarios(diaExtra.comentarios.Trim().Length);
            }
            PaperSize customPaperSize = new PaperSize("Custom", altura, anchura + lineas);
            pd.DefaultPageSettings.Margins.Left = 0;
            pd.DefaultPageSettings.Margins.Right = 0;
            pd.DefaultPageSettings.Margins.Top = 0;
            pd.DefaultPageSettings.Margins.Bottom = 0;
            pd.PrinterSettings.DefaultPageSettings.PaperSize = customPaperSize;
            pd.DefaultPageSettings.PaperSize = customPaperSize;
            pd.PrinterSettings.PrinterName = nombreImpresora;
            pd.PrintPage += (sender, args) => impresionPrintDocumentExtra(nombreImpresora, diaExtra, texto, args);
            pd.Print();
        }

        /// <summary>
        /// Returns the extra page height for a comment of the given length, 15 units per printed
        /// line. It mirrors the 45-character wrapping of the consumption and extra-day renderers.
        /// </summary>
        private static int obtenerEspacioComentarios(int tamanioMotivo)
        {
            int wordMaxLength = 45;
            int anchura = 0;
            int doblaCoordenadaY = 15;
            // The 13 added to the length is the length of the "COMENTARIOS: " label that the
            // renderers put before the text. The quotient is computed in integers before it
            // becomes decimal.
            decimal intentosCalculo = (tamanioMotivo + 13) / wordMaxLength;
            // The shown callers pass only lengths over 32, so (33 + 13) / 45 = 1 at least and this
            // single-line branch is not reached from them.
            if (intentosCalculo < 1)
            {
                anchura += doblaCoordenadaY;
            }
            else
            {
                // Worked through: a length of 33 gives one loop pass (15) and 33 / 45 = 0, so no
                // tail, for 15 in all. A length of 80 gives 93 / 45 = 2 passes (30) plus a tail
                // (15), for 45, which matches the three lines the renderer draws.
                int lineasRestantes = tamanioMotivo / wordMaxLength;
                for (int i = 0; i < intentosCalculo; i++)
                {
                    anchura += doblaCoordenadaY;
                }
                if (lineasRestantes > 0)
                {
                    anchura += doblaCoordenadaY;
                }
            }
            return anchura;
        }
        /// <summary>
        /// Draws one consumption slip: title, the branch-prefixed number, who made it, the
        /// employee, the period, wrapped comments, concept, timestamp, optional products, amount,
        /// status and a signature line.
        /// </summary>
        private static void impresionPrintDocumentConsumo(string nombreImpresora, Consumo consumo, string estatus, PrintPageEventArgs e)
        {
            int coordenadaY = 45;
            int doblaCoordenadaY = 15;
            int ancho = 280;
            float anchoImagen = 180f;
            float alturaImagen = 45f;
            float fuenteDos = 12f;
            float fuenteTres = 7f;
            float fuenteCuatro = 11f;
            int leftProductos = 5;

            Graphics gpg = e.Graphics;
            float width = ancho;
            int wordMaxLength = 45;
            string printText = "";
            string texto = "";
            SizeF stringSizeF;
            string parItemName = "";
            // The title printed on consumptions is the fixed text "ADQUISICIÓN".
            string titulo = "ADQUISICIÓN";
            string sucursal = UsuarioLoginCache.sucursalActual.idSucursal.ToString();

            // The logo list here leaves out branch 100050, as the ticket renderer does.
            if (sucursal == "100010" || sucursal == "100020" || sucursal == "100040")
            {
                gpg.DrawImage(Resources.logoGarsalix2, 50, 7f, anchoImagen, alturaImagen);
            }
            else if (sucursal == "100030")
            {
                gpg.DrawImage(Resources.logoGarsalix2, 50, 7f, anchoImagen, alturaImagen);
            }

            System.Drawing.Font fontDos = new Font("Verdana", fuenteDos, FontStyle.Bold);
            System.Drawing.Font fontTres = new Font("Verdana", fuenteTres, FontStyle.Regular);
            System.Drawing.Font fontCuatro = new Font("Verdana", fuenteCuatro, FontStyle.Regular);
            System.Drawing.SolidBrush linesColor = new SolidBrush(Color.Black);


            printText = "________________________________________________________";
            stringSizeF = gpg.MeasureString(printText.ToString(), fontTres);
            gpg.DrawString(printText, fontTres, linesColor, (width - stringSizeF.Width) / 2, coordenadaY);
            coordenadaY = coordenadaY + doblaCoordenadaY - 2;

            printText = titulo;
            stringSizeF = gpg.MeasureString(printText.ToString(), fontCuatro);
            gpg.DrawString(printText, fontCuatro, linesColor, (width - stringSizeF.Width) / 2, coordenadaY);
            coordenadaY = coordenadaY + doblaCoordenadaY + 5;

            // The consumption's branch abbreviation, "-" and a five-digit number, for example the
            // abbreviation followed by "-00042", centred in 11 point.
            printText = consumo.sucursal.abreviatura + "-" + consumo.consecutivo.ToString("00000");
            stringSizeF = gpg.MeasureString(printText.ToString(), fontCuatro);
            gpg.DrawString(printText, fontCuatro, linesColor, (width - stringSizeF.Width) / 2, coordenadaY);
            coordenadaY = coordenadaY + doblaCoordenadaY - 7;

            printText = "________________________________________________________";
            stringSizeF = gpg.MeasureString(printText.ToString(), fontTres);
            gpg.DrawString(printText, fontTres, linesColor, (width - stringSizeF.Width) / 2, coordenadaY);
            coordenadaY += doblaCoordenadaY;

            printText = "REALIZA : " + consumo.usuarioCreacion.ToUpper();
            stringSizeF = gpg.MeasureString(printText.ToString(), fontTres);
            gpg.DrawString(printText, fontTres, linesColor, leftProductos, coordenadaY);
            coordenadaY += doblaCoordenadaY;

            // The employee's codigo and upper-cased empleadoStr, joined by "-".
            printText = "EMPLEADO: " + consumo.empleado.codigo + "-" + consumo.empleadoStr.ToUpper();
            stringSizeF = gpg.MeasureString(printText.ToString(), fontTres);
            gpg.DrawString(printText, fontTres, linesColor, leftProductos, coordenadaY);
            coordenadaY += doblaCoordenadaY;

            // The period is shown as a number of weeks followed by the literal "Semana(s)".
            printText = "PERIODO: " + consumo.periodoSemanas.ToString() + " Semana(s)";
            stringSizeF = gpg.MeasureString(printText.ToString(), fontTres);
            gpg.DrawString(printText, fontTres, linesColor, leftProductos, coordenadaY);
            coordenadaY = coordenadaY + doblaCoordenadaY + 2;

            // The comments wrap in 45-character slices of the untrimmed string, and each slice is
            // trimmed before drawing. This matches the width obtenerEspacioComentarios assumes.
            printText = "COMENTARIOS: " + consumo.comentarios;
            int longitud = (printText.Trim().Length);
            int lineas = longitud / wordMaxLength;
            int indice = 0;
            if (lineas < 1)
            {
                gpg.DrawString(printText.Substring(indice, printText.Length).Trim(), fontTres, linesColor, leftProductos, coordenadaY);
                coordenadaY += doblaCoordenadaY;
            }
            else
            {
                int lineasRestantes = longitud / wordMaxLength;
                for (int i = 0; i < lineas; i++)
                {
                    gpg.DrawString(printText.Substring(indice, wordMaxLength).Trim(), fontTres, linesColor, leftProductos, coordenadaY);
                    coordenadaY += doblaCoordenadaY;
                    indice += wordMaxLength;
                }
                if (lineasRestantes > 0)
                {
                    gpg.DrawString(printText.Substring(indice, longitud - indice).Trim(), fontTres, linesColor, leftProductos, coordenadaY);
                    coordenadaY += doblaCoordenadaY;
                }
            }

            // The concept name, upper-cased and centred in 11 point, followed by a 25-unit step.
            printText = consumo.conceptoStr.ToUpper();
            stringSizeF = gpg.MeasureString(printText.ToString(), fontCuatro);
            gpg.DrawString(printText, fontCuatro, linesColor, (width - stringSizeF.Width) / 2, coordenadaY);
            coordenadaY = coordenadaY + doblaCoordenadaY + 10;

            printText = consumo.fechaCreacion.ToString("dd/MM/yyyy HH:mm:ss");
            stringSizeF = gpg.MeasureString(printText.ToString(), fontTres);
            gpg.DrawString(printText, fontTres, linesColor, (width - stringSizeF.Width) / 2, coordenadaY);
            coordenadaY = coordenadaY + doblaCoordenadaY - 5;

            // Products are optional: a null or empty list draws nothing. Each product takes 50
            // units, with its columns at offsets 45 and 145.
            if (consumo.productos != null && consumo.productos.Count() > 0)
            {
                foreach (var item in consumo.productos)
                {
                    gpg.DrawString(item.codigoInterno, fontTres, linesColor, leftProductos, coordenadaY);
                    coordenadaY += doblaCoordenadaY;

                    gpg.DrawString(item.descripcion, fontTres, linesColor, leftProductos, coordenadaY);
                    coordenadaY += doblaCoordenadaY;

                    printText = (item.cantidad == 0.5 || item.cantidad == 0.6) ? "1/2" : item.cantidad.ToString();
                    gpg.DrawString(printText, fontTres, linesColor, leftProductos, coordenadaY);

                    printText = "P.U. $" + item.precio.ToString("N");
                    gpg.DrawString(printText, fontTres, linesColor, leftProductos + 45, coordenadaY);

                    printText = "$" + item.importe.ToString("N");
                    gpg.DrawString(printText, fontTres, linesColor, leftProductos + 145, coordenadaY);

                    coordenadaY = coordenadaY + doblaCoordenadaY + 5;
                }
            }

            printText = "________________________________________________________";
            stringSizeF = gpg.MeasureString(printText.ToString(), fontTres);
            gpg.DrawString(printText, fontTres, linesColor, (width - stringSizeF.Width) / 2, coordenadaY);
            coordenadaY += doblaCoordenadaY;

            // The consumption's stored amount with two decimals, centred between two rules.
            printText = "MONTO: " + consumo.monto.ToString("N2");
            stringSizeF = gpg.MeasureString(printText.ToString(), fontCuatro);
            gpg.DrawString(printText, fontCuatro, linesColor, (width - stringSizeF.Width) / 2, coordenadaY);
            coordenadaY += doblaCoordenadaY;

            printText = "________________________________________________________";
            stringSizeF = gpg.MeasureString(printText.ToString(), fontTres);
            gpg.DrawString(printText, fontTres, linesColor, (width - stringSizeF.Width) / 2, coordenadaY);
            coordenadaY = coordenadaY + doblaCoordenadaY + 2;

            // The status word passed in as texto sits between the lower rule and the signature
            // area.
            printText = estatus;
            stringSizeF = gpg.MeasureString(printText.ToString(), fontTres);
            gpg.DrawString(printText, fontTres, linesColor, (width - stringSizeF.Width) / 2, coordenadaY);
            coordenadaY += doblaCoordenadaY;

            printText = " \n\n\n\n\n\n ";
            stringSizeF = gpg.MeasureString(printText.ToString(), fontTres);
            gpg.DrawString(printText, fontTres, linesColor, (width - stringSizeF.Width) / 2, coordenadaY);
            coordenadaY = coordenadaY + doblaCoordenadaY + 2;

            printText = "________________________";
            stringSizeF = gpg.MeasureString(printText.ToString(), fontTres);
            gpg.DrawString(printText, fontTres, linesColor, (width - stringSizeF.Width) / 2, coordenadaY);
            coordenadaY = coordenadaY + doblaCoordenadaY + 2;

            // This slip closes with "FIRMA DE CONFORMIDAD" under the signature line.
            printText = "FIRMA DE CONFORMIDAD";
            stringSizeF = gpg.MeasureString(printText.ToString(), fontTres);
            gpg.DrawString(printText, fontTres, linesColor, (width - stringSizeF.Width) / 2, coordenadaY);
            coordenadaY = coordenadaY + doblaCoordenadaY + 2;
        }

        /// <summary>
        /// Draws one extra-day slip: title, timestamp, who made it, the employee, wrapped comments,
        /// amount, status and a signature line. It uses the same 45-character comment wrapping as
        /// the consumption renderer, so obtenerEspacioComentarios applies here too.
        /// </summary>
        private static void impresionPrintDocumentExtra(string nombreImpresora, DiaExtra diaExtra, string estatus, PrintPageEventArgs e)
        {
            int coordenadaY = 45;
            int doblaCoordenadaY = 15;
            int ancho = 280;
            float anchoImagen = 180f;
            float alturaImagen = 45f;
            float fuenteDos = 12f;
            float fuenteTres = 7f;
            float fuenteCuatro = 11f;
            int leftProductos = 5;

            Graphics gpg = e.Graphics;
            float width = ancho;
            int wordMaxLength = 45;
            string printText = "";
            string texto = "";
            SizeF stringSizeF;
            string parItemName = "";
            string titulo = "DIA EXTRA";
            string sucursal = UsuarioLoginCache.sucursalActual.idSucursal.ToString();

            if (sucursal == "100010" || sucursal == "100020" || sucursal == "100040")
            {
                gpg.DrawImage(Resources.logoGarsalix2, 50, 7f, anchoImagen, alturaImagen);
            }
            else if (sucursal == "100030")
            {
                gpg.DrawImage(Resources.logoGarsalix2, 50, 7f, anchoImagen, alturaImagen);
            }

            System.Drawing.Font fontDos = new Font("Verdana", fuenteDos, FontStyle.Bold);
            System.Drawing.Font fontTres = new Font("Verdana", fuenteTres, FontStyle.Regular);
            System.Drawing.Font fontCuatro = new Font("Verdana", fuenteCuatro, FontStyle.Regular);
            System.Drawing.SolidBrush linesColor = new SolidBrush(Color.Black);


            printText = "________________________________________________________";
            stringSizeF = gpg.MeasureString(printText.ToString(), fontTres);
            gpg.DrawString(printText, fontTres, linesColor, (width - stringSizeF.Width) / 2, coordenadaY);
            coordenadaY = coordenadaY + doblaCoordenadaY - 2;

            printText = titulo;
            stringSizeF = gpg.MeasureString(printText.ToString(), fontCuatro);
            gpg.DrawString(printText, fontCuatro, linesColor, (width - stringSizeF.Width) / 2, coordenadaY);
            coordenadaY = coordenadaY + doblaCoordenadaY + 5;

            // The extra-day record shows its timestamp right under the title, where consumptions
            // show their number.
            printText = diaExtra.fechaCreacion.ToString("dd/MM/yyyy HH:mm:ss");
            stringSizeF = gpg.MeasureString(printText.ToString(), fontTres);
            gpg.DrawString(printText, fontTres, linesColor, (width - stringSizeF.Width) / 2, coordenadaY);
            coordenadaY = coordenadaY + doblaCoordenadaY - 7;

            printText = "________________________________________________________";
            stringSizeF = gpg.MeasureString(printText.ToString(), fontTres);
            gpg.DrawString(printText, fontTres, linesColor, (width - stringSizeF.Width) / 2, coordenadaY);
            coordenadaY += doblaCoordenadaY;

            printText = "REALIZA : " + diaExtra.usuarioCreacion.ToUpper();
            stringSizeF = gpg.MeasureString(printText.ToString(), fontTres);
            gpg.DrawString(printText, fontTres, linesColor, leftProductos, coordenadaY);
            coordenadaY += doblaCoordenadaY;

            printText = "EMPLEADO: " + diaExtra.empleado.codigo + "-" + diaExtra.empleadoStr.ToUpper();
            stringSizeF = gpg.MeasureString(printText.ToString(), fontTres);
            gpg.DrawString(printText, fontTres, linesColor, leftProductos, coordenadaY);
            coordenadaY += doblaCoordenadaY;

            // The 45-character slices are trimmed before drawing, as on consumptions:
            // "COMENTARIOS: " plus 50 characters is 63, so one full slice and an 18-character
            // tail.
            printText = "COMENTARIOS: " + diaExtra.comentarios;
            int longitud = (printText.Trim().Length);
            int lineas = longitud / wordMaxLength;
            int indice = 0;
            if (lineas < 1)
            {
                gpg.DrawString(printText.Substring(indice, printText.Length).Trim(), fontTres, linesColor, leftProductos, coordenadaY);
                coordenadaY += doblaCoordenadaY;
            }
            else
            {
                int lineasRestantes = longitud / wordMaxLength;
                for (int i = 0; i < lineas; i++)
                {
                    gpg.DrawString(printText.Substring(indice, wordMaxLength).Trim(), fontTres, linesColor, leftProductos, coordenadaY);
                    coordenadaY += doblaCoordenadaY;
                    indice += wordMaxLength;
                }
                if (lineasRestantes > 0)
                {
                    gpg.DrawString(printText.Substring(indice, longitud - indice).Trim(), fontTres, linesColor, leftProductos, coordenadaY);
                    coordenadaY += doblaCoordenadaY;
                }
            }

            printText = "________________________________________________________";
            stringSizeF = gpg.MeasureString(printText.ToString(), fontTres);
            gpg.DrawString(printText, fontTres, linesColor, (width - stringSizeF.Width) / 2, coordenadaY);
            coordenadaY += doblaCoordenadaY;

            // The amount uses the "N" format here, the culture's default decimals, not the "N2" of
            // consumptions.
            printText = "MONTO: " + diaExtra.monto.ToString("N");
            stringSizeF = gpg.MeasureString(printText.ToString(), fontCuatro);
            gpg.DrawString(printText, fontCuatro, linesColor, (width - stringSizeF.Width) / 2, coordenadaY);
            coordenadaY += doblaCoordenadaY;

            printText = "________________________________________________________";
            stringSizeF = gpg.MeasureString(printText.ToString(), fontTres);
            gpg.DrawString(printText, fontTres, linesColor, (width - stringSizeF.Width) / 2, coordenadaY);
            coordenadaY = coordenadaY + doblaCoordenadaY + 2;

            printText = estatus;
            stringSizeF = gpg.MeasureString(printText.ToString(), fontTres);
            gpg.DrawString(printText, fontTres, linesColor, (width - stringSizeF.Width) / 2, coordenadaY);
            coordenadaY += doblaCoordenadaY;

            printText = " \n\n\n\n\n\n ";
            stringSizeF = gpg.MeasureString(printText.ToString(), fontTres);
            gpg.DrawString(printText, fontTres, linesColor, (width - stringSizeF.Width) / 2, coordenadaY);
            coordenadaY = coordenadaY + doblaCoordenadaY + 2;

            printText = "________________________";
            stringSizeF = gpg.MeasureString(printText.ToString(), fontTres);
            gpg.DrawString(printText, fontTres, linesColor, (width - stringSizeF.Width) / 2, coordenadaY);
            coordenadaY = coordenadaY + doblaCoordenadaY + 2;

            printText = "FIRMA DE CONFORMIDAD";
            stringSizeF = gpg.MeasureString(printText.ToString(), fontTres);
            gpg.DrawString(printText, fontTres, linesColor, (width - stringSizeF.Width) / 2, coordenadaY);
            coordenadaY = coordenadaY + doblaCoordenadaY + 2;
        }

        /// <summary>
        /// Prints an employee acquisition with the fixed 30000 paper height, zero margins and the
        /// default print controller, so long comments or product lists don't change the page size.
        /// </summary>
        private static void impresionAdquisicionTermica(string nombreImpresora, AdquisicionEmpleado adquisicion, string texto)
        {
            PrintDocument pd = new PrintDocument();
            int altura = 280;
            int anchura = 350;
            int anchuraCalculo = 65;
            PaperSize customPaperSize = new PaperSize("Custom", altura, 30000);
            pd.DefaultPageSettings.Margins.Left = 0;
            pd.DefaultPageSettings.Margins.Right = 0;
            pd.DefaultPageSettings.Margins.Top = 0;
            pd.DefaultPageSettings.Margins.Bottom = 0;
            pd.DefaultPageSettings.PaperSize = customPaperSize;
            pd.PrinterSettings.PrinterName = nombreImpresora;
            pd.PrintPage += (sender, args) => impresionPrintDocumentAdquisicion(nombreImpresora, adquisicion, texto, args);
            pd.Print();
            pd.PrintPage -= (sender, args) => impresionPrintDocumentAdquisicion(nombreImpresora, adquisicion, texto, args);
        }

        /// <summary>
        /// Draws one employee acquisition slip. The layout matches the consumption renderer, but it
        /// reads the acquisition's own fields: descripcionEmpleado, periodos, descripcionConcepto
        /// and productosAdquisicion.
        /// </summary>
        private static void impresionPrintDocumentAdquisicion(string nombreImpresora, AdquisicionEmpleado adquisicion, string estatus, PrintPageEventArgs e)
        {
            int coordenadaY = 45;
            int doblaCoordenadaY = 15;
            int ancho = 280;
            float anchoImagen = 180f;
            float alturaImagen = 45f;
            float fuenteDos = 12f;
            float fuenteTres = 7f;
            float fuenteCuatro = 11f;
            int leftProductos = 5;

            Graphics gpg = e.Graphics;
            float width = ancho;
            // Acquisition comments wrap at 49 characters rather than 45, and the slices are drawn
            // untrimmed.
            int wordMaxLength = 49;
            string printText = "";
            string texto = "";
            SizeF stringSizeF;
            string parItemName = "";
            string titulo = "ADQUISICIÓN";
            string sucursal = UsuarioLoginCache.sucursalActual.idSucursal.ToString();

            if (sucursal == "100010" || sucursal == "100020" || sucursal == "100040" || sucursal == "100050")
            {
                gpg.DrawImage(Resources.logoGarsalix2, 50, 7f, anchoImagen, alturaImagen);
            }
            else if (sucursal == "100030")
            {
                gpg.DrawImage(Resources.logoGarsalix2, 50, 7f, anchoImagen, alturaImagen);
            }

            System.Drawing.Font fontDos = new Font("Verdana", fuenteDos, FontStyle.Bold);
            System.Drawing.Font fontTres = new Font("Verdana", fuenteTres, FontStyle.Regular);
            System.Drawing.Font fontCuatro = new Font("Verdana", fuenteCuatro, FontStyle.Regular);
            System.Drawing.SolidBrush linesColor = new SolidBrush(Color.Black);


            printText = "________________________________________________________";
            stringSizeF = gpg.MeasureString(printText.ToString(), fontTres);
            gpg.DrawString(printText, fontTres, linesColor, (width - stringSizeF.Width) / 2, coordenadaY);
            coordenadaY = coordenadaY + doblaCoordenadaY - 2;

            printText = titulo;
            stringSizeF = gpg.MeasureString(printText.ToString(), fontCuatro);
            gpg.DrawString(printText, fontCuatro, linesColor, (width - stringSizeF.Width) / 2, coordenadaY);
            coordenadaY = coordenadaY + doblaCoordenadaY + 5;

            // The branch abbreviation, "-" and a five-digit consecutivo, centred in 11 point.
            printText = adquisicion.sucursal.abreviatura + "-" + adquisicion.consecutivo.ToString("00000");
            stringSizeF = gpg.MeasureString(printText.ToString(), fontCuatro);
            gpg.DrawString(printText, fontCuatro, linesColor, (width - stringSizeF.Width) / 2, coordenadaY);
            coordenadaY = coordenadaY + doblaCoordenadaY - 7;

            printText = "________________________________________________________";
            stringSizeF = gpg.MeasureString(printText.ToString(), fontTres);
            gpg.DrawString(printText, fontTres, linesColor, (width - stringSizeF.Width) / 2, coordenadaY);
            coordenadaY += doblaCoordenadaY;

            printText = "REALIZA : " + adquisicion.usuarioCreacion.ToUpper();
            stringSizeF = gpg.MeasureString(printText.ToString(), fontTres);
            gpg.DrawString(printText, fontTres, linesColor, leftProductos, coordenadaY);
            coordenadaY += doblaCoordenadaY;

            // The employee is shown by its description only, upper-cased, with no separate code as
            // on consumptions.
            printText = "EMPLEADO: " + adquisicion.descripcionEmpleado.ToUpper();
            stringSizeF = gpg.MeasureString(printText.ToString(), fontTres);
            gpg.DrawString(printText, fontTres, linesColor, leftProductos, coordenadaY);
            coordenadaY += doblaCoordenadaY;

            printText = "PERIODO: " + adquisicion.periodos.ToString() + " Semana(s)";
            stringSizeF = gpg.MeasureString(printText.ToString(), fontTres);
            gpg.DrawString(printText, fontTres, linesColor, leftProductos, coordenadaY);
            coordenadaY = coordenadaY + doblaCoordenadaY + 2;

            // "COMENTARIOS: " plus 100 characters is 113: slices 0–48 and 49–97, then a
            // 15-character tail.
            printText = "COMENTARIOS: " + adquisicion.comentarios;
            int longitud = (printText.Trim().Length);
            int lineas = longitud / wordMaxLength;
            int indice = 0;
            if (lineas < 1)
            {
                gpg.DrawString(printText.Substring(indice, printText.Length), fontTres, linesColor, leftProductos, coordenadaY);
                coordenadaY += doblaCoordenadaY;
            }
            else
            {
                int lineasRestantes = longitud / wordMaxLength;
                for (int i = 0; i < lineas; i++)
                {
                    gpg.DrawString(printText.Substring(indice, wordMaxLength), fontTres, linesColor, leftProductos, coordenadaY);
                    coordenadaY += doblaCoordenadaY;
                    indice += wordMaxLength;
                }
                if (lineasRestantes > 0)
                {
                    gpg.DrawString(printText.Substring(indice, longitud - indice), fontTres, linesColor, leftProductos, coordenadaY);
                    coordenadaY += doblaCoordenadaY;
                }
            }

            // The concept description, upper-cased and centred, followed by a 25-unit step.
            printText = adquisicion.descripcionConcepto.ToUpper();
            stringSizeF = gpg.MeasureString(printText.ToString(), fontCuatro);
            gpg.DrawString(printText, fontCuatro, linesColor, (width - stringSizeF.Width) / 2, coordenadaY);
            coordenadaY = coordenadaY + doblaCoordenadaY + 10;

            printText = adquisicion.fechaCreacion.ToString("dd/MM/yyyy HH:mm:ss");
            stringSizeF = gpg.MeasureString(printText.ToString(), fontTres);
            gpg.DrawString(printText, fontTres, linesColor, (width - stringSizeF.Width) / 2, coordenadaY);
            coordenadaY = coordenadaY + doblaCoordenadaY - 5;

            // The same optional product block as on consumptions: 50 units per product, with
            // columns at offsets 45 and 145.
            if (adquisicion.productosAdquisicion != null && adquisicion.productosAdquisicion.Count() > 0)
            {
                foreach (var item in adquisicion.productosAdquisicion)
                {
                    gpg.DrawString(item.codigoInterno, fontTres, linesColor, leftProductos, coordenadaY);
                    coordenadaY += doblaCoordenadaY;

                    gpg.DrawString(item.descripcion, fontTres, linesColor, leftProductos, coordenadaY);
                    coordenadaY += doblaCoordenadaY;

                    printText = (item.cantidad == 0.5 || item.cantidad == 0.6) ? "1/2" : item.cantidad.ToString();
                    gpg.DrawString(printText, fontTres, linesColor, leftProductos, coordenadaY);

                    printText = "P.U. $" + item.precio.ToString("N");
                    gpg.DrawString(printText, fontTres, linesColor, leftProductos + 45, coordenadaY);

                    printText = "$" + item.importe.ToString("N");
                    gpg.DrawString(printText, fontTres, linesColor, leftProductos + 145, coordenadaY);

                    coordenadaY = coordenadaY + doblaCoordenadaY + 5;
                }
            }

            printText = "________________________________________________________";
            stringSizeF = gpg.MeasureString(printText.ToString(), fontTres);
            gpg.DrawString(printText, fontTres, linesColor, (width - stringSizeF.Width) / 2, coordenadaY);
            coordenadaY += doblaCoordenadaY;

            // The stored amount with two decimals, centred between rules, before the status word
            // and signature area.
            printText = "MONTO: " + adquisicion.monto.ToString("N2");
            stringSizeF = gpg.MeasureString(printText.ToString(), fontCuatro);
            gpg.DrawString(printText, fontCuatro, linesColor, (width - stringSizeF.Width) / 2, coordenadaY);
            coordenadaY += doblaCoordenadaY;

            printText = "________________________________________________________";
            stringSizeF = gpg.MeasureString(printText.ToString(), fontTres);
            gpg.DrawString(printText, fontTres, linesColor, (width - stringSizeF.Width) / 2, coordenadaY);
            coordenadaY = coordenadaY + doblaCoordenadaY + 2;

            printText = estatus;
            stringSizeF = gpg.MeasureString(printText.ToString(), fontTres);
            gpg.DrawString(printText, fontTres, linesColor, (width - stringSizeF.Width) / 2, coordenadaY);
            coordenadaY += doblaCoordenadaY;

            printText = " \n\n\n\n\n\n ";
            stringSizeF = gpg.MeasureString(printText.ToString(), fontTres);
            gpg.DrawString(printText, fontTres, linesColor, (width - stringSizeF.Width) / 2, coordenadaY);
            coordenadaY = coordenadaY + doblaCoordenadaY + 2;

            printText = "________________________";
            stringSizeF = gpg.MeasureString(printText.ToString(), fontTres);
            gpg.DrawString(printText, fontTres, linesColor, (width - stringSizeF.Width) / 2, coordenadaY);
            coordenadaY = coordenadaY + doblaCoordenadaY + 2;

            printText = "FIRMA DE CONFORMIDAD";
            stringSizeF = gpg.MeasureString(printText.ToString(), fontTres);
            gpg.DrawString(printText, fontTres, linesColor, (width - stringSizeF.Width) / 2, coordenadaY);
            coordenadaY = coordenadaY + doblaCoordenadaY + 2;
        }

        /// <summary>
        /// Prints a single quotation copy from a Remision through the thermal path. If the page
        /// went to an XPS file, that file is then sent to the printer. The identifier uses the "U_"
        /// prefix with numeroCotizacion, and the file carries only the ORIGINAL suffix.
        /// </summary>
        public static void impresionCotizacionTicket(ConfiguracionImpresoras configuracionImpresoras, Remision remision)
        {
            string identificadorXps = "U_" + remision.numeroCotizacion.ToString() + "_" + DateTime.Now.ToString("yyyyMMddHHmmss");
            string nombreXps = "";

            nombreXps = Path.GetTempPath() + "\\" + identificadorXps + "_ORIGINAL.xps";
            bool imprimirXps = impresionCotizacionTicketTermica(configuracionImpresoras.nombreImpresora, remision, nombreXps);
            if (imprimirXps)
            {
                impresionXps(nombreXps, identificadorXps, configuracionImpresoras.nombreImpresora);
            }

        }
        /// <summary>
        /// Builds the quotation page and returns true when it went to the XPS file. The height
        /// grows with the product count by a per-product step that itself grows with the count.
        /// </summary>
        private static bool impresionCotizacionTicketTermica(string nombreImpresora, Remision remision, string nombreXps)
        {
            bool imprimirXps = false;
            using (PrintDocument pd = new PrintDocument())
            {
                int cantidadProductos = remision.productosRemision.Count();
                int multiploCantidadProductos = 31;
                // The step is 31 for up to 15 products, 33 for 16 to 30, and 35 above 30. A count
                // of 0 or 1 keeps the initial 31.
                if (cantidadProductos > 1 && cantidadProductos <= 15)
                {
                    multiploCantidadProductos = 31;
                }
                else if (cantidadProductos > 15 && cantidadProductos <= 30)
                {
                    multiploCantidadProductos = 33;
                }
                else if (cantidadProductos > 30)
                {
                    multiploCantidadProductos = 35;
                }

                int altura = 280;
                int anchura = 200;
                // One product gives 200. Otherwise the height is 200 + step × count: 10 products
                // give 510, 20 give 860 and 40 give 1600.
                int anchuraCalculo = (cantidadProductos == 1 ? 200 : 200 + (multiploCantidadProductos * cantidadProductos));
                PaperSize customPaperSize = new PaperSize("Custom", altura, anchuraCalculo);
                customPaperSize.RawKind = 0;

                PrintController printController = new StandardPrintController();
                pd.PrintController = printController;

                pd.PrinterSettings.DefaultPageSettings.PaperSize = customPaperSize;
                pd.DefaultPageSettings.PaperSize = customPaperSize;
                pd.DefaultPageSettings.Margins = new System.Drawing.Printing.Margins(0, 0, 0, 0);
                pd.PrinterSettings.DefaultPageSettings.Margins = new System.Drawing.Printing.Margins(0, 0, 0, 0);
                pd.PrinterSettings.PrinterName = nombreImpresora;
                // imprimirXps is captured by the lambda, so the assignment below reaches the
                // renderer before Print.
                pd.PrintPage += (sender, args) => impresionPrintDocumentCotizacion(nombreImpresora, remision, imprimirXps, args);

                // Quotations use the XPS route above 22 products with IMPRIMIR_XPS active, between
                // the ticket threshold of 17 and the requisition threshold of 30.
                if (cantidadProductos > 22 && UsuarioLoginCache.parametrosActivos.Contains(Parametros.IMPRIMIR_XPS))
                {
                    pd.PrinterSettings.PrinterName = "Microsoft XPS Document Writer";
                    pd.PrinterSettings.PrintToFile = true;
                    pd.PrinterSettings.PrintFileName = nombreXps;
                    imprimirXps = true;
                }

                pd.Print();
            }

            return imprimirXps;
        }

        /// <summary>
        /// Draws one quotation page with no logo and no branch header, starting at y 10: title,
        /// folio, timestamp, products, total and a price disclaimer.
        /// </summary>
        private static void impresionPrintDocumentCotizacion(string nombreImpresora, Remision remision, bool imprimirXps, PrintPageEventArgs e)
        {
            int coordenadaY = 10;
            int doblaCoordenadaY = 15;
            int ancho = 280;
            float anchoImagen = 180f;
            float alturaImagen = 45f;
            float fuenteDos = 12f;
            float fuenteTres = 7f;
            float fuenteCuatro = 11f;
            int leftProductos = imprimirXps ? 13 : 5;

            Graphics gpg = e.Graphics;
            float width = ancho;
            string printText = "";
            SizeF stringSizeF;
            string titulo = "COTIZACION";
            System.Drawing.Font fontDos = new Font("Verdana", fuenteDos, FontStyle.Bold);
            System.Drawing.Font fontTres = new Font("Verdana", fuenteTres, FontStyle.Regular);
            System.Drawing.Font fontCuatro = new Font("Verdana", fuenteCuatro, FontStyle.Regular);
            System.Drawing.SolidBrush linesColor = new SolidBrush(Color.Black);
            System.Drawing.Font fontCinco = new Font("Verdana", 5, FontStyle.Regular);

            printText = "________________________________________________________";
            stringSizeF = gpg.MeasureString(printText.ToString(), fontTres);
            gpg.DrawString(printText, fontTres, linesColor, (width - stringSizeF.Width) / 2, coordenadaY);
            coordenadaY = coordenadaY + doblaCoordenadaY - 4;

            printText = titulo;
            stringSizeF = gpg.MeasureString(printText.ToString(), fontCuatro);
            gpg.DrawString(printText, fontCuatro, linesColor, (width - stringSizeF.Width) / 2, coordenadaY);
            coordenadaY = coordenadaY + doblaCoordenadaY - 7;

            printText = "________________________________________________________";
            stringSizeF = gpg.MeasureString(printText.ToString(), fontTres);
            gpg.DrawString(printText, fontTres, linesColor, (width - stringSizeF.Width) / 2, coordenadaY);
            coordenadaY += doblaCoordenadaY;

            // The quotation number padded to five digits.
            printText = "FOLIO #: " + remision.numeroCotizacion.ToString("00000");
            stringSizeF = gpg.MeasureString(printText.ToString(), fontTres);
            gpg.DrawString(printText, fontTres, linesColor, (width - stringSizeF.Width) / 2, coordenadaY);
            coordenadaY += doblaCoordenadaY;

            printText = remision.fechaCreacion.ToString("dd/MM/yyyy HH:mm:ss");
            stringSizeF = gpg.MeasureString(printText.ToString(), fontTres);
            gpg.DrawString(printText, fontTres, linesColor, (width - stringSizeF.Width) / 2, coordenadaY);
            coordenadaY = coordenadaY + doblaCoordenadaY - 5;

            printText = "________________________________________________________";
            stringSizeF = gpg.MeasureString(printText.ToString(), fontTres);
            gpg.DrawString(printText, fontTres, linesColor, (width - stringSizeF.Width) / 2, coordenadaY);
            coordenadaY += doblaCoordenadaY;

            // Code and description share one line, so each product takes 35 units (15 + 20), close
            // to the 31–35 per product in the page height.
            foreach (var item in remision.productosRemision)
            {
                gpg.DrawString(item.codigoInterno + " - " + item.descripcion, fontTres, linesColor, leftProductos, coordenadaY);
                coordenadaY += doblaCoordenadaY;

                // The same 0.5 or 0.6 to "1/2" rule, with the price and amount at offsets 40 and
                // 135, as on tickets.
                printText = (item.cantidad == 0.5 || item.cantidad == 0.6) ? "1/2" : item.cantidad.ToString();
                gpg.DrawString(printText, fontTres, linesColor, leftProductos, coordenadaY);

                printText = "P.U. $" + item.precio.ToString("N");
                gpg.DrawString(printText, fontTres, linesColor, leftProductos + 40, coordenadaY);

                printText = "$" + item.importe.ToString("N");
                gpg.DrawString(printText, fontTres, linesColor, leftProductos + 135, coordenadaY);

                coordenadaY = coordenadaY + doblaCoordenadaY + 5;
            }

            // The remission's stored total, centred in 11 point, followed by a 25-unit step.
            printText = "TOTAL: $" + remision.total.ToString("N");
            stringSizeF = gpg.MeasureString(printText.ToString(), fontCuatro);
            gpg.DrawString(printText, fontCuatro, linesColor, (width - stringSizeF.Width) / 2, coordenadaY);
            coordenadaY = coordenadaY + doblaCoordenadaY + 10;

            // The disclaimer is drawn in a 5-point font so that its long text fits the 280-unit
            // width when centred.
            printText = "***Precio de productos y maniobras sujetos a cambio sin previo aviso***";
            stringSizeF = gpg.MeasureString(printText.ToString(), fontCinco);
            gpg.DrawString(printText, fontCinco, linesColor, (width - stringSizeF.Width) / 2, coordenadaY);
            coordenadaY = coordenadaY + doblaCoordenadaY + 2;
        }

        /// <summary>
        /// Prints one payroll slip for each non-empty table of the DataSet. Each table's rows are
        /// turned into movements, totals are worked out from them, and they are printed before the
        /// next table is read. The same Nomina object is reused, and its movimientos list is
        /// replaced for each table.
        /// </summary>
        public static void impresionNominaMovimientosDataSet(Nomina nomina, DataSet movimientosNomina, ConfiguracionImpresoras configuracionImpresoras)
        {
            double deducciones = 0;
            double percepciones = 0;
            double total = 0;
            string codigoEmpleado = "";
            List<MovimientoNomina> movimientosNominaAux = null;
            // Totals and the employee code are reset for each table, so nothing carries over from
            // one table to the next.
            foreach (DataTable tabla in movimientosNomina.Tables)
            {
                movimientosNominaAux = new List<MovimientoNomina>();
                deducciones = 0;
                percepciones = 0;
                total = 0;
                codigoEmpleado = "";
                if (tabla.Rows.Count > 0)
                {
                    foreach (DataRow item in tabla.Rows)
                    {
                        // The employee code is read from every row and overwritten each time, so
                        // the code printed is the one on the table's last row.
                        codigoEmpleado = item["codigo"].ToString();
                        // Each row needs the columns "Codigo Concepto", "Descripcion Concepto",
                        // "Monto Concepto" and "modo". The amount is parsed with double.Parse in
                        // the current culture, and modo is parsed as an int and cast to
                        // TipoMovimientoFinanciero. Text that doesn't parse throws FormatException
                        // and stops the remaining tables.
                        movimientosNominaAux.Add(new MovimientoNomina()
                        {
                            codigoConcepto = item["Codigo Concepto"].ToString(),
                            descripcionConcepto = item["Descripcion Concepto"].ToString(),
                            monto = double.Parse(item["Monto Concepto"].ToString()),
                            modo = (TipoMovimientoFinanciero)int.Parse(item["modo"].ToString())
                        });
                    }
                    if (movimientosNominaAux.Count() > 0)
                    {
                        // Abono movements are summed as percepciones, and Cargo movements are
                        // summed and made positive as deducciones. Abonos of 1500 and 300 with a
                        // cargo of -200 give 1800, 200 and a total of 1600; a cargo stored as +200
                        // gives the same 200.
                        percepciones = movimientosNominaAux.Where(x => x.modo == TipoMovimientoFinanciero.Abono).Sum(x => x.monto);
                        deducciones = Math.Abs(movimientosNominaAux.Where(x => x.modo == TipoMovimientoFinanciero.Cargo).Sum(x => x.monto));
                        total = percepciones - deducciones;

                        // The movements must be on nomina before the call, because the thermal
                        // method sizes the page from nomina.movimientos and the renderer draws it.
                        // Print runs synchronously, so the next table's list replaces this one
                        // only after the page is drawn.
                        nomina.movimientos = movimientosNominaAux;

                        impresionNominaMovimientosTermica(configuracionImpresoras.nombreImpresora, nomina, deducciones, percepciones, total, codigoEmpleado);
                    }
                }
            }
        }

        /// <summary>
        /// Prints one payroll slip from totals the caller has already worked out and movements
        /// already on nomina.
        /// </summary>
        public static void impresionNominaMovimientos(ConfiguracionImpresoras configuracionImpresoras, Nomina nomina, double deducciones, double percepciones, double total, string codigoEmpleado)
        {

            impresionNominaMovimientosTermica(configuracionImpresoras.nombreImpresora, nomina, deducciones, percepciones, total, codigoEmpleado);
        }

        /// <summary>
        /// Prints one payroll slip with the page height 150 + 35 × the number of movements: six
        /// movements give 150 + 210 = 360. An empty list gives 150.
        /// </summary>
        private static void impresionNominaMovimientosTermica(string nombreImpresora, Nomina nomina, double deducciones, double percepciones, double total, string codigoEmpleado)
        {
            PrintDocument pd = new PrintDocument();
            int altura = 280;
            int anchura = 150;
            int anchuraExtra = 35;
            int anchuraCalculo = anchuraExtra * nomina.movimientos.Count();
            PaperSize customPaperSize = new PaperSize("Custom", altura, anchura + anchuraCalculo);
            // The handler captures nomina itself, so it draws whatever movimientos holds when
            // PrintPage runs, which is during the Print call below.
            pd.PrintPage += (sender, args) => impresionPrintDocumentNominaMovimientos(nombreImpresora, nomina, deducciones, percepciones, total, codigoEmpleado, args);
            pd.PrintController = new StandardPrintController();
            pd.DefaultPageSettings.Margins.Left = 0;
            pd.DefaultPageSettings.Margins.Right = 0;
            pd.DefaultPageSettings.Margins.Top = 0;
            pd.DefaultPageSettings.Margins.Bottom = 0;
            pd.DefaultPageSettings.PaperSize = customPaperSize;
            pd.PrinterSettings.PrinterName = nombreImpresora;
            pd.Print();
        }

        /// <summary>
        /// Draws one payroll slip with no logo or branch header: employee code, period, each
        /// movement as a concept line and an amount line, then the totals passed in. It does not
        /// recompute the totals.
        /// </summary>
        private static void impresionPrintDocumentNominaMovimientos(string nombreImpresora, Nomina nomina, double deducciones, double percepciones, double total, string codigoEmpleado, PrintPageEventArgs e)
        {
            int coordenadaY = 15;
            int doblaCoordenadaY = 15;
            int ancho = 280;
            float anchoImagen = 180f;
            float alturaImagen = 45f;
            float fuenteDos = 12f;
            float fuenteTres = 7f;
            float fuenteCuatro = 11f;
            float fuenteCinco = 9f;
            int leftProductos = 5;

            Graphics gpg = e.Graphics;
            float width = ancho;
            int wordMaxLength = 49;
            string printText = "";
            string texto = "";
            SizeF stringSizeF;
            string parItemName = "";
            string sucursal = UsuarioLoginCache.sucursalActual.idSucursal.ToString();
            System.Drawing.Font fontDos = new Font("Verdana", fuenteDos, FontStyle.Bold);
            System.Drawing.Font fontTres = new Font("Verdana", fuenteTres, FontStyle.Regular);
            System.Drawing.Font fontCuatro = new Font("Verdana", fuenteCuatro, FontStyle.Regular);
            System.Drawing.Font fontCinco = new Font("Verdana", fuenteCinco, FontStyle.Regular);
            System.Drawing.SolidBrush linesColor = new SolidBrush(Color.Black);

            // The employee code in 9 point, centred at y 15.
            printText = "EMPLEADO: " + codigoEmpleado;
            stringSizeF = gpg.MeasureString(printText.ToString(), fontCinco);
            gpg.DrawString(printText, fontCinco, linesColor, (width - stringSizeF.Width) / 2, coordenadaY);
            coordenadaY = coordenadaY + doblaCoordenadaY + 5;

            // The period uses the culture's short date pattern for the start and end dates, joined
            // by " - ".
            printText = "PERIODO: " + nomina.fechaInicio.ToShortDateString() + " - " + nomina.fechaFin.ToShortDateString();
            stringSizeF = gpg.MeasureString(printText.ToString(), fontTres);
            gpg.DrawString(printText, fontTres, linesColor, (width - stringSizeF.Width) / 2, coordenadaY);
            coordenadaY = coordenadaY + doblaCoordenadaY;

            // Sorts the movements by modo, highest enum value first, and stores the sorted list
            // back on nomina, so the caller's object is left in this order.
            nomina.movimientos = nomina.movimientos.OrderByDescending(x => x.modo).ToList();
            foreach (var item in nomina.movimientos)
            {
                // Each movement uses 35 units (15 + 20): the code and description on one line and
                // the amount below, the same 35 per movement as the page height.
                printText = item.codigoConcepto + " - " + item.descripcionConcepto;
                gpg.DrawString(printText, fontTres, linesColor, leftProductos, coordenadaY);
                coordenadaY = coordenadaY + doblaCoordenadaY;

                // "C2" uses the current culture's currency symbol and two decimals. Negative
                // amounts appear in the culture's negative currency format.
                printText = item.monto.ToString("C2");
                gpg.DrawString(printText, fontTres, linesColor, leftProductos, coordenadaY);
                coordenadaY = coordenadaY + doblaCoordenadaY + 5;
            }

            // Percepciones and deducciones in 9 point, then the total in 11 point, each centred,
            // as passed in by the caller.
            printText = "Percepciones: " + percepciones.ToString("C2");
            stringSizeF = gpg.MeasureString(printText.ToString(), fontCinco);
            gpg.DrawString(printText, fontCinco, linesColor, (width - stringSizeF.Width) / 2, coordenadaY);
            coordenadaY = coordenadaY + doblaCoordenadaY + 2;

            printText = "Deducciones: " + deducciones.ToString("C2");
            stringSizeF = gpg.MeasureString(printText.ToString(), fontCinco);
            gpg.DrawString(printText, fontCinco, linesColor, (width - stringSizeF.Width) / 2, coordenadaY);
            coordenadaY = coordenadaY + doblaCoordenadaY + 5;

            printText = "Total: " + total.ToString("C2");
            stringSizeF = gpg.MeasureString(printText.ToString(), fontCuatro);
            gpg.DrawString(printText, fontCuatro, linesColor, (width - stringSizeF.Width) / 2, coordenadaY);
            coordenadaY = coordenadaY + doblaCoordenadaY + 15;

            // A final centred dot is drawn 30 units below the total.
            printText = ".";
            stringSizeF = gpg.MeasureString(printText.ToString(), fontTres);
            gpg.DrawString(printText, fontTres, linesColor, (width - stringSizeF.Width) / 2, coordenadaY);
        }
    }
}
