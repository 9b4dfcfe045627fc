/*
 * Lists the fiscal documents linked to a remisión and opens frmFacturacion to invoice it.
 * inicializar stores the remisión, loads the list and opens the window modally. After
 * frmFacturacion's inicializar returns, the list is reloaded so a new document can appear.
 */
using Common.Entities;
using Common.ValueObjects;
using Domain.Models;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Presentation.Formularios
{
    /// <summary>
    /// Fiscal documents of a remisión; invoicing opens frmFacturacion.
    /// </summary>
    public class frmFacturacionContpaqi : Form
    {
        private Button btnFacturar;
        private ListBox lstComprobantes;
        private Remision remision;

        public frmFacturacionContpaqi()
        {
            InitializeComponent();
        }

        public void inicializar(Remision remision, IWin32Window owner)
        {
            this.remision = remision;
            Text = string.Format("Facturación de la Remisión [{0}]", remision.consecutivo);
            cargarComprobantes();
            ShowDialog(owner);
        }

        private void cargarComprobantes()
        {
            // The list is cleared first so a reload never duplicates entries. A null result leaves
            // the list empty.
            lstComprobantes.Items.Clear();
            var comprobantes = new CFDIComprobanteModelo().comprobanteElemento(remision.idRemision, TipoElemento.Remision);
            if (comprobantes != null) { foreach (string comprobante in comprobantes) { lstComprobantes.Items.Add(comprobante); } }
        }

        private void btnFacturar_Click(object sender, EventArgs e)
        {
            new frmFacturacion().inicializar(remision, this);
            // The reload uses the same stored remisión, so any document created while invoicing is
            // picked up.
            cargarComprobantes();
        }

        private void InitializeComponent()
        {
            this.btnFacturar = new Button();
            this.lstComprobantes = new ListBox();
            this.SuspendLayout();
            // 
            // btnFacturar
            // 
            this.btnFacturar.Location = new Point(488, 12);
            this.btnFacturar.Name = "btnFacturar";
            this.btnFacturar.Size = new Size(100, 28);
            this.btnFacturar.TabIndex = 0;
            this.btnFacturar.Text = "&Facturar";
            this.btnFacturar.UseVisualStyleBackColor = true;
            this.btnFacturar.Click += new EventHandler(this.btnFacturar_Click);
            // 
            // lstComprobantes
            // 
            this.lstComprobantes.Location = new Point(12, 48);
            this.lstComprobantes.Name = "lstComprobantes";
            this.lstComprobantes.Size = new Size(576, 290);
            this.lstComprobantes.TabIndex = 1;
            this.lstComprobantes.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            // 
            // frmFacturacionContpaqi
            // 
            this.ClientSize = new Size(600, 350);
            this.Controls.Add(this.lstComprobantes);
            this.Controls.Add(this.btnFacturar);
            this.Name = "frmFacturacionContpaqi";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Facturación";
            this.ResumeLayout(false);
        }
    }
}
