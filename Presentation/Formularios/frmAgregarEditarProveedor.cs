/*
 * Runs a modal dialog that creates or edits a supplier together with its person data and main
 * address. A caller uses inicializar, which loads the catalogs, loads the existing supplier
 * through ProveedorModelo when the id is not zero, blocks in ShowDialog, and returns whether a
 * save succeeded. The fields proveedor, personaProveedor and domicilioPrincipalProveedor hold the
 * loaded entities, or null for a new supplier, and guardar fills them in place before handing the
 * supplier to ProveedorModelo.guardar. The Estado, Municipio and Colonia combos cascade through
 * their SelectedIndexChanged handlers, so each selection reloads the next list.
 */
using Common.Cache;
using Common.Catalogs;
using Common.Entities;
using Common.ValueObjects;
using Domain.Models;
using System;
using System.Linq;
using System.Windows.Forms;
using System.Text;
using Common.Utils;

namespace Presentation.Formularios
{
    public partial class frmAgregarEditarProveedor : Form
    {
        /// <summary>
        /// Id received by inicializar; zero means a new supplier, and only a non-zero value causes
        /// existing data to be loaded and an "Editar" title.
        /// </summary>
        long idProveedor = 0;

        //Variables de clase de utilidad
        bool resultado = false;
        /// <summary>
        /// Supplier loaded for editing, or null when creating; guardar reuses this object when it
        /// is set, so an edit updates the loaded instance and keeps its id for the movement
        /// records.
        /// </summary>
        Proveedor proveedor = null;
        /// <summary>
        /// First domicile of the person with esPrincipal == 1; it stays null for a new supplier or
        /// one without a main address, and guardar then creates one flagged as principal.
        /// </summary>
        Domicilio domicilioPrincipalProveedor = null;
        /// <summary>
        /// Person of the loaded supplier; null for a new supplier, in which case guardar creates
        /// one with creation audit data.
        /// </summary>
        Persona personaProveedor = null;

        public frmAgregarEditarProveedor()
        {
            InitializeComponent();
        }

        private void btnCerrar_Click_1(object sender, EventArgs e)
        {
            Close();
        }

        private void panelControlBox_MouseMove(object sender, MouseEventArgs e)
        {
            moverVentana();
        }

        private void lblBarraTitulo_MouseMove(object sender, MouseEventArgs e)
        {
            moverVentana();
        }

        /// <summary>
        /// Releases mouse capture and sends a message to this window's handle through Utils; it is
        /// called from the MouseMove handlers of the title label and control-box panel.
        /// </summary>
        private void moverVentana()
        {
            Utils.ReleaseCapture();
            Utils.SendMessage(Handle, 274, 61458, 0);
        }

        /// <summary>
        /// Left empty; all setup runs in inicializar before ShowDialog, so the controls are already
        /// filled when the form appears.
        /// </summary>
        private void frmAgregarEditarCliente_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Intended way to open the form. Catalogs load before the supplier data, because the
        /// SelectedValue assignments in cargarInformacionProveedor only match items that are
        /// already bound. Returns resultado, which is true only when guardar received an id greater
        /// than zero.
        /// </summary>
        public bool inicializar(long idProveedor, string nombreProveedor, IWin32Window owner)
        {
            cargarCatalogos();
            this.idProveedor = idProveedor;

            if (this.idProveedor == 0)
                this.Text = "Nuevo Proveedor";
            else
            {
                this.Text = "Editar Proveedor [" + nombreProveedor + "]";
                cargarInformacionProveedor();
            }
            
            // Blocks until the dialog closes, so resultado is read only after Guardar, Cancelar or
            // Escape has finished.
            ShowDialog(owner);
            
            return resultado;
        }

        /// <summary>
        /// Loads the supplier by idProveedor and copies its values into the controls. When the
        /// lookup returns null, an alert is shown and the form stays empty. guardar will then treat
        /// the record as new.
        /// </summary>
        private void cargarInformacionProveedor()
        {
            ProveedorModelo proveedorModelo = new ProveedorModelo();
            //Obtener la informacion del proveedor
            proveedor = proveedorModelo.proveedorPorId(this.idProveedor);

            if (proveedor != null)
            {
                personaProveedor = proveedor.persona;
                // FirstOrDefault returns null when no address is flagged principal; the address
                // controls then keep the defaults set by cargarCatalogos.
                domicilioPrincipalProveedor = personaProveedor.domicilios.Where(i => i.esPrincipal == 1).FirstOrDefault();
                // Selects the person type code ("F" or "M") that validaciones and guardar branch
                // on later.
                cboTipoPersona.SelectedValue = proveedor.persona.tipoPersona.tipoPersona;
                chkActivo.Checked = proveedor.estatus == EstatusEntidad.ACTIVO;

                //Preparando componentes segun el tipo de persona
                if (proveedor.persona.tipoPersona.tipoPersona.Equals("M"))
                {
                    // A moral person uses the single wide name box, which overlaps the Nombre box
                    // at the same location, so the three individual name fields are hidden.
                    txtNombrePersonaMoral.Text = proveedor.persona.nombre;
                    txtNombrePersonaMoral.Visible = true;
                    txtNombre.Visible = false;
                    txtApellidoPaterno.Visible = false;
                    txtApellidoMaterno.Visible = false;
                }
                else
                {
                    txtNombre.Text = proveedor.persona.nombre;
                }

                //Llenando el resto de los componentes

                txtApellidoPaterno.Text = proveedor.persona.apellidoPaterno;
                // The surnames are filled for either type; for a moral person guardar saves them
                // as empty strings, so they load blank.
                txtApellidoMaterno.Text = proveedor.persona.apellidoMaterno;
                txtRfc.Text = proveedor.persona.rfc;
                txtTelefono.Text = proveedor.telefono;
                txtTelefono2.Text = proveedor.telefono2;
                txtFax.Text = proveedor.fax;
                txtCorreoElectronico.Text = proveedor.correo;
                
                txtContacto.Text = proveedor.contacto;
                txtContactoCompra.Text = proveedor.contactoCompra;
                txtObservaciones.Text = proveedor.observaciones;
                txtContactoPago.Text = proveedor.contactoPago;
                txtCondicion.Text = proveedor.condicion;
                txtMetodoEnvio.Text = proveedor.metodoEnvio;
                if (domicilioPrincipalProveedor != null)
                {
                    txtCalle.Text = domicilioPrincipalProveedor.calle;
                    txtNumero.Text = domicilioPrincipalProveedor.numero;
                    txtEntrecalles.Text = domicilioPrincipalProveedor.entrecalles;
                    txtReferencias.Text = domicilioPrincipalProveedor.referencias;

                    // The order Estado, Municipio, Colonia matters. Setting the state fires
                    // cboEstado_SelectedIndexChanged, which rebinds municipios, and only then can
                    // the municipio id find its item. The same holds for colonias.
                    cboEstado.SelectedValue =domicilioPrincipalProveedor.estado.idEstado;
                    cboMunicipio.SelectedValue = domicilioPrincipalProveedor.municipio.idMunicipio;
                    cboColonia.SelectedValue = domicilioPrincipalProveedor.colonia.idColonia;
                }
            }
            else
                Mensajes.alert("No se pudo Obtener la informacion del proveedor. Favor de intentar nuevamente", "Clientes");
        }

        /// <summary>
        /// Binds the person types first, then the states of country 1. Binding the states fires the
        /// state handler, which cascades into loading municipios and colonias.
        /// </summary>
        private void cargarCatalogos()
        {
            cargarTiposPersona();
            cargarEstados(1);
        }

        /// <summary>
        /// Binding DataSource selects the first state and triggers the cascade. After that the
        /// branch's state, when UsuarioLoginCache.sucursalActual has one, becomes the default
        /// selection and reloads the dependent lists again.
        /// </summary>
        private void cargarEstados(int idPais)
        {
            EstadoModelo estadoModelo = new EstadoModelo();
            var estados = estadoModelo.catalogo(idPais, true);
            cboEstado.DisplayMember = "descripcion";
            cboEstado.ValueMember = "idEstado";
            cboEstado.DataSource = estados;

            //Cargar el estado por default
            if (UsuarioLoginCache.sucursalActual.estado != null)
                cboEstado.SelectedValue = UsuarioLoginCache.sucursalActual.estado.idEstado;
        }

        /// <summary>
        /// Replacing DataSource discards the previous municipios and fires
        /// cboMunicipio_SelectedIndexChanged, which reloads the colonias for the newly selected
        /// municipio.
        /// </summary>
        private void cargarMunicipios(int idEstado)
        {
            MunicipioModelo municipioModelo = new MunicipioModelo();
            var municipios = municipioModelo.catalogo(idEstado, true);
            cboMunicipio.DisplayMember = "descripcion";
            cboMunicipio.ValueMember = "idMunicipio";
            cboMunicipio.DataSource = municipios;
        }

        /// <summary>
        /// Rebinds the colonias for one municipio; the previous list is discarded, so a colonia
        /// chosen earlier is lost when the municipio changes.
        /// </summary>
        private void cargarColonias(int idMunicipio)
        {
            ColoniaModelo coloniaModelo = new ColoniaModelo();
            var colonias = coloniaModelo.catalogo(idMunicipio, true);
            cboColonia.DisplayMember = "descripcion";
            cboColonia.ValueMember = "idColonia";
            cboColonia.DataSource = colonias;
        }

        /// <summary>
        /// ValueMember "tipoPersona" makes SelectedValue the type code that is compared with "F"
        /// and "M" throughout the form.
        /// </summary>
        private void cargarTiposPersona()
        {
            cboTipoPersona.DisplayMember = "descripcion";
            cboTipoPersona.ValueMember = "tipoPersona";
            cboTipoPersona.DataSource = Listas.catalogoTipoPersona();
        }

        /// <summary>
        /// Draws a 2-pixel outset border on the data panel. In ControlPaint.DrawBorder order the
        /// left, top and right sides are white and the bottom is gray.
        /// </summary>
        private void panelDatosCliente_Paint(object sender, PaintEventArgs e)
        {
            ControlPaint.DrawBorder(e.Graphics, panelDatosCliente.ClientRectangle,
                                    System.Drawing.Color.White, 2, ButtonBorderStyle.Outset,
                                    System.Drawing.Color.White, 2, ButtonBorderStyle.Outset,
                                    System.Drawing.Color.White, 2, ButtonBorderStyle.Outset,
                                    System.Drawing.Color.Gray, 2, ButtonBorderStyle.Outset);
        }

        /// <summary>
        /// SelectedValue is the idEstado of the chosen item; it is parsed as int to load that
        /// state's municipios.
        /// </summary>
        private void cboEstado_SelectedIndexChanged(object sender, EventArgs e)
        {
            cargarMunicipios(int.Parse(cboEstado.SelectedValue.ToString()));
        }

        private void cboMunicipio_SelectedIndexChanged(object sender, EventArgs e)
        {
            cargarColonias(int.Parse(cboMunicipio.SelectedValue.ToString()));
        }

        private void btnCancelar_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Validation runs first, so an incomplete form never reaches the database call; the wait
        /// cursor covers only the save.
        /// </summary>
        private void btnGuardar_Click(object sender, EventArgs e)
        {
            if (!validaciones())
                return;

            Cursor.Current = Cursors.WaitCursor;

            guardar();
            
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Collects every missing field into two lists, one for supplier data and one for the
        /// address. If either list is not empty, one message box shows both and the method returns
        /// false. For example, with Calle and Teléfono empty, the message contains both section
        /// headers, each followed by one line.
        /// </summary>
        private bool validaciones()
        {
            bool result = true;
            StringBuilder mensajeClienteInformacion = new StringBuilder();
            StringBuilder mensajeClienteDomicilio = new StringBuilder();

            //Informacion del Proveedor
            if (cboTipoPersona.SelectedValue.ToString().Trim().Length == 0)
                mensajeClienteInformacion.Append("==>El Tipo de Persona\n");
            else if (cboTipoPersona.SelectedValue.ToString().Equals("F"))
            {
                // Type "F" requires the name and both surnames. Any other non-empty code requires
                // only the moral-person name.
                if (txtNombre.Text.Trim().Length == 0)
                    mensajeClienteInformacion.Append("==>El Nombre del Proveedor\n");
                if (txtApellidoPaterno.Text.Trim().Length == 0)
                    mensajeClienteInformacion.Append("==>El Apellido paterno del Proveedor\n");
                if (txtApellidoMaterno.Text.Trim().Length == 0)
                    mensajeClienteInformacion.Append("==>El Apellido materno del Proveedor\n");
            }
            else
            {
                if (txtNombrePersonaMoral.Text.Trim().Length == 0)
                    mensajeClienteInformacion.Append("==>El Nombre del Proveedor\n");
            }

            if (txtTelefono.Text.Trim().Length == 0)
                mensajeClienteInformacion.Append("==>El Teléfono del Proveedor\n");
            if (txtContacto.Text.Trim().Length == 0)
                mensajeClienteInformacion.Append("==>El contacto del proveedor\n");
            if (txtContactoCompra.Text.Trim().Length == 0)
                mensajeClienteInformacion.Append("==>El contacto de Compra\n");

            //Informacion del domicilio del Proveedor
            if (txtCalle.Text.Trim().Length == 0)
                mensajeClienteDomicilio.Append("==>La Calle del proveedor\n");

            if (txtNumero.Text.Trim().Length == 0)
                mensajeClienteDomicilio.Append("==>El numero de la direccion del proveedor\n");

            if (txtEntrecalles.Text.Trim().Length == 0)
                mensajeClienteDomicilio.Append("==>Las entrecalles\n");

            if (txtReferencias.Text.Trim().Length == 0)
                mensajeClienteDomicilio.Append("==>Las referencias\n");

            // A combo value of "-1" counts as "nothing selected" for state, municipio and colonia.
            if (cboEstado.SelectedValue.ToString().Equals("-1"))
                mensajeClienteDomicilio.Append("==>El Estado del Proveedor\n");

            if (cboMunicipio.SelectedValue.ToString().Equals("-1"))
                mensajeClienteDomicilio.Append("==>El Municipio del Proveedor\n");

            if (cboColonia.SelectedValue.ToString().Equals("-1"))
                mensajeClienteDomicilio.Append("==>La Colonia del Proveedor\n");

            // Each section header is inserted only when its section has entries, so a form missing
            // only address data shows just the address block.
            if (mensajeClienteInformacion.ToString().Trim().Length > 0 || mensajeClienteDomicilio.ToString().Trim().Length > 0)
            {
                if (mensajeClienteInformacion.ToString().Trim().Length > 0)
                {
                    mensajeClienteInformacion.Insert(0, "***********Información  del  Proveedor***********\n");
                    mensajeClienteInformacion.Append("\n");
                }
                if (mensajeClienteDomicilio.ToString().Trim().Length > 0)
                {
                    mensajeClienteDomicilio.Insert(0, "**********Información del Domicilio**********\n");
                }
                MessageBox.Show("Favor de especificar lo siguiente:\n\n" +
                    mensajeClienteInformacion.ToString()+
                    mensajeClienteDomicilio.ToString(), "Registro de Clientes");

                result = false;
            }
                
            return result;
        }
        
        /// <summary>
        /// Copies the controls into the supplier, its person and its main address, creating
        /// whichever object is still null with creation audit data. It then attaches a movement
        /// record to each and saves through ProveedorModelo. The dialog closes only on success.
        /// </summary>
        private void guardar()
        {
            ProveedorModelo proveedorModelo = new ProveedorModelo();

            //Establecer la informacion del Proveedor a guardar
            if(proveedor == null)
            {
                // Creation user and date are set only for new objects, so an edit keeps the
                // original creation audit.
                proveedor = new Proveedor();
                proveedor.usuarioCreacion = UsuarioLoginCache.username;
                proveedor.fechaCreacion = DateTime.Now;
            }
            proveedor.telefono = txtTelefono.Text.Trim();
            proveedor.telefono2 = txtTelefono2.Text.Trim();
            proveedor.contacto = txtContacto.Text.Trim();
            proveedor.contactoCompra = txtContactoCompra.Text.Trim();
            proveedor.contactoPago = txtContactoPago.Text;
            proveedor.observaciones = txtObservaciones.Text.Trim();
            proveedor.fax = txtFax.Text;
            proveedor.condicion = txtCondicion.Text;
            proveedor.metodoEnvio = txtMetodoEnvio.Text;
            proveedor.correo = txtCorreoElectronico.Text.Trim();
            proveedor.estatus = (chkActivo.Checked == true ? EstatusEntidad.ACTIVO : EstatusEntidad.INACTIVO);
            proveedor.fechaModificacion = DateTime.Now;
            proveedor.usuarioModificacion = UsuarioLoginCache.username;

            //Establecer la informacion de la persona del Proveedor a guardar.
            if (personaProveedor == null)
            {
                personaProveedor = new Persona();
                personaProveedor.usuarioCreacion = UsuarioLoginCache.username;
                personaProveedor.fechaCreacion = DateTime.Now;
            }
            // For type "F" the three name fields are stored. Otherwise the moral name is stored
            // and the surnames are blanked, so a supplier switched to moral keeps no old surnames.
            if (cboTipoPersona.SelectedValue.ToString().Equals("F"))
            {
                personaProveedor.nombre = txtNombre.Text.Trim();
                personaProveedor.apellidoPaterno = txtApellidoPaterno.Text.Trim();
                personaProveedor.apellidoMaterno = txtApellidoMaterno.Text.Trim();
            }
            else
            {
                personaProveedor.nombre = txtNombrePersonaMoral.Text.Trim();
                personaProveedor.apellidoPaterno = "";
                personaProveedor.apellidoMaterno = "";
            }
            personaProveedor.rfc = txtRfc.Text.Trim();
            // Only the type code is set on a new catalog object; the description is not carried.
            personaProveedor.tipoPersona = new CatalogoTipoPersona() { tipoPersona = cboTipoPersona.SelectedValue.ToString() };
            personaProveedor.usuarioModificacion = UsuarioLoginCache.username;
            personaProveedor.fechaModificacion = DateTime.Now;

            proveedor.persona = personaProveedor;

            //Establecer la informacion del domicilio  del Proveedor a guardar
            if (domicilioPrincipalProveedor == null)
            {
                domicilioPrincipalProveedor = new Domicilio();
                domicilioPrincipalProveedor.usuarioCreacion = UsuarioLoginCache.username;
                domicilioPrincipalProveedor.fechaCreacion = DateTime.Now;
                domicilioPrincipalProveedor.esPrincipal = 1;
            }
            domicilioPrincipalProveedor.calle = txtCalle.Text.Trim();
            domicilioPrincipalProveedor.numero = txtNumero.Text.Trim();
            // The country id is fixed at 1, the same value cargarEstados uses to list states.
            domicilioPrincipalProveedor.pais = new Pais() { idPais = 1 };
            domicilioPrincipalProveedor.estado = new Estado() { idEstado = int.Parse(cboEstado.SelectedValue.ToString())};
            domicilioPrincipalProveedor.municipio = new Municipio() { idMunicipio = int.Parse(cboMunicipio.SelectedValue.ToString()) };
            domicilioPrincipalProveedor.colonia = new Colonia() { idColonia = long.Parse(cboColonia.SelectedValue.ToString())};
            domicilioPrincipalProveedor.entrecalles = txtEntrecalles.Text.Trim();
            domicilioPrincipalProveedor.referencias = txtReferencias.Text.Trim();
            // The address origin is the supplier's CODIGO_MODELO parsed as int; int.Parse throws
            // FormatException if that string is not numeric.
            domicilioPrincipalProveedor.origenDomicilio = int.Parse(proveedor.CODIGO_MODELO);
            domicilioPrincipalProveedor.usuarioModificacion = UsuarioLoginCache.username;
            domicilioPrincipalProveedor.fechaModificacion = DateTime.Now;
            domicilioPrincipalProveedor.activa = true;

            // Replaces the person's address list with a one-item list holding only the main
            // address, so the saved person carries only this address.
            personaProveedor.domicilios = new System.Collections.Generic.List<Domicilio>() { domicilioPrincipalProveedor };

            //Guardar la información del proveedor
            proveedor.movimientoSucursal = movimientoSucursalInicializar(proveedor.idProveedor,proveedor.CODIGO_MODELO,"Proveedor");
            // Each entity gets its own movement record. An id of zero marks a new record and a
            // positive id marks an update, as decided in movimientoSucursalInicializar.
            personaProveedor.movimientoSucursal = movimientoSucursalInicializar(personaProveedor.idPersona, personaProveedor.CODIGO_MODELO, "Persona Proveedor");
            domicilioPrincipalProveedor.movimientoSucursal = movimientoSucursalInicializar(domicilioPrincipalProveedor.idDomicilio, domicilioPrincipalProveedor.CODIGO_MODELO, "Domicilio Proveedor");

            // This local shadows the idProveedor field. A result of zero or less leaves resultado
            // false and keeps the dialog open.
            long idProveedor = proveedorModelo.guardar(proveedor);
            if(idProveedor > 0)
            {
                resultado = true;
                this.Close();
            }
        }

        /// <summary>
        /// Builds an automatic movement record with audit data from UsuarioLoginCache and the
        /// current branch as origin. For idEntidad 0 and "Proveedor" the description is "Registro
        /// de Proveedor" and tipoMovimiento keeps its default. For idEntidad 42 it becomes
        /// ACTUALIZACION with "Modificación de Proveedor".
        /// </summary>
        private MovimientoSucursal movimientoSucursalInicializar(long idEntidad, string codigoModelo, string descripcion)
        {
            MovimientoSucursal movimientoSucursal = new MovimientoSucursal();
            movimientoSucursal.modoMovimiento = ModoMovimiento.AUTOMATICO;
            movimientoSucursal.fechaModificacion = DateTime.Now;
            movimientoSucursal.usuarioModificacion = UsuarioLoginCache.username;
            movimientoSucursal.usuarioCreacion = UsuarioLoginCache.username;
            movimientoSucursal.fechaCreacion = DateTime.Now;
            movimientoSucursal.descripcion = "Registro de " + descripcion;
            movimientoSucursal.codigoModelo = int.Parse(codigoModelo);
            movimientoSucursal.idEntidad = idEntidad;
            movimientoSucursal.idSucursalOrigen = UsuarioLoginCache.sucursalActual.idSucursal;
            if (idEntidad > 0)
            {
                movimientoSucursal.tipoMovimiento = TipoMovimiento.ACTUALIZACION;
                movimientoSucursal.descripcion = "Modificación de " + descripcion;
            }
            return movimientoSucursal;
        }

        /// <summary>
        /// Switches between the single moral-person name box and the individual name fields; code
        /// "M" shows the former, and any other code shows the latter along with their surname
        /// labels.
        /// </summary>
        private void cboTipoPersona_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cboTipoPersona.SelectedValue.ToString().Equals("M"))
            {
                txtNombrePersonaMoral.Visible = true;
                txtNombre.Visible = false;
                txtApellidoPaterno.Visible = false;
                lblApellidoPaterno.Visible = false;
                txtApellidoMaterno.Visible = false;
                lblApellidoMaterno.Visible = false;
            }
            else
            {
                txtNombrePersonaMoral.Visible = false;
                txtNombre.Visible = true;
                txtApellidoPaterno.Visible = true;
                lblApellidoPaterno.Visible = true;
                txtApellidoMaterno.Visible = true;
                lblApellidoMaterno.Visible = true;
            }
                
        }

        /// <summary>
        /// The form has KeyPreview enabled, so Escape closes the dialog even when a child control
        /// has focus; resultado stays false in that case.
        /// </summary>
        private void frmAgregarEditarProveedor_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Escape)
                this.Close();
        }
    }
}
