using Common.Cache;
using Common.ValueObjects;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Domain.Models
{
    public class SeguridadModelo
    {
        public TipoConexion tipoConexion { get; set; } = TipoConexion.LOCAL;

        /// <summary>
        /// Enables each control under panelBotones whose Tag is a permission code the user has (or a
        /// code of UsuarioLoginCache.listaMenuSiempreActivos) and disables the other tagged ones.
        /// </summary>
        public void activarControles(Control panelBotones, List<string> permisos)
        {
            foreach (Control control in panelBotones.Controls)
            {
                string codigo = control.Tag as string;
                if (!string.IsNullOrEmpty(codigo))
                {
                    control.Enabled = permisos.Contains(codigo) || (UsuarioLoginCache.listaMenuSiempreActivos != null && UsuarioLoginCache.listaMenuSiempreActivos.Contains(codigo));
                }
                if (control.HasChildren)
                {
                    activarControles(control, permisos);
                }
            }
        }
    }
}
