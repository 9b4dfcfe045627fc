namespace Presentation.Formularios
{
    partial class frmFolioRojo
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
            System.Windows.Forms.DataGridViewCellStyle estiloEncabezados = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle estiloFilas = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle estiloFolioRojo = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmFolioRojo));
            this.layoutBotones = new System.Windows.Forms.FlowLayoutPanel();
            this.dgvFoliosRojos = new System.Windows.Forms.DataGridView();
            this.colIdFolioRojo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colElemento = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colConcecutivo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colFolioRojo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colComentarios = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colUsuarioCaptura = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colEstatus = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnCancelar = new System.Windows.Forms.Button();
            this.layoutBotones.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvFoliosRojos)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutBotones
            // 
            this.layoutBotones.Controls.Add(this.btnCancelar);
            this.layoutBotones.Dock = System.Windows.Forms.DockStyle.Top;
            this.layoutBotones.Location = new System.Drawing.Point(0, 0);
            this.layoutBotones.Name = "layoutBotones";
            this.layoutBotones.Size = new System.Drawing.Size(991, 45);
            this.layoutBotones.TabIndex = 0;
            this.layoutBotones.TabStop = true;
            // 
            // dgvFoliosRojos
            // 
            this.dgvFoliosRojos.AllowUserToAddRows = false;
            this.dgvFoliosRojos.AllowUserToDeleteRows = false;
            this.dgvFoliosRojos.AllowUserToResizeColumns = false;
            this.dgvFoliosRojos.AllowUserToResizeRows = false;
            this.dgvFoliosRojos.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvFoliosRojos.BackgroundColor = System.Drawing.Color.Silver;
            this.dgvFoliosRojos.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvFoliosRojos.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            estiloEncabezados.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            estiloEncabezados.BackColor = System.Drawing.SystemColors.HotTrack;
            estiloEncabezados.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            estiloEncabezados.ForeColor = System.Drawing.Color.White;
            estiloEncabezados.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            estiloEncabezados.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            estiloEncabezados.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvFoliosRojos.ColumnHeadersDefaultCellStyle = estiloEncabezados;
            this.dgvFoliosRojos.ColumnHeadersHeight = 35;
            this.dgvFoliosRojos.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvFoliosRojos.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colIdFolioRojo,
            this.colElemento,
            this.colConcecutivo,
            this.colFolioRojo,
            this.colComentarios,
            this.colUsuarioCaptura,
            this.colEstatus});
            this.dgvFoliosRojos.EnableHeadersVisualStyles = false;
            this.dgvFoliosRojos.Location = new System.Drawing.Point(8, 50);
            this.dgvFoliosRojos.MultiSelect = false;
            this.dgvFoliosRojos.Name = "dgvFoliosRojos";
            this.dgvFoliosRojos.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            this.dgvFoliosRojos.RowHeadersVisible = false;
            estiloFilas.BackColor = System.Drawing.Color.Silver;
            estiloFilas.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            estiloFilas.ForeColor = System.Drawing.Color.Black;
            estiloFilas.SelectionBackColor = System.Drawing.Color.CadetBlue;
            estiloFilas.SelectionForeColor = System.Drawing.Color.White;
            this.dgvFoliosRojos.RowsDefaultCellStyle = estiloFilas;
            this.dgvFoliosRojos.RowTemplate.Height = 24;
            this.dgvFoliosRojos.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvFoliosRojos.Size = new System.Drawing.Size(975, 214);
            this.dgvFoliosRojos.TabIndex = 14;
            this.dgvFoliosRojos.TabStop = false;
            this.dgvFoliosRojos.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.dgvFoliosRojos_CellBeginEdit);
            this.dgvFoliosRojos.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvFoliosRojos_CellEndEdit);
            this.dgvFoliosRojos.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dgvFoliosRojos_DataError);
            this.dgvFoliosRojos.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.dgvFoliosRojos_EditingControlShowing);
            // 
            // colIdFolioRojo
            // 
            this.colIdFolioRojo.DataPropertyName = "idFolioRojo";
            this.colIdFolioRojo.HeaderText = "idFolioRojo";
            this.colIdFolioRojo.Name = "colIdFolioRojo";
            this.colIdFolioRojo.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colIdFolioRojo.Visible = false;
            this.colIdFolioRojo.Width = 110;
            // 
            // colElemento
            // 
            this.colElemento.DataPropertyName = "elemento";
            this.colElemento.HeaderText = "Elemento";
            this.colElemento.Name = "colElemento";
            this.colElemento.ReadOnly = true;
            // 
            // colConcecutivo
            // 
            this.colConcecutivo.DataPropertyName = "consecutivo";
            this.colConcecutivo.HeaderText = "Hoja";
            this.colConcecutivo.Name = "colConcecutivo";
            this.colConcecutivo.ReadOnly = true;
            this.colConcecutivo.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colConcecutivo.Width = 50;
            // 
            // colFolioRojo
            // 
            this.colFolioRojo.DataPropertyName = "folioRojo";
            estiloFolioRojo.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.colFolioRojo.DefaultCellStyle = estiloFolioRojo;
            this.colFolioRojo.HeaderText = "F. Rojo";
            this.colFolioRojo.Name = "colFolioRojo";
            this.colFolioRojo.Width = 70;
            // 
            // colComentarios
            // 
            this.colComentarios.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colComentarios.DataPropertyName = "comentarios";
            this.colComentarios.HeaderText = "Comentarios";
            this.colComentarios.Name = "colComentarios";
            // 
            // colUsuarioCaptura
            // 
            this.colUsuarioCaptura.DataPropertyName = "usuarioCaptura";
            this.colUsuarioCaptura.HeaderText = "Usuario";
            this.colUsuarioCaptura.Name = "colUsuarioCaptura";
            this.colUsuarioCaptura.ReadOnly = true;
            this.colUsuarioCaptura.Width = 90;
            // 
            // colEstatus
            // 
            this.colEstatus.DataPropertyName = "fechaCaptura";
            this.colEstatus.HeaderText = "Fecha";
            this.colEstatus.Name = "colEstatus";
            this.colEstatus.ReadOnly = true;
            this.colEstatus.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colEstatus.Width = 145;
            // 
            // btnCancelar
            // 
            this.btnCancelar.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCancelar.Font = new System.Drawing.Font("Arial Black", 10F, System.Drawing.FontStyle.Bold);
            this.btnCancelar.Image = ((System.Drawing.Image)(resources.GetObject("btnCancelar.Image")));
            this.btnCancelar.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCancelar.Location = new System.Drawing.Point(3, 3);
            this.btnCancelar.Name = "btnCancelar";
            this.btnCancelar.Size = new System.Drawing.Size(173, 39);
            this.btnCancelar.TabIndex = 24;
            this.btnCancelar.Text = "Cerrar/Terminar";
            this.btnCancelar.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCancelar.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnCancelar.UseVisualStyleBackColor = true;
            this.btnCancelar.Click += new System.EventHandler(this.btnCancelar_Click);
            // 
            // frmFolioRojo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(991, 269);
            this.Controls.Add(this.dgvFoliosRojos);
            this.Controls.Add(this.layoutBotones);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmFolioRojo";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Captura de folios rojos";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmFolioRojo_KeyDown);
            this.layoutBotones.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvFoliosRojos)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.FlowLayoutPanel layoutBotones;
        private System.Windows.Forms.DataGridView dgvFoliosRojos;
        private System.Windows.Forms.DataGridViewTextBoxColumn colIdFolioRojo;
        private System.Windows.Forms.DataGridViewTextBoxColumn colElemento;
        private System.Windows.Forms.DataGridViewTextBoxColumn colConcecutivo;
        private System.Windows.Forms.DataGridViewTextBoxColumn colFolioRojo;
        private System.Windows.Forms.DataGridViewTextBoxColumn colComentarios;
        private System.Windows.Forms.DataGridViewTextBoxColumn colUsuarioCaptura;
        private System.Windows.Forms.DataGridViewTextBoxColumn colEstatus;
        private System.Windows.Forms.Button btnCancelar;
    }
}
