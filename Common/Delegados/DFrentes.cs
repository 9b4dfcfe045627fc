using Common.Catalogs;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Common.Delegados
{
    /// <summary>Search of the shipments tab (frmEnviosEnviadosRecibidos) run on a worker; the controls change on their own thread.</summary>
    public class DFrentes
    {
        public delegate void LlamadaBuscarFrentes();

        public IAsyncResult asyncrona { get; set; }
        public LlamadaBuscarFrentes llamadaBuscarFrentes { get; set; }

        /// <summary>
        /// 0: shows the shipments in the grid (none when null); 1: shows or hides the loading image;
        /// 2: disables or enables the control (each call switches it).
        /// </summary>
        public void modificarControles(int opcion, DataGridView envios, IEnumerable<CatalogoEnvio> pedidos, PictureBox imgCargar, Control control)
        {
            Control destino = opcion == 0 ? envios : opcion == 1 ? imgCargar : control;
            if (destino == null || destino.IsDisposed)
                return;
            if (destino.InvokeRequired)
            {
                if (destino.IsHandleCreated)
                    destino.BeginInvoke(new Action(() => modificarControles(opcion, envios, pedidos, imgCargar, control)));
                return;
            }
            switch (opcion)
            {
                case 0:
                    envios.DataSource = pedidos == null ? null : pedidos.ToList();
                    break;
                case 1:
                    imgCargar.Visible = !imgCargar.Visible;
                    break;
                case 2:
                    control.Enabled = !control.Enabled;
                    break;
            }
        }
    }
}
