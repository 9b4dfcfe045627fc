/*
 * Shows a modal picker whose four buttons are each enabled only when the cached user permissions
 * contain the order-menu permission, and hands the chosen remision type back to the caller. Each
 * wired click turns a fixed type id into a new CatalogoTipoRemision and closes the form. Escape
 * closes it with a null result instead.
 */
using Common.Catalogs;
using Common.Cache;
using System;
using System.Windows.Forms;

namespace Presentation.Formularios
{
    public partial class frmConvertir : Form
    {
        private CatalogoTipoRemision catalogoTipoRemision;

        public frmConvertir()
        {
            InitializeComponent();
        }

        /// <summary>
        /// ShowDialog blocks until the form closes, so the return value is whatever a click or
        /// Escape last stored in the field.
        /// </summary>
        public CatalogoTipoRemision inicializar(IWin32Window owner)
        {
            btnPedidos.Enabled = UsuarioLoginCache.permisos.Contains("MNU_VENT_PEDIDO");
            btnNotasSinEnvio.Enabled = UsuarioLoginCache.permisos.Contains("MNU_VENT_PEDIDO");
            btnCreditos.Enabled = UsuarioLoginCache.permisos.Contains("MNU_VENT_PEDIDO");
            btnClienteSeLoLleva.Enabled = UsuarioLoginCache.permisos.Contains("MNU_VENT_PEDIDO");

            ShowDialog(owner);
            return catalogoTipoRemision;
        }

        private void btnPedidos_Click(object sender, EventArgs e)
        {
            seleccionarTipoRegreso(1);
        }

        private void btnCreditos_Click(object sender, EventArgs e)
        {
            seleccionarTipoRegreso(2);
        }

        private void btnNotasSinEnvio_Click(object sender, EventArgs e)
        {
            seleccionarTipoRegreso(3);
        }

        private void frmConvertir_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Escape)
            {
                // Clearing the field makes inicializar return null, signalling that no type was
                // chosen.
                this.catalogoTipoRemision = null;
                Close();
            }
        }

        private void btnTraspaso_Click(object sender, EventArgs e)
        {
            seleccionarTipoRegreso(4);
        }

        private void btnOrdenCompra_Click(object sender, EventArgs e)
        {
            seleccionarTipoRegreso(5);
        }

        private void btnOrdenTraspaso_Click(object sender, EventArgs e)
        {
            seleccionarTipoRegreso(6);
        }

        private void frmConvertir_Load(object sender, EventArgs e)
        {
            // This makes the outer window 16 by 39 pixels larger than the designer's 439x239
            // client area, which leaves room for the border and title bar.
            Size = new System.Drawing.Size(455, 278);
        }

        private void btnClienteSeLoLleva_Click(object sender, EventArgs e)
        {
            seleccionarTipoRegreso(7);
        }

        private void seleccionarTipoRegreso(int idTipo)
        {
            // For example, the Crédito button passes 2, so the caller receives a catalog whose
            // idTipo is 2.
            catalogoTipoRemision = new CatalogoTipoRemision() { idTipo = idTipo };
            Close();
        }
    }
}
