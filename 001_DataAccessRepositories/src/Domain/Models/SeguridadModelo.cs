using Common.Cache;
using Common.ValueObjects;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Domain.Models
{
    public class SeguridadModelo
    {
        public TipoConexion tipoConexion { get; set; } = TipoConexion.LOCAL;

        /// <summary>
        /// Enables each menu button (Tag = permission code) under panelBotones, submenus included, whose code
        /// is in permisos or in UsuarioLoginCache.listaMenuSiempreActivos, and disables the others.
        /// </summary>
        public void activarControles(Control panelBotones, List<string> permisos)
        {
            foreach (Control control in panelBotones.Controls)
            {
                if (control is ButtonBase && control.Tag != null)
                {
                    string codigo = control.Tag.ToString();
                    control.Enabled = (permisos != null && permisos.Contains(codigo)) || UsuarioLoginCache.listaMenuSiempreActivos.Contains(codigo);
                }
                else if (control.HasChildren)
                {
                    activarControles(control, permisos);
                }
            }
        }
    }
}
