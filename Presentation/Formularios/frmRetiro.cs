/*
 * Loads today's collection record for the signed-in user and branch when the form opens and keeps
 * it in retiroDiario. Each Retirar click checks the amount against that record, asks for
 * authorisation, saves the withdrawal, clears the reminder setting, prints an original and a copy,
 * and then reloads the record so the available amount shown follows the new balance.
 * buscarDisponible writes to lblDisponible, so InitializeComponent has to run first.
 */
using Common.Cache;
using Common.Entities;
using Common.Objetos;
using Common.Utils;
using Domain.Models;
using Presentation.Informes;
using System;
using System.Configuration;
using System.Linq;
using System.Windows.Forms;

namespace Presentation.Formularios
{
    /// <summary>
    /// Retiros: a cash withdrawal from what the signed-in user collected today (retirodiario),
    /// authorised by a user with the withdrawals permission, saved under the next folio and printed
    /// on the ticket printer; it sets frmPagar's withdrawal reminders back to none.
    /// </summary>
    public class frmRetiro : frmDialogo
    {
        private Label lblDisponible;
        private TextBox txtMonto;
        private RetiroModelo retiroModelo = new RetiroModelo();
        private RetiroDiario retiroDiario;

        public frmRetiro() : base("Retiros", 360, 140)
        {
            InitializeComponent();
            buscarDisponible();
        }

        private void buscarDisponible()
        {
            // The identificador is today's date as a yyMMdd number, so a different record is
            // looked up each calendar day.
            retiroDiario = retiroModelo.buscarRetiroDiario(new RetiroDiario { identificador = int.Parse(DateTime.Now.ToString("yyMMdd")), usuarioReportar = UsuarioLoginCache.username, sucursal = UsuarioLoginCache.sucursalActual });
            // When there is no record, the form shows 0 with two decimals.
            lblDisponible.Text = (retiroDiario == null ? 0 : retiroDiario.montoActual).ToString("N2");
        }

        private void btnRetirar_Click(object sender, EventArgs e)
        {
            decimal monto = 0;
            // Text that isn't a number, zero and negative amounts all stop here.
            if (!decimal.TryParse(txtMonto.Text.Trim(), out monto) || monto <= 0) { Mensajes.alert("Favor de especificar el monto a retirar", Text); return; }
            // Without a record nothing can be withdrawn; an amount equal to the available one
            // still passes.
            if (retiroDiario == null || monto > (decimal)retiroDiario.montoActual) { Mensajes.alert("El monto a retirar es mayor al disponible", Text); return; }
            CancelacionDTO autorizacion = new frmConfirmarAccion().confirmarAccion("MNU_FINA_RETIROS", false, this);
            if (!autorizacion.autorizado) return;

            // The available amount saved is the one loaded at the last reload, not read again.
            Retiro retiro = retiroModelo.guardarRetiro(new Retiro { identificador = retiroDiario.identificador, montoDisponible = (decimal)retiroDiario.montoActual, montoRetirado = monto, usuarioCreacion = retiroDiario.usuarioCreacion, usuarioAutoriza = autorizacion.usuario.ToUpper(), fechaCreacion = DateTime.Now });
            // Setting recordatorioRetiro to 0 in the executable's config and then refreshing the
            // section lets later reads see the new value without a restart.
            Configuration configuration = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
            configuration.AppSettings.Settings["recordatorioRetiro"].Value = "0";
            configuration.Save(ConfigurationSaveMode.Modified, true);
            ConfigurationManager.RefreshSection(configuration.AppSettings.SectionInformation.Name);

            ConfiguracionImpresoras impresora = UsuarioLoginCache.impresoras.Where(i => i.elementoImpresion.Equals("impresoraTicket")).FirstOrDefault();
            if (impresora != null)
            {
                ImpresionTicket.impresionRetiro(impresora, retiro, "ORIGINAL");
                ImpresionTicket.impresionRetiro(impresora, retiro, "COPIA");
            }
            else
            {
                Mensajes.alert("No se ha configurado una impresora para los tickets, favor de validar.", Text);
            }
            // The folio is padded to five digits, so 42 shows as 00042.
            Mensajes.alert("Retiro guardado con el folio " + retiro.consecutivo.ToString("00000"), Text);
            txtMonto.Clear();
            buscarDisponible();
        }

        private void InitializeComponent()
        {
            agregarEtiqueta("lblTituloDisponible", "Disponible");
            this.lblDisponible = agregarCampo(new Label { Name = "lblDisponible", TextAlign = System.Drawing.ContentAlignment.MiddleRight }, 130, 200);
            agregarEtiqueta("lblMonto", "Monto");
            this.txtMonto = agregarCampo(new TextBox { Name = "txtMonto" }, 130, 200);
            this.txtMonto.KeyPress += Utils.soloNumerosDecimal;
            this.AcceptButton = agregarBoton("btnRetirar", "&Retirar", 230, 100, this.btnRetirar_Click);
        }
    }
}
