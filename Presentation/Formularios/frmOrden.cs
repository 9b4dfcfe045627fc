/*
 * Shows the products of an order in one read-only grid: either the list the caller assigns before
 * the form loads, or the lines of a saved order looked up by consecutive in the current branch. A
 * successful lookup keeps the order in the orden field, which printing needs, so printing before
 * any lookup only shows an alert. For a purchase order, printing adds the supplier's name and
 * street address; for other orders it adds a branch description. It then passes these and a status
 * label to the order print layout.
 */
using Common.Cache;
using Common.Entities;
using Common.Utils;
using Common.ValueObjects;
using Presentation.Informes;
using Presentation.Reportes;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Domain.Models;

namespace Presentation.Formularios
{
    /// <summary>
    /// Purchase or transfer order of the products the main window hands over (listaProductos) for the
    /// order type it sets (tipoOrden); an order of that type already saved in the branch is found by
    /// its consecutive and printed.
    /// </summary>
    public class frmOrden : Form
    {
        private TextBox txtConsecutivo;
        private Button btnBuscar;
        private Button btnImprimir;
        /// <summary>
        /// Set by each lookup in btnBuscar_Click and null until the first one succeeds;
        /// btnImprimir_Click refuses to print while it is null.
        /// </summary>
        private Orden orden;
        private DataGridView dgvProductos;
        /// <summary>
        /// Both public fields must be assigned after construction and before the form is shown,
        /// because frmOrden_Load reads them.
        /// </summary>
        public List<ProductoVenta> listaProductos;
        public TipoOrden tipoOrden;

        public frmOrden()
        {
            InitializeComponent();
        }

        private void frmOrden_Load(object sender, EventArgs e)
        {
            Text = string.Format("Orden [{0}]", tipoOrden);
            // When no list was handed over, the grid stays empty until a lookup fills it.
            if (listaProductos != null)
            {
                // Projects into anonymous rows so the grid shows only four columns, with
                // cantidadVenta and precioCompra renamed to cantidad and precio.
                dgvProductos.DataSource = listaProductos.Select(p => new { p.codigoInterno, p.descripcion, cantidad = p.cantidadVenta, precio = p.precioCompra }).ToList();
            }
        }

        private void btnBuscar_Click(object sender, EventArgs e)
        {
            int consecutivo = 0;
            // Blank or non-numeric text stops here before any query, but a typed 0 parses and is
            // searched.
            if (!int.TryParse(txtConsecutivo.Text.Trim(), out consecutivo)) { Mensajes.alert("Favor de especificar el consecutivo", Text); return; }
            // The lookup passes the branch from the login cache and this form's tipoOrden along
            // with the consecutive.
            orden = new OrdenModelo().buscarOrden(UsuarioLoginCache.sucursalActual.idSucursal, consecutivo, tipoOrden);
            // A failed lookup has already set orden to null, so printing is blocked, while the
            // grid keeps the rows it showed before.
            if (orden == null) { Mensajes.alert("No se encontró la orden", Text); return; }
            // The format {1:00000} pads the consecutive to five digits, so 42 shows as 00042.
            Text = string.Format("Orden [{0}] {1:00000}", orden.tipoOrden, orden.consecutivo);
            // A saved order shows requested and supplied quantities as two columns, instead of the
            // single cantidad column used for a handed-over list.
            dgvProductos.DataSource = orden.productosOrden.Select(p => new { p.codigoInterno, p.descripcion, p.cantidadSolicitada, p.cantidadSurtida, precio = p.precioCompraOrden }).ToList();
        }

        /// <summary>
        /// The supplier of a purchase order, or the branch of a transfer order, and the status as
        /// reporteOrdenes names them.
        /// </summary>
        private void btnImprimir_Click(object sender, EventArgs e)
        {
            if (orden == null) { Mensajes.alert("Favor de buscar la orden", Text); return; }
            string proveedor = "", direccion = "";
            // Only COMPRA takes the supplier lookup; every other type reads the proveedor id as a
            // branch id.
            if (orden.tipoOrden == TipoOrden.COMPRA)
            {
                Proveedor datos = new ProveedorModelo().proveedorPorId(orden.proveedor.idProveedor);
                // The ?. operators yield null when the supplier or its address list is missing,
                // and only the first address is used.
                Domicilio domicilio = datos?.persona.domicilios?.FirstOrDefault();
                proveedor = datos == null ? "" : string.Format("{0} {1} {2}", datos.persona.nombre, datos.persona.apellidoPaterno, datos.persona.apellidoMaterno);
                direccion = domicilio == null ? "" : string.Format("{0} {1}", domicilio.calle, domicilio.numero);
            }
            else
            {
                // A branch that is not found leaves only the prefix "Sucursal: ", and direccion
                // stays empty.
                proveedor = "Sucursal: " + new SucursalModelo().sucursalPorId(orden.proveedor.idProveedor)?.descripcion;
            }
            // The label is chosen by the enum's integer value, 0 Emitida through 4 Cancelada; any
            // other value gets null from ElementAtOrDefault and prints as empty text.
            string estatus = new[] { "Emitida", "Parcial", "Surtida", "Descontinuada", "Cancelada" }.ElementAtOrDefault((int)orden.estatus) ?? "";
            // The delivery date is passed already formatted in the machine's short-date culture.
            ImpresionReporte.imprimir(new ImpresionOrden(), Impresiones.informacionOrden(orden, proveedor, direccion, orden.fechaEntrega.ToShortDateString(), estatus), Text);
        }

        private void InitializeComponent()
        {
            this.txtConsecutivo = new TextBox { Name = "txtConsecutivo", Location = new Point(12, 14), Size = new Size(100, 23), TabIndex = 0 };
            this.btnBuscar = new Button { Name = "btnBuscar", Location = new Point(118, 12), Size = new Size(100, 28), TabIndex = 1, Text = "&Buscar", UseVisualStyleBackColor = true };
            this.btnBuscar.Click += new EventHandler(this.btnBuscar_Click);
            this.btnImprimir = new Button { Name = "btnImprimir", Location = new Point(224, 12), Size = new Size(100, 28), TabIndex = 2, Text = "&Imprimir", UseVisualStyleBackColor = true };
            this.btnImprimir.Click += new EventHandler(this.btnImprimir_Click);
            this.dgvProductos = new DataGridView();
            this.SuspendLayout();
            // 
            // dgvProductos
            // 
            this.dgvProductos.Location = new Point(12, 48);
            this.dgvProductos.Name = "dgvProductos";
            this.dgvProductos.Size = new Size(776, 390);
            this.dgvProductos.TabIndex = 3;
            this.dgvProductos.AllowUserToAddRows = false;
            this.dgvProductos.AllowUserToDeleteRows = false;
            this.dgvProductos.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.dgvProductos.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgvProductos.MultiSelect = false;
            this.dgvProductos.ReadOnly = true;
            // 
            // frmOrden
            // 
            this.ClientSize = new Size(800, 450);
            this.Controls.Add(this.dgvProductos);
            this.Controls.Add(this.btnImprimir);
            this.Controls.Add(this.btnBuscar);
            this.Controls.Add(this.txtConsecutivo);
            this.Load += new EventHandler(this.frmOrden_Load);
            this.Name = "frmOrden";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Orden";
            this.ResumeLayout(false);
        }
    }
}
