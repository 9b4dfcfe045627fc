/*
 * Lets the user choose a classification period and a location, fetches the matching report table
 * for the current branch, and exports it to Excel or shows an alert when there is nothing to
 * export. On Load the period and location combos are filled. Each button then reads the selected
 * value from one combo, builds a request with the branch id and calls a report model. Every
 * handler reuses the one reporteModelo field, so any value set on it stays there for the next
 * click. The combos must be bound before a button is pressed, because the handlers parse
 * SelectedValue directly.
 */
using Common.Cache;
using Common.Entities;
using Common.Objetos;
using Common.Utils;
using Common.ValueObjects;
using Domain.Models;
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Presentation.Formularios
{
    /// <summary>
    /// This form exports inventory reports for the current branch to Excel. Period-based reports
    /// read cboProcesos, and the location-based reports read cboUbicacion.
    /// </summary>
    public class frmListaProductos : Form
    {
        private Button btnListaProductos;
        private Button btnMaximosMinimos;
        private Button btnCalculadorCompras;
        private GroupBox gbClasificacion;
        /// <summary>
        /// DropDownList style limits the user to bound items. Its SelectedValue is
        /// idCalendarioClasificacion, which the period handlers parse as an int.
        /// </summary>
        private ComboBox cboProcesos;
        private Label label2;
        private Button btnProductosAyB;
        private GroupBox groupBox1;
        private Label lblUbicacion;
        /// <summary>
        /// SelectedValue is idUbicacion, which the location-based handlers parse as a long and send
        /// as the report's location filter.
        /// </summary>
        private ComboBox cboUbicacion;
        private Button btnProductosRefrenciados;
        private Button btnValorInventario;
        private Button btnCatalogoParaContpaq;
        private Button btnActualizarProductos;
        /// <summary>
        /// One instance is created with the form and lives as long as it does. Values set on it,
        /// such as tipoConexion, carry over from one button click to the next.
        /// </summary>
        ReporteModelo reporteModelo = new ReporteModelo();
        /// <summary>
        /// It stays null unless something assigns it, and Dispose checks for null before disposing
        /// it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        public frmListaProductos()
        {
            // Only the controls are built here. Both combos stay empty until the Load event runs.
            InitializeComponent();
        }

        /// <summary>
        /// Layout is suspended on both group boxes and the form while controls are positioned and
        /// added, then resumed at the end. Button images and the icon come from this form's
        /// resource file. Every Click handler and the Load handler are wired here.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmListaProductos));
            this.btnListaProductos = new System.Windows.Forms.Button();
            this.btnMaximosMinimos = new System.Windows.Forms.Button();
            this.btnCalculadorCompras = new System.Windows.Forms.Button();
            this.btnActualizarProductos = new System.Windows.Forms.Button();
            this.gbClasificacion = new System.Windows.Forms.GroupBox();
            this.btnProductosAyB = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.cboProcesos = new System.Windows.Forms.ComboBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btnCatalogoParaContpaq = new System.Windows.Forms.Button();
            this.btnValorInventario = new System.Windows.Forms.Button();
            this.btnProductosRefrenciados = new System.Windows.Forms.Button();
            this.lblUbicacion = new System.Windows.Forms.Label();
            this.cboUbicacion = new System.Windows.Forms.ComboBox();
            this.gbClasificacion.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnListaProductos
            // 
            this.btnListaProductos.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnListaProductos.Font = new System.Drawing.Font("Arial Black", 10F, System.Drawing.FontStyle.Bold);
            this.btnListaProductos.Image = ((System.Drawing.Image)(resources.GetObject("btnListaProductos.Image")));
            this.btnListaProductos.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnListaProductos.Location = new System.Drawing.Point(275, 15);
            this.btnListaProductos.Name = "btnListaProductos";
            this.btnListaProductos.Size = new System.Drawing.Size(127, 71);
            this.btnListaProductos.TabIndex = 38;
            this.btnListaProductos.Text = "Lista Productos";
            this.btnListaProductos.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnListaProductos.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnListaProductos.UseVisualStyleBackColor = true;
            this.btnListaProductos.Click += new System.EventHandler(this.btnListaProductos_Click);
            // 
            // btnMaximosMinimos
            // 
            this.btnMaximosMinimos.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnMaximosMinimos.Font = new System.Drawing.Font("Arial Black", 10F, System.Drawing.FontStyle.Bold);
            this.btnMaximosMinimos.Image = ((System.Drawing.Image)(resources.GetObject("btnMaximosMinimos.Image")));
            this.btnMaximosMinimos.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnMaximosMinimos.Location = new System.Drawing.Point(408, 17);
            this.btnMaximosMinimos.Name = "btnMaximosMinimos";
            this.btnMaximosMinimos.Size = new System.Drawing.Size(159, 54);
            this.btnMaximosMinimos.TabIndex = 39;
            this.btnMaximosMinimos.Text = "Máximos y Mínimos";
            this.btnMaximosMinimos.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnMaximosMinimos.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnMaximosMinimos.UseVisualStyleBackColor = true;
            this.btnMaximosMinimos.Click += new System.EventHandler(this.btnMaximosMinimos_Click);
            // 
            // btnCalculadorCompras
            // 
            this.btnCalculadorCompras.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCalculadorCompras.Font = new System.Drawing.Font("Arial Black", 10F, System.Drawing.FontStyle.Bold);
            this.btnCalculadorCompras.Image = ((System.Drawing.Image)(resources.GetObject("btnCalculadorCompras.Image")));
            this.btnCalculadorCompras.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCalculadorCompras.Location = new System.Drawing.Point(573, 17);
            this.btnCalculadorCompras.Name = "btnCalculadorCompras";
            this.btnCalculadorCompras.Size = new System.Drawing.Size(132, 54);
            this.btnCalculadorCompras.TabIndex = 40;
            this.btnCalculadorCompras.Text = "Calculador Compras";
            this.btnCalculadorCompras.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCalculadorCompras.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnCalculadorCompras.UseVisualStyleBackColor = true;
            this.btnCalculadorCompras.Click += new System.EventHandler(this.btnCalculadorCompras_Click);
            // 
            // btnActualizarProductos
            // 
            this.btnActualizarProductos.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnActualizarProductos.Font = new System.Drawing.Font("Arial Black", 10F, System.Drawing.FontStyle.Bold);
            this.btnActualizarProductos.Location = new System.Drawing.Point(711, 17);
            this.btnActualizarProductos.Name = "btnActualizarProductos";
            this.btnActualizarProductos.Size = new System.Drawing.Size(128, 54);
            this.btnActualizarProductos.TabIndex = 44;
            this.btnActualizarProductos.Text = "Actualizar Precios";
            this.btnActualizarProductos.UseVisualStyleBackColor = true;
            this.btnActualizarProductos.Click += new System.EventHandler(this.btnActualizarProductos_Click);
            // 
            // gbClasificacion
            // 
            this.gbClasificacion.Controls.Add(this.btnProductosAyB);
            this.gbClasificacion.Controls.Add(this.label2);
            this.gbClasificacion.Controls.Add(this.cboProcesos);
            this.gbClasificacion.Controls.Add(this.btnMaximosMinimos);
            this.gbClasificacion.Controls.Add(this.btnCalculadorCompras);
            this.gbClasificacion.Controls.Add(this.btnActualizarProductos);
            this.gbClasificacion.Location = new System.Drawing.Point(12, 6);
            this.gbClasificacion.Name = "gbClasificacion";
            this.gbClasificacion.Size = new System.Drawing.Size(843, 85);
            this.gbClasificacion.TabIndex = 41;
            this.gbClasificacion.TabStop = false;
            this.gbClasificacion.Text = "Clasificación de Productos";
            // 
            // btnProductosAyB
            // 
            this.btnProductosAyB.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnProductosAyB.Font = new System.Drawing.Font("Arial Black", 10F, System.Drawing.FontStyle.Bold);
            this.btnProductosAyB.Image = ((System.Drawing.Image)(resources.GetObject("btnProductosAyB.Image")));
            this.btnProductosAyB.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnProductosAyB.Location = new System.Drawing.Point(275, 17);
            this.btnProductosAyB.Name = "btnProductosAyB";
            this.btnProductosAyB.Size = new System.Drawing.Size(127, 54);
            this.btnProductosAyB.TabIndex = 43;
            this.btnProductosAyB.Text = "Productos A y B";
            this.btnProductosAyB.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnProductosAyB.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnProductosAyB.UseVisualStyleBackColor = true;
            this.btnProductosAyB.Click += new System.EventHandler(this.btnProductosAyB_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(2, 17);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(70, 20);
            this.label2.TabIndex = 42;
            this.label2.Text = "Periodo";
            // 
            // cboProcesos
            // 
            this.cboProcesos.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboProcesos.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboProcesos.FormattingEnabled = true;
            this.cboProcesos.Location = new System.Drawing.Point(6, 43);
            this.cboProcesos.Name = "cboProcesos";
            this.cboProcesos.Size = new System.Drawing.Size(263, 28);
            this.cboProcesos.TabIndex = 41;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.btnCatalogoParaContpaq);
            this.groupBox1.Controls.Add(this.btnValorInventario);
            this.groupBox1.Controls.Add(this.btnProductosRefrenciados);
            this.groupBox1.Controls.Add(this.lblUbicacion);
            this.groupBox1.Controls.Add(this.cboUbicacion);
            this.groupBox1.Controls.Add(this.btnListaProductos);
            this.groupBox1.Location = new System.Drawing.Point(12, 104);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(843, 97);
            this.groupBox1.TabIndex = 42;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Reportes Generales";
            // 
            // btnCatalogoParaContpaq
            // 
            this.btnCatalogoParaContpaq.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCatalogoParaContpaq.Font = new System.Drawing.Font("Arial Black", 10F, System.Drawing.FontStyle.Bold);
            this.btnCatalogoParaContpaq.Image = ((System.Drawing.Image)(resources.GetObject("btnCatalogoParaContpaq.Image")));
            this.btnCatalogoParaContpaq.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCatalogoParaContpaq.Location = new System.Drawing.Point(573, 15);
            this.btnCatalogoParaContpaq.Name = "btnCatalogoParaContpaq";
            this.btnCatalogoParaContpaq.Size = new System.Drawing.Size(132, 71);
            this.btnCatalogoParaContpaq.TabIndex = 47;
            this.btnCatalogoParaContpaq.Text = "Catálogo para Contpaqi";
            this.btnCatalogoParaContpaq.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCatalogoParaContpaq.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnCatalogoParaContpaq.UseVisualStyleBackColor = true;
            this.btnCatalogoParaContpaq.Click += new System.EventHandler(this.btnCatalogoParaContpaq_Click);
            // 
            // btnValorInventario
            // 
            this.btnValorInventario.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnValorInventario.Font = new System.Drawing.Font("Arial Black", 10F, System.Drawing.FontStyle.Bold);
            this.btnValorInventario.Image = ((System.Drawing.Image)(resources.GetObject("btnValorInventario.Image")));
            this.btnValorInventario.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnValorInventario.Location = new System.Drawing.Point(711, 15);
            this.btnValorInventario.Name = "btnValorInventario";
            this.btnValorInventario.Size = new System.Drawing.Size(128, 71);
            this.btnValorInventario.TabIndex = 46;
            this.btnValorInventario.Text = "Valor Inventario";
            this.btnValorInventario.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnValorInventario.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnValorInventario.UseVisualStyleBackColor = true;
            this.btnValorInventario.Click += new System.EventHandler(this.btnValorInventario_Click);
            // 
            // btnProductosRefrenciados
            // 
            this.btnProductosRefrenciados.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnProductosRefrenciados.Font = new System.Drawing.Font("Arial Black", 10F, System.Drawing.FontStyle.Bold);
            this.btnProductosRefrenciados.Image = ((System.Drawing.Image)(resources.GetObject("btnProductosRefrenciados.Image")));
            this.btnProductosRefrenciados.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnProductosRefrenciados.Location = new System.Drawing.Point(408, 15);
            this.btnProductosRefrenciados.Name = "btnProductosRefrenciados";
            this.btnProductosRefrenciados.Size = new System.Drawing.Size(159, 71);
            this.btnProductosRefrenciados.TabIndex = 45;
            this.btnProductosRefrenciados.Text = "Productos Referenciados";
            this.btnProductosRefrenciados.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnProductosRefrenciados.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnProductosRefrenciados.UseVisualStyleBackColor = true;
            this.btnProductosRefrenciados.Click += new System.EventHandler(this.btnProductosRefrenciados_Click);
            // 
            // lblUbicacion
            // 
            this.lblUbicacion.AutoSize = true;
            this.lblUbicacion.BackColor = System.Drawing.Color.Transparent;
            this.lblUbicacion.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblUbicacion.Location = new System.Drawing.Point(2, 22);
            this.lblUbicacion.Name = "lblUbicacion";
            this.lblUbicacion.Size = new System.Drawing.Size(88, 20);
            this.lblUbicacion.TabIndex = 44;
            this.lblUbicacion.Text = "Ubicación";
            // 
            // cboUbicacion
            // 
            this.cboUbicacion.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboUbicacion.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.cboUbicacion.FormattingEnabled = true;
            this.cboUbicacion.Location = new System.Drawing.Point(6, 45);
            this.cboUbicacion.Name = "cboUbicacion";
            this.cboUbicacion.Size = new System.Drawing.Size(263, 24);
            this.cboUbicacion.TabIndex = 39;
            // 
            // frmListaProductos
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(861, 207);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.gbClasificacion);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmListaProductos";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Listado de Productos";
            this.Load += new System.EventHandler(this.frmListaProductos_Load);
            this.gbClasificacion.ResumeLayout(false);
            this.gbClasificacion.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }

        private void btnListaProductos_Click(object sender, EventArgs e)
        {
            // reporteModelo is shared by every button, so each handler sets the connection type
            // again before it asks for a report.
            reporteModelo.tipoConexion = TipoConexion.SERVIDOR;
            // A fresh DTO is built on each call, so no filter set by an earlier click carries into
            // this request.
            ReporteDTO model = datosReporte();
            // The selected location id is sent as is, so -1 ("TODAS") goes to the report model
            // unchanged.
            model.idUbicacion = long.Parse(cboUbicacion.SelectedValue.ToString());
            // The returned DTO replaces the local one, so the table checked below comes from the
            // model's result and not from the request object.
            model = reporteModelo.reporteProductos(model);
            // Both a null table and a table with zero rows lead to the alert instead of an export.
            if (model.reporte != null && model.reporte.Rows.Count > 0)
            {
                // The file name carries the export day as day-month-year in brackets, so exports
                // made on different days get different names.
                Utils.exportarTablaExcel(model.reporte, "ListadoProductos_[" + String.Format("{0:dd-MM-yyyy}", DateTime.Now) + "]", "Lista de Productos");
                // The table is disposed only after a successful export. On the empty branch it is
                // not disposed here.
                model.reporte.Dispose();
            }
            else
            {
                // The alert uses the form's title as its caption.
                Mensajes.alert("No se encontró Información para exportar", this.Text);
            }
        }

        /// <summary>
        /// This assumes UsuarioLoginCache.sucursalActual is already set. If it is null, reading
        /// idSucursal throws before any report is requested.
        /// </summary>
        private ReporteDTO datosReporte()
        {
            ReporteDTO model = new ReporteDTO();
            // Only idSucursal from the current branch is copied into a new Sucursal. Reports that
            // need more branch data must replace it, as the referenced-products report does.
            model.sucursal = new Sucursal() { idSucursal = UsuarioLoginCache.sucursalActual.idSucursal };
            return model;
        }

        private void frmListaProductos_Load(object sender, EventArgs e)
        {
            // Periods are loaded before locations, and both combos are filled before the user can
            // press any button.
            buscarEjecuciones();
            // Locations are loaded on every Load, so reopening the form picks up catalogue
            // changes.
            cargarUbicaciones();
        }

        private void buscarEjecuciones()
        {
            CalendarioClasificacionModelo model = new CalendarioClasificacionModelo();
            // Each call builds its own CalendarioClasificacionModelo. The list is not cached
            // between loads.
            var lstEjecuciones = model.listaEjecuciones();
            // The period list starts with the -1 "no period chosen" entry, so it is bound even
            // when no period has been run yet.
            if (lstEjecuciones != null && lstEjecuciones.Count() > 0)
            {

                cboProcesos.DisplayMember = "textoClasificacion";
                cboProcesos.ValueMember = "idCalendarioClasificacion";
                // If the list is null or empty, none of these bindings run and the combo has no
                // items.
                cboProcesos.DataSource = lstEjecuciones;
            }
        }

        private void btnProductosAyB_Click(object sender, EventArgs e)
        {
            // A value of -1 marks the "no period chosen" entry, so no report is requested until a
            // real period is selected.
            if (int.Parse(cboProcesos.SelectedValue.ToString()) == -1)
                Common.Cache.Mensajes.alert("Favor de seleccionar un periodo para obtener el listado de productos A y B", this.Text);
            else
            {
                reporteModelo.tipoConexion = TipoConexion.SERVIDOR;
                ReporteDTO model = datosReporte();
                // The selected value is parsed a second time, so the id sent is the one that
                // passed the -1 check.
                model.idCalendarioClasificacion = int.Parse(cboProcesos.SelectedValue.ToString());
                model = reporteModelo.reporteProductoAyB(model);

                // Unlike the product list handler, this one does not check the table for null
                // before reading Rows.
                if (model.reporte.Rows.Count > 0)
                {
                    Utils.exportarTablaExcel(model.reporte, "ProductosAyB_[" + String.Format("{0:dd-MM-yyyy}", DateTime.Now) + "]", "Lista de Productos");
                }
                else
                {
                    Mensajes.alert("No se encontró Información para exportar", this.Text);
                }
                // Disposal runs on both branches, after the export or after the alert.
                model.reporte.Dispose();
            }
        }

        private void btnMaximosMinimos_Click(object sender, EventArgs e)
        {
            // This runs the same period guard as the A and B report and reuses that report's alert
            // wording.
            if (int.Parse(cboProcesos.SelectedValue.ToString()) == -1)
                Common.Cache.Mensajes.alert("Favor de seleccionar un periodo para obtener el listado de productos A y B", this.Text);
            else
            {
                reporteModelo.tipoConexion = TipoConexion.SERVIDOR;
                ReporteDTO model = datosReporte();
                model.idCalendarioClasificacion = int.Parse(cboProcesos.SelectedValue.ToString());
                model = reporteModelo.reporteMaximosMinimos(model);

                if (model.reporte.Rows.Count > 0)
                {
                    // The ProductosMaxMin prefix sets this export apart from the A and B file,
                    // even though both use the same sheet title.
                    Utils.exportarTablaExcel(model.reporte, "ProductosMaxMin_[" + String.Format("{0:dd-MM-yyyy}", DateTime.Now) + "]", "Lista de Productos");
                }
                else
                {
                    Mensajes.alert("No se encontró Información para exportar", this.Text);
                }
                model.reporte.Dispose();
            }
        }

        private void btnCalculadorCompras_Click(object sender, EventArgs e)
        {
            // An unselected period is rejected before any model is created.
            if (int.Parse(cboProcesos.SelectedValue.ToString()) == -1)
                Common.Cache.Mensajes.alert("Favor de seleccionar un periodo para obtener el Calculador de Compras", this.Text);
            else
            {
                // Purchase planning goes through CalendarioClasificacionModelo with the detailed
                // option and its own Excel exporter, not through ReporteDTO.
                CalendarioClasificacion model = new CalendarioClasificacion();
                model.idCalendarioClasificacion = int.Parse(cboProcesos.SelectedValue.ToString());
                // The detailed option together with the period and branch id is what
                // obtenerCalculadorCompras receives.
                model.opcion = OpcionesReporte.detallado;
                model.idSucursal = UsuarioLoginCache.sucursalActual.idSucursal;
                CalendarioClasificacionModelo clasificacionModelo = new CalendarioClasificacionModelo();
                DataTable calculadorCompras = clasificacionModelo.obtenerCalculadorCompras(model);
                if (calculadorCompras != null && calculadorCompras.Rows.Count > 0)
                {
                    // This handler has its own Excel exporter, and the DataTable it gets is not
                    // disposed afterwards.
                    Utils.exportarExcelCalculador(calculadorCompras, "CalculadorCompras_[" + String.Format("{0:dd-MM-yyyy}", DateTime.Now) + "]", "Lista de Productos");
                }
                else
                {
                    Mensajes.alert("No se encontró Información para exportar", this.Text);
                }
            }

        }

        private void cargarUbicaciones()
        {
            UbicacionModelo ubicacionModelo = new UbicacionModelo();
            // The true argument asks the catalogue for its list with the -1 entry that the next
            // line relabels.
            var listaUbicaciones = ubicacionModelo.catalogo(true);
            // catalogo(true) returns an entry with idUbicacion -1, and it is relabelled "TODAS"
            // before binding so the list shows that text. FirstOrDefault returns null if no such
            // entry exists, and the assignment then throws.
            listaUbicaciones.Where(x => x.idUbicacion == -1).FirstOrDefault().textMostrar = "TODAS";
            cboUbicacion.DisplayMember = "textMostrar";
            cboUbicacion.ValueMember = "idUbicacion";
            // DataSource is set after DisplayMember and ValueMember so the bound items show
            // textMostrar and give idUbicacion as SelectedValue.
            cboUbicacion.DataSource = listaUbicaciones;
        }

        /// <summary>
        /// No location or period filter is read here. The report depends only on the current
        /// branch.
        /// </summary>
        private void btnProductosRefrenciados_Click(object sender, EventArgs e)
        {
            reporteModelo.tipoConexion = TipoConexion.SERVIDOR;
            ReporteDTO model = datosReporte();
            // This replaces the id-only Sucursal from datosReporte with the full current branch
            // object.
            model.sucursal = UsuarioLoginCache.sucursalActual;
            // The returned DTO replaces the local one, and the table checked below comes from it.
            model = reporteModelo.reporteReferenciados(model);

            if (model.reporte.Rows.Count > 0)
            {
                Utils.exportarTablaExcel(model.reporte, "ListadoProductosReferenciados_[" + String.Format("{0:dd-MM-yyyy}", DateTime.Now) + "]", "Lista de Productos Referenciados");
            }
            else
            {
                Mensajes.alert("No se encontró Información para exportar", this.Text);
            }
            model.reporte.Dispose();
        }

        private void btnValorInventario_Click(object sender, EventArgs e)
        {
            reporteModelo.tipoConexion = TipoConexion.SERVIDOR;
            ReporteDTO model = datosReporte();
            // Parsing as long matches the idUbicacion value bound in cargarUbicaciones.
            model.idUbicacion = long.Parse(cboUbicacion.SelectedValue.ToString());
            model = reporteModelo.reporteValorInventario(model);

            if (model.reporte.Rows.Count > 0)
            {
                Utils.exportarTablaExcel(model.reporte, "ValorInventario_[" + String.Format("{0:dd-MM-yyyy}", DateTime.Now) + "]", "Lista de Productos");
            }
            else
            {
                Mensajes.alert("No se encontró Información para exportar", this.Text);
            }
            model.reporte.Dispose();
        }

        private void btnCancelar_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// The catalogue is requested with no DTO argument.
        /// </summary>
        private void btnCatalogoParaContpaq_Click(object sender, EventArgs e)
        {
            // This report skips datosReporte and does not set tipoConexion, so no branch id is
            // passed with it. It runs with whatever connection type an earlier click left on
            // reporteModelo.
            ReporteDTO model = reporteModelo.reporteCatalogoContpaq();
            if (model.reporte.Rows.Count > 0)
            {
                // This export uses an upper-case file prefix and the sheet title "Catalogo de
                // Productos".
                Utils.exportarTablaExcel(model.reporte, "CATALOGO_PARA_CONTPAQ_[" + String.Format("{0:dd-MM-yyyy}", DateTime.Now) + "]", "Catalogo de Productos");
            }
            else
            {
                Mensajes.alert("No se encontró Información para exportar", this.Text);
            }
            model.reporte.Dispose();
        }

        /// <summary>
        /// The button sits in the period group box, but this handler reads the location combo and
        /// not the period.
        /// </summary>
        private void btnActualizarProductos_Click(object sender, EventArgs e)
        {
            reporteModelo.tipoConexion = TipoConexion.SERVIDOR;
            ReporteDTO model = datosReporte();
            // The -1 value for all locations is sent unchanged, as in the product list.
            model.idUbicacion = long.Parse(cboUbicacion.SelectedValue.ToString());
            model = reporteModelo.reporteProductosActualizarPrecios(model);

            if (model.reporte != null && model.reporte.Rows.Count > 0)
            {
                // The primary key is cleared on the returned table before it is handed to
                // actualizarPrecioProductos.
                model.reporte.PrimaryKey = null;

                // The cleared table goes to actualizarPrecioProductos, not to the generic
                // exporter, with its own file prefix and the name "actualizarPrecios".
                Utils.actualizarPrecioProductos(model.reporte, "ActualizarPreciosProductos_[" + String.Format("{0:dd-MM-yyyy}", DateTime.Now) + "]", "actualizarPrecios");
                model.reporte.Dispose();
            }
            else
            {
                Mensajes.alert("No se encontró Información para exportar", this.Text);
            }
        }

        /// <summary>
        /// This disposes the designer container along with the form. Report tables are disposed in
        /// their own handlers.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only the designer container is disposed here, and only when disposing is true and it
            // was assigned.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Base disposal runs every time, so child controls are released whether or not
            // components exists.
            base.Dispose(disposing);
        }
    }
}
