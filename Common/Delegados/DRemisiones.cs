using System;
using System.Drawing;
using System.Windows.Forms;

namespace Common.Delegados
{
    /// <summary>Notification search of the main window run on a worker; the controls change on their own thread.</summary>
    public class DRemisiones
    {
        public delegate void LlamadaBuscarRemisiones();

        public IAsyncResult asyncrona { get; set; }
        public LlamadaBuscarRemisiones llamadaBuscarRemisiones { get; set; }

        /// <summary>1: shows the warning icon; 3: puts the image on the pending-items button.</summary>
        public void modificarControles(int opcion, PictureBox pbWarning, Button misPendientes, Image imagen)
        {
            Control destino = opcion == 3 && misPendientes != null ? (Control)misPendientes : pbWarning;
            if (destino == null || destino.IsDisposed)
                return;
            // The warning icon starts hidden, with no handle of its own: the nearest container that has
            // one tells its thread.
            Control hilo = destino;
            while (!hilo.IsHandleCreated && hilo.Parent != null)
                hilo = hilo.Parent;
            if (hilo.InvokeRequired)
            {
                if (hilo.IsHandleCreated)
                    hilo.BeginInvoke(new Action(() => modificarControles(opcion, pbWarning, misPendientes, imagen)));
                return;
            }
            switch (opcion)
            {
                case 1:
                    pbWarning.Visible = true;
                    break;
                case 3:
                    if (misPendientes != null)
                        misPendientes.Image = imagen;
                    break;
            }
        }
    }
}
