/*
 * Borderless clock in which a one-second timer rewrites the time and the long date in two labels.
 * Load runs the same handler once, so the labels are filled before the first tick.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Presentation.Formularios
{
    /// <summary>
    /// Clock of the main window: the current date and time, refreshed every second.
    /// </summary>
    public class frmHoraFecha : Form
    {
        private Label lblHora;
        private Label lblFecha;
        /// <summary>
        /// Owns the timer, so the Dispose override below stops and releases it together with the
        /// form.
        /// </summary>
        private IContainer components = null;
        private Timer timerReloj;

        public frmHoraFecha()
        {
            InitializeComponent();
        }

        private void timerReloj_Tick(object sender, EventArgs e)
        {
            // HH gives 24-hour time. The date uses the current culture's long format.
            lblHora.Text = DateTime.Now.ToString("HH:mm:ss");
            lblFecha.Text = DateTime.Now.ToLongDateString();
        }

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
            this.lblHora = new Label();
            this.lblFecha = new Label();
            this.components = new Container();
            this.timerReloj = new Timer(this.components);
            this.timerReloj.Enabled = true;
            this.timerReloj.Interval = 1000;
            this.timerReloj.Tick += new EventHandler(this.timerReloj_Tick);
            this.SuspendLayout();
            // 
            // lblHora
            // 
            this.lblHora.Location = new Point(0, 0);
            this.lblHora.Name = "lblHora";
            this.lblHora.Size = new Size(250, 35);
            this.lblHora.TabIndex = 0;
            this.lblHora.Text = "";
            this.lblHora.Dock = DockStyle.Top;
            this.lblHora.Font = new Font("Arial", 18F, FontStyle.Bold);
            this.lblHora.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lblFecha
            // 
            this.lblFecha.Location = new Point(0, 35);
            this.lblFecha.Name = "lblFecha";
            this.lblFecha.Size = new Size(250, 25);
            this.lblFecha.TabIndex = 1;
            this.lblFecha.Text = "";
            this.lblFecha.Dock = DockStyle.Fill;
            this.lblFecha.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // frmHoraFecha
            // 
            this.ClientSize = new Size(250, 60);
            this.Controls.Add(this.lblFecha);
            this.Controls.Add(this.lblHora);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Load += new EventHandler(this.timerReloj_Tick);
            this.Name = "frmHoraFecha";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Fecha y Hora";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
