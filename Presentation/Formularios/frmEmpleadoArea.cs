/*
 * Shows the areas that can be assigned to one employee as a checklist, and saves each check or
 * uncheck as soon as it happens. A caller must go through inicializar, which stores the employee,
 * fills treeAreas from areaModelo and shows the form. The stored employee is then reused by
 * treeAreas_AfterCheck to add or remove one area per click. Closing the form saves nothing
 * further.
 */
using Common.Catalogs;
using Common.Entities;
using Common.Utils;
using Domain.Models;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Presentation.Formularios
{
    public class frmEmpleadoArea : Form
    {
        /// <summary>
        /// Stays null until inicializar runs, and treeAreas_AfterCheck reads its idEmpleado.
        /// </summary>
        private Empleado empleado = null;
        private Button btnCancelar;
        private TreeView treeAreas;
        private AreaModelo areaModelo = new AreaModelo();
        private IContainer components = null;

        public frmEmpleadoArea()
        {
            InitializeComponent();
        }

        private void btnCerrar_Click_1(object sender, EventArgs e)
        {
            Close();
        }

        private void btnMinimizar_Click(object sender, EventArgs e)
        {
            this.WindowState = FormWindowState.Minimized;
        }

        private void panelControlBox_MouseMove(object sender, MouseEventArgs e)
        {
            moverVentana();
        }

        private void lblBarraTitulo_MouseMove(object sender, MouseEventArgs e)
        {
            moverVentana();
        }

        private void moverVentana()
        {
            Common.Utils.Utils.ReleaseCapture();
            Common.Utils.Utils.SendMessage(Handle, 0x112, 0xf012, 0);
        }

        private void btnCancelar_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void frmParametrosGenerales_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is set on the form, so Escape reaches this handler even while treeAreas
            // has focus.
            if(e.KeyData == Keys.Escape)
            {
                Close();
            }
        }

        public void inicializar(Empleado empleado, IWin32Window owner)
        {
            // Assigned before loading and showing, because every later check event depends on it.
            this.empleado = empleado;
            cargarAreas(empleado.idEmpleado);
            // The title joins nombre, apellidoPaterno and apellidoMaterno with single spaces.
            this.Text = string.Format("Áreas para [{0}]", String.Format("{0} {1} {2}", empleado.persona.nombre, empleado.persona.apellidoPaterno, empleado.persona.apellidoMaterno));
            Show(owner);
        }

        private void cargarAreas(long idEmpleado)
        {
            IEnumerable<CatalogoArea> areas = areaModelo.empleadoAreas(idEmpleado, false, false);

            if(areas.Count() > 0)
            {
                foreach (CatalogoArea a in areas)
                {
                    TreeNode nodo = new TreeNode(a.descripcion);
                    // The node Name carries idArea as text; treeAreas_AfterCheck parses it back
                    // with long.Parse, so it must stay a plain number.
                    nodo.Name = a.idArea.ToString();
                    // Checked is set while the node is not yet in treeAreas, so loading raises no
                    // AfterCheck and stores nothing.
                    nodo.Checked = a.seleccionado;
                    treeAreas.Nodes.Add(nodo);
                }
            }
        }

        private void treeAreas_AfterCheck(object sender, TreeViewEventArgs e)
        {
            // A checked node adds the area and an unchecked node removes it.
            bool quitar = false;

            if (!e.Node.Checked) { quitar = true; }

            areaModelo.agregarQuitarArea(quitar, empleado.idEmpleado, long.Parse(e.Node.Name), false);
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
            ComponentResourceManager resources = new ComponentResourceManager(typeof(frmEmpleadoArea));
            this.btnCancelar = new Button();
            this.treeAreas = new TreeView();
            this.SuspendLayout();
            // 
            // btnCancelar
            // 
            this.btnCancelar.Cursor = Cursors.Hand;
            this.btnCancelar.Font = new Font("Arial Black", 10F, FontStyle.Bold);
            this.btnCancelar.Image = ((Image)(resources.GetObject("btnCancelar.Image")));
            this.btnCancelar.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnCancelar.Location = new Point(331, 479);
            this.btnCancelar.Name = "btnCancelar";
            this.btnCancelar.Size = new Size(133, 41);
            this.btnCancelar.TabIndex = 1;
            this.btnCancelar.Text = "&Terminar";
            this.btnCancelar.TextAlign = ContentAlignment.MiddleLeft;
            this.btnCancelar.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.btnCancelar.UseVisualStyleBackColor = true;
            this.btnCancelar.Click += new EventHandler(this.btnCancelar_Click);
            // 
            // treeAreas
            // 
            this.treeAreas.CheckBoxes = true;
            this.treeAreas.Location = new Point(12, 12);
            this.treeAreas.Name = "treeAreas";
            this.treeAreas.Size = new Size(452, 461);
            this.treeAreas.TabIndex = 0;
            this.treeAreas.AfterCheck += new TreeViewEventHandler(this.treeAreas_AfterCheck);
            // 
            // frmEmpleadoArea
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(472, 530);
            this.Controls.Add(this.treeAreas);
            this.Controls.Add(this.btnCancelar);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmEmpleadoArea";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Áreas para";
            this.KeyDown += new KeyEventHandler(this.frmParametrosGenerales_KeyDown);
            this.ResumeLayout(false);
        }
    }
}
