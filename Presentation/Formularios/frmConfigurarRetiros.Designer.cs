namespace Presentation.Formularios
{
    partial class frmConfigurarRetiros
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmConfigurarRetiros));
            this.btnGuardar = new System.Windows.Forms.Button();
            this.btnCancelar = new System.Windows.Forms.Button();
            this.lblConfiguracionRetiros = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.txtRecordatorioNuevo = new System.Windows.Forms.TextBox();
            this.lblRecordatorioNuevo = new System.Windows.Forms.Label();
            this.txtRecordatorioActual = new System.Windows.Forms.TextBox();
            this.lblRecordatorioActual = new System.Windows.Forms.Label();
            this.txtValorNuevo = new System.Windows.Forms.TextBox();
            this.lblValorNuevo = new System.Windows.Forms.Label();
            this.txtValorAnterior = new System.Windows.Forms.TextBox();
            this.lblValorAnterior = new System.Windows.Forms.Label();
            this.lblIdConfiguracionSucursal = new System.Windows.Forms.Label();
            this.lblCodigo = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnGuardar
            // 
            this.btnGuardar.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnGuardar.Font = new System.Drawing.Font("Arial Black", 10F, System.Drawing.FontStyle.Bold);
            this.btnGuardar.Image = ((System.Drawing.Image)(resources.GetObject("btnGuardar.Image")));
            this.btnGuardar.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnGuardar.Location = new System.Drawing.Point(235, 142);
            this.btnGuardar.Name = "btnGuardar";
            this.btnGuardar.Size = new System.Drawing.Size(116, 41);
            this.btnGuardar.TabIndex = 5;
            this.btnGuardar.Text = "&Guardar";
            this.btnGuardar.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnGuardar.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnGuardar.UseVisualStyleBackColor = true;
            this.btnGuardar.Click += new System.EventHandler(this.btnGuardar_Click);
            // 
            // btnCancelar
            // 
            this.btnCancelar.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCancelar.Font = new System.Drawing.Font("Arial Black", 10F, System.Drawing.FontStyle.Bold);
            this.btnCancelar.Image = ((System.Drawing.Image)(resources.GetObject("btnCancelar.Image")));
            this.btnCancelar.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCancelar.Location = new System.Drawing.Point(362, 142);
            this.btnCancelar.Name = "btnCancelar";
            this.btnCancelar.Size = new System.Drawing.Size(116, 41);
            this.btnCancelar.TabIndex = 6;
            this.btnCancelar.Text = "Cancela&r";
            this.btnCancelar.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCancelar.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnCancelar.UseVisualStyleBackColor = true;
            this.btnCancelar.Click += new System.EventHandler(this.btnCancelar_Click);
            // 
            // lblConfiguracionRetiros
            // 
            this.lblConfiguracionRetiros.AutoSize = true;
            this.lblConfiguracionRetiros.BackColor = System.Drawing.Color.Transparent;
            this.lblConfiguracionRetiros.Location = new System.Drawing.Point(6, 12);
            this.lblConfiguracionRetiros.Name = "lblConfiguracionRetiros";
            this.lblConfiguracionRetiros.Size = new System.Drawing.Size(123, 13);
            this.lblConfiguracionRetiros.TabIndex = 27;
            this.lblConfiguracionRetiros.Text = "Configuración de Retiros";
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel1.Controls.Add(this.txtRecordatorioNuevo);
            this.panel1.Controls.Add(this.lblRecordatorioNuevo);
            this.panel1.Controls.Add(this.txtRecordatorioActual);
            this.panel1.Controls.Add(this.lblRecordatorioActual);
            this.panel1.Controls.Add(this.txtValorNuevo);
            this.panel1.Controls.Add(this.lblValorNuevo);
            this.panel1.Controls.Add(this.txtValorAnterior);
            this.panel1.Controls.Add(this.lblValorAnterior);
            this.panel1.Location = new System.Drawing.Point(9, 28);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(469, 106);
            this.panel1.TabIndex = 28;
            this.panel1.TabStop = true;
            // 
            // txtRecordatorioNuevo
            // 
            this.txtRecordatorioNuevo.BackColor = System.Drawing.SystemColors.ControlLight;
            this.txtRecordatorioNuevo.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold);
            this.txtRecordatorioNuevo.Location = new System.Drawing.Point(225, 73);
            this.txtRecordatorioNuevo.MaxLength = 15;
            this.txtRecordatorioNuevo.Name = "txtRecordatorioNuevo";
            this.txtRecordatorioNuevo.Size = new System.Drawing.Size(235, 24);
            this.txtRecordatorioNuevo.TabIndex = 20;
            this.txtRecordatorioNuevo.Tag = "00002";
            this.txtRecordatorioNuevo.Text = "0";
            this.txtRecordatorioNuevo.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtRecordatorioNuevo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtRecordatorioNuevo_KeyPress);
            this.txtRecordatorioNuevo.Leave += new System.EventHandler(this.txtRecordatorioNuevo_Leave);
            // 
            // lblRecordatorioNuevo
            // 
            this.lblRecordatorioNuevo.AutoSize = true;
            this.lblRecordatorioNuevo.BackColor = System.Drawing.Color.Transparent;
            this.lblRecordatorioNuevo.Location = new System.Drawing.Point(222, 57);
            this.lblRecordatorioNuevo.Name = "lblRecordatorioNuevo";
            this.lblRecordatorioNuevo.Size = new System.Drawing.Size(139, 13);
            this.lblRecordatorioNuevo.TabIndex = 21;
            this.lblRecordatorioNuevo.Text = "Recordatorio Retiros Nuevo";
            // 
            // txtRecordatorioActual
            // 
            this.txtRecordatorioActual.BackColor = System.Drawing.SystemColors.ControlLight;
            this.txtRecordatorioActual.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold);
            this.txtRecordatorioActual.Location = new System.Drawing.Point(10, 73);
            this.txtRecordatorioActual.MaxLength = 15;
            this.txtRecordatorioActual.Name = "txtRecordatorioActual";
            this.txtRecordatorioActual.ReadOnly = true;
            this.txtRecordatorioActual.Size = new System.Drawing.Size(209, 24);
            this.txtRecordatorioActual.TabIndex = 18;
            this.txtRecordatorioActual.TabStop = false;
            this.txtRecordatorioActual.Tag = "0";
            this.txtRecordatorioActual.Text = "0";
            this.txtRecordatorioActual.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtRecordatorioActual.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtRecordatorioRetiros_KeyPress);
            this.txtRecordatorioActual.Leave += new System.EventHandler(this.txtRecordatorioRetiros_Leave);
            // 
            // lblRecordatorioActual
            // 
            this.lblRecordatorioActual.AutoSize = true;
            this.lblRecordatorioActual.BackColor = System.Drawing.Color.Transparent;
            this.lblRecordatorioActual.Location = new System.Drawing.Point(7, 57);
            this.lblRecordatorioActual.Name = "lblRecordatorioActual";
            this.lblRecordatorioActual.Size = new System.Drawing.Size(137, 13);
            this.lblRecordatorioActual.TabIndex = 19;
            this.lblRecordatorioActual.Text = "Recordatorio Retiros Actual";
            // 
            // txtValorNuevo
            // 
            this.txtValorNuevo.BackColor = System.Drawing.SystemColors.ControlLight;
            this.txtValorNuevo.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold);
            this.txtValorNuevo.Location = new System.Drawing.Point(225, 25);
            this.txtValorNuevo.MaxLength = 110;
            this.txtValorNuevo.Name = "txtValorNuevo";
            this.txtValorNuevo.Size = new System.Drawing.Size(235, 24);
            this.txtValorNuevo.TabIndex = 1;
            this.txtValorNuevo.Text = "0.00";
            this.txtValorNuevo.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtValorNuevo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtValorNuevo_KeyPress);
            this.txtValorNuevo.Leave += new System.EventHandler(this.txtValorNuevo_Leave);
            // 
            // lblValorNuevo
            // 
            this.lblValorNuevo.AutoSize = true;
            this.lblValorNuevo.BackColor = System.Drawing.Color.Transparent;
            this.lblValorNuevo.Location = new System.Drawing.Point(222, 9);
            this.lblValorNuevo.Name = "lblValorNuevo";
            this.lblValorNuevo.Size = new System.Drawing.Size(66, 13);
            this.lblValorNuevo.TabIndex = 17;
            this.lblValorNuevo.Text = "Valor Nuevo";
            // 
            // txtValorAnterior
            // 
            this.txtValorAnterior.BackColor = System.Drawing.SystemColors.ControlLight;
            this.txtValorAnterior.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold);
            this.txtValorAnterior.Location = new System.Drawing.Point(10, 25);
            this.txtValorAnterior.MaxLength = 15;
            this.txtValorAnterior.Name = "txtValorAnterior";
            this.txtValorAnterior.ReadOnly = true;
            this.txtValorAnterior.Size = new System.Drawing.Size(209, 24);
            this.txtValorAnterior.TabIndex = 0;
            this.txtValorAnterior.TabStop = false;
            this.txtValorAnterior.Text = "0.00";
            this.txtValorAnterior.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtValorAnterior.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtValorAnterior_KeyPress);
            this.txtValorAnterior.Leave += new System.EventHandler(this.txtValorAnterior_Leave);
            // 
            // lblValorAnterior
            // 
            this.lblValorAnterior.AutoSize = true;
            this.lblValorAnterior.BackColor = System.Drawing.Color.Transparent;
            this.lblValorAnterior.Location = new System.Drawing.Point(7, 9);
            this.lblValorAnterior.Name = "lblValorAnterior";
            this.lblValorAnterior.Size = new System.Drawing.Size(69, 13);
            this.lblValorAnterior.TabIndex = 9;
            this.lblValorAnterior.Text = "Valor anterior";
            // 
            // lblIdConfiguracionSucursal
            // 
            this.lblIdConfiguracionSucursal.AutoSize = true;
            this.lblIdConfiguracionSucursal.BackColor = System.Drawing.Color.Transparent;
            this.lblIdConfiguracionSucursal.Location = new System.Drawing.Point(169, 8);
            this.lblIdConfiguracionSucursal.Name = "lblIdConfiguracionSucursal";
            this.lblIdConfiguracionSucursal.Size = new System.Drawing.Size(0, 13);
            this.lblIdConfiguracionSucursal.TabIndex = 29;
            this.lblIdConfiguracionSucursal.Visible = false;
            // 
            // lblCodigo
            // 
            this.lblCodigo.AutoSize = true;
            this.lblCodigo.BackColor = System.Drawing.Color.Transparent;
            this.lblCodigo.Location = new System.Drawing.Point(299, 8);
            this.lblCodigo.Name = "lblCodigo";
            this.lblCodigo.Size = new System.Drawing.Size(37, 13);
            this.lblCodigo.TabIndex = 30;
            this.lblCodigo.Text = "00001";
            this.lblCodigo.Visible = false;
            // 
            // frmConfigurarRetiros
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(484, 187);
            this.Controls.Add(this.lblCodigo);
            this.Controls.Add(this.lblIdConfiguracionSucursal);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.lblConfiguracionRetiros);
            this.Controls.Add(this.btnGuardar);
            this.Controls.Add(this.btnCancelar);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmConfigurarRetiros";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Configuración de retiros";
            this.Load += new System.EventHandler(this.frmConfiguracion_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Button btnGuardar;
        private System.Windows.Forms.Button btnCancelar;
        private System.Windows.Forms.Label lblConfiguracionRetiros;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.TextBox txtValorNuevo;
        private System.Windows.Forms.Label lblValorNuevo;
        private System.Windows.Forms.TextBox txtValorAnterior;
        private System.Windows.Forms.Label lblValorAnterior;
        private System.Windows.Forms.Label lblIdConfiguracionSucursal;
        private System.Windows.Forms.Label lblCodigo;
        private System.Windows.Forms.TextBox txtRecordatorioActual;
        private System.Windows.Forms.Label lblRecordatorioActual;
        private System.Windows.Forms.TextBox txtRecordatorioNuevo;
        private System.Windows.Forms.Label lblRecordatorioNuevo;
    }
}
