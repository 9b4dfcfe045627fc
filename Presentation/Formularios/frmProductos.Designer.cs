using System.Windows.Forms;

namespace Presentation.Formularios
{
    partial class frmProductos
    {
        /// <summary>
        /// Variable del diseñador necesaria.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Limpiar los recursos que se estén usando.
        /// </summary>
        /// <param name="disposing">true si los recursos administrados se deben desechar; false en caso contrario.</param>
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
        /// el contenido de este método con el editor de código.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmProductos));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            this.btnEditar = new System.Windows.Forms.Button();
            this.btnRegresar = new System.Windows.Forms.Button();
            this.btnNuevo = new System.Windows.Forms.Button();
            this.dgvProductos = new System.Windows.Forms.DataGridView();
            this.colIdProducto = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCodigoInterno = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDescripcion = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDescripcion2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPrecionCompra = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPrecioVenta = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colExistencia = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colImagen = new System.Windows.Forms.DataGridViewImageColumn();
            this.colZona = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colTienePromo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colEsPaquete = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.txtFiltro = new System.Windows.Forms.TextBox();
            this.txtCantidad = new System.Windows.Forms.TextBox();
            this.lblCantidad = new System.Windows.Forms.Label();
            this.btnProveedores = new System.Windows.Forms.Button();
            this.btnEnviarContpaq = new System.Windows.Forms.Button();
            this.lblMensaje = new System.Windows.Forms.Label();
            this.lblNumeroRegistros = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.chkPromociones = new System.Windows.Forms.CheckBox();
            this.panelControles = new System.Windows.Forms.Panel();
            this.flowCantidad = new System.Windows.Forms.FlowLayoutPanel();
            this.btnRefrescar = new System.Windows.Forms.Button();
            this.flowBotones = new System.Windows.Forms.FlowLayoutPanel();
            this.btnActualizarPrecios = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgvProductos)).BeginInit();
            this.panel1.SuspendLayout();
            this.panelControles.SuspendLayout();
            this.flowCantidad.SuspendLayout();
            this.flowBotones.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnEditar
            // 
            this.btnEditar.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnEditar.Font = new System.Drawing.Font("Arial Black", 10F, System.Drawing.FontStyle.Bold);
            this.btnEditar.Image = ((System.Drawing.Image)(resources.GetObject("btnEditar.Image")));
            this.btnEditar.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnEditar.Location = new System.Drawing.Point(50, 3);
            this.btnEditar.Name = "btnEditar";
            this.btnEditar.Size = new System.Drawing.Size(41, 39);
            this.btnEditar.TabIndex = 2;
            this.btnEditar.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnEditar.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnEditar.UseVisualStyleBackColor = true;
            this.btnEditar.Click += new System.EventHandler(this.btnEditar_Click);
            // 
            // btnRegresar
            // 
            this.btnRegresar.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnRegresar.Font = new System.Drawing.Font("Arial Black", 10F, System.Drawing.FontStyle.Bold);
            this.btnRegresar.Image = ((System.Drawing.Image)(resources.GetObject("btnRegresar.Image")));
            this.btnRegresar.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnRegresar.Location = new System.Drawing.Point(97, 3);
            this.btnRegresar.Name = "btnRegresar";
            this.btnRegresar.Size = new System.Drawing.Size(41, 39);
            this.btnRegresar.TabIndex = 3;
            this.btnRegresar.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnRegresar.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnRegresar.UseVisualStyleBackColor = true;
            this.btnRegresar.Visible = false;
            this.btnRegresar.Click += new System.EventHandler(this.btnRegresar_Click);
            // 
            // btnNuevo
            // 
            this.btnNuevo.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnNuevo.Font = new System.Drawing.Font("Arial Black", 10F, System.Drawing.FontStyle.Bold);
            this.btnNuevo.Image = ((System.Drawing.Image)(resources.GetObject("btnNuevo.Image")));
            this.btnNuevo.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnNuevo.Location = new System.Drawing.Point(3, 3);
            this.btnNuevo.Name = "btnNuevo";
            this.btnNuevo.Size = new System.Drawing.Size(41, 39);
            this.btnNuevo.TabIndex = 1;
            this.btnNuevo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnNuevo.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnNuevo.UseVisualStyleBackColor = true;
            this.btnNuevo.Click += new System.EventHandler(this.btnNuevo_Click);
            // 
            // dgvProductos
            // 
            this.dgvProductos.AllowUserToAddRows = false;
            this.dgvProductos.AllowUserToDeleteRows = false;
            this.dgvProductos.AllowUserToResizeColumns = false;
            this.dgvProductos.AllowUserToResizeRows = false;
            this.dgvProductos.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvProductos.BackgroundColor = System.Drawing.Color.Silver;
            this.dgvProductos.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvProductos.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.HotTrack;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvProductos.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvProductos.ColumnHeadersHeight = 35;
            this.dgvProductos.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvProductos.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colIdProducto,
            this.colCodigoInterno,
            this.colDescripcion,
            this.colDescripcion2,
            this.colPrecionCompra,
            this.colPrecioVenta,
            this.colExistencia,
            this.colImagen,
            this.colZona,
            this.colTienePromo,
            this.colEsPaquete});
            this.dgvProductos.EnableHeadersVisualStyles = false;
            this.dgvProductos.Location = new System.Drawing.Point(9, 76);
            this.dgvProductos.MultiSelect = false;
            this.dgvProductos.Name = "dgvProductos";
            this.dgvProductos.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            this.dgvProductos.RowHeadersVisible = false;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.Silver;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.CadetBlue;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.White;
            this.dgvProductos.RowsDefaultCellStyle = dataGridViewCellStyle2;
            this.dgvProductos.RowTemplate.Height = 24;
            this.dgvProductos.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvProductos.Size = new System.Drawing.Size(1342, 513);
            this.dgvProductos.TabIndex = 9;
            this.dgvProductos.TabStop = false;
            this.dgvProductos.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.dgvProductos_CellBeginEdit);
            this.dgvProductos.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvProductos_CellEndEdit);
            this.dgvProductos.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvProductos_CellMouseDoubleClick);
            this.dgvProductos.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dgvProductos_DataError);
            this.dgvProductos.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.dgvProductos_EditingControlShowing);
            this.dgvProductos.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgvProductos_KeyDown);
            // 
            // colIdProducto
            // 
            this.colIdProducto.DataPropertyName = "idProducto";
            this.colIdProducto.HeaderText = "idProducto";
            this.colIdProducto.Name = "colIdProducto";
            this.colIdProducto.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colIdProducto.Visible = false;
            // 
            // colCodigoInterno
            // 
            this.colCodigoInterno.DataPropertyName = "codigoInterno";
            this.colCodigoInterno.HeaderText = "Código";
            this.colCodigoInterno.Name = "colCodigoInterno";
            this.colCodigoInterno.ReadOnly = true;
            this.colCodigoInterno.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colCodigoInterno.Width = 110;
            // 
            // colDescripcion
            // 
            this.colDescripcion.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colDescripcion.DataPropertyName = "descripcion";
            this.colDescripcion.HeaderText = "Producto";
            this.colDescripcion.Name = "colDescripcion";
            this.colDescripcion.ReadOnly = true;
            this.colDescripcion.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colDescripcion2
            // 
            this.colDescripcion2.DataPropertyName = "descripcion2";
            this.colDescripcion2.HeaderText = "Descripcion";
            this.colDescripcion2.Name = "colDescripcion2";
            this.colDescripcion2.ReadOnly = true;
            this.colDescripcion2.Width = 300;
            // 
            // colPrecionCompra
            // 
            this.colPrecionCompra.DataPropertyName = "precioCompra";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle3.Format = "C2";
            dataGridViewCellStyle3.NullValue = "0.00";
            this.colPrecionCompra.DefaultCellStyle = dataGridViewCellStyle3;
            this.colPrecionCompra.HeaderText = "P. Compra";
            this.colPrecionCompra.Name = "colPrecionCompra";
            this.colPrecionCompra.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colPrecioVenta
            // 
            this.colPrecioVenta.DataPropertyName = "precioVenta";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.LightBlue;
            dataGridViewCellStyle4.Format = "C2";
            dataGridViewCellStyle4.NullValue = "0.00";
            this.colPrecioVenta.DefaultCellStyle = dataGridViewCellStyle4;
            this.colPrecioVenta.HeaderText = "P. Venta";
            this.colPrecioVenta.Name = "colPrecioVenta";
            this.colPrecioVenta.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colPrecioVenta.Width = 95;
            // 
            // colExistencia
            // 
            this.colExistencia.DataPropertyName = "existencia";
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle5.Format = "N2";
            dataGridViewCellStyle5.NullValue = "0.00";
            this.colExistencia.DefaultCellStyle = dataGridViewCellStyle5;
            this.colExistencia.HeaderText = "Exist.";
            this.colExistencia.Name = "colExistencia";
            this.colExistencia.ReadOnly = true;
            this.colExistencia.Width = 80;
            // 
            // colImagen
            // 
            this.colImagen.DataPropertyName = "imagen";
            this.colImagen.HeaderText = "Imagen";
            this.colImagen.Image = ((System.Drawing.Image)(resources.GetObject("colImagen.Image")));
            this.colImagen.Name = "colImagen";
            this.colImagen.ReadOnly = true;
            this.colImagen.Visible = false;
            // 
            // colZona
            // 
            this.colZona.DataPropertyName = "zona";
            this.colZona.HeaderText = "Zona";
            this.colZona.Name = "colZona";
            this.colZona.ReadOnly = true;
            this.colZona.Width = 190;
            // 
            // colTienePromo
            // 
            this.colTienePromo.DataPropertyName = "tienePromo";
            this.colTienePromo.HeaderText = "Promo";
            this.colTienePromo.Name = "colTienePromo";
            this.colTienePromo.ReadOnly = true;
            this.colTienePromo.Visible = false;
            this.colTienePromo.Width = 65;
            // 
            // colEsPaquete
            // 
            this.colEsPaquete.DataPropertyName = "esPaquete";
            this.colEsPaquete.HeaderText = "esPaquete";
            this.colEsPaquete.Name = "colEsPaquete";
            this.colEsPaquete.ReadOnly = true;
            this.colEsPaquete.Visible = false;
            // 
            // txtFiltro
            // 
            this.txtFiltro.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.txtFiltro.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtFiltro.Location = new System.Drawing.Point(9, 45);
            this.txtFiltro.MaxLength = 80;
            this.txtFiltro.Name = "txtFiltro";
            this.txtFiltro.Size = new System.Drawing.Size(1255, 29);
            this.txtFiltro.TabIndex = 0;
            this.txtFiltro.TextChanged += new System.EventHandler(this.txtFiltro_TextChanged);
            this.txtFiltro.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtFiltro_KeyDown);
            // 
            // txtCantidad
            // 
            this.txtCantidad.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtCantidad.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.txtCantidad.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCantidad.Font = new System.Drawing.Font("Microsoft Sans Serif", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCantidad.Location = new System.Drawing.Point(266, 3);
            this.txtCantidad.Margin = new System.Windows.Forms.Padding(3, 3, 6, 3);
            this.txtCantidad.MaxLength = 40;
            this.txtCantidad.Name = "txtCantidad";
            this.txtCantidad.Size = new System.Drawing.Size(114, 38);
            this.txtCantidad.TabIndex = 95;
            this.txtCantidad.Text = "1";
            this.txtCantidad.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtCantidad.Visible = false;
            this.txtCantidad.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtCantidad_KeyDown);
            this.txtCantidad.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtCantidad_KeyPress);
            this.txtCantidad.Leave += new System.EventHandler(this.txtCantidad_Leave);
            // 
            // lblCantidad
            // 
            this.lblCantidad.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblCantidad.Font = new System.Drawing.Font("Microsoft Sans Serif", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCantidad.Location = new System.Drawing.Point(129, 0);
            this.lblCantidad.Name = "lblCantidad";
            this.lblCantidad.Size = new System.Drawing.Size(131, 44);
            this.lblCantidad.TabIndex = 94;
            this.lblCantidad.Text = "Cantidad";
            this.lblCantidad.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblCantidad.Visible = false;
            // 
            // btnProveedores
            // 
            this.btnProveedores.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnProveedores.Font = new System.Drawing.Font("Arial Black", 10F, System.Drawing.FontStyle.Bold);
            this.btnProveedores.Image = ((System.Drawing.Image)(resources.GetObject("btnProveedores.Image")));
            this.btnProveedores.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnProveedores.Location = new System.Drawing.Point(144, 3);
            this.btnProveedores.Name = "btnProveedores";
            this.btnProveedores.Size = new System.Drawing.Size(41, 39);
            this.btnProveedores.TabIndex = 96;
            this.btnProveedores.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnProveedores.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnProveedores.UseVisualStyleBackColor = true;
            this.btnProveedores.Visible = false;
            this.btnProveedores.Click += new System.EventHandler(this.btnProveedores_Click);
            // 
            // btnEnviarContpaq
            // 
            this.btnEnviarContpaq.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnEnviarContpaq.Font = new System.Drawing.Font("Arial Black", 10F, System.Drawing.FontStyle.Bold);
            this.btnEnviarContpaq.Image = ((System.Drawing.Image)(resources.GetObject("btnEnviarContpaq.Image")));
            this.btnEnviarContpaq.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnEnviarContpaq.Location = new System.Drawing.Point(191, 3);
            this.btnEnviarContpaq.Name = "btnEnviarContpaq";
            this.btnEnviarContpaq.Size = new System.Drawing.Size(41, 39);
            this.btnEnviarContpaq.TabIndex = 103;
            this.btnEnviarContpaq.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnEnviarContpaq.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnEnviarContpaq.UseVisualStyleBackColor = true;
            this.btnEnviarContpaq.Visible = false;
            this.btnEnviarContpaq.Click += new System.EventHandler(this.btnEnviarContpaq_Click);
            // 
            // lblMensaje
            // 
            this.lblMensaje.BackColor = System.Drawing.Color.MediumSeaGreen;
            this.lblMensaje.Font = new System.Drawing.Font("Arial Black", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMensaje.ForeColor = System.Drawing.Color.White;
            this.lblMensaje.Location = new System.Drawing.Point(535, 0);
            this.lblMensaje.Name = "lblMensaje";
            this.lblMensaje.Size = new System.Drawing.Size(68, 44);
            this.lblMensaje.TabIndex = 104;
            this.lblMensaje.Text = "OK";
            this.lblMensaje.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblMensaje.Visible = false;
            // 
            // lblNumeroRegistros
            // 
            this.lblNumeroRegistros.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblNumeroRegistros.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblNumeroRegistros.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F);
            this.lblNumeroRegistros.Location = new System.Drawing.Point(1265, 45);
            this.lblNumeroRegistros.Name = "lblNumeroRegistros";
            this.lblNumeroRegistros.Size = new System.Drawing.Size(86, 29);
            this.lblNumeroRegistros.TabIndex = 105;
            this.lblNumeroRegistros.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.chkPromociones);
            this.panel1.Location = new System.Drawing.Point(334, 3);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(195, 39);
            this.panel1.TabIndex = 105;
            // 
            // chkPromociones
            // 
            this.chkPromociones.AutoSize = true;
            this.chkPromociones.BackColor = System.Drawing.Color.Transparent;
            this.chkPromociones.Cursor = System.Windows.Forms.Cursors.Hand;
            this.chkPromociones.Font = new System.Drawing.Font("Arial Black", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkPromociones.Location = new System.Drawing.Point(4, 7);
            this.chkPromociones.Name = "chkPromociones";
            this.chkPromociones.Size = new System.Drawing.Size(136, 26);
            this.chkPromociones.TabIndex = 1;
            this.chkPromociones.TabStop = false;
            this.chkPromociones.Text = "Promociones";
            this.chkPromociones.UseVisualStyleBackColor = false;
            this.chkPromociones.Visible = false;
            this.chkPromociones.CheckedChanged += new System.EventHandler(this.chkPromociones_CheckedChanged);
            // 
            // panelControles
            // 
            this.panelControles.Controls.Add(this.flowCantidad);
            this.panelControles.Controls.Add(this.flowBotones);
            this.panelControles.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControles.Location = new System.Drawing.Point(0, 0);
            this.panelControles.Name = "panelControles";
            this.panelControles.Size = new System.Drawing.Size(1357, 45);
            this.panelControles.TabIndex = 106;
            // 
            // flowCantidad
            // 
            this.flowCantidad.Controls.Add(this.txtCantidad);
            this.flowCantidad.Controls.Add(this.lblCantidad);
            this.flowCantidad.Dock = System.Windows.Forms.DockStyle.Right;
            this.flowCantidad.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            this.flowCantidad.Location = new System.Drawing.Point(971, 0);
            this.flowCantidad.Name = "flowCantidad";
            this.flowCantidad.Size = new System.Drawing.Size(386, 45);
            this.flowCantidad.TabIndex = 135;
            this.flowCantidad.TabStop = true;
            // 
            // btnRefrescar
            // 
            this.btnRefrescar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btnRefrescar.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnRefrescar.Font = new System.Drawing.Font("Arial Black", 10F, System.Drawing.FontStyle.Bold);
            this.btnRefrescar.Image = ((System.Drawing.Image)(resources.GetObject("btnRefrescar.Image")));
            this.btnRefrescar.Location = new System.Drawing.Point(285, 3);
            this.btnRefrescar.Name = "btnRefrescar";
            this.btnRefrescar.Size = new System.Drawing.Size(43, 39);
            this.btnRefrescar.TabIndex = 107;
            this.btnRefrescar.TabStop = false;
            this.btnRefrescar.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnRefrescar.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnRefrescar.UseVisualStyleBackColor = true;
            this.btnRefrescar.Click += new System.EventHandler(this.btnRefrescar_Click);
            // 
            // flowBotones
            // 
            this.flowBotones.Controls.Add(this.btnNuevo);
            this.flowBotones.Controls.Add(this.btnEditar);
            this.flowBotones.Controls.Add(this.btnRegresar);
            this.flowBotones.Controls.Add(this.btnProveedores);
            this.flowBotones.Controls.Add(this.btnEnviarContpaq);
            this.flowBotones.Controls.Add(this.btnActualizarPrecios);
            this.flowBotones.Controls.Add(this.btnRefrescar);
            this.flowBotones.Controls.Add(this.panel1);
            this.flowBotones.Controls.Add(this.lblMensaje);
            this.flowBotones.Dock = System.Windows.Forms.DockStyle.Left;
            this.flowBotones.Location = new System.Drawing.Point(0, 0);
            this.flowBotones.Name = "flowBotones";
            this.flowBotones.Size = new System.Drawing.Size(619, 45);
            this.flowBotones.TabIndex = 134;
            this.flowBotones.TabStop = true;
            // 
            // btnActualizarPrecios
            // 
            this.btnActualizarPrecios.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnActualizarPrecios.Font = new System.Drawing.Font("Arial Black", 10F, System.Drawing.FontStyle.Bold);
            this.btnActualizarPrecios.Image = ((System.Drawing.Image)(resources.GetObject("btnActualizarPrecios.Image")));
            this.btnActualizarPrecios.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnActualizarPrecios.Location = new System.Drawing.Point(238, 3);
            this.btnActualizarPrecios.Name = "btnActualizarPrecios";
            this.btnActualizarPrecios.Size = new System.Drawing.Size(41, 39);
            this.btnActualizarPrecios.TabIndex = 106;
            this.btnActualizarPrecios.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnActualizarPrecios.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnActualizarPrecios.UseVisualStyleBackColor = true;
            this.btnActualizarPrecios.Click += new System.EventHandler(this.btnActualizarPrecios_Click);
            // 
            // frmProductos
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1357, 597);
            this.Controls.Add(this.panelControles);
            this.Controls.Add(this.lblNumeroRegistros);
            this.Controls.Add(this.txtFiltro);
            this.Controls.Add(this.dgvProductos);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "frmProductos";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Catálogo de Productos";
            this.Load += new System.EventHandler(this.frmClientes_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmProductos_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.dgvProductos)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panelControles.ResumeLayout(false);
            this.flowCantidad.ResumeLayout(false);
            this.flowCantidad.PerformLayout();
            this.flowBotones.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private Button btnEditar;
        public Button btnRegresar;
        private Button btnNuevo;
        private DataGridView dgvProductos;
        private TextBox txtFiltro;
        public TextBox txtCantidad;
        public Label lblCantidad;
        public Button btnProveedores;
        private Button btnEnviarContpaq;
        private Label lblMensaje;
        private Label lblNumeroRegistros;
        private DataGridViewTextBoxColumn colIdProducto;
        private DataGridViewTextBoxColumn colCodigoInterno;
        private DataGridViewTextBoxColumn colDescripcion;
        private DataGridViewTextBoxColumn colDescripcion2;
        private DataGridViewTextBoxColumn colPrecionCompra;
        private DataGridViewTextBoxColumn colPrecioVenta;
        private DataGridViewTextBoxColumn colExistencia;
        private DataGridViewImageColumn colImagen;
        private DataGridViewTextBoxColumn colZona;
        private DataGridViewTextBoxColumn colTienePromo;
        private Panel panel1;
        private CheckBox chkPromociones;
        private Panel panelControles;
        private FlowLayoutPanel flowBotones;
        private FlowLayoutPanel flowCantidad;
        private DataGridViewTextBoxColumn colEsPaquete;
        private Button btnActualizarPrecios;
        private Button btnRefrescar;
    }
}
