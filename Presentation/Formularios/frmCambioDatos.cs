/*
 * Loads a remisión by its consecutive number, shows its express-shipping and Sunday-freight flags
 * as check boxes in a modal dialog and saves both through cambiarDatos on Guardar. inicializar
 * blocks until the dialog closes and returns whether the save changed rows.
 */
using Common.Cache;
using Common.Entities;
using Common.Objetos;
using Domain.Models;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Presentation.Formularios
{
    /// <summary>
    /// Changes the express-shipping and Sunday-freight options of a saved remisión; inicializar returns
    /// true when the change was saved.
    /// </summary>
    public class frmCambioDatos : Form
    {
        private CheckBox chkEnvioExpress;
        private CheckBox chkFleteDomingo;
        private Button btnGuardar;
        private RemisionModelo remisionModelo = new RemisionModelo();
        private Remision remision;
        private bool modificado;

        public frmCambioDatos()
        {
            InitializeComponent();
        }

        public bool inicializar(int consecutivo, IWin32Window owner)
        {
            // Reset on each call so a reused instance does not report an earlier save.
            modificado = false;
            remision = remisionModelo.buscar(new RemisionDTO { consecutivo = consecutivo });
            if (remision == null) { Mensajes.alert("No se encontró la remisión", Text); return false; }
            Text = string.Format("Cambio de Datos [{0}]", consecutivo);
            chkEnvioExpress.Checked = remision.envioExpress;
            chkFleteDomingo.Checked = remision.fleteDomingo;
            // Blocks until Guardar or the close box ends the dialog; closing without Guardar
            // leaves modificado false.
            ShowDialog(owner);
            return modificado;
        }

        private void btnGuardar_Click(object sender, EventArgs e)
        {
            // Counts as modified only when cambiarDatos returns a number above zero; the form
            // closes either way.
            modificado = remisionModelo.cambiarDatos(remision, chkEnvioExpress.Checked, chkFleteDomingo.Checked) > 0;
            Close();
        }

        private void InitializeComponent()
        {
            this.chkEnvioExpress = new CheckBox();
            this.chkFleteDomingo = new CheckBox();
            this.btnGuardar = new Button();
            this.SuspendLayout();
            // 
            // chkEnvioExpress
            // 
            this.chkEnvioExpress.Location = new Point(20, 20);
            this.chkEnvioExpress.Name = "chkEnvioExpress";
            this.chkEnvioExpress.Size = new Size(150, 23);
            this.chkEnvioExpress.TabIndex = 0;
            this.chkEnvioExpress.Text = "Envío express";
            this.chkEnvioExpress.UseVisualStyleBackColor = true;
            // 
            // chkFleteDomingo
            // 
            this.chkFleteDomingo.Location = new Point(20, 50);
            this.chkFleteDomingo.Name = "chkFleteDomingo";
            this.chkFleteDomingo.Size = new Size(150, 23);
            this.chkFleteDomingo.TabIndex = 1;
            this.chkFleteDomingo.Text = "Flete domingo";
            this.chkFleteDomingo.UseVisualStyleBackColor = true;
            // 
            // btnGuardar
            // 
            this.btnGuardar.Location = new Point(180, 85);
            this.btnGuardar.Name = "btnGuardar";
            this.btnGuardar.Size = new Size(100, 28);
            this.btnGuardar.TabIndex = 2;
            this.btnGuardar.Text = "&Guardar";
            this.btnGuardar.UseVisualStyleBackColor = true;
            this.btnGuardar.Click += new EventHandler(this.btnGuardar_Click);
            // 
            // frmCambioDatos
            // 
            this.ClientSize = new Size(300, 125);
            this.Controls.Add(this.btnGuardar);
            this.Controls.Add(this.chkFleteDomingo);
            this.Controls.Add(this.chkEnvioExpress);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmCambioDatos";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Cambio de Datos";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
