using Common.Cache;
using Common.Entities;
using Domain.Models;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Presentation.Formularios
{
    /// <summary>
    /// Picks the driver of a requisition: inicializar returns the requisition with the chosen driver in
    /// chofer (unchanged when cancelled).
    /// </summary>
    public class frmAsignarChofer : Form
    {
        private Label lblChofer;
        private ComboBox cboChofer;
        private Button btnAceptar;
        private Button btnCancelar;
        private Requisicion requisicion;

        public frmAsignarChofer()
        {
            InitializeComponent();
        }

        public Requisicion inicializar(Requisicion requisicion, IWin32Window owner)
        {
            this.requisicion = requisicion;
            cboChofer.DisplayMember = "chofer";
            cboChofer.ValueMember = "idEmpleado";
            cboChofer.DataSource = new EmpleadoModelo().catalogoEmpleadosPorPuesto(new Puesto { idPuesto = 4 }, true);
            ShowDialog(owner);
            return this.requisicion;
        }

        private void btnAceptar_Click(object sender, EventArgs e)
        {
            long idEmpleado = 0;
            if (cboChofer.SelectedValue == null || !long.TryParse(cboChofer.SelectedValue.ToString(), out idEmpleado) || idEmpleado <= 0)
            {
                Mensajes.alert("Favor de seleccionar un chofer", Text);
                return;
            }
            requisicion.chofer = new Empleado { idEmpleado = idEmpleado };
            Close();
        }

        private void btnCancelar_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void InitializeComponent()
        {
            this.lblChofer = new Label();
            this.cboChofer = new ComboBox();
            this.btnAceptar = new Button();
            this.btnCancelar = new Button();
            this.SuspendLayout();
            // 
            // lblChofer
            // 
            this.lblChofer.Location = new Point(20, 20);
            this.lblChofer.Name = "lblChofer";
            this.lblChofer.Size = new Size(60, 23);
            this.lblChofer.TabIndex = 0;
            this.lblChofer.Text = "Chofer";
            this.lblChofer.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // cboChofer
            // 
            this.cboChofer.Location = new Point(85, 20);
            this.cboChofer.Name = "cboChofer";
            this.cboChofer.Size = new Size(260, 23);
            this.cboChofer.TabIndex = 1;
            this.cboChofer.DropDownStyle = ComboBoxStyle.DropDownList;
            // 
            // btnAceptar
            // 
            this.btnAceptar.Location = new Point(135, 60);
            this.btnAceptar.Name = "btnAceptar";
            this.btnAceptar.Size = new Size(100, 28);
            this.btnAceptar.TabIndex = 2;
            this.btnAceptar.Text = "&Aceptar";
            this.btnAceptar.UseVisualStyleBackColor = true;
            this.btnAceptar.Click += new EventHandler(this.btnAceptar_Click);
            // 
            // btnCancelar
            // 
            this.btnCancelar.Location = new Point(245, 60);
            this.btnCancelar.Name = "btnCancelar";
            this.btnCancelar.Size = new Size(100, 28);
            this.btnCancelar.TabIndex = 3;
            this.btnCancelar.Text = "&Cancelar";
            this.btnCancelar.UseVisualStyleBackColor = true;
            this.btnCancelar.Click += new EventHandler(this.btnCancelar_Click);
            // 
            // frmAsignarChofer
            // 
            this.ClientSize = new Size(370, 105);
            this.Controls.Add(this.btnCancelar);
            this.Controls.Add(this.btnAceptar);
            this.Controls.Add(this.cboChofer);
            this.Controls.Add(this.lblChofer);
            this.AcceptButton = this.btnAceptar;
            this.CancelButton = this.btnCancelar;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmAsignarChofer";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Asignar Chofer";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
