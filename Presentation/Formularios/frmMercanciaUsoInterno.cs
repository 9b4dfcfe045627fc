/*
 * Records goods taken for internal use: who asks, authorises and hands them over, a reason, and
 * lines picked in frmMercanciaAdquisicion. Guardar validates and saves through UsoInternoModelo,
 * shows the returned folio and prints a ticket; Buscar loads a saved folio into the same fields so
 * Reimprimir can print it again; Nuevo resets everything. usoInterno holds the last saved or found
 * record and is what both printing paths use.
 */
using Common.Cache;
using Common.Entities;
using Domain.Models;
using Presentation.Informes;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Presentation.Formularios
{
    /// <summary>
    /// Mercancía de Uso Interno: goods taken for the branch's own use (who asks, authorises and hands
    /// them over, the products picked in frmMercanciaAdquisicion), saved under the next folio and
    /// printed on the ticket printer; a saved folio is found again to reprint it.
    /// </summary>
    public class frmMercanciaUsoInterno : frmDialogo
    {
        private TextBox txtSolicita;
        private TextBox txtAutoriza;
        private TextBox txtEntrega;
        private TextBox txtComentarios;
        private Button btnProductos;
        private TextBox txtFolio;
        private Button btnGuardar;
        private List<ProductoConsumo> productos = new List<ProductoConsumo>();
        /// <summary>
        /// Set by Guardar or Buscar and cleared by Nuevo.
        /// </summary>
        private UsoInterno usoInterno;
        private UsoInternoModelo usoInternoModelo = new UsoInternoModelo();

        public frmMercanciaUsoInterno() : base("Mercancía de Uso Interno", 420, 300)
        {
            InitializeComponent();
        }

        private void btnProductos_Click(object sender, EventArgs e)
        {
            // The current lines are passed in so the dialog opens with them; a cancelled dialog
            // returns null and they are kept.
            List<ProductoConsumo> seleccion = new frmMercanciaAdquisicion().agregarProductos(productos, "USO INTERNO", this);
            if (seleccion == null) return;
            productos = seleccion;
            btnProductos.Text = string.Format("&Productos ({0})", productos.Count);
        }

        private void btnGuardar_Click(object sender, EventArgs e)
        {
            if (txtSolicita.Text.Trim().Length == 0 || txtAutoriza.Text.Trim().Length == 0 || txtEntrega.Text.Trim().Length == 0) { Mensajes.alert("Favor de especificar quién solicita, autoriza y entrega", Text); return; }
            if (productos.Count == 0) { Mensajes.alert("Favor de agregar la mercancía", Text); return; }
            // The printer is looked up before saving because estatus records whether one was
            // configured: 1 with a ticket printer, 0 without.
            ConfiguracionImpresoras impresora = impresoraTicket();
            usoInterno = usoInternoModelo.guardar(new UsoInterno
            {
                solicita = txtSolicita.Text.Trim().ToUpper(),
                autoriza = txtAutoriza.Text.Trim().ToUpper(),
                entrega = txtEntrega.Text.Trim().ToUpper(),
                comentarios = txtComentarios.Text.Trim().ToUpper(),
                estatus = impresora != null ? 1 : 0,
                fechaCreacion = DateTime.Now,
                productosUsoInterno = productos.Select(p => new ProductoUsoInterno { codigoInterno = p.codigoInterno, descripcion = p.descripcion, cantidad = p.cantidad }).ToList()
            });
            txtFolio.Text = usoInterno.consecutivo.ToString();
            // Disabled so the same entry is not saved again; Nuevo enables it.
            btnGuardar.Enabled = false;
            imprimir(impresora, false);
            // The folio is shown padded to five digits, 42 as 00042.
            Mensajes.alert("Mercancía de uso interno guardada con el folio " + usoInterno.consecutivo.ToString("00000"), Text);
        }

        private void btnBuscar_Click(object sender, EventArgs e)
        {
            int folio = 0;
            // The folio is read from txtFolio, the same box Guardar fills.
            if (!int.TryParse(txtFolio.Text.Trim(), out folio)) { Mensajes.alert("Favor de especificar el folio", Text); return; }
            UsoInterno encontrado = usoInternoModelo.buscar(folio);
            if (encontrado == null) { Mensajes.alert("No se encontró el folio", Text); return; }
            usoInterno = encontrado;
            txtSolicita.Text = usoInterno.solicita;
            txtAutoriza.Text = usoInterno.autoriza;
            txtEntrega.Text = usoInterno.entrega;
            txtComentarios.Text = usoInterno.comentarios;
            // The stored lines only carry code, description and quantity, so price and amount are
            // not filled.
            productos = usoInterno.productosUsoInterno.Select(p => new ProductoConsumo { codigoInterno = p.codigoInterno, descripcion = p.descripcion, cantidad = p.cantidad }).ToList();
            btnProductos.Text = string.Format("&Productos ({0})", productos.Count);
            // Disabled so a loaded folio is not saved again as a new one.
            btnGuardar.Enabled = false;
        }

        private void btnReimprimir_Click(object sender, EventArgs e)
        {
            if (usoInterno == null) { Mensajes.alert("Favor de buscar el folio a reimprimir", Text); return; }
            // Reprints pass true for vieneDeBoton; the first print after saving passes false.
            imprimir(impresoraTicket(), true);
        }

        private void btnNuevo_Click(object sender, EventArgs e)
        {
            // Clears each TextBox among the form's direct controls.
            foreach (TextBox texto in Controls.OfType<TextBox>()) texto.Clear();
            productos = new List<ProductoConsumo>();
            btnProductos.Text = "&Productos (0)";
            usoInterno = null;
            btnGuardar.Enabled = true;
            txtSolicita.Select();
        }

        private ConfiguracionImpresoras impresoraTicket()
        {
            // Takes the first printer set up for "impresoraTicket" in the signed-in user's cache,
            // or null if none.
            return UsuarioLoginCache.impresoras.Where(i => i.elementoImpresion.Equals("impresoraTicket")).FirstOrDefault();
        }

        private void imprimir(ConfiguracionImpresoras impresora, bool vieneDeBoton)
        {
            if (impresora != null)
            {
                ImpresionTicket.impresionUsoInterno(impresora, usoInterno, vieneDeBoton);
            }
            else
            {
                // Without a ticket printer nothing prints; a save has already been stored by then.
                Mensajes.alert("No se ha configurado una impresora para los tickets, favor de validar.", Text);
            }
        }

        private void InitializeComponent()
        {
            agregarEtiqueta("lblSolicita", "Solicita");
            this.txtSolicita = agregarCampo(new TextBox { Name = "txtSolicita" }, 130, 270);
            agregarEtiqueta("lblAutoriza", "Autoriza");
            this.txtAutoriza = agregarCampo(new TextBox { Name = "txtAutoriza" }, 130, 270);
            agregarEtiqueta("lblEntrega", "Entrega");
            this.txtEntrega = agregarCampo(new TextBox { Name = "txtEntrega" }, 130, 270);
            agregarEtiqueta("lblComentarios", "Motivo");
            this.txtComentarios = agregarCampo(new TextBox { Name = "txtComentarios" }, 130, 270);
            agregarEtiqueta("lblProductos", "Mercancía");
            this.btnProductos = agregarCampo(new Button { Name = "btnProductos", Text = "&Productos (0)", UseVisualStyleBackColor = true }, 130, 150);
            this.btnProductos.Click += this.btnProductos_Click;
            agregarEtiqueta("lblFolio", "Folio");
            this.txtFolio = agregarCampo(new TextBox { Name = "txtFolio" }, 130, 120);
            agregarBoton("btnBuscar", "&Buscar", 260, 193, this.btnBuscar_Click);
            this.btnGuardar = agregarBoton("btnGuardar", "&Guardar", 80, 250, this.btnGuardar_Click);
            agregarBoton("btnReimprimir", "&Reimprimir", 190, 250, this.btnReimprimir_Click);
            agregarBoton("btnNuevo", "&Nuevo", 300, 250, this.btnNuevo_Click);
        }
    }
}
