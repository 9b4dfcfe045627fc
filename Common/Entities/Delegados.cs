/*
 * Updates WinForms controls from any thread. The caller picks one change (text, Enabled or
 * Visible), and calls from a worker thread are posted to the control's UI thread. The class also
 * stores a delegate and an IAsyncResult slot for an automatic update call, though nothing here
 * invokes them.
 */
using Common.ValueObjects;
using System;
using System.Windows.Forms;

namespace Common.Entities
{
    public class Delegados
    {
        public delegate void LlamadaActualizacionAutomatica();

        public IAsyncResult asyncronaActualizacionAutomatica { get; set; }
        public LlamadaActualizacionAutomatica llamadaActualizacionAutomatica { get; set; }

        /// <summary>Changes a control from any thread: its text, its Enabled or its Visible.</summary>
        public void modificarControles(OpcionesModificarControles opcion, Control control, string texto, bool activo)
        {
            if (control == null)
            {
                return;
            }
            // Off the UI thread, the same call is queued through BeginInvoke and the method
            // returns at once. The queued call runs on the UI thread, where InvokeRequired is
            // false, so it falls through to the switch. The change is applied after the caller has
            // already moved on.
            if (control.InvokeRequired)
            {
                control.BeginInvoke(new Action(() => modificarControles(opcion, control, texto, activo)));
                return;
            }
            // texto is used only for MODIFICAR_MENSAJE, and activo only for the other two options.
            // Any other option value changes nothing.
            switch (opcion)
            {
                case OpcionesModificarControles.MODIFICAR_MENSAJE:
                    control.Text = texto;
                    break;
                case OpcionesModificarControles.ACTIVAR_BOTON:
                    control.Enabled = activo;
                    break;
                case OpcionesModificarControles.VISIBLE:
                    control.Visible = activo;
                    break;
            }
        }
    }
}
