/*
 * Looks up a scaffold rental by the number typed in txtConsecutivo, shows its total and product
 * lines, and lets the user pay or print it. The renta field holds the last rental found and gates
 * paying and printing. buscar runs again after paying so the grid and total reflect the payment.
 * Callers can fill txtConsecutivo and set vieneDePresupuestos before showing the form so the
 * search runs on load.
 */
using Common.Cache;
using Common.Entities;
using Common.Objetos;
using Common.Utils;
using Domain.Models;
using Presentation.Informes;
using Presentation.Reportes;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Presentation.Formularios
{
    /// <summary>
    /// Scaffold rental: looks a rental up by its consecutivo (set by the payments board, which also
    /// sets vieneDePresupuestos), pays it through frmPagar and prints it in the remission layout.
    /// </summary>
    public class frmAndamios : Form
    {
        public TextBox txtConsecutivo;
        private Button btnBuscar;
        private Button btnPagar;
        private Button btnImprimir;
        private Label lblTotal;
        private DataGridView dgvProductos;
        /// <summary>
        /// When true before the form loads, frmAndamios_Load searches at once with the preset
        /// txtConsecutivo.
        /// </summary>
        public bool vieneDePresupuestos;
        /// <summary>
        /// The last rental found by buscar; it becomes null when a search finds nothing, but stays
        /// unchanged when the text is not a number.
        /// </summary>
        private Renta renta;

        public frmAndamios()
        {
            InitializeComponent();
        }

        private void frmAndamios_Load(object sender, EventArgs e)
        {
            if (vieneDePresupuestos) { buscar(); }
        }

        private void buscar()
        {
            int consecutivo = 0;
            // Non-numeric input returns silently and keeps the previous rental and grid.
            if (!int.TryParse(txtConsecutivo.Text.Trim(), out consecutivo)) { return; }
            renta = new RentaModelo().buscar(new RentaDTO { consecutivo = consecutivo });
            // A miss clears the grid but leaves lblTotal unchanged.
            if (renta == null) { Mensajes.alert("No se encontró la renta", Text); dgvProductos.DataSource = null; return; }
            lblTotal.Text = renta.total.ToString("N2");
            dgvProductos.DataSource = renta.productosRenta;
        }

        private void btnBuscar_Click(object sender, EventArgs e)
        {
            buscar();
        }

        private void btnPagar_Click(object sender, EventArgs e)
        {
            if (renta == null) { return; }
            // frmPagar is disposed after its modal use, and the search is then repeated to reload
            // the rental.
            using (frmPagar frmPagar = new frmPagar()) { frmPagar.pagar(renta, null, this); }
            buscar();
        }

        private void btnImprimir_Click(object sender, EventArgs e)
        {
            if (renta == null) { Mensajes.alert("Favor de buscar la renta", Text); return; }
            // The client is refreshed from storage; the existing one is kept when the lookup
            // returns null.
            renta.cliente = new ClienteModelo().clientePorId(renta.cliente.idCliente) ?? renta.cliente;
            Persona persona = renta.cliente.persona == null ? null : new PersonaModelo().personaPorId(renta.cliente.persona.idPersona);
            string cliente = persona == null ? "" : string.Format("{0} {1} {2}", persona.nombre, persona.apellidoPaterno, persona.apellidoMaterno);
            Domicilio domicilio = new DomicilioModelo().domicilioPorId(renta.domicilio.idDomicilio);
            // For example, calle Hidalgo, numero 12, colonia Centro, municipio Tula and CP 42800
            // give "Hidalgo #12, Centro, Tula, 42800". A null domicile leaves the address empty,
            // and through ?. the cross streets and references as well.
            string direccion = domicilio == null ? "" : string.Format("{0} #{1}, {2}, {3}, {4}", domicilio.calle, domicilio.numero, domicilio.colonia.descripcion, domicilio.municipio.descripcion, domicilio.colonia.codigoPostal);
            ImpresionReporte.imprimir(new ImpresionRemision(), Impresiones.informacionRemision(renta, "ANDAMIO", cliente, direccion, domicilio?.entrecalles ?? "", domicilio?.referencias ?? "", false, "", false, null, UsuarioLoginCache.impresionSucursal, domicilio), Text);
        }

        private void InitializeComponent()
        {
            this.txtConsecutivo = new TextBox();
            this.btnBuscar = new Button();
            this.btnPagar = new Button();
            this.btnImprimir = new Button();
            this.lblTotal = new Label();
            this.dgvProductos = new DataGridView();
            this.SuspendLayout();
            // 
            // txtConsecutivo
            // 
            this.txtConsecutivo.Location = new Point(12, 14);
            this.txtConsecutivo.Name = "txtConsecutivo";
            this.txtConsecutivo.Size = new Size(120, 23);
            this.txtConsecutivo.TabIndex = 0;
            // 
            // btnBuscar
            // 
            this.btnBuscar.Location = new Point(140, 12);
            this.btnBuscar.Name = "btnBuscar";
            this.btnBuscar.Size = new Size(100, 28);
            this.btnBuscar.TabIndex = 1;
            this.btnBuscar.Text = "&Buscar";
            this.btnBuscar.UseVisualStyleBackColor = true;
            this.btnBuscar.Click += new EventHandler(this.btnBuscar_Click);
            // 
            // btnPagar
            // 
            this.btnPagar.Location = new Point(246, 12);
            this.btnPagar.Name = "btnPagar";
            this.btnPagar.Size = new Size(100, 28);
            this.btnPagar.TabIndex = 2;
            this.btnPagar.Text = "&Pagar";
            this.btnPagar.UseVisualStyleBackColor = true;
            this.btnPagar.Click += new EventHandler(this.btnPagar_Click);
            // 
            // btnImprimir
            // 
            this.btnImprimir.Location = new Point(352, 12);
            this.btnImprimir.Name = "btnImprimir";
            this.btnImprimir.Size = new Size(100, 28);
            this.btnImprimir.TabIndex = 3;
            this.btnImprimir.Text = "&Imprimir";
            this.btnImprimir.UseVisualStyleBackColor = true;
            this.btnImprimir.Click += new EventHandler(this.btnImprimir_Click);
            // 
            // lblTotal
            // 
            this.lblTotal.Location = new Point(588, 12);
            this.lblTotal.Name = "lblTotal";
            this.lblTotal.Size = new Size(200, 28);
            this.lblTotal.TabIndex = 4;
            this.lblTotal.Text = "0.00";
            this.lblTotal.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.lblTotal.TextAlign = ContentAlignment.MiddleRight;
            // 
            // dgvProductos
            // 
            this.dgvProductos.Location = new Point(12, 48);
            this.dgvProductos.Name = "dgvProductos";
            this.dgvProductos.Size = new Size(776, 390);
            this.dgvProductos.TabIndex = 5;
            this.dgvProductos.AllowUserToAddRows = false;
            this.dgvProductos.AllowUserToDeleteRows = false;
            this.dgvProductos.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.dgvProductos.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgvProductos.MultiSelect = false;
            this.dgvProductos.ReadOnly = true;
            // 
            // frmAndamios
            // 
            this.ClientSize = new Size(800, 450);
            this.Controls.Add(this.dgvProductos);
            this.Controls.Add(this.lblTotal);
            this.Controls.Add(this.btnImprimir);
            this.Controls.Add(this.btnPagar);
            this.Controls.Add(this.btnBuscar);
            this.Controls.Add(this.txtConsecutivo);
            this.Load += new EventHandler(this.frmAndamios_Load);
            this.AcceptButton = this.btnBuscar;
            this.Name = "frmAndamios";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Renta de Andamios";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
