using Common.Entities;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Common.Delegados
{
    /// <summary>Search of the branch remissions tab (frmRemisionesSucursal) run on a worker; the controls change on their own thread.</summary>
    public class DRemisionesSucursal
    {
        public delegate void LlamadaBuscarRemisionesSucursal();

        public IAsyncResult asyncrona { get; set; }
        public LlamadaBuscarRemisionesSucursal llamadaBuscarRemisionesSucursal { get; set; }

        /// <summary>
        /// 0: disables or enables the control (each call switches it); 1: shows or hides the loading image (control);
        /// 3: writes texto in the label; 4: shows the remissions in the grid (none when null).
        /// </summary>
        public void modificarControles(int opcion, Control control, Control control2, Label etiqueta, string texto, DataGridView pedidos, IEnumerable<RemisionSucursal> remisiones)
        {
            Control destino = opcion == 3 ? etiqueta : opcion == 4 ? pedidos : control;
            if (destino == null || destino.IsDisposed)
                return;
            if (destino.InvokeRequired)
            {
                // The grid is refilled before the caller goes on, so the rows it counts next are there.
                Action cambio = () => modificarControles(opcion, control, control2, etiqueta, texto, pedidos, remisiones);
                if (destino.IsHandleCreated)
                {
                    if (opcion == 4) destino.Invoke(cambio); else destino.BeginInvoke(cambio);
                }
                return;
            }
            switch (opcion)
            {
                case 0:
                    control.Enabled = !control.Enabled;
                    break;
                case 1:
                    control.Visible = !control.Visible;
                    break;
                case 3:
                    etiqueta.Text = texto;
                    break;
                case 4:
                    pedidos.DataSource = remisiones == null ? null : remisiones.ToList();
                    break;
            }
        }
    }
}
