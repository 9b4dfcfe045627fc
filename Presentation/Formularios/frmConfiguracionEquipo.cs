/*
 * Sets which machine type this computer is, stored by machine name and branch. Load shows the
 * saved type, or the catalog entry with id 2 when none is saved. Guardar stores the choice and
 * reloads it into UsuarioLoginCache.tipoEquipo so the rest of the session sees it. It then closes
 * the dialog with OK.
 */
using Common.Cache;
using Common.Entities;
using Domain.Models;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Presentation.Formularios
{
    /// <summary>
    /// Machine type of this computer (read at sign-in through ConfiguracionModelo.obtenerTipoEquipo);
    /// the dialog result is OK when it was saved.
    /// </summary>
    public class frmConfiguracionEquipo : frmDialogo
    {
        private Label lblMaquina;
        private ComboBox cboTipo;
        private ConfiguracionModelo configuracionModelo = new ConfiguracionModelo();

        public frmConfiguracionEquipo() : base("Configuración del Equipo", 350, 140)
        {
            InitializeComponent();
        }

        private void frmConfiguracionEquipo_Load(object sender, EventArgs e)
        {
            lblMaquina.Text = Environment.MachineName;
            cboTipo.DisplayMember = "descripcion";
            cboTipo.ValueMember = "idTipo";
            cboTipo.DataSource = configuracionModelo.catalogoTipoEquipo();
            TipoEquipo tipoEquipo = configuracionModelo.obtenerTipoEquipo();
            cboTipo.SelectedValue = tipoEquipo != null ? tipoEquipo.tipoEquipo.idTipo : 2;
        }

        private void btnGuardar_Click(object sender, EventArgs e)
        {
            if (cboTipo.SelectedValue == null) { return; }
            // Branch id 0 is stored when the session has no current branch.
            TipoEquipo tipoEquipo = new TipoEquipo { maquina = Environment.MachineName, idSucursal = UsuarioLoginCache.sucursalActual != null ? UsuarioLoginCache.sucursalActual.idSucursal : 0 };
            // The unboxing cast needs the catalog's idTipo values to be int.
            tipoEquipo.tipoEquipo.idTipo = (int)cboTipo.SelectedValue;
            configuracionModelo.guardarTipoEquipo(tipoEquipo);
            UsuarioLoginCache.tipoEquipo = configuracionModelo.obtenerTipoEquipo();
            // Setting DialogResult on a modal form closes it; a null selection returns earlier
            // without closing.
            DialogResult = DialogResult.OK;
        }

        private void InitializeComponent()
        {
            agregarEtiqueta("lblEquipo", "Equipo");
            this.lblMaquina = agregarCampo(new Label { Name = "lblMaquina", TextAlign = ContentAlignment.MiddleLeft }, 125, 200);
            agregarEtiqueta("lblTipo", "Tipo de equipo");
            this.cboTipo = agregarCampo(new ComboBox { Name = "cboTipo", DropDownStyle = ComboBoxStyle.DropDownList }, 125, 200);
            agregarBoton("btnGuardar", "&Guardar", 225, 95, this.btnGuardar_Click);
            this.Load += new EventHandler(this.frmConfiguracionEquipo_Load);
        }
    }
}
