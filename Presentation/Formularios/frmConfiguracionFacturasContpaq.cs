/*
 * Edits two records side by side, with text boxes generated from property-name lists: the CONTPAQi
 * configuration of this machine, branch and system, and a CFDI issuer of the branch. mostrar and
 * leer copy values between an entity and its boxes by reflection, matching each box to the
 * property with the same name. Load re-reads the configuration and always shows a blank issuer.
 * Saving the configuration reloads it, while saving the issuer writes the resulting idEmisor back
 * to its box.
 */
using Common.Cache;
using Common.Contpaqi;
using Common.FacturacionCommon;
using Domain.Models;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Presentation.Formularios
{
    /// <summary>
    /// The CONTPAQi configuration of this machine and branch (read as the invoice screens read it)
    /// and the CFDI issuer of the branch: id 0 registers a new issuer, another id updates it.
    /// </summary>
    public class frmConfiguracionFacturasContpaq : Form
    {
        /// <summary>
        /// Each name must match a public property of ConfiguracionContpaqi exactly, since mostrar
        /// and leer look it up by this string; the order is the order of the rows.
        /// </summary>
        private static readonly string[] camposConfiguracion = { "SdkRutaEjecutables", "SdkSistema", "SdkUsuario", "SdkClave", "SdkRutaEmpresa", "SdkRutaReporte", "SdkRutaComprobantes", "sistemaOrigen", "codigoConcepto", "serie", "passwordEmisor", "tipo", "url", "idEmpresaContpaq" };
        /// <summary>
        /// Same rule for CfdiEmisor; "serie" appears in both lists, which works because each list
        /// has its own dictionary.
        /// </summary>
        private static readonly string[] camposEmisor = { "idEmisor", "rfc", "nombre", "regimen", "version", "monedaDefault", "lugarExpedicionCp", "lugarExpedicion", "serie", "rutaComprobantes", "rutaCsdCer", "rutaCsdKey", "clavePrivada", "apiKey", "urlServicio" };
        /// <summary>
        /// Filled by agregarGrupo and keyed by property name; a name repeated within one list would
        /// make Dictionary.Add throw while the form is built.
        /// </summary>
        private readonly Dictionary<string, TextBox> txtConfiguracion = new Dictionary<string, TextBox>();
        private readonly Dictionary<string, TextBox> txtEmisor = new Dictionary<string, TextBox>();
        private CFDIComprobanteModelo cFDIComprobanteModelo = new CFDIComprobanteModelo();
        private ConfiguracionContpaqi configuracion;

        public frmConfiguracionFacturasContpaq()
        {
            InitializeComponent();
        }

        private void frmConfiguracionFacturasContpaq_Load(object sender, EventArgs e)
        {
            configuracion = cFDIComprobanteModelo.obtenerConfiguracionContpaqi(UsuarioLoginCache.sistema, Environment.MachineName, UsuarioLoginCache.sucursalActual.idSucursal);
            if (configuracion == null)
            {
                // With nothing saved, an empty configuration is shown and is later stored with the
                // session's machine, branch and system.
                configuracion = new ConfiguracionContpaqi();
            }
            mostrar(configuracion, txtConfiguracion);
            mostrar(new CfdiEmisor(), txtEmisor);
        }

        private void btnGuardarConfiguracion_Click(object sender, EventArgs e)
        {
            // leer writes into the loaded object, so properties outside the list keep their loaded
            // values; if it stops on a bad number, the fields before it are already changed in
            // memory but nothing is saved.
            if (!leer(configuracion, txtConfiguracion)) { return; }
            configuracion.maquina = Environment.MachineName;
            configuracion.idSucursal = UsuarioLoginCache.sucursalActual.idSucursal;
            configuracion.sistema = UsuarioLoginCache.sistema;
            configuracion.estatus = true;
            if (cFDIComprobanteModelo.guardarConfiguracionContpaq(configuracion) > 0)
            {
                Mensajes.alert("Se guardó la configuración", Text);
                frmConfiguracionFacturasContpaq_Load(sender, e);
            }
            else
            {
                Mensajes.alert("No se pudo guardar la configuración", Text);
            }
        }

        private void btnGuardarEmisor_Click(object sender, EventArgs e)
        {
            CfdiEmisor emisor = new CfdiEmisor();
            if (!leer(emisor, txtEmisor)) { return; }
            emisor.idSucursal = UsuarioLoginCache.sucursalActual.idSucursal;
            // Both creation and modification stamps get the current user and time on every save,
            // whether the issuer is new or updated.
            emisor.usuarioCreacion = emisor.usuarioModificacion = UsuarioLoginCache.username;
            emisor.fechaCreacion = emisor.fechaModificacion = DateTime.Now;
            if (cFDIComprobanteModelo.guardarEmisor(emisor) > 0)
            {
                // The box takes idEmisor as it is after guardarEmisor, so a later save of the same
                // boxes carries that id.
                txtEmisor["idEmisor"].Text = emisor.idEmisor.ToString();
                Mensajes.alert("Se guardó el emisor", Text);
            }
            else
            {
                Mensajes.alert("No se pudo guardar el emisor", Text);
            }
        }

        private static void mostrar(object entidad, Dictionary<string, TextBox> campos)
        {
            foreach (KeyValuePair<string, TextBox> campo in campos)
            {
                // Convert.ToString turns a null property value into an empty string, so unset
                // values show as blank boxes.
                campo.Value.Text = Convert.ToString(entidad.GetType().GetProperty(campo.Key).GetValue(entidad));
            }
        }

        private bool leer(object entidad, Dictionary<string, TextBox> campos)
        {
            foreach (KeyValuePair<string, TextBox> campo in campos)
            {
                var propiedad = entidad.GetType().GetProperty(campo.Key);
                int numero = 0;
                // Only int properties are parsed; every other property receives the trimmed text.
                // Example: "12 " gives 12, while "" or "1.5" alerts with the field name, focuses
                // the box and returns false.
                if (propiedad.PropertyType == typeof(int))
                {
                    if (!int.TryParse(campo.Value.Text.Trim(), out numero)) { Mensajes.alert(string.Format("Favor de especificar un número en [{0}]", campo.Key), Text); campo.Value.Select(); return false; }
                    propiedad.SetValue(entidad, numero);
                }
                else
                {
                    propiedad.SetValue(entidad, campo.Value.Text.Trim());
                }
            }
            return true;
        }

        private GroupBox agregarGrupo(string nombre, string texto, int x, string[] nombres, Dictionary<string, TextBox> campos, string nombreBoton, EventHandler clic)
        {
            // Height is a 40 margin, 30 per row and 40 for the button: 14 configuration fields
            // give 500 and 15 issuer fields give 530, both inside the 560-high client area.
            GroupBox grupo = new GroupBox { Name = nombre, Text = texto, Location = new Point(x, 12), Size = new Size(430, 40 + nombres.Length * 30 + 40) };
            for (int i = 0; i < nombres.Length; i++)
            {
                grupo.Controls.Add(new Label { Name = "lbl" + nombre + nombres[i], Text = nombres[i], Location = new Point(10, 25 + i * 30), Size = new Size(140, 23), TextAlign = ContentAlignment.MiddleLeft });
                TextBox caja = new TextBox { Name = "txt" + nombre + nombres[i], Location = new Point(155, 25 + i * 30), Size = new Size(260, 23) };
                grupo.Controls.Add(caja);
                campos.Add(nombres[i], caja);
            }
            Button boton = new Button { Name = nombreBoton, Text = "&Guardar", Location = new Point(315, 30 + nombres.Length * 30), Size = new Size(100, 28), UseVisualStyleBackColor = true };
            boton.Click += clic;
            grupo.Controls.Add(boton);
            Controls.Add(grupo);
            return grupo;
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            agregarGrupo("Configuracion", "Configuración CONTPAQi de este equipo", 12, camposConfiguracion, txtConfiguracion, "btnGuardarConfiguracion", this.btnGuardarConfiguracion_Click);
            agregarGrupo("Emisor", "Emisor CFDI de la sucursal (id 0: nuevo)", 454, camposEmisor, txtEmisor, "btnGuardarEmisor", this.btnGuardarEmisor_Click);
            // 
            // frmConfiguracionFacturasContpaq
            // 
            this.ClientSize = new Size(896, 560);
            this.Load += new EventHandler(this.frmConfiguracionFacturasContpaq_Load);
            this.Name = "frmConfiguracionFacturasContpaq";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Configuración de Facturas Contpaq";
            this.ResumeLayout(false);
        }
    }
}
