/*
 * Lets the user pick fiscal documents of a remisión and e-mail them. inicializar fills in the
 * address, checks every given document and then blocks in ShowDialog. The send button turns each
 * checked item into its .xml and .pdf paths under the branch's comprobantes folder and mails them.
 * The window closes only when the send reports success.
 */
using Common.Cache;
using Domain.Models;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Presentation.Formularios
{
    /// <summary>
    /// Fiscal documents of a remisión, sent by e-mail to the given address.
    /// </summary>
    public class frmDocumentosRemision : Form
    {
        private TextBox txtCorreo;
        private Button btnEnviar;
        private CheckedListBox lstDocumentos;
        /// <summary>
        /// Remisión number kept from inicializar for the title and the mail subject.
        /// </summary>
        private int consecutivo;

        public frmDocumentosRemision()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Must be used instead of Show, because it loads the data before opening the window
        /// modally.
        /// </summary>
        public void inicializar(int consecutivo, List<string> comprobantes, string correo, IWin32Window owner)
        {
            this.consecutivo = consecutivo;
            Text = string.Format("Documentos de la Remisión [{0}]", consecutivo);
            txtCorreo.Text = correo;
            foreach (string comprobante in comprobantes) { lstDocumentos.Items.Add(comprobante, true); }
            ShowDialog(owner);
        }

        private void btnEnviar_Click(object sender, EventArgs e)
        {
            string rutaComprobantes = new CatalogosFacturacionModelo().emisorCfdi(UsuarioLoginCache.sucursalActual.idSucursal).rutaComprobantes;
            // Each checked entry is appended straight onto rutaComprobantes with no separator
            // added, so two checked items give four files.
            List<string> archivos = lstDocumentos.CheckedItems.Cast<string>().SelectMany(uuid => new[] { rutaComprobantes + uuid + ".xml", rutaComprobantes + uuid + ".pdf" }).ToList();
            // With nothing checked or a blank address, this shows an alert and sends nothing.
            if (archivos.Count == 0 || txtCorreo.Text.Trim().Length == 0) { Mensajes.alert("Favor de seleccionar los documentos y el correo", Text); return; }
            Cursor.Current = Cursors.WaitCursor;
            bool enviado = Common.Utils.Utils.enviarCorreo(string.Format("Comprobantes de la remisión {0}", consecutivo), "Se anexan los comprobantes fiscales.", txtCorreo.Text.Trim(), archivos, new ConfiguracionModelo().configuracionCorreo("001"), true, false, false);
            Cursor.Current = Cursors.Default;
            // On failure the window stays open with the same selection, so the user can send
            // again.
            if (enviado) { Close(); }
        }

        private void InitializeComponent()
        {
            this.txtCorreo = new TextBox();
            this.btnEnviar = new Button();
            this.lstDocumentos = new CheckedListBox();
            this.SuspendLayout();
            // 
            // txtCorreo
            // 
            this.txtCorreo.Location = new Point(12, 14);
            this.txtCorreo.Name = "txtCorreo";
            this.txtCorreo.Size = new Size(470, 23);
            this.txtCorreo.TabIndex = 0;
            // 
            // btnEnviar
            // 
            this.btnEnviar.Location = new Point(488, 12);
            this.btnEnviar.Name = "btnEnviar";
            this.btnEnviar.Size = new Size(100, 28);
            this.btnEnviar.TabIndex = 1;
            this.btnEnviar.Text = "&Enviar";
            this.btnEnviar.UseVisualStyleBackColor = true;
            this.btnEnviar.Click += new EventHandler(this.btnEnviar_Click);
            // 
            // lstDocumentos
            // 
            this.lstDocumentos.Location = new Point(12, 48);
            this.lstDocumentos.Name = "lstDocumentos";
            this.lstDocumentos.Size = new Size(576, 290);
            this.lstDocumentos.TabIndex = 2;
            this.lstDocumentos.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            // 
            // frmDocumentosRemision
            // 
            this.ClientSize = new Size(600, 350);
            this.Controls.Add(this.lstDocumentos);
            this.Controls.Add(this.btnEnviar);
            this.Controls.Add(this.txtCorreo);
            this.Name = "frmDocumentosRemision";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Documentos de la Remisión";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
