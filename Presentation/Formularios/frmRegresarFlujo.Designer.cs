namespace Presentation.Formularios
{
    partial class frmRegresarFlujo
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmRegresarFlujo));
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblViaje = new System.Windows.Forms.Label();
            this.txtNumeroViaje = new System.Windows.Forms.TextBox();
            this.lblNuevoEstatus = new System.Windows.Forms.Label();
            this.cboEstatus = new System.Windows.Forms.ComboBox();
            this.layoutBotones = new System.Windows.Forms.FlowLayoutPanel();
            this.btnNueva = new System.Windows.Forms.Button();
            this.btnProcesar = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.cboSucursal = new System.Windows.Forms.ComboBox();
            this.txtConsecutivoElemento = new System.Windows.Forms.TextBox();
            this.lblConsecutivoElemento = new System.Windows.Forms.Label();
            this.cboElemento = new System.Windows.Forms.ComboBox();
            this.lblElemento = new System.Windows.Forms.Label();
            this.lblNumeroViaje = new System.Windows.Forms.Label();
            this.lblCintaVacia = new System.Windows.Forms.Label();
            this.imgEstatus = new System.Windows.Forms.PictureBox();
            this.txtViajes = new System.Windows.Forms.TextBox();
            this.panel1.SuspendLayout();
            this.layoutBotones.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imgEstatus)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.lblViaje);
            this.panel1.Controls.Add(this.txtNumeroViaje);
            this.panel1.Controls.Add(this.lblNuevoEstatus);
            this.panel1.Controls.Add(this.cboEstatus);
            this.panel1.Location = new System.Drawing.Point(108, 3);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(317, 39);
            this.panel1.TabIndex = 74;
            // 
            // lblViaje
            // 
            this.lblViaje.AutoSize = true;
            this.lblViaje.BackColor = System.Drawing.Color.Transparent;
            this.lblViaje.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblViaje.Location = new System.Drawing.Point(223, 13);
            this.lblViaje.Name = "lblViaje";
            this.lblViaje.Size = new System.Drawing.Size(30, 13);
            this.lblViaje.TabIndex = 145;
            this.lblViaje.Text = "Viaje";
            // 
            // txtNumeroViaje
            // 
            this.txtNumeroViaje.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.txtNumeroViaje.Enabled = false;
            this.txtNumeroViaje.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold);
            this.txtNumeroViaje.Location = new System.Drawing.Point(256, 8);
            this.txtNumeroViaje.MaxLength = 10;
            this.txtNumeroViaje.Name = "txtNumeroViaje";
            this.txtNumeroViaje.Size = new System.Drawing.Size(46, 24);
            this.txtNumeroViaje.TabIndex = 144;
            this.txtNumeroViaje.Text = "1";
            this.txtNumeroViaje.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtNumeroViaje.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtNumeroViaje_KeyPress);
            this.txtNumeroViaje.Leave += new System.EventHandler(this.txtNumeroViaje_Leave);
            // 
            // lblNuevoEstatus
            // 
            this.lblNuevoEstatus.AutoSize = true;
            this.lblNuevoEstatus.BackColor = System.Drawing.Color.Transparent;
            this.lblNuevoEstatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNuevoEstatus.Location = new System.Drawing.Point(5, 13);
            this.lblNuevoEstatus.Name = "lblNuevoEstatus";
            this.lblNuevoEstatus.Size = new System.Drawing.Size(76, 13);
            this.lblNuevoEstatus.TabIndex = 124;
            this.lblNuevoEstatus.Text = "Nuevo estatus";
            // 
            // cboEstatus
            // 
            this.cboEstatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboEstatus.Enabled = false;
            this.cboEstatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.cboEstatus.FormattingEnabled = true;
            this.cboEstatus.Location = new System.Drawing.Point(82, 8);
            this.cboEstatus.Name = "cboEstatus";
            this.cboEstatus.Size = new System.Drawing.Size(135, 24);
            this.cboEstatus.TabIndex = 123;
            this.cboEstatus.SelectedIndexChanged += new System.EventHandler(this.cboEstatus_SelectedIndexChanged);
            // 
            // layoutBotones
            // 
            this.layoutBotones.Controls.Add(this.btnNueva);
            this.layoutBotones.Controls.Add(this.panel1);
            this.layoutBotones.Controls.Add(this.btnProcesar);
            this.layoutBotones.Dock = System.Windows.Forms.DockStyle.Top;
            this.layoutBotones.Location = new System.Drawing.Point(0, 0);
            this.layoutBotones.Name = "layoutBotones";
            this.layoutBotones.Size = new System.Drawing.Size(561, 45);
            this.layoutBotones.TabIndex = 125;
            // 
            // btnNueva
            // 
            this.btnNueva.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnNueva.Font = new System.Drawing.Font("Arial Black", 10F, System.Drawing.FontStyle.Bold);
            this.btnNueva.Image = ((System.Drawing.Image)(resources.GetObject("btnNueva.Image")));
            this.btnNueva.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnNueva.Location = new System.Drawing.Point(3, 3);
            this.btnNueva.Name = "btnNueva";
            this.btnNueva.Size = new System.Drawing.Size(99, 39);
            this.btnNueva.TabIndex = 7;
            this.btnNueva.TabStop = false;
            this.btnNueva.Text = "&Nueva";
            this.btnNueva.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnNueva.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnNueva.UseVisualStyleBackColor = true;
            this.btnNueva.Click += new System.EventHandler(this.btnNueva_Click);
            // 
            // btnProcesar
            // 
            this.btnProcesar.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnProcesar.Enabled = false;
            this.btnProcesar.Font = new System.Drawing.Font("Arial Black", 10F, System.Drawing.FontStyle.Bold);
            this.btnProcesar.Image = ((System.Drawing.Image)(resources.GetObject("btnProcesar.Image")));
            this.btnProcesar.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnProcesar.Location = new System.Drawing.Point(431, 3);
            this.btnProcesar.Name = "btnProcesar";
            this.btnProcesar.Size = new System.Drawing.Size(118, 39);
            this.btnProcesar.TabIndex = 24;
            this.btnProcesar.Text = "&Procesar";
            this.btnProcesar.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnProcesar.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnProcesar.UseVisualStyleBackColor = true;
            this.btnProcesar.Click += new System.EventHandler(this.btnProcesar_Click);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.label4.Location = new System.Drawing.Point(167, 70);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(51, 13);
            this.label4.TabIndex = 146;
            this.label4.Text = "S. Origen";
            // 
            // cboSucursal
            // 
            this.cboSucursal.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboSucursal.Enabled = false;
            this.cboSucursal.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.cboSucursal.FormattingEnabled = true;
            this.cboSucursal.Location = new System.Drawing.Point(221, 65);
            this.cboSucursal.Name = "cboSucursal";
            this.cboSucursal.Size = new System.Drawing.Size(111, 24);
            this.cboSucursal.TabIndex = 142;
            // 
            // txtConsecutivoElemento
            // 
            this.txtConsecutivoElemento.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.txtConsecutivoElemento.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold);
            this.txtConsecutivoElemento.Location = new System.Drawing.Point(365, 65);
            this.txtConsecutivoElemento.MaxLength = 10;
            this.txtConsecutivoElemento.Name = "txtConsecutivoElemento";
            this.txtConsecutivoElemento.Size = new System.Drawing.Size(81, 24);
            this.txtConsecutivoElemento.TabIndex = 143;
            this.txtConsecutivoElemento.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtConsecutivoElemento_KeyDown);
            this.txtConsecutivoElemento.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtConsecutivoElemento_KeyPress);
            // 
            // lblConsecutivoElemento
            // 
            this.lblConsecutivoElemento.AutoSize = true;
            this.lblConsecutivoElemento.BackColor = System.Drawing.Color.Transparent;
            this.lblConsecutivoElemento.Location = new System.Drawing.Point(334, 70);
            this.lblConsecutivoElemento.Name = "lblConsecutivoElemento";
            this.lblConsecutivoElemento.Size = new System.Drawing.Size(29, 13);
            this.lblConsecutivoElemento.TabIndex = 145;
            this.lblConsecutivoElemento.Text = "Folio";
            // 
            // cboElemento
            // 
            this.cboElemento.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboElemento.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.cboElemento.FormattingEnabled = true;
            this.cboElemento.Location = new System.Drawing.Point(53, 65);
            this.cboElemento.Name = "cboElemento";
            this.cboElemento.Size = new System.Drawing.Size(110, 24);
            this.cboElemento.TabIndex = 141;
            this.cboElemento.SelectedIndexChanged += new System.EventHandler(this.cboElemento_SelectedIndexChanged);
            // 
            // lblElemento
            // 
            this.lblElemento.AutoSize = true;
            this.lblElemento.BackColor = System.Drawing.Color.Transparent;
            this.lblElemento.Location = new System.Drawing.Point(5, 70);
            this.lblElemento.Name = "lblElemento";
            this.lblElemento.Size = new System.Drawing.Size(51, 13);
            this.lblElemento.TabIndex = 144;
            this.lblElemento.Text = "Elemento";
            // 
            // lblNumeroViaje
            // 
            this.lblNumeroViaje.AutoSize = true;
            this.lblNumeroViaje.BackColor = System.Drawing.Color.Transparent;
            this.lblNumeroViaje.Location = new System.Drawing.Point(447, 70);
            this.lblNumeroViaje.Name = "lblNumeroViaje";
            this.lblNumeroViaje.Size = new System.Drawing.Size(55, 13);
            this.lblNumeroViaje.TabIndex = 148;
            this.lblNumeroViaje.Text = "No. Viajes";
            // 
            // lblCintaVacia
            // 
            this.lblCintaVacia.BackColor = System.Drawing.Color.Transparent;
            this.lblCintaVacia.Font = new System.Drawing.Font("Arial Black", 9F, System.Drawing.FontStyle.Bold);
            this.lblCintaVacia.ForeColor = System.Drawing.Color.Black;
            this.lblCintaVacia.Location = new System.Drawing.Point(13, 105);
            this.lblCintaVacia.Name = "lblCintaVacia";
            this.lblCintaVacia.Size = new System.Drawing.Size(532, 26);
            this.lblCintaVacia.TabIndex = 150;
            this.lblCintaVacia.Text = "Cliente se lo Lleva";
            this.lblCintaVacia.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblCintaVacia.Visible = false;
            // 
            // imgEstatus
            // 
            this.imgEstatus.BackColor = System.Drawing.Color.Transparent;
            this.imgEstatus.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.imgEstatus.Enabled = false;
            this.imgEstatus.Image = global::Presentation.Properties.Resources.envio;
            this.imgEstatus.Location = new System.Drawing.Point(9, 97);
            this.imgEstatus.Name = "imgEstatus";
            this.imgEstatus.Size = new System.Drawing.Size(545, 42);
            this.imgEstatus.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.imgEstatus.TabIndex = 149;
            this.imgEstatus.TabStop = false;
            // 
            // txtViajes
            // 
            this.txtViajes.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.txtViajes.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold);
            this.txtViajes.Location = new System.Drawing.Point(503, 65);
            this.txtViajes.MaxLength = 10;
            this.txtViajes.Name = "txtViajes";
            this.txtViajes.ReadOnly = true;
            this.txtViajes.Size = new System.Drawing.Size(46, 24);
            this.txtViajes.TabIndex = 151;
            this.txtViajes.Text = "0";
            this.txtViajes.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // frmRegresarFlujo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(561, 154);
            this.Controls.Add(this.txtViajes);
            this.Controls.Add(this.lblCintaVacia);
            this.Controls.Add(this.imgEstatus);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.cboSucursal);
            this.Controls.Add(this.txtConsecutivoElemento);
            this.Controls.Add(this.lblConsecutivoElemento);
            this.Controls.Add(this.cboElemento);
            this.Controls.Add(this.layoutBotones);
            this.Controls.Add(this.lblElemento);
            this.Controls.Add(this.lblNumeroViaje);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmRegresarFlujo";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Cambiar Flujo a Pedido";
            this.Load += new System.EventHandler(this.frmRegresarFlujo_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.layoutBotones.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.imgEstatus)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label lblNuevoEstatus;
        private System.Windows.Forms.ComboBox cboEstatus;
        private System.Windows.Forms.FlowLayoutPanel layoutBotones;
        private System.Windows.Forms.Button btnNueva;
        private System.Windows.Forms.Button btnProcesar;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox cboSucursal;
        private System.Windows.Forms.TextBox txtConsecutivoElemento;
        private System.Windows.Forms.Label lblConsecutivoElemento;
        private System.Windows.Forms.ComboBox cboElemento;
        private System.Windows.Forms.Label lblElemento;
        private System.Windows.Forms.Label lblNumeroViaje;
        private System.Windows.Forms.Label lblCintaVacia;
        private System.Windows.Forms.PictureBox imgEstatus;
        private System.Windows.Forms.TextBox txtNumeroViaje;
        private System.Windows.Forms.Label lblViaje;
        private System.Windows.Forms.TextBox txtViajes;
    }
}
