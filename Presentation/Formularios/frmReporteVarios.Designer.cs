namespace Presentation.Formularios
{
    partial class frmReporteVarios
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.DateTimePicker txtFechaInicio;
        private System.Windows.Forms.Label lblFechaInicio;
        private System.Windows.Forms.DateTimePicker txtFechaFin;
        private System.Windows.Forms.Label lblFechaFin;
        private System.Windows.Forms.Button btnPedidosChofer;
        private System.Windows.Forms.Button btnSeguimientoEnvios;
        private System.Windows.Forms.Button btnFormasPago;
        private System.Windows.Forms.GroupBox gbReportesVarios;
        private System.Windows.Forms.GroupBox gbGraficas;
        private System.Windows.Forms.Button btnSalir;
        private System.Windows.Forms.Label lblPeriodo;
        private System.Windows.Forms.ComboBox cboPeriodo;
        private System.Windows.Forms.Button btnConsultar;
        private System.Windows.Forms.ComboBox cboElemento;
        private System.Windows.Forms.Label lblElemento;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmReporteVarios));
            this.txtFechaInicio = new System.Windows.Forms.DateTimePicker();
            this.lblFechaInicio = new System.Windows.Forms.Label();
            this.txtFechaFin = new System.Windows.Forms.DateTimePicker();
            this.lblFechaFin = new System.Windows.Forms.Label();
            this.gbReportesVarios = new System.Windows.Forms.GroupBox();
            this.btnPedidosChofer = new System.Windows.Forms.Button();
            this.btnSeguimientoEnvios = new System.Windows.Forms.Button();
            this.btnFormasPago = new System.Windows.Forms.Button();
            this.gbGraficas = new System.Windows.Forms.GroupBox();
            this.lblElemento = new System.Windows.Forms.Label();
            this.cboElemento = new System.Windows.Forms.ComboBox();
            this.btnConsultar = new System.Windows.Forms.Button();
            this.lblPeriodo = new System.Windows.Forms.Label();
            this.cboPeriodo = new System.Windows.Forms.ComboBox();
            this.btnSalir = new System.Windows.Forms.Button();
            this.gbReportesVarios.SuspendLayout();
            this.gbGraficas.SuspendLayout();
            this.SuspendLayout();
            // 
            // txtFechaInicio
            // 
            this.txtFechaInicio.CustomFormat = "dd/MM/yyyy";
            this.txtFechaInicio.Font = new System.Drawing.Font("Microsoft Sans Serif", 12.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtFechaInicio.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.txtFechaInicio.Location = new System.Drawing.Point(12, 46);
            this.txtFechaInicio.Name = "txtFechaInicio";
            this.txtFechaInicio.Size = new System.Drawing.Size(142, 27);
            this.txtFechaInicio.TabIndex = 59;
            // 
            // lblFechaInicio
            // 
            this.lblFechaInicio.AutoSize = true;
            this.lblFechaInicio.BackColor = System.Drawing.Color.Transparent;
            this.lblFechaInicio.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFechaInicio.Location = new System.Drawing.Point(8, 19);
            this.lblFechaInicio.Name = "lblFechaInicio";
            this.lblFechaInicio.Size = new System.Drawing.Size(112, 20);
            this.lblFechaInicio.TabIndex = 61;
            this.lblFechaInicio.Text = "Fecha Inicio:";
            // 
            // txtFechaFin
            // 
            this.txtFechaFin.CustomFormat = "dd/MM/yyyy";
            this.txtFechaFin.Font = new System.Drawing.Font("Microsoft Sans Serif", 12.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtFechaFin.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.txtFechaFin.Location = new System.Drawing.Point(160, 46);
            this.txtFechaFin.Name = "txtFechaFin";
            this.txtFechaFin.Size = new System.Drawing.Size(142, 27);
            this.txtFechaFin.TabIndex = 60;
            // 
            // lblFechaFin
            // 
            this.lblFechaFin.AutoSize = true;
            this.lblFechaFin.BackColor = System.Drawing.Color.Transparent;
            this.lblFechaFin.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFechaFin.Location = new System.Drawing.Point(156, 19);
            this.lblFechaFin.Name = "lblFechaFin";
            this.lblFechaFin.Size = new System.Drawing.Size(94, 20);
            this.lblFechaFin.TabIndex = 62;
            this.lblFechaFin.Text = "Fecha Fin:";
            // 
            // gbReportesVarios
            // 
            this.gbReportesVarios.Controls.Add(this.lblFechaInicio);
            this.gbReportesVarios.Controls.Add(this.btnPedidosChofer);
            this.gbReportesVarios.Controls.Add(this.btnSeguimientoEnvios);
            this.gbReportesVarios.Controls.Add(this.lblFechaFin);
            this.gbReportesVarios.Controls.Add(this.btnFormasPago);
            this.gbReportesVarios.Controls.Add(this.txtFechaFin);
            this.gbReportesVarios.Controls.Add(this.txtFechaInicio);
            this.gbReportesVarios.Location = new System.Drawing.Point(9, 12);
            this.gbReportesVarios.Name = "gbReportesVarios";
            this.gbReportesVarios.Size = new System.Drawing.Size(779, 90);
            this.gbReportesVarios.TabIndex = 66;
            this.gbReportesVarios.TabStop = false;
            this.gbReportesVarios.Text = "Reportes Varios";
            // 
            // btnPedidosChofer
            // 
            this.btnPedidosChofer.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnPedidosChofer.Font = new System.Drawing.Font("Arial Black", 10F, System.Drawing.FontStyle.Bold);
            this.btnPedidosChofer.Image = ((System.Drawing.Image)(resources.GetObject("btnPedidosChofer.Image")));
            this.btnPedidosChofer.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnPedidosChofer.Location = new System.Drawing.Point(621, 19);
            this.btnPedidosChofer.Name = "btnPedidosChofer";
            this.btnPedidosChofer.Size = new System.Drawing.Size(145, 54);
            this.btnPedidosChofer.TabIndex = 65;
            this.btnPedidosChofer.Text = "Pedidos Chofer";
            this.btnPedidosChofer.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnPedidosChofer.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnPedidosChofer.UseVisualStyleBackColor = true;
            this.btnPedidosChofer.Click += new System.EventHandler(this.btnPedidosChofer_Click);
            // 
            // btnSeguimientoEnvios
            // 
            this.btnSeguimientoEnvios.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSeguimientoEnvios.Font = new System.Drawing.Font("Arial Black", 10F, System.Drawing.FontStyle.Bold);
            this.btnSeguimientoEnvios.Image = ((System.Drawing.Image)(resources.GetObject("btnSeguimientoEnvios.Image")));
            this.btnSeguimientoEnvios.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSeguimientoEnvios.Location = new System.Drawing.Point(470, 19);
            this.btnSeguimientoEnvios.Name = "btnSeguimientoEnvios";
            this.btnSeguimientoEnvios.Size = new System.Drawing.Size(145, 54);
            this.btnSeguimientoEnvios.TabIndex = 64;
            this.btnSeguimientoEnvios.Text = "Seguimiento a Envios";
            this.btnSeguimientoEnvios.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSeguimientoEnvios.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnSeguimientoEnvios.UseVisualStyleBackColor = true;
            this.btnSeguimientoEnvios.Click += new System.EventHandler(this.btnSeguimientoEnvios_Click);
            // 
            // btnFormasPago
            // 
            this.btnFormasPago.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnFormasPago.Font = new System.Drawing.Font("Arial Black", 10F, System.Drawing.FontStyle.Bold);
            this.btnFormasPago.Image = ((System.Drawing.Image)(resources.GetObject("btnFormasPago.Image")));
            this.btnFormasPago.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnFormasPago.Location = new System.Drawing.Point(316, 19);
            this.btnFormasPago.Name = "btnFormasPago";
            this.btnFormasPago.Size = new System.Drawing.Size(148, 54);
            this.btnFormasPago.TabIndex = 63;
            this.btnFormasPago.Text = "Reporte Formas Pago";
            this.btnFormasPago.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnFormasPago.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnFormasPago.UseVisualStyleBackColor = true;
            this.btnFormasPago.Click += new System.EventHandler(this.btnFormasPago_Click);
            // 
            // gbGraficas
            // 
            this.gbGraficas.Controls.Add(this.lblElemento);
            this.gbGraficas.Controls.Add(this.cboElemento);
            this.gbGraficas.Controls.Add(this.btnConsultar);
            this.gbGraficas.Controls.Add(this.lblPeriodo);
            this.gbGraficas.Controls.Add(this.cboPeriodo);
            this.gbGraficas.Location = new System.Drawing.Point(9, 108);
            this.gbGraficas.Name = "gbGraficas";
            this.gbGraficas.Size = new System.Drawing.Size(779, 88);
            this.gbGraficas.TabIndex = 67;
            this.gbGraficas.TabStop = false;
            this.gbGraficas.Text = "Gráficas";
            // 
            // lblElemento
            // 
            this.lblElemento.AutoSize = true;
            this.lblElemento.BackColor = System.Drawing.Color.Transparent;
            this.lblElemento.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblElemento.Location = new System.Drawing.Point(312, 18);
            this.lblElemento.Name = "lblElemento";
            this.lblElemento.Size = new System.Drawing.Size(85, 20);
            this.lblElemento.TabIndex = 106;
            this.lblElemento.Text = "Elemento";
            // 
            // cboElemento
            // 
            this.cboElemento.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboElemento.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboElemento.FormattingEnabled = true;
            this.cboElemento.Location = new System.Drawing.Point(316, 44);
            this.cboElemento.Name = "cboElemento";
            this.cboElemento.Size = new System.Drawing.Size(148, 28);
            this.cboElemento.TabIndex = 105;
            // 
            // btnConsultar
            // 
            this.btnConsultar.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnConsultar.Font = new System.Drawing.Font("Arial Black", 10F, System.Drawing.FontStyle.Bold);
            this.btnConsultar.Image = ((System.Drawing.Image)(resources.GetObject("btnConsultar.Image")));
            this.btnConsultar.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnConsultar.Location = new System.Drawing.Point(470, 18);
            this.btnConsultar.Name = "btnConsultar";
            this.btnConsultar.Size = new System.Drawing.Size(126, 54);
            this.btnConsultar.TabIndex = 59;
            this.btnConsultar.Text = "Generar";
            this.btnConsultar.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnConsultar.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnConsultar.UseVisualStyleBackColor = true;
            this.btnConsultar.Click += new System.EventHandler(this.btnConsultar_Click);
            // 
            // lblPeriodo
            // 
            this.lblPeriodo.AutoSize = true;
            this.lblPeriodo.BackColor = System.Drawing.Color.Transparent;
            this.lblPeriodo.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPeriodo.Location = new System.Drawing.Point(8, 18);
            this.lblPeriodo.Name = "lblPeriodo";
            this.lblPeriodo.Size = new System.Drawing.Size(70, 20);
            this.lblPeriodo.TabIndex = 58;
            this.lblPeriodo.Text = "Periodo";
            // 
            // cboPeriodo
            // 
            this.cboPeriodo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboPeriodo.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboPeriodo.FormattingEnabled = true;
            this.cboPeriodo.Items.AddRange(new object[] {
            "Últimos 7 días",
            "Últimas 4 semanas",
            "Últimos 6 meses"});
            this.cboPeriodo.Location = new System.Drawing.Point(12, 44);
            this.cboPeriodo.Name = "cboPeriodo";
            this.cboPeriodo.Size = new System.Drawing.Size(290, 28);
            this.cboPeriodo.TabIndex = 57;
            // 
            // btnSalir
            // 
            this.btnSalir.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSalir.Font = new System.Drawing.Font("Arial Black", 10F, System.Drawing.FontStyle.Bold);
            this.btnSalir.Image = ((System.Drawing.Image)(resources.GetObject("btnSalir.Image")));
            this.btnSalir.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSalir.Location = new System.Drawing.Point(703, 202);
            this.btnSalir.Name = "btnSalir";
            this.btnSalir.Size = new System.Drawing.Size(85, 42);
            this.btnSalir.TabIndex = 24;
            this.btnSalir.Text = "&Salir";
            this.btnSalir.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSalir.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnSalir.UseVisualStyleBackColor = true;
            this.btnSalir.Click += new System.EventHandler(this.btnSalir_Click);
            // 
            // frmReporteVarios
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(794, 248);
            this.Controls.Add(this.gbGraficas);
            this.Controls.Add(this.gbReportesVarios);
            this.Controls.Add(this.btnSalir);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "frmReporteVarios";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Reportes Varios";
            this.Load += new System.EventHandler(this.frmReporteVarios_Load);
            this.gbReportesVarios.ResumeLayout(false);
            this.gbReportesVarios.PerformLayout();
            this.gbGraficas.ResumeLayout(false);
            this.gbGraficas.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
