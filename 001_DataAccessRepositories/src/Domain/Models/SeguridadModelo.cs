using Common.ValueObjects;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Domain.Models
{
    public class SeguridadModelo
    {
        public TipoConexion tipoConexion { get; set; } = TipoConexion.LOCAL;

        public void activarControles(Control panelBotones, List<string> permisos)
        {
            throw new NotImplementedException();
        }
    }
}
