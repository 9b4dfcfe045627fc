/*
 * Lets the user view and change two withdrawal settings for the current branch: an amount (code
 * "00001") and a reminder count (code "00002"). On load, cargarConfiguraciones fills a read-only
 * "current" box and an editable "new" box for each setting. It also parks the row ids and codes in
 * a hidden label and in Tag fields, and guardar reads them back from there. The Save button is
 * hidden unless the cached permission list contains "VEN_CONF_GUARDAR". guardar writes only the
 * settings whose values changed. It then records an audit entry and closes the form if the last
 * write it attempted reported affected rows.
 */
using Common.Utils;
using System;
using System.Windows.Forms;

namespace Presentation.Formularios
{
    public partial class frmConfigurarRetiros : Form
    {
        Common.Entities.ImpresionSucursal impresionSucursal;
        Domain.Models.ImpresionSucursalModelo impresionSucursalModelo = new Domain.Models.ImpresionSucursalModelo();
        /// <summary>
        /// Shared by loading and saving; reads and writes the per-branch settings.
        /// </summary>
        Domain.Models.ConfiguracionSucursalModelo configuracionSucursalModelo = new Domain.Models.ConfiguracionSucursalModelo();

        /// <summary>
        /// Receives the TryParse result in the Leave handlers; each handler then keeps, reparses or
        /// resets the text itself.
        /// </summary>
        double validaCantidad;

        public frmConfigurarRetiros()
        {
            InitializeComponent();
        }

        private void btnCerrar_Click_1(object sender, EventArgs e)
        {
            Close();
        }

        private void btnMinimizar_Click(object sender, EventArgs e)
        {
            this.WindowState = FormWindowState.Minimized;
        }

        private void panelControlBox_MouseMove(object sender, MouseEventArgs e)
        {
            moverVentana();
        }

        private void lblBarraTitulo_MouseMove(object sender, MouseEventArgs e)
        {
            moverVentana();
        }

        /// <summary>
        /// Both MouseMove handlers route here; mouse capture is released before the message is sent
        /// to this form's own handle.
        /// </summary>
        private void moverVentana()
        {
            Utils.ReleaseCapture();
            Utils.SendMessage(this.Handle, 0x112, 0xf012, 0);
        }

        private void frmConfiguracion_Load(object sender, EventArgs e)
        {
            cargarConfiguraciones();

            // Settings are loaded before the check, so a user without the permission still sees
            // the values but cannot save.
            if (!Common.Cache.UsuarioLoginCache.permisos.Contains("VEN_CONF_GUARDAR"))
            {
                btnGuardar.Visible = false;
            }
        }

        /// <summary>
        /// If a setting is not found, its boxes keep the designer defaults ("0.00" or "0"), and
        /// lblCodigo and the Tags keep "00001", "0" and "00002".
        /// </summary>
        private void cargarConfiguraciones()
        {
            Common.Entities.ConfiguracionSucursal configuracionSucursal = configuracionSucursalModelo.obtenerConfiguracionPorId("00001", Common.Cache.UsuarioLoginCache.sucursalActual.idSucursal);
            
            if(configuracionSucursal != null)
            {
                // "N" formats with group separators and two decimals in the current culture; for
                // example, 1500 shows as "1,500.00" under en-US. double.Parse in guardar accepts
                // those separators.
                this.txtValorAnterior.Text = double.Parse(configuracionSucursal.valor).ToString("N");
                this.txtValorNuevo.Text = double.Parse(configuracionSucursal.valor).ToString("N");
                this.lblIdConfiguracionSucursal.Text = configuracionSucursal.idConfiguracionSucursal.ToString();
                this.lblCodigo.Text = configuracionSucursal.codigo;
            }

            configuracionSucursal = configuracionSucursalModelo.obtenerConfiguracionPorId("00002", Common.Cache.UsuarioLoginCache.sucursalActual.idSucursal);

            if (configuracionSucursal != null)
            {
                this.txtRecordatorioActual.Text = configuracionSucursal.valor;
                // The amount's id and code live in the hidden labels, but the reminder's id and
                // code live in the two Tags; guardar reads each from the same place.
                this.txtRecordatorioActual.Tag = configuracionSucursal.idConfiguracionSucursal;
                this.txtRecordatorioNuevo.Text = configuracionSucursal.valor;
                this.txtRecordatorioNuevo.Tag = configuracionSucursal.codigo;
            }
        }

        private void btnCancelar_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btnGuardar_Click(object sender, EventArgs e)
        {
            // The wait cursor covers the synchronous save calls.
            Cursor.Current = Cursors.WaitCursor;
            guardar();
            Cursor.Current = Cursors.Default;
        }

        private void guardar()
        {
            bool guarda = false;

            // Numbers are compared rather than text, so "1,500.00" and "1500" count as unchanged
            // and nothing is written.
            if(double.Parse(this.txtValorAnterior.Text.Trim()) != double.Parse(this.txtValorNuevo.Text.Trim()))
            {
                guarda = false;

                Common.Entities.ConfiguracionSucursal stConfiguracionSucursal = new Common.Entities.ConfiguracionSucursal();
                stConfiguracionSucursal.sucursal = Common.Cache.UsuarioLoginCache.sucursalActual;

                // An empty label leaves the entity's id at its default.
                if (lblIdConfiguracionSucursal.Text.Trim().Length > 0)
                {
                    stConfiguracionSucursal.idConfiguracionSucursal = int.Parse(this.lblIdConfiguracionSucursal.Text);
                }

                stConfiguracionSucursal.codigo = this.lblCodigo.Text;
                stConfiguracionSucursal.descripcion = "Monto para retiros";
                // Stored without formatting; for example, "1,500.00" is saved as "1500".
                stConfiguracionSucursal.valor = double.Parse(this.txtValorNuevo.Text).ToString();

                int nuFilasAfectadas = configuracionSucursalModelo.guardar(stConfiguracionSucursal);

                if (nuFilasAfectadas > 0)
                {
                    guarda = true;
                }
                else
                {
                    Common.Cache.Mensajes.alert("Error al actualizar el monto de los retiros.", "Configuración");
                }
            }

            // Saves only when the count changed and the new one is positive; current 3 and new 5
            // saves, but new 0 is skipped.
            if (int.Parse(txtRecordatorioActual.Text.Trim()) != int.Parse(txtRecordatorioNuevo.Text.Trim())
                            && int.Parse(txtRecordatorioNuevo.Text.Trim())>0)
            {
                // Resetting here makes this write's outcome decide the audit and close, even if
                // the amount was saved above.
                guarda = false;

                Common.Entities.ConfiguracionSucursal stConfiguracionSucursal = new Common.Entities.ConfiguracionSucursal();
                stConfiguracionSucursal.sucursal = Common.Cache.UsuarioLoginCache.sucursalActual;
                // With no stored reminder, the Tags still hold the designer values, giving id 0
                // and code "00002".
                stConfiguracionSucursal.idConfiguracionSucursal = int.Parse(this.txtRecordatorioActual.Tag.ToString());
                stConfiguracionSucursal.codigo = this.txtRecordatorioNuevo.Tag.ToString();
                stConfiguracionSucursal.descripcion = "Recordatorio para Retiros";
                stConfiguracionSucursal.valor = txtRecordatorioNuevo.Text;

                int nuFilasAfectadas = configuracionSucursalModelo.guardar(stConfiguracionSucursal);

                if (nuFilasAfectadas > 0)
                {
                    guarda = true;
                }
                else
                {
                    Common.Cache.Mensajes.alert("Error al actualizar el número de recordatorios de retiros.", "Configuración");
                }
            }

            // When nothing changed, guarda stays false and the form stays open without a message.
            // The audit text reads "Anterior:<amount>_<reminder> Nuevo:<amount>_<reminder>."
            if (guarda)
            {
                Domain.Models.AuditoriaModelo auditoriaModelo = new Domain.Models.AuditoriaModelo();
                auditoriaModelo.guardar(null, "Guardado de configuración de retiro"+" Anterior:"+this.txtValorAnterior.Text+"_"+ this.txtRecordatorioActual.Text
                    +" Nuevo:"+this.txtValorNuevo.Text+"_"+ this.txtRecordatorioNuevo.Text + ".","");

                this.Close();
            }
        }

        /// <summary>
        /// Key filtering is delegated to Utils: decimal rules for the amount boxes, integer rules
        /// for the reminder boxes.
        /// </summary>
        private void txtValorAnterior_KeyPress(object sender, KeyPressEventArgs e)
        {
            Common.Utils.Utils.soloNumerosDecimal(sender, e);
        }

        private void txtValorNuevo_KeyPress(object sender, KeyPressEventArgs e)
        {
            Common.Utils.Utils.soloNumerosDecimal(sender, e);
        }

        /// <summary>
        /// On leaving, unparsable text becomes "0.00"; otherwise it is reformatted, so "2500.5"
        /// becomes "2,500.50" under en-US.
        /// </summary>
        private void txtValorAnterior_Leave(object sender, EventArgs e)
        {
            if (!double.TryParse(txtValorAnterior.Text.Trim(), out validaCantidad))
            {
                txtValorAnterior.Text = "0.00";
            }
            else
            {
                txtValorAnterior.Text = double.Parse(txtValorAnterior.Text).ToString("N");
            }
        }

        private void txtValorNuevo_Leave(object sender, EventArgs e)
        {
            if (!double.TryParse(txtValorNuevo.Text.Trim(), out validaCantidad))
            {
                txtValorNuevo.Text = "0.00";
            }
            else
            {
                txtValorNuevo.Text = double.Parse(txtValorNuevo.Text).ToString("N");
            }
        }

        private void txtRecordatorioRetiros_KeyPress(object sender, KeyPressEventArgs e)
        {
            Common.Utils.Utils.soloNumeros(sender, e);
        }

        /// <summary>
        /// Only invalid text is reset to "0"; valid text stays as typed, without reformatting.
        /// </summary>
        private void txtRecordatorioRetiros_Leave(object sender, EventArgs e)
        {
            if (!double.TryParse(txtRecordatorioActual.Text.Trim(), out validaCantidad))
            {
                txtRecordatorioActual.Text = "0";
            }
        }

        private void txtRecordatorioNuevo_KeyPress(object sender, KeyPressEventArgs e)
        {
            Common.Utils.Utils.soloNumeros(sender, e);
        }

        /// <summary>
        /// Same rule as the current-reminder box: non-numeric text falls back to "0", and guardar
        /// then skips the save because the value is not positive.
        /// </summary>
        private void txtRecordatorioNuevo_Leave(object sender, EventArgs e)
        {
            if (!double.TryParse(txtRecordatorioNuevo.Text.Trim(), out validaCantidad))
            {
                txtRecordatorioNuevo.Text = "0";
            }
        }
    }
}
