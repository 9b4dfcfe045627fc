namespace Presentation.Formularios
{
    partial class frmConvertir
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmConvertir));
            this.btnPedidos = new System.Windows.Forms.Button();
            this.btnCreditos = new System.Windows.Forms.Button();
            this.btnNotasSinEnvio = new System.Windows.Forms.Button();
            this.btnClienteSeLoLleva = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // btnPedidos
            // 
            this.btnPedidos.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnPedidos.Font = new System.Drawing.Font("Arial Black", 20F, System.Drawing.FontStyle.Bold);
            this.btnPedidos.Image = ((System.Drawing.Image)(resources.GetObject("btnPedidos.Image")));
            this.btnPedidos.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnPedidos.Location = new System.Drawing.Point(0, 0);
            this.btnPedidos.Name = "btnPedidos";
            this.btnPedidos.Size = new System.Drawing.Size(220, 120);
            this.btnPedidos.TabIndex = 29;
            this.btnPedidos.TabStop = false;
            this.btnPedidos.Text = "&Pedido";
            this.btnPedidos.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnPedidos.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnPedidos.UseVisualStyleBackColor = true;
            this.btnPedidos.Click += new System.EventHandler(this.btnPedidos_Click);
            // 
            // btnCreditos
            // 
            this.btnCreditos.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCreditos.Font = new System.Drawing.Font("Arial Black", 20F, System.Drawing.FontStyle.Bold);
            this.btnCreditos.Image = ((System.Drawing.Image)(resources.GetObject("btnCreditos.Image")));
            this.btnCreditos.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCreditos.Location = new System.Drawing.Point(0, 119);
            this.btnCreditos.Name = "btnCreditos";
            this.btnCreditos.Size = new System.Drawing.Size(220, 120);
            this.btnCreditos.TabIndex = 30;
            this.btnCreditos.TabStop = false;
            this.btnCreditos.Text = "&Crédito";
            this.btnCreditos.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCreditos.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnCreditos.UseVisualStyleBackColor = true;
            this.btnCreditos.Click += new System.EventHandler(this.btnCreditos_Click);
            // 
            // btnNotasSinEnvio
            // 
            this.btnNotasSinEnvio.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnNotasSinEnvio.Font = new System.Drawing.Font("Arial Black", 20F, System.Drawing.FontStyle.Bold);
            this.btnNotasSinEnvio.Image = ((System.Drawing.Image)(resources.GetObject("btnNotasSinEnvio.Image")));
            this.btnNotasSinEnvio.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnNotasSinEnvio.Location = new System.Drawing.Point(219, 0);
            this.btnNotasSinEnvio.Name = "btnNotasSinEnvio";
            this.btnNotasSinEnvio.Size = new System.Drawing.Size(220, 120);
            this.btnNotasSinEnvio.TabIndex = 31;
            this.btnNotasSinEnvio.TabStop = false;
            this.btnNotasSinEnvio.Text = "&Sin Envío";
            this.btnNotasSinEnvio.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnNotasSinEnvio.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnNotasSinEnvio.UseVisualStyleBackColor = true;
            this.btnNotasSinEnvio.Click += new System.EventHandler(this.btnNotasSinEnvio_Click);
            // 
            // btnClienteSeLoLleva
            // 
            this.btnClienteSeLoLleva.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnClienteSeLoLleva.Font = new System.Drawing.Font("Arial Black", 20F, System.Drawing.FontStyle.Bold);
            this.btnClienteSeLoLleva.Image = ((System.Drawing.Image)(resources.GetObject("btnClienteSeLoLleva.Image")));
            this.btnClienteSeLoLleva.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnClienteSeLoLleva.Location = new System.Drawing.Point(219, 119);
            this.btnClienteSeLoLleva.Name = "btnClienteSeLoLleva";
            this.btnClienteSeLoLleva.Size = new System.Drawing.Size(220, 120);
            this.btnClienteSeLoLleva.TabIndex = 35;
            this.btnClienteSeLoLleva.TabStop = false;
            this.btnClienteSeLoLleva.Text = "C&liente";
            this.btnClienteSeLoLleva.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnClienteSeLoLleva.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnClienteSeLoLleva.UseVisualStyleBackColor = true;
            this.btnClienteSeLoLleva.Click += new System.EventHandler(this.btnClienteSeLoLleva_Click);
            // 
            // frmConvertir
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(439, 239);
            this.ControlBox = false;
            this.Controls.Add(this.btnClienteSeLoLleva);
            this.Controls.Add(this.btnNotasSinEnvio);
            this.Controls.Add(this.btnCreditos);
            this.Controls.Add(this.btnPedidos);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmConvertir";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Convertir en...";
            this.Load += new System.EventHandler(this.frmConvertir_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmConvertir_KeyDown);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Button btnPedidos;
        private System.Windows.Forms.Button btnCreditos;
        private System.Windows.Forms.Button btnNotasSinEnvio;
        private System.Windows.Forms.Button btnClienteSeLoLleva;
    }
}
