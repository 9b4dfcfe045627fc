/*
 * Shows the notifications it is given in a read-only grid, opened without blocking the owner.
 */
using Common.Cache;
using Common.Objetos;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Presentation.Formularios
{
    /// <summary>
    /// Pending notifications; with misPendientes only those of the signed-in user.
    /// </summary>
    public class frmNotificaciones : Form
    {
        private DataGridView dgvNotificaciones;

        public frmNotificaciones()
        {
            InitializeComponent();
        }

        public void inicilizar(List<NotificacionDTO> notificaciones, bool misPendientes, IWin32Window owner)
        {
            // With misPendientes false every notification shows; otherwise only those whose
            // usuarioCreacion equals the signed-in username.
            dgvNotificaciones.DataSource = notificaciones.Where(n => !misPendientes || n.usuarioCreacion == UsuarioLoginCache.username).ToList();
            Show(owner);
        }

        private void InitializeComponent()
        {
            this.dgvNotificaciones = new DataGridView();
            this.SuspendLayout();
            // 
            // dgvNotificaciones
            // 
            this.dgvNotificaciones.Location = new Point(12, 12);
            this.dgvNotificaciones.Name = "dgvNotificaciones";
            this.dgvNotificaciones.Size = new Size(776, 426);
            this.dgvNotificaciones.TabIndex = 0;
            this.dgvNotificaciones.AllowUserToAddRows = false;
            this.dgvNotificaciones.AllowUserToDeleteRows = false;
            this.dgvNotificaciones.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.dgvNotificaciones.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgvNotificaciones.MultiSelect = false;
            this.dgvNotificaciones.ReadOnly = true;
            // 
            // frmNotificaciones
            // 
            this.ClientSize = new Size(800, 450);
            this.Controls.Add(this.dgvNotificaciones);
            this.Name = "frmNotificaciones";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Notificaciones";
            this.ResumeLayout(false);
        }
    }
}
