/*
 * Lists the comments stored for one remisión id and element and adds new ones. inicializar is the
 * entry point: it sets the id and element that both the listing and the save use, loads the grid,
 * then shows the form modally.
 */
using Common.Cache;
using Common.Entities;
using Common.ValueObjects;
using Domain.Models;
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Presentation.Formularios
{
    /// <summary>
    /// Comments of a remisión or shipment: lists them and saves a new one.
    /// </summary>
    public class frmComentarioRemision : Form
    {
        private TextBox txtComentario;
        private Button btnGuardar;
        private DataGridView dgvComentarios;
        private RemisionModelo remisionModelo = new RemisionModelo();
        private long idRemision;
        private Elemento elemento;

        public frmComentarioRemision()
        {
            InitializeComponent();
        }

        public void inicializar(long idRemision, Elemento elemento, IWin32Window owner)
        {
            this.idRemision = idRemision;
            this.elemento = elemento;
            cargarComentarios();
            ShowDialog(owner);
        }

        private void cargarComentarios()
        {
            // Projected to date, user and text so the grid builds just those three columns.
            dgvComentarios.DataSource = remisionModelo.listaComentarios(idRemision, elemento).Select(c => new { c.fechaCreacion, c.usuarioCreacion, c.comentarios }).ToList();
        }

        private void btnGuardar_Click(object sender, EventArgs e)
        {
            if (txtComentario.Text.Trim().Length == 0) { Mensajes.alert("Favor de especificar el comentario", Text); return; }
            remisionModelo.guardarComentarios(new ComentarioRemision { idRemision = idRemision, elemento = elemento, comentarios = txtComentario.Text.Trim(), usuarioCreacion = UsuarioLoginCache.username, fechaCreacion = DateTime.Now });
            // Clearing the box and reloading shows the saved comment at once; the empty-text check
            // then rejects a second click until new text is typed.
            txtComentario.Clear();
            cargarComentarios();
        }

        private void InitializeComponent()
        {
            this.txtComentario = new TextBox();
            this.btnGuardar = new Button();
            this.dgvComentarios = new DataGridView();
            this.SuspendLayout();
            // 
            // txtComentario
            // 
            this.txtComentario.Location = new Point(12, 14);
            this.txtComentario.Name = "txtComentario";
            this.txtComentario.Size = new Size(570, 23);
            this.txtComentario.TabIndex = 0;
            // 
            // btnGuardar
            // 
            this.btnGuardar.Location = new Point(588, 12);
            this.btnGuardar.Name = "btnGuardar";
            this.btnGuardar.Size = new Size(100, 28);
            this.btnGuardar.TabIndex = 1;
            this.btnGuardar.Text = "&Guardar";
            this.btnGuardar.UseVisualStyleBackColor = true;
            this.btnGuardar.Click += new EventHandler(this.btnGuardar_Click);
            // 
            // dgvComentarios
            // 
            this.dgvComentarios.Location = new Point(12, 48);
            this.dgvComentarios.Name = "dgvComentarios";
            this.dgvComentarios.Size = new Size(676, 290);
            this.dgvComentarios.TabIndex = 2;
            this.dgvComentarios.AllowUserToAddRows = false;
            this.dgvComentarios.AllowUserToDeleteRows = false;
            this.dgvComentarios.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.dgvComentarios.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgvComentarios.MultiSelect = false;
            this.dgvComentarios.ReadOnly = true;
            // 
            // frmComentarioRemision
            // 
            this.ClientSize = new Size(700, 350);
            this.Controls.Add(this.dgvComentarios);
            this.Controls.Add(this.btnGuardar);
            this.Controls.Add(this.txtComentario);
            this.Name = "frmComentarioRemision";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Comentarios";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
