/*
 * Shows a board of unpaid items loaded from a report, with one ListElementPagar tile per row, and
 * lets the user filter the tiles, open an item's remission or scaffold form, or pay it.
 * cargarElementosSinPagar rebuilds the elementosPendientes list and the flow panel. It runs on
 * load, on refresh and after a successful payment or a consecutive view. filtrarCatalogo only
 * redraws the panel from that list, so it depends on a prior load. Each tile carries its row data
 * packed into '#'-separated tag strings, and the double-click handlers split these back into
 * fields by position.
 */
using Common.Cache;
using Common.Catalogs;
using Common.Entities;
using Common.Objetos;
using Common.Utils;
using Domain.Models;
using Presentation.Properties;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Presentation.Formularios
{
    public partial class frmTableroPagos : Form
    {
        /// <summary>
        /// Holds the most recently built tile; it is reassigned for every report row.
        /// </summary>
        ListElementPagar listElement;
        /// <summary>
        /// Full unfiltered set of tiles from the last load; filtrarCatalogo picks from it, so
        /// changing the filter does not query the report again.
        /// </summary>
        List<ListElementPagar> elementosPendientes = new List<ListElementPagar>();
        ReporteModelo reporteModelo = new ReporteModelo();
        public frmTableroPagos()
        {
            InitializeComponent();
        }
        #region Botones

        #region Form

        /// <summary>
        /// The form has no border, so closing and minimizing go through these buttons.
        /// </summary>
        private void btnCerrar_Click_1(object sender, EventArgs e)
        {
            Close();
        }

        private void btnMinimizar_Click(object sender, EventArgs e)
        {
            WindowState = FormWindowState.Minimized;
        }

        #endregion

        #endregion

        #region Métodos
        
        private void panelControlBox_MouseMove(object sender, MouseEventArgs e)
        {
            moverVentana();
        }

        private void lblBarraTitulo_MouseMove(object sender, MouseEventArgs e)
        {
            moverVentana();
        }

        /// <summary>
        /// Releases mouse capture before sending the message to the form's own handle; both
        /// mouse-move handlers above call it on every move.
        /// </summary>
        private void moverVentana()
        {
            Utils.ReleaseCapture();
            Utils.SendMessage(Handle, 0x112, 0xF012, 0);
        }
        #endregion

        #region Eventos
        private void frmTablero_Load(object sender, EventArgs e)
        {
            cargarElementosSinPagar();
        }
        #endregion

        /// <summary>
        /// Clears the panel and the list, queries the report with an empty ReporteDTO and builds
        /// one tile per row. When the result is null or has no rows, the panel stays empty and the
        /// counter label keeps its previous text.
        /// </summary>
        private void cargarElementosSinPagar()
        {
            flpElementosPendientes.Controls.Clear();
            elementosPendientes.Clear();
            var reporteDTO = reporteModelo.reportePedidosTableroPagos(new ReporteDTO());
            int contadorRegistros = 0;
            if (reporteDTO != null && reporteDTO.reporte != null && reporteDTO.reporte.Rows.Count > 0)
            {
                Image imagen = null;
                foreach (DataRow row in reporteDTO.reporte.Rows)
                {
                    contadorRegistros++;
                    // Type codes 0 to 5 pick a letter icon; int.Parse throws if the tipo column
                    // isn't an integer.
                    switch (int.Parse(row["tipo"].ToString()))
                    {
                        case 0:
                            imagen = Resources.letraT32x32;
                            break;
                        case 1:
                            imagen = Resources.letraR32x32;
                            break;
                        case 2:
                            imagen = Resources.letraC32x32;
                            break;
                        case 3:
                            imagen = Resources.letraN32x32;
                            break;
                        case 4:
                            imagen = Resources.letraL32x32;
                            break;
                        case 5:
                            imagen = Resources.letraA32x32;
                            break;
                        default:
                            break;
                    }
                    // Imprimir is true for type 0 whatever the printed flag; for other types it is
                    // false only when impreso is "0" (tipo 2 with impreso 0 gives false, tipo 2
                    // with impreso 1 gives true). Monto is reformatted as currency with two
                    // decimals in the current culture.
                    listElement = new ListElementPagar()
                    {
                        Consecutivo = row["Folio"].ToString(),
                        Monto = double.Parse(row["Monto"].ToString()).ToString("C2"),
                        Imagen = imagen,
                        TagImagen = row["referencia"].ToString() + "#" + row["fecha"].ToString() + "#" + row["Monto"].ToString() + "#" + row["impreso"].ToString() + "#" + row["tipo"].ToString() + "#" + row["idElemento"].ToString(),
                        TagConsecutivo = row["tipo"].ToString() + "#" + row["Folio"].ToString(),
                        Imprimir = (row["impreso"].ToString().Equals("0") || row["tipo"].ToString().Equals("0")) ? (row["tipo"].ToString().Equals("0")) : true,
                        Parcial = row["estatus"].ToString() == "4",
                        FechaElemento = row["fecha"].ToString()
                    };
                    listElement.Name = listElement.TagImagen.ToString();
                    // Every tile can be paid by double-clicking its image; only non-zero types
                    // also get a clickable consecutive that opens their document.
                    listElement.ImagenEstatus.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(abrirVentanaPagos);
                    if (int.Parse(row["tipo"].ToString()) != 0)
                    {
                        listElement.lblConsecutivo.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(LblConsecutivo_MouseDoubleClick);
                        listElement.lblConsecutivo.Cursor = System.Windows.Forms.Cursors.Hand;
                    }
                    elementosPendientes.Add(listElement);
                }
                // A filter already in the box is reapplied, so a refresh or a reload after payment
                // keeps the user's view; that path caps the tiles at 150, while the unfiltered
                // branch adds them all.
                if (txtFiltro.Text.Trim().Length > 0)
                {
                    filtrarCatalogo(this.txtFiltro.Text.Trim().ToUpper());
                }
                else
                {
                    flpElementosPendientes.Controls.AddRange(elementosPendientes.ToArray());
                }
                // Shows the number of report rows, not the number of tiles on screen.
                lblNumeroRegistros.Text = contadorRegistros.ToString();
            }
        }

        /// <summary>
        /// Expects the label's Tag as type#folio, the shape built in TagConsecutivo. A folio that
        /// isn't an integer does nothing and skips the reload. Types 1 to 3 open frmRemision and
        /// type 5 opens frmAndamios; any other type, or a folio of 0 or less, opens nothing but
        /// still reloads the board.
        /// </summary>
        private void LblConsecutivo_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            var datos = ((Label)sender).Tag.ToString().Split('#');
            int numero = 0;
            bool esConsecutivo = Int32.TryParse(datos[1], out numero);
            //verifico si es consecutivo para poder tomar el dato del consecutivo correspondiente y se manda a la ventana de remision
            if (esConsecutivo)
            {
                switch (datos[0])
                {
                    case "1":
                    case "2":
                    case "3":
                        //verifico si hay consecutivo para mostrar la remision correspondiente

                        if (numero > 0)
                        {
                            // The form is shown modally with its consecutive prefilled, so the
                            // reload below runs only after it closes.
                            var frmRemision = new frmRemision();
                            frmRemision.vieneDePresupuestos = true;
                            frmRemision.txtConsecutivo.Text = numero.ToString();
                            frmRemision.ShowDialog(this);
                        }
                        break;
                    case "5":
                        //verifico si hay consecutivo para mostrar el andamio correspondiente

                        if (numero > 0)
                        {
                            var frmAndamios = new frmAndamios();
                            frmAndamios.vieneDePresupuestos = true;
                            frmAndamios.txtConsecutivo.Text = numero.ToString();
                            frmAndamios.ShowDialog(this);
                        }
                        break;
                    default:
                        break;
                }
                //actualizo elementos pendientes de pago
                cargarElementosSinPagar();
            }
        }

        /// <summary>
        /// Only devices whose type id is 2 or 3 may take payments. The image tag is split into
        /// seven positional fields: letter code, consecutive, creation date, amount, printed flag,
        /// type and id. The date, amount and id parses throw on malformed fields, and a non-integer
        /// consecutive skips payment entirely.
        /// </summary>
        private void abrirVentanaPagos(object sender, MouseEventArgs e)
        {
            if (UsuarioLoginCache.tipoEquipo.tipoEquipo.idTipo !=  2 && UsuarioLoginCache.tipoEquipo.tipoEquipo.idTipo != 3)
            {
                Mensajes.alert("El equipo no está configurado para realizar pagos. Favor de validar.", "Pago de Tickets");
            }
            else
            {
                var datos = ((PictureBox)sender).Tag.ToString().Split('#');
                int numero = 0;
                bool esConsecutivo = Int32.TryParse(datos[1], out numero);
                DateTime FechaCreacion = Convert.ToDateTime(datos[2]);
                double monto = double.Parse(datos[3]);
                string impreso = datos[4];
                string tipo = datos[5];
                long idElemento = long.Parse(datos[6]);

                bool bandera = false;
                if (esConsecutivo)
                {
                    frmPagar frmPagar = new frmPagar();
                    switch (datos[0])
                    {
                        // Tickets are paid from the tag data alone, stamped with the current
                        // branch.
                        case "T":
                            var ticket = new Ticket()
                            {
                                idTicket = idElemento,
                                fechaCreacion = FechaCreacion,
                                monto = monto,
                                consecutivo = numero,
                                idSucursal = UsuarioLoginCache.sucursalActual.idSucursal
                            };
                            bandera = frmPagar.pagar(ticket, this);
                            break;
                        case "A":
                            // Rentals are fetched by consecutive, then their id, creation date and
                            // total are overwritten with the tile's values before paying; the
                            // returned pagado flag decides the reload.
                            var rentaFound = new RentaModelo().buscar(new RentaDTO(){idRenta = 0, consecutivo = numero});
                            rentaFound.idRenta = idElemento;
                            rentaFound.fechaCreacion = FechaCreacion;
                            rentaFound.total = monto;
                            bandera = frmPagar.pagar(rentaFound, null, this).pagado;
                            break;
                        default:
                            // Any other letter code is treated as a remission, which must have
                            // been printed first; this return leaves before any reload.
                            if (impreso.Equals("0"))
                            {
                                MessageBox.Show("Favor de imprimir la remisión antes de pagarla.", "Pagos");
                                return;
                            }

                            //aqui se da el pago de las remisiones
                            Remision remision = new Remision();
                            remision.idRemision = idElemento;
                            remision.fechaCreacion = FechaCreacion;
                            remision.total = monto;
                            remision.consecutivo = numero;
                            // The numeric type field from the tag becomes the remission type id.
                            remision.tipo = new CatalogoTipoRemision() { idTipo = int.Parse(tipo) };
                            remision.sucursal = UsuarioLoginCache.sucursalActual;

                            bandera = frmPagar.pagarTablero(remision, null, this);
                            break;
                    }
                    frmPagar.Dispose();

                    // The board is reloaded only when the payment reports success, so a cancelled
                    // payment leaves the tiles and filter as they were.
                    if (bandera)
                    {
                        //actualizo la lista de elemento paraa vistualizar los pendientes de cobro 
                        cargarElementosSinPagar();
                    }
                }
            }
        }

        private void btnRefrescar_Click(object sender, EventArgs e)
        {
            cargarElementosSinPagar();
        }

        /// <summary>
        /// Runs on each keystroke. An empty box matches every tile, because Contains with an empty
        /// string is true, but it still shows at most 150 tiles.
        /// </summary>
        private void txtFiltro_TextChanged(object sender, EventArgs e)
        {
            filtrarCatalogo(this.txtFiltro.Text.Trim().ToUpper());
        }

        /// <summary>
        /// Matches the uppercased filter as a case-sensitive substring of each tile's consecutive
        /// and keeps list order. It shows at most the first 150 matches and sets the counter to the
        /// number displayed; for example, filter "12" matches 12, 112 and 1205 but not 21.
        /// </summary>
        private void filtrarCatalogo(string tmpFiltro)
        {
            flpElementosPendientes.Controls.Clear();
            flpElementosPendientes.Controls.AddRange(
                elementosPendientes
                .Where(i => i.Consecutivo.Contains(tmpFiltro))
                .Take(150).ToArray());
            lblNumeroRegistros.Text = flpElementosPendientes.Controls.Count.ToString();
        }
    }
}
