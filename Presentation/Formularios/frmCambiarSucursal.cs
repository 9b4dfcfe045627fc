/*
 * Lists the branches in a combo box preselected from the idSucursal app setting; on Aceptar it
 * writes the chosen branch's id back into the executable's config file and reloads appSettings so
 * this process reads the new value.
 */
using Common.Entities;
using Domain.Models;
using System;
using System.Configuration;
using System.Windows.Forms;

namespace Presentation.Formularios
{
    /// <summary>
    /// Changes this machine's branch (app setting idSucursal); the dialog result is OK when it was
    /// changed.
    /// </summary>
    public class frmCambiarSucursal : frmDialogo
    {
        private ComboBox cboSucursal;

        public frmCambiarSucursal() : base("Cambiar Sucursal", 380, 105)
        {
            InitializeComponent();
        }

        private void frmCambiarSucursal_Load(object sender, EventArgs e)
        {
            cboSucursal.DisplayMember = "descripcion";
            cboSucursal.ValueMember = "idSucursal";
            cboSucursal.DataSource = new SucursalModelo().catalogo(true);
            // long.Parse throws if the setting is missing or not numeric.
            cboSucursal.SelectedValue = long.Parse(ConfigurationManager.AppSettings["idSucursal"]);
        }

        private void btnAceptar_Click(object sender, EventArgs e)
        {
            // With no branch selected nothing is saved and the dialog stays open.
            Sucursal sucursal = cboSucursal.SelectedItem as Sucursal;
            if (sucursal == null) { return; }
            Configuration configuracion = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
            // The key must already exist in the file: the indexer returns null for a missing key.
            configuracion.AppSettings.Settings["idSucursal"].Value = sucursal.idSucursal.ToString();
            configuracion.Save(ConfigurationSaveMode.Modified);
            // Without this refresh, ConfigurationManager.AppSettings keeps serving the value it
            // cached before the save.
            ConfigurationManager.RefreshSection("appSettings");
            DialogResult = DialogResult.OK;
        }

        private void InitializeComponent()
        {
            agregarEtiqueta("lblSucursal", "Sucursal");
            this.cboSucursal = agregarCampo(new ComboBox { Name = "cboSucursal", DropDownStyle = ComboBoxStyle.DropDownList }, 125, 235);
            this.AcceptButton = agregarBoton("btnAceptar", "&Aceptar", 260, 60, this.btnAceptar_Click);
            this.Load += new EventHandler(this.frmCambiarSucursal_Load);
        }
    }
}
