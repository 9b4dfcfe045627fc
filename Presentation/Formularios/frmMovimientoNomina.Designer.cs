using Common.Cache;
using Common.Catalogs;
using Common.Entities;
using Common.ValueObjects;
using Domain.Models;
using Presentation.Informes;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Presentation.Formularios
{
    partial class frmMovimientoNomina
    {
        /// <summary>
        /// Variable del diseñador requerida.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Limpiar los recursos que se estén usando.
        /// </summary>
        /// <param name="disposing">true si los recursos administrados se deben eliminar; false en caso contrario.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Código generado por el Diseñador de Windows Forms

        /// <summary>
        /// Método necesario para admitir el Diseñador. No se puede modificar
        /// el contenido del método con el editor de código.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMovimientoNomina));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            this.layoutBotones = new System.Windows.Forms.FlowLayoutPanel();
            this.btnNueva = new System.Windows.Forms.Button();
            this.btnGuardar = new System.Windows.Forms.Button();
            this.btnBorrarMovimiento = new System.Windows.Forms.Button();
            this.btnImprimir = new System.Windows.Forms.Button();
            this.btnImprimirEmpleado = new System.Windows.Forms.Button();
            this.btnExportar = new System.Windows.Forms.Button();
            this.btnExportarEmpleado = new System.Windows.Forms.Button();
            this.btnRefrescar = new System.Windows.Forms.Button();
            this.panel3 = new System.Windows.Forms.Panel();
            this.cboSucursal = new System.Windows.Forms.ComboBox();
            this.cboSemanasNomina = new System.Windows.Forms.ComboBox();
            this.lblEstatusNomina = new System.Windows.Forms.Label();
            this.txtFechaFin = new System.Windows.Forms.TextBox();
            this.txtFechaInicio = new System.Windows.Forms.TextBox();
            this.dtFechaPeriodo = new System.Windows.Forms.DateTimePicker();
            this.lblTo = new System.Windows.Forms.Label();
            this.lblFrom = new System.Windows.Forms.Label();
            this.btnSeleccionarEmpleado = new System.Windows.Forms.Button();
            this.lblEmpleado = new System.Windows.Forms.Label();
            this.txtCodigoInterno = new System.Windows.Forms.TextBox();
            this.txtEmpleado = new System.Windows.Forms.TextBox();
            this.dgvRegistros = new System.Windows.Forms.DataGridView();
            this.cboConcepto = new System.Windows.Forms.ComboBox();
            this.lblConcepto = new System.Windows.Forms.Label();
            this.cboPeriodo = new System.Windows.Forms.ComboBox();
            this.lblPeriodo = new System.Windows.Forms.Label();
            this.dtFechaMovimiento = new System.Windows.Forms.DateTimePicker();
            this.lblFecha = new System.Windows.Forms.Label();
            this.txtComentarios = new System.Windows.Forms.TextBox();
            this.lblDescripcion = new System.Windows.Forms.Label();
            this.txtMonto = new System.Windows.Forms.TextBox();
            this.lblMonto = new System.Windows.Forms.Label();
            this.txtReferencia = new System.Windows.Forms.TextBox();
            this.lblReferencia = new System.Windows.Forms.Label();
            this.lblEstatus = new System.Windows.Forms.Label();
            this.ltblTotal = new System.Windows.Forms.Label();
            this.txtTotal = new System.Windows.Forms.TextBox();
            this.lblDeducciones = new System.Windows.Forms.Label();
            this.txtDeducciones = new System.Windows.Forms.TextBox();
            this.lblPercepciones = new System.Windows.Forms.Label();
            this.txtPercepciones = new System.Windows.Forms.TextBox();
            this.colIMovimientoNomina = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colConceptoNomina = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDescripcionConcepto = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colFechaMovimiento = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colMonto = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colReferencia = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPeriodo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colComentarios = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colUsuarioCreacion = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colFechaCreacion = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colFechaModificacion = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colUsuarioModificacion = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colModo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colMovimientoVentana = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.layoutBotones.SuspendLayout();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvRegistros)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutBotones
            // 
            this.layoutBotones.Controls.Add(this.btnNueva);
            this.layoutBotones.Controls.Add(this.btnGuardar);
            this.layoutBotones.Controls.Add(this.btnBorrarMovimiento);
            this.layoutBotones.Controls.Add(this.btnImprimir);
            this.layoutBotones.Controls.Add(this.btnImprimirEmpleado);
            this.layoutBotones.Controls.Add(this.btnExportar);
            this.layoutBotones.Controls.Add(this.btnExportarEmpleado);
            this.layoutBotones.Controls.Add(this.btnRefrescar);
            this.layoutBotones.Controls.Add(this.panel3);
            this.layoutBotones.Dock = System.Windows.Forms.DockStyle.Top;
            this.layoutBotones.Location = new System.Drawing.Point(0, 0);
            this.layoutBotones.Name = "layoutBotones";
            this.layoutBotones.Size = new System.Drawing.Size(1296, 45);
            this.layoutBotones.TabIndex = 0;
            this.layoutBotones.TabStop = true;
            // 
            // btnNueva
            // 
            this.btnNueva.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnNueva.Font = new System.Drawing.Font("Arial Black", 10F, System.Drawing.FontStyle.Bold);
            this.btnNueva.Image = ((System.Drawing.Image)(resources.GetObject("btnNueva.Image")));
            this.btnNueva.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnNueva.Location = new System.Drawing.Point(3, 3);
            this.btnNueva.Name = "btnNueva";
            this.btnNueva.Size = new System.Drawing.Size(41, 39);
            this.btnNueva.TabIndex = 0;
            this.btnNueva.TabStop = false;
            this.btnNueva.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnNueva.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnNueva.UseVisualStyleBackColor = true;
            this.btnNueva.Click += new System.EventHandler(this.btnNueva_Click);
            // 
            // btnGuardar
            // 
            this.btnGuardar.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnGuardar.Font = new System.Drawing.Font("Arial Black", 10F, System.Drawing.FontStyle.Bold);
            this.btnGuardar.Image = ((System.Drawing.Image)(resources.GetObject("btnGuardar.Image")));
            this.btnGuardar.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnGuardar.Location = new System.Drawing.Point(50, 3);
            this.btnGuardar.Name = "btnGuardar";
            this.btnGuardar.Size = new System.Drawing.Size(41, 39);
            this.btnGuardar.TabIndex = 0;
            this.btnGuardar.TabStop = false;
            this.btnGuardar.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnGuardar.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnGuardar.UseVisualStyleBackColor = true;
            this.btnGuardar.Click += new System.EventHandler(this.btnGuardar_Click_1);
            // 
            // btnBorrarMovimiento
            // 
            this.btnBorrarMovimiento.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btnBorrarMovimiento.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnBorrarMovimiento.Font = new System.Drawing.Font("Arial Black", 10F, System.Drawing.FontStyle.Bold);
            this.btnBorrarMovimiento.Image = ((System.Drawing.Image)(resources.GetObject("btnBorrarMovimiento.Image")));
            this.btnBorrarMovimiento.Location = new System.Drawing.Point(97, 3);
            this.btnBorrarMovimiento.Name = "btnBorrarMovimiento";
            this.btnBorrarMovimiento.Size = new System.Drawing.Size(41, 39);
            this.btnBorrarMovimiento.TabIndex = 82;
            this.btnBorrarMovimiento.TabStop = false;
            this.btnBorrarMovimiento.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnBorrarMovimiento.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnBorrarMovimiento.UseVisualStyleBackColor = true;
            this.btnBorrarMovimiento.Click += new System.EventHandler(this.btnBorrarMovimiento_Click);
            // 
            // btnImprimir
            // 
            this.btnImprimir.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnImprimir.Font = new System.Drawing.Font("Arial Black", 10F, System.Drawing.FontStyle.Bold);
            this.btnImprimir.Image = ((System.Drawing.Image)(resources.GetObject("btnImprimir.Image")));
            this.btnImprimir.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnImprimir.Location = new System.Drawing.Point(144, 3);
            this.btnImprimir.Name = "btnImprimir";
            this.btnImprimir.Size = new System.Drawing.Size(41, 39);
            this.btnImprimir.TabIndex = 0;
            this.btnImprimir.TabStop = false;
            this.btnImprimir.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnImprimir.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnImprimir.UseVisualStyleBackColor = true;
            this.btnImprimir.Click += new System.EventHandler(this.btnImprimir_Click);
            // 
            // btnImprimirEmpleado
            // 
            this.btnImprimirEmpleado.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnImprimirEmpleado.Font = new System.Drawing.Font("Arial Black", 10F, System.Drawing.FontStyle.Bold);
            this.btnImprimirEmpleado.Image = ((System.Drawing.Image)(resources.GetObject("btnImprimirEmpleado.Image")));
            this.btnImprimirEmpleado.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnImprimirEmpleado.Location = new System.Drawing.Point(191, 3);
            this.btnImprimirEmpleado.Name = "btnImprimirEmpleado";
            this.btnImprimirEmpleado.Size = new System.Drawing.Size(126, 39);
            this.btnImprimirEmpleado.TabIndex = 81;
            this.btnImprimirEmpleado.TabStop = false;
            this.btnImprimirEmpleado.Text = "Empleado";
            this.btnImprimirEmpleado.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnImprimirEmpleado.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnImprimirEmpleado.UseVisualStyleBackColor = true;
            this.btnImprimirEmpleado.Click += new System.EventHandler(this.btnImprimirEmpleado_Click_1);
            // 
            // btnExportar
            // 
            this.btnExportar.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnExportar.Font = new System.Drawing.Font("Arial Black", 10F, System.Drawing.FontStyle.Bold);
            this.btnExportar.Image = ((System.Drawing.Image)(resources.GetObject("btnExportar.Image")));
            this.btnExportar.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnExportar.Location = new System.Drawing.Point(323, 3);
            this.btnExportar.Name = "btnExportar";
            this.btnExportar.Size = new System.Drawing.Size(41, 39);
            this.btnExportar.TabIndex = 79;
            this.btnExportar.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnExportar.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnExportar.UseVisualStyleBackColor = true;
            this.btnExportar.Click += new System.EventHandler(this.btnExportar_Click);
            // 
            // btnExportarEmpleado
            // 
            this.btnExportarEmpleado.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnExportarEmpleado.Font = new System.Drawing.Font("Arial Black", 10F, System.Drawing.FontStyle.Bold);
            this.btnExportarEmpleado.Image = ((System.Drawing.Image)(resources.GetObject("btnExportarEmpleado.Image")));
            this.btnExportarEmpleado.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnExportarEmpleado.Location = new System.Drawing.Point(370, 3);
            this.btnExportarEmpleado.Name = "btnExportarEmpleado";
            this.btnExportarEmpleado.Size = new System.Drawing.Size(126, 39);
            this.btnExportarEmpleado.TabIndex = 80;
            this.btnExportarEmpleado.Text = "Empleado";
            this.btnExportarEmpleado.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnExportarEmpleado.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnExportarEmpleado.UseVisualStyleBackColor = true;
            this.btnExportarEmpleado.Click += new System.EventHandler(this.btnImprimirTiraje_Click);
            // 
            // btnRefrescar
            // 
            this.btnRefrescar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btnRefrescar.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnRefrescar.Font = new System.Drawing.Font("Arial Black", 10F, System.Drawing.FontStyle.Bold);
            this.btnRefrescar.Image = ((System.Drawing.Image)(resources.GetObject("btnRefrescar.Image")));
            this.btnRefrescar.Location = new System.Drawing.Point(502, 3);
            this.btnRefrescar.Name = "btnRefrescar";
            this.btnRefrescar.Size = new System.Drawing.Size(41, 39);
            this.btnRefrescar.TabIndex = 78;
            this.btnRefrescar.TabStop = false;
            this.btnRefrescar.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnRefrescar.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnRefrescar.UseVisualStyleBackColor = true;
            this.btnRefrescar.Click += new System.EventHandler(this.btnRefrescar_Click);
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.cboSucursal);
            this.panel3.Controls.Add(this.cboSemanasNomina);
            this.panel3.Controls.Add(this.lblEstatusNomina);
            this.panel3.Controls.Add(this.txtFechaFin);
            this.panel3.Controls.Add(this.txtFechaInicio);
            this.panel3.Controls.Add(this.dtFechaPeriodo);
            this.panel3.Controls.Add(this.lblTo);
            this.panel3.Controls.Add(this.lblFrom);
            this.panel3.Location = new System.Drawing.Point(549, 3);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(692, 39);
            this.panel3.TabIndex = 77;
            // 
            // cboSucursal
            // 
            this.cboSucursal.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboSucursal.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.cboSucursal.FormattingEnabled = true;
            this.cboSucursal.Location = new System.Drawing.Point(5, 8);
            this.cboSucursal.Name = "cboSucursal";
            this.cboSucursal.Size = new System.Drawing.Size(119, 24);
            this.cboSucursal.TabIndex = 159;
            this.cboSucursal.SelectedValueChanged += new System.EventHandler(this.cboSucursal_SelectedValueChanged);
            // 
            // cboSemanasNomina
            // 
            this.cboSemanasNomina.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboSemanasNomina.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.cboSemanasNomina.FormattingEnabled = true;
            this.cboSemanasNomina.Location = new System.Drawing.Point(130, 8);
            this.cboSemanasNomina.Name = "cboSemanasNomina";
            this.cboSemanasNomina.Size = new System.Drawing.Size(107, 24);
            this.cboSemanasNomina.TabIndex = 0;
            this.cboSemanasNomina.TabStop = false;
            this.cboSemanasNomina.SelectedValueChanged += new System.EventHandler(this.cboSemanasNomina_SelectedValueChanged);
            // 
            // lblEstatusNomina
            // 
            this.lblEstatusNomina.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblEstatusNomina.BackColor = System.Drawing.Color.SeaGreen;
            this.lblEstatusNomina.Font = new System.Drawing.Font("Arial Black", 11F, System.Drawing.FontStyle.Bold);
            this.lblEstatusNomina.ForeColor = System.Drawing.Color.White;
            this.lblEstatusNomina.Location = new System.Drawing.Point(520, 6);
            this.lblEstatusNomina.Name = "lblEstatusNomina";
            this.lblEstatusNomina.Size = new System.Drawing.Size(152, 26);
            this.lblEstatusNomina.TabIndex = 158;
            this.lblEstatusNomina.Text = "ESTATUS";
            this.lblEstatusNomina.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblEstatusNomina.Visible = false;
            // 
            // txtFechaFin
            // 
            this.txtFechaFin.BackColor = System.Drawing.SystemColors.ControlLight;
            this.txtFechaFin.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold);
            this.txtFechaFin.Location = new System.Drawing.Point(415, 7);
            this.txtFechaFin.MaxLength = 10;
            this.txtFechaFin.Name = "txtFechaFin";
            this.txtFechaFin.ReadOnly = true;
            this.txtFechaFin.Size = new System.Drawing.Size(99, 24);
            this.txtFechaFin.TabIndex = 0;
            this.txtFechaFin.TabStop = false;
            this.txtFechaFin.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtFechaInicio
            // 
            this.txtFechaInicio.BackColor = System.Drawing.SystemColors.ControlLight;
            this.txtFechaInicio.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold);
            this.txtFechaInicio.Location = new System.Drawing.Point(282, 7);
            this.txtFechaInicio.MaxLength = 10;
            this.txtFechaInicio.Name = "txtFechaInicio";
            this.txtFechaInicio.ReadOnly = true;
            this.txtFechaInicio.Size = new System.Drawing.Size(99, 24);
            this.txtFechaInicio.TabIndex = 0;
            this.txtFechaInicio.TabStop = false;
            this.txtFechaInicio.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // dtFechaPeriodo
            // 
            this.dtFechaPeriodo.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F);
            this.dtFechaPeriodo.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtFechaPeriodo.Location = new System.Drawing.Point(577, 7);
            this.dtFechaPeriodo.Name = "dtFechaPeriodo";
            this.dtFechaPeriodo.Size = new System.Drawing.Size(95, 24);
            this.dtFechaPeriodo.TabIndex = 0;
            this.dtFechaPeriodo.TabStop = false;
            this.dtFechaPeriodo.Visible = false;
            this.dtFechaPeriodo.ValueChanged += new System.EventHandler(this.dtFechaPeriodo_ValueChanged);
            // 
            // lblTo
            // 
            this.lblTo.AutoSize = true;
            this.lblTo.BackColor = System.Drawing.Color.Transparent;
            this.lblTo.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTo.Location = new System.Drawing.Point(386, 9);
            this.lblTo.Name = "lblTo";
            this.lblTo.Size = new System.Drawing.Size(23, 20);
            this.lblTo.TabIndex = 130;
            this.lblTo.Text = "al";
            // 
            // lblFrom
            // 
            this.lblFrom.AutoSize = true;
            this.lblFrom.BackColor = System.Drawing.Color.Transparent;
            this.lblFrom.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFrom.Location = new System.Drawing.Point(244, 9);
            this.lblFrom.Name = "lblFrom";
            this.lblFrom.Size = new System.Drawing.Size(33, 20);
            this.lblFrom.TabIndex = 127;
            this.lblFrom.Text = "del";
            // 
            // btnSeleccionarEmpleado
            // 
            this.btnSeleccionarEmpleado.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSeleccionarEmpleado.Font = new System.Drawing.Font("Arial Black", 10F, System.Drawing.FontStyle.Bold);
            this.btnSeleccionarEmpleado.Image = ((System.Drawing.Image)(resources.GetObject("btnSeleccionarEmpleado.Image")));
            this.btnSeleccionarEmpleado.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSeleccionarEmpleado.Location = new System.Drawing.Point(6, 51);
            this.btnSeleccionarEmpleado.Name = "btnSeleccionarEmpleado";
            this.btnSeleccionarEmpleado.Size = new System.Drawing.Size(37, 41);
            this.btnSeleccionarEmpleado.TabIndex = 0;
            this.btnSeleccionarEmpleado.TabStop = false;
            this.btnSeleccionarEmpleado.Text = " ";
            this.btnSeleccionarEmpleado.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSeleccionarEmpleado.UseVisualStyleBackColor = true;
            this.btnSeleccionarEmpleado.Click += new System.EventHandler(this.btnSeleccionarEmpleado_Click);
            // 
            // lblEmpleado
            // 
            this.lblEmpleado.AutoSize = true;
            this.lblEmpleado.BackColor = System.Drawing.Color.Transparent;
            this.lblEmpleado.Location = new System.Drawing.Point(41, 50);
            this.lblEmpleado.Name = "lblEmpleado";
            this.lblEmpleado.Size = new System.Drawing.Size(54, 13);
            this.lblEmpleado.TabIndex = 135;
            this.lblEmpleado.Text = "Empleado";
            // 
            // txtCodigoInterno
            // 
            this.txtCodigoInterno.BackColor = System.Drawing.SystemColors.ControlLight;
            this.txtCodigoInterno.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold);
            this.txtCodigoInterno.Location = new System.Drawing.Point(44, 66);
            this.txtCodigoInterno.MaxLength = 6;
            this.txtCodigoInterno.Name = "txtCodigoInterno";
            this.txtCodigoInterno.ReadOnly = true;
            this.txtCodigoInterno.Size = new System.Drawing.Size(125, 24);
            this.txtCodigoInterno.TabIndex = 0;
            // 
            // txtEmpleado
            // 
            this.txtEmpleado.BackColor = System.Drawing.SystemColors.ControlLight;
            this.txtEmpleado.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold);
            this.txtEmpleado.Location = new System.Drawing.Point(167, 66);
            this.txtEmpleado.MaxLength = 6;
            this.txtEmpleado.Name = "txtEmpleado";
            this.txtEmpleado.ReadOnly = true;
            this.txtEmpleado.Size = new System.Drawing.Size(1123, 24);
            this.txtEmpleado.TabIndex = 1;
            // 
            // dgvRegistros
            // 
            this.dgvRegistros.AllowUserToAddRows = false;
            this.dgvRegistros.AllowUserToDeleteRows = false;
            this.dgvRegistros.AllowUserToResizeColumns = false;
            this.dgvRegistros.AllowUserToResizeRows = false;
            this.dgvRegistros.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvRegistros.BackgroundColor = System.Drawing.Color.Silver;
            this.dgvRegistros.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvRegistros.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.HotTrack;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvRegistros.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvRegistros.ColumnHeadersHeight = 35;
            this.dgvRegistros.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvRegistros.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colIMovimientoNomina,
            this.colConceptoNomina,
            this.colDescripcionConcepto,
            this.colFechaMovimiento,
            this.colMonto,
            this.colReferencia,
            this.colPeriodo,
            this.colComentarios,
            this.colUsuarioCreacion,
            this.colFechaCreacion,
            this.colFechaModificacion,
            this.colUsuarioModificacion,
            this.colModo,
            this.colMovimientoVentana});
            this.dgvRegistros.EnableHeadersVisualStyles = false;
            this.dgvRegistros.Location = new System.Drawing.Point(6, 190);
            this.dgvRegistros.MultiSelect = false;
            this.dgvRegistros.Name = "dgvRegistros";
            this.dgvRegistros.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            this.dgvRegistros.RowHeadersVisible = false;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.Silver;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.CadetBlue;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.White;
            this.dgvRegistros.RowsDefaultCellStyle = dataGridViewCellStyle2;
            this.dgvRegistros.RowTemplate.Height = 24;
            this.dgvRegistros.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvRegistros.Size = new System.Drawing.Size(1284, 419);
            this.dgvRegistros.TabIndex = 138;
            this.dgvRegistros.TabStop = false;
            this.dgvRegistros.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.dgvRegistros_DataBindingComplete);
            this.dgvRegistros.SelectionChanged += new System.EventHandler(this.dgvRegistros_SelectionChanged);
            this.dgvRegistros.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.dgvRegistros_MouseDoubleClick);
            // 
            // cboConcepto
            // 
            this.cboConcepto.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboConcepto.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.cboConcepto.FormattingEnabled = true;
            this.cboConcepto.Location = new System.Drawing.Point(6, 113);
            this.cboConcepto.Name = "cboConcepto";
            this.cboConcepto.Size = new System.Drawing.Size(362, 24);
            this.cboConcepto.TabIndex = 2;
            // 
            // lblConcepto
            // 
            this.lblConcepto.AutoSize = true;
            this.lblConcepto.BackColor = System.Drawing.Color.Transparent;
            this.lblConcepto.Location = new System.Drawing.Point(3, 97);
            this.lblConcepto.Name = "lblConcepto";
            this.lblConcepto.Size = new System.Drawing.Size(53, 13);
            this.lblConcepto.TabIndex = 139;
            this.lblConcepto.Text = "Concepto";
            // 
            // cboPeriodo
            // 
            this.cboPeriodo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboPeriodo.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.cboPeriodo.FormattingEnabled = true;
            this.cboPeriodo.Location = new System.Drawing.Point(1152, 113);
            this.cboPeriodo.Name = "cboPeriodo";
            this.cboPeriodo.Size = new System.Drawing.Size(138, 24);
            this.cboPeriodo.TabIndex = 6;
            // 
            // lblPeriodo
            // 
            this.lblPeriodo.AutoSize = true;
            this.lblPeriodo.BackColor = System.Drawing.Color.Transparent;
            this.lblPeriodo.Location = new System.Drawing.Point(1149, 97);
            this.lblPeriodo.Name = "lblPeriodo";
            this.lblPeriodo.Size = new System.Drawing.Size(103, 13);
            this.lblPeriodo.TabIndex = 142;
            this.lblPeriodo.Text = "Periodo en semanas";
            // 
            // dtFechaMovimiento
            // 
            this.dtFechaMovimiento.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F);
            this.dtFechaMovimiento.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtFechaMovimiento.Location = new System.Drawing.Point(374, 113);
            this.dtFechaMovimiento.Name = "dtFechaMovimiento";
            this.dtFechaMovimiento.Size = new System.Drawing.Size(162, 24);
            this.dtFechaMovimiento.TabIndex = 3;
            this.dtFechaMovimiento.ValueChanged += new System.EventHandler(this.dtFechaMovimiento_ValueChanged);
            // 
            // lblFecha
            // 
            this.lblFecha.AutoSize = true;
            this.lblFecha.BackColor = System.Drawing.Color.Transparent;
            this.lblFecha.Location = new System.Drawing.Point(371, 97);
            this.lblFecha.Name = "lblFecha";
            this.lblFecha.Size = new System.Drawing.Size(37, 13);
            this.lblFecha.TabIndex = 144;
            this.lblFecha.Text = "Fecha";
            // 
            // txtComentarios
            // 
            this.txtComentarios.BackColor = System.Drawing.SystemColors.ControlLight;
            this.txtComentarios.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold);
            this.txtComentarios.Location = new System.Drawing.Point(6, 160);
            this.txtComentarios.MaxLength = 150;
            this.txtComentarios.Name = "txtComentarios";
            this.txtComentarios.Size = new System.Drawing.Size(1284, 24);
            this.txtComentarios.TabIndex = 7;
            // 
            // lblDescripcion
            // 
            this.lblDescripcion.AutoSize = true;
            this.lblDescripcion.BackColor = System.Drawing.Color.Transparent;
            this.lblDescripcion.Location = new System.Drawing.Point(6, 144);
            this.lblDescripcion.Name = "lblDescripcion";
            this.lblDescripcion.Size = new System.Drawing.Size(65, 13);
            this.lblDescripcion.TabIndex = 146;
            this.lblDescripcion.Text = "Comentarios";
            // 
            // txtMonto
            // 
            this.txtMonto.BackColor = System.Drawing.SystemColors.ControlLight;
            this.txtMonto.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold);
            this.txtMonto.Location = new System.Drawing.Point(542, 112);
            this.txtMonto.MaxLength = 10;
            this.txtMonto.Name = "txtMonto";
            this.txtMonto.Size = new System.Drawing.Size(116, 24);
            this.txtMonto.TabIndex = 4;
            this.txtMonto.Text = "0.00";
            this.txtMonto.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtMonto.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMonto_KeyPress);
            this.txtMonto.Leave += new System.EventHandler(this.txtMonto_Leave);
            // 
            // lblMonto
            // 
            this.lblMonto.AutoSize = true;
            this.lblMonto.BackColor = System.Drawing.Color.Transparent;
            this.lblMonto.Location = new System.Drawing.Point(539, 97);
            this.lblMonto.Name = "lblMonto";
            this.lblMonto.Size = new System.Drawing.Size(37, 13);
            this.lblMonto.TabIndex = 148;
            this.lblMonto.Text = "Monto";
            // 
            // txtReferencia
            // 
            this.txtReferencia.BackColor = System.Drawing.SystemColors.ControlLight;
            this.txtReferencia.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold);
            this.txtReferencia.Location = new System.Drawing.Point(672, 113);
            this.txtReferencia.MaxLength = 100;
            this.txtReferencia.Name = "txtReferencia";
            this.txtReferencia.Size = new System.Drawing.Size(468, 24);
            this.txtReferencia.TabIndex = 5;
            // 
            // lblReferencia
            // 
            this.lblReferencia.AutoSize = true;
            this.lblReferencia.BackColor = System.Drawing.Color.Transparent;
            this.lblReferencia.Location = new System.Drawing.Point(669, 98);
            this.lblReferencia.Name = "lblReferencia";
            this.lblReferencia.Size = new System.Drawing.Size(59, 13);
            this.lblReferencia.TabIndex = 150;
            this.lblReferencia.Text = "Referencia";
            // 
            // lblEstatus
            // 
            this.lblEstatus.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblEstatus.BackColor = System.Drawing.Color.SeaGreen;
            this.lblEstatus.Font = new System.Drawing.Font("Arial Black", 11F, System.Drawing.FontStyle.Bold);
            this.lblEstatus.ForeColor = System.Drawing.Color.White;
            this.lblEstatus.Location = new System.Drawing.Point(6, 616);
            this.lblEstatus.Name = "lblEstatus";
            this.lblEstatus.Size = new System.Drawing.Size(694, 26);
            this.lblEstatus.TabIndex = 151;
            this.lblEstatus.Text = "ESTATUS";
            this.lblEstatus.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblEstatus.Visible = false;
            // 
            // ltblTotal
            // 
            this.ltblTotal.AutoSize = true;
            this.ltblTotal.BackColor = System.Drawing.Color.Transparent;
            this.ltblTotal.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ltblTotal.Location = new System.Drawing.Point(1137, 622);
            this.ltblTotal.Name = "ltblTotal";
            this.ltblTotal.Size = new System.Drawing.Size(39, 15);
            this.ltblTotal.TabIndex = 153;
            this.ltblTotal.Text = "Total";
            // 
            // txtTotal
            // 
            this.txtTotal.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.txtTotal.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.txtTotal.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtTotal.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTotal.Location = new System.Drawing.Point(1182, 614);
            this.txtTotal.MaxLength = 5;
            this.txtTotal.Name = "txtTotal";
            this.txtTotal.ReadOnly = true;
            this.txtTotal.Size = new System.Drawing.Size(108, 29);
            this.txtTotal.TabIndex = 0;
            this.txtTotal.TabStop = false;
            this.txtTotal.Text = "0.00";
            this.txtTotal.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblDeducciones
            // 
            this.lblDeducciones.AutoSize = true;
            this.lblDeducciones.BackColor = System.Drawing.Color.Transparent;
            this.lblDeducciones.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDeducciones.Location = new System.Drawing.Point(707, 622);
            this.lblDeducciones.Name = "lblDeducciones";
            this.lblDeducciones.Size = new System.Drawing.Size(90, 15);
            this.lblDeducciones.TabIndex = 155;
            this.lblDeducciones.Text = "Deducciones";
            // 
            // txtDeducciones
            // 
            this.txtDeducciones.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.txtDeducciones.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.txtDeducciones.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtDeducciones.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtDeducciones.Location = new System.Drawing.Point(800, 614);
            this.txtDeducciones.MaxLength = 5;
            this.txtDeducciones.Name = "txtDeducciones";
            this.txtDeducciones.ReadOnly = true;
            this.txtDeducciones.Size = new System.Drawing.Size(108, 29);
            this.txtDeducciones.TabIndex = 0;
            this.txtDeducciones.TabStop = false;
            this.txtDeducciones.Text = "0.00";
            this.txtDeducciones.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblPercepciones
            // 
            this.lblPercepciones.AutoSize = true;
            this.lblPercepciones.BackColor = System.Drawing.Color.Transparent;
            this.lblPercepciones.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPercepciones.Location = new System.Drawing.Point(914, 622);
            this.lblPercepciones.Name = "lblPercepciones";
            this.lblPercepciones.Size = new System.Drawing.Size(94, 15);
            this.lblPercepciones.TabIndex = 157;
            this.lblPercepciones.Text = "Percepciones";
            // 
            // txtPercepciones
            // 
            this.txtPercepciones.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.txtPercepciones.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.txtPercepciones.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtPercepciones.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtPercepciones.Location = new System.Drawing.Point(1014, 614);
            this.txtPercepciones.MaxLength = 5;
            this.txtPercepciones.Name = "txtPercepciones";
            this.txtPercepciones.ReadOnly = true;
            this.txtPercepciones.Size = new System.Drawing.Size(108, 29);
            this.txtPercepciones.TabIndex = 0;
            this.txtPercepciones.TabStop = false;
            this.txtPercepciones.Text = "0.00";
            this.txtPercepciones.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // colIMovimientoNomina
            // 
            this.colIMovimientoNomina.DataPropertyName = "idMovimientoNomina";
            this.colIMovimientoNomina.HeaderText = "idMovimientoNomina";
            this.colIMovimientoNomina.Name = "colIMovimientoNomina";
            this.colIMovimientoNomina.ReadOnly = true;
            this.colIMovimientoNomina.Visible = false;
            // 
            // colConceptoNomina
            // 
            this.colConceptoNomina.DataPropertyName = "codigoConcepto";
            this.colConceptoNomina.HeaderText = "Código";
            this.colConceptoNomina.Name = "colConceptoNomina";
            this.colConceptoNomina.ReadOnly = true;
            this.colConceptoNomina.Width = 75;
            // 
            // colDescripcionConcepto
            // 
            this.colDescripcionConcepto.DataPropertyName = "descripcionConcepto";
            this.colDescripcionConcepto.HeaderText = "Descripción";
            this.colDescripcionConcepto.Name = "colDescripcionConcepto";
            this.colDescripcionConcepto.ReadOnly = true;
            this.colDescripcionConcepto.Width = 160;
            // 
            // colFechaMovimiento
            // 
            this.colFechaMovimiento.DataPropertyName = "fechaMovimiento";
            dataGridViewCellStyle3.Format = "d";
            dataGridViewCellStyle3.NullValue = null;
            this.colFechaMovimiento.DefaultCellStyle = dataGridViewCellStyle3;
            this.colFechaMovimiento.HeaderText = "Fecha";
            this.colFechaMovimiento.Name = "colFechaMovimiento";
            this.colFechaMovimiento.ReadOnly = true;
            this.colFechaMovimiento.Width = 80;
            // 
            // colMonto
            // 
            this.colMonto.DataPropertyName = "monto";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle4.Format = "C2";
            this.colMonto.DefaultCellStyle = dataGridViewCellStyle4;
            this.colMonto.HeaderText = "Monto";
            this.colMonto.Name = "colMonto";
            this.colMonto.ReadOnly = true;
            // 
            // colReferencia
            // 
            this.colReferencia.DataPropertyName = "referencia";
            this.colReferencia.HeaderText = "Referencia";
            this.colReferencia.Name = "colReferencia";
            this.colReferencia.ReadOnly = true;
            this.colReferencia.Width = 200;
            // 
            // colPeriodo
            // 
            this.colPeriodo.DataPropertyName = "periodoSemanas";
            this.colPeriodo.HeaderText = "Semanas";
            this.colPeriodo.Name = "colPeriodo";
            this.colPeriodo.ReadOnly = true;
            this.colPeriodo.Width = 85;
            // 
            // colComentarios
            // 
            this.colComentarios.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colComentarios.DataPropertyName = "comentarios";
            this.colComentarios.HeaderText = "Comentarios";
            this.colComentarios.Name = "colComentarios";
            this.colComentarios.ReadOnly = true;
            // 
            // colUsuarioCreacion
            // 
            this.colUsuarioCreacion.DataPropertyName = "usuarioCreacion";
            this.colUsuarioCreacion.HeaderText = "U. Creación";
            this.colUsuarioCreacion.Name = "colUsuarioCreacion";
            this.colUsuarioCreacion.ReadOnly = true;
            this.colUsuarioCreacion.Width = 110;
            // 
            // colFechaCreacion
            // 
            this.colFechaCreacion.DataPropertyName = "fechaCreacion";
            this.colFechaCreacion.HeaderText = "F. Creación";
            this.colFechaCreacion.Name = "colFechaCreacion";
            this.colFechaCreacion.ReadOnly = true;
            this.colFechaCreacion.Width = 145;
            // 
            // colFechaModificacion
            // 
            this.colFechaModificacion.DataPropertyName = "fechaModificacion";
            this.colFechaModificacion.HeaderText = "fechaModificacion";
            this.colFechaModificacion.Name = "colFechaModificacion";
            this.colFechaModificacion.ReadOnly = true;
            this.colFechaModificacion.Visible = false;
            // 
            // colUsuarioModificacion
            // 
            this.colUsuarioModificacion.DataPropertyName = "usuarioModificacion";
            this.colUsuarioModificacion.HeaderText = "usuarioModificacion";
            this.colUsuarioModificacion.Name = "colUsuarioModificacion";
            this.colUsuarioModificacion.ReadOnly = true;
            this.colUsuarioModificacion.Visible = false;
            // 
            // colModo
            // 
            this.colModo.DataPropertyName = "modo";
            this.colModo.HeaderText = "modo";
            this.colModo.Name = "colModo";
            this.colModo.ReadOnly = true;
            this.colModo.Visible = false;
            // 
            // colMovimientoVentana
            // 
            this.colMovimientoVentana.DataPropertyName = "ventanaMovimientosStr";
            this.colMovimientoVentana.HeaderText = "movimientoVentana";
            this.colMovimientoVentana.Name = "colMovimientoVentana";
            this.colMovimientoVentana.ReadOnly = true;
            this.colMovimientoVentana.Visible = false;
            // 
            // frmMovimientoNomina
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1296, 648);
            this.Controls.Add(this.lblPercepciones);
            this.Controls.Add(this.txtPercepciones);
            this.Controls.Add(this.lblDeducciones);
            this.Controls.Add(this.txtDeducciones);
            this.Controls.Add(this.ltblTotal);
            this.Controls.Add(this.txtTotal);
            this.Controls.Add(this.lblEstatus);
            this.Controls.Add(this.txtReferencia);
            this.Controls.Add(this.lblReferencia);
            this.Controls.Add(this.txtMonto);
            this.Controls.Add(this.lblMonto);
            this.Controls.Add(this.txtComentarios);
            this.Controls.Add(this.lblDescripcion);
            this.Controls.Add(this.dtFechaMovimiento);
            this.Controls.Add(this.lblFecha);
            this.Controls.Add(this.cboPeriodo);
            this.Controls.Add(this.lblPeriodo);
            this.Controls.Add(this.cboConcepto);
            this.Controls.Add(this.lblConcepto);
            this.Controls.Add(this.dgvRegistros);
            this.Controls.Add(this.txtEmpleado);
            this.Controls.Add(this.btnSeleccionarEmpleado);
            this.Controls.Add(this.lblEmpleado);
            this.Controls.Add(this.txtCodigoInterno);
            this.Controls.Add(this.layoutBotones);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "frmMovimientoNomina";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Movimientos Empleado";
            this.Load += new System.EventHandler(this.frmCalcularNomina_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmCalcularNomina_KeyDown);
            this.layoutBotones.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvRegistros)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private EmpleadoModelo empleadoModelo = new EmpleadoModelo();
        private NominaModelo nominaModelo = new NominaModelo();
        private List<ConceptoNomina> conceptoNominas = new List<ConceptoNomina>();
        private Empleado empleado = null;
        private Nomina nomina = null;
        private Common.Objetos.ProcesoDiasPeriodoNomina procesoDiasPeriodoNomina = null;
        private MovimientoNomina movimientoNomina = null;
        private List<MovimientoNomina> movimientosNominaEmpleado = null;
        private double validacionNumerica;
        private bool cargandoCombos = false;
        private bool modificarMontos = false;
        private FlowLayoutPanel layoutBotones;
        private Button btnNueva;
        private Button btnGuardar;
        private Button btnImprimir;
        private Button btnSeleccionarEmpleado;
        private Label lblEmpleado;
        private TextBox txtCodigoInterno;
        private TextBox txtEmpleado;
        private DataGridView dgvRegistros;
        private ComboBox cboConcepto;
        private Label lblConcepto;
        private ComboBox cboPeriodo;
        private Label lblPeriodo;
        private DateTimePicker dtFechaMovimiento;
        private Label lblFecha;
        private TextBox txtComentarios;
        private Label lblDescripcion;
        private TextBox txtMonto;
        private Label lblMonto;
        private TextBox txtReferencia;
        private Label lblReferencia;
        private Panel panel3;
        private Label lblFrom;
        private DateTimePicker dtFechaPeriodo;
        private TextBox txtFechaInicio;
        private Label lblTo;
        private TextBox txtFechaFin;
        private Label lblEstatus;
        private Label ltblTotal;
        private TextBox txtTotal;
        private Label lblDeducciones;
        private TextBox txtDeducciones;
        private Label lblPercepciones;
        private TextBox txtPercepciones;
        private Button btnRefrescar;
        private Label lblEstatusNomina;
        private DataGridViewTextBoxColumn colIMovimientoNomina;
        private DataGridViewTextBoxColumn colConceptoNomina;
        private DataGridViewTextBoxColumn colDescripcionConcepto;
        private DataGridViewTextBoxColumn colFechaMovimiento;
        private DataGridViewTextBoxColumn colMonto;
        private DataGridViewTextBoxColumn colReferencia;
        private DataGridViewTextBoxColumn colPeriodo;
        private DataGridViewTextBoxColumn colComentarios;
        private DataGridViewTextBoxColumn colUsuarioCreacion;
        private DataGridViewTextBoxColumn colFechaCreacion;
        private DataGridViewTextBoxColumn colFechaModificacion;
        private DataGridViewTextBoxColumn colUsuarioModificacion;
        private DataGridViewTextBoxColumn colModo;
        private DataGridViewTextBoxColumn colMovimientoVentana;
        private ComboBox cboSemanasNomina;
        private Button btnExportar;
        private Button btnExportarEmpleado;
        private Button btnImprimirEmpleado;
        private ComboBox cboSucursal;
        private Button btnBorrarMovimiento;
    }
}
