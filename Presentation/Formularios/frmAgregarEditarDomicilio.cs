/*
 * Shows a modal dialog that adds or edits one address belonging to a person and saves it through
 * the domain model. Callers go through inicializar, which stores the ids, loads the state catalog,
 * fills the controls from the stored record when editing, and then blocks in ShowDialog until the
 * dialog closes. The state, municipality and colony combo boxes cascade: a new state selection
 * reloads the municipalities, and a new municipality selection reloads the colonies. Saving runs
 * validaciones and then guardar, which builds the entity from the controls and from domicilioTmp,
 * attaches a branch-movement record, writes an audit entry and closes the dialog. For a principal
 * address, guardar takes the contact data from domicilioTmp rather than from the text boxes.
 */
using Common.Cache;
using System;
using System.Text;
using System.Windows.Forms;

namespace Presentation.Formularios
{
    public partial class frmAgregarEditarDomicilio : Form
    {
        #region Declaraciones

        /// <summary>
        /// Zero or less means a new address. After a successful save it holds the id that the model
        /// returned.
        /// </summary>
        private long idDomicilio;
        /// <summary>
        /// Owner of the address; guardar copies it into the entity's persona.
        /// </summary>
        private long idPersona;

        #endregion Declaraciones

        #region Formulario

        public frmAgregarEditarDomicilio()
        {
            InitializeComponent();

            agregarTips();
        }

        private void agregarTips()
        {
            var toolTip = new ToolTip();
            toolTip.SetToolTip(btnSeleccionarColonia, "Seleccionar colonia");
        }

        private void moverVentana()
        {
            Common.Utils.Utils.ReleaseCapture();
            Common.Utils.Utils.SendMessage(this.Handle, 274, 61458, 0);
        }

        #endregion Formulario

        #region Botones del formulario

        private void btnCancelar_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void btnGuardar_Click(object sender, EventArgs e)
        {
            if (!validaciones())
            {
                return;
            }

            Cursor.Current = Cursors.WaitCursor;
            guardar();
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Gathers every missing field into one message instead of stopping at the first gap, and
        /// returns false if any field is missing. For example, an empty street and number produce
        /// two lines shown in a single message box. A combo whose selected value is "-1" counts as
        /// not chosen.
        /// </summary>
        private bool validaciones()
        {
            bool esValido = true;
            var mensaje = new StringBuilder();

            if (txtCalle.Text.Trim().Length == 0)
            {
                mensaje.Append("==>La Calle de entrega\n");
            }
            if (txtNumero.Text.Trim().Length == 0)
            {
                mensaje.Append("==>El numero de la direccion de entrega\n");
            }
            if (txtEntrecalles.Text.Trim().Length == 0)
            {
                mensaje.Append("==>Las entrecalles\n");
            }
            if (txtReferencias.Text.Trim().Length == 0)
            {
                mensaje.Append("==>Las referencias\n");
            }
            if (cboEstado.SelectedValue.ToString().Equals("-1"))
            {
                mensaje.Append("==>El Estado del cliente\n");
            }
            if (cboMunicipio.SelectedValue.ToString().Equals("-1"))
            {
                mensaje.Append("==>El Municipio del cliente\n");
            }
            if (cboColonia.SelectedValue.ToString().Equals("-1"))
            {
                mensaje.Append("==>La Colonia del cliente\n");
            }

            if (mensaje.ToString().Trim().Length > 0)
            {
                if (mensaje.ToString().Trim().Length > 0)
                {
                    // Inserted at position 0 so the header sits above the list of missing fields.
                    mensaje.Insert(0, "**********Información del Domicilio**********\n");
                }

                MessageBox.Show("Favor de especificar lo siguiente:\n\n" + mensaje.ToString(),
                                    "Registro de Clientes");
                esValido = false;
            }

            return esValido;
        }

        #endregion Botones del formulario

        #region Metodos

        /// <summary>
        /// Builds a new entity from the current control values and sends it to the model. The id
        /// stays in idDomicilio, so the same call handles both insert and update.
        /// </summary>
        private void guardar()
        {
            var domicilioModelo = new Domain.Models.DomicilioModelo();
            var domicilio = new Common.Entities.Domicilio();

            domicilio.idDomicilio = idDomicilio;
            domicilio.calle = txtCalle.Text.Trim();
            domicilio.numero = txtNumero.Text.Trim();
            // The country is fixed at 1, the same id cargarCatalogos uses to load states, so the
            // saved country matches the state list.
            domicilio.pais = new Common.Entities.Pais() { idPais = 1 };
            domicilio.estado = new Common.Entities.Estado() { idEstado = int.Parse(cboEstado.SelectedValue.ToString()) };
            domicilio.municipio = new Common.Entities.Municipio() { idMunicipio = int.Parse(cboMunicipio.SelectedValue.ToString()) };
            domicilio.colonia = new Common.Entities.Colonia() { idColonia = long.Parse(cboColonia.SelectedValue.ToString()) };
            domicilio.entrecalles = txtEntrecalles.Text.Trim();
            domicilio.referencias = txtReferencias.Text.Trim();
            // The address type is always 0 from this dialog.
            domicilio.tipoDomicilio = 0;
            domicilio.persona = new Common.Entities.Persona() { idPersona = this.idPersona };
            // The origin comes from the Cliente entity's CODIGO_MODELO string, and int.Parse
            // throws if it is not numeric.
            domicilio.origenDomicilio = int.Parse(new Common.Entities.Cliente().CODIGO_MODELO);
            domicilio.usuarioCreacion = UsuarioLoginCache.username;
            domicilio.fechaCreacion = DateTime.Now;
            domicilio.usuarioModificacion = UsuarioLoginCache.username;
            domicilio.fechaModificacion = DateTime.Now;
            // Copied from the loaded record. For a new address, domicilioTmp is still the default
            // instance created by the field initializer.
            domicilio.esPrincipal = domicilioTmp.esPrincipal;
            domicilio.activa = chkActivo.Checked;
            domicilio.esEmpresa = chkEsEmpresa.Checked;
            // A principal address has its contact group disabled and its text boxes left empty, so
            // these four fields keep the stored values. Other addresses take the trimmed,
            // upper-cased text.
            domicilio.cliente = domicilioTmp.esPrincipal == 1 ? domicilioTmp.cliente : txtClienteContacto.Text.Trim().ToUpper();
            domicilio.telefono = domicilioTmp.esPrincipal == 1 ? domicilioTmp.telefono : txtTelefono.Text.Trim().ToUpper();
            domicilio.celular = domicilioTmp.esPrincipal == 1 ? domicilioTmp.celular : txtCelular.Text.Trim().ToUpper();
            domicilio.recibe = domicilioTmp.esPrincipal == 1 ? domicilioTmp.recibe : txtRecibe.Text.Trim().ToUpper();
            // Built from the id before the save, so an id of 0 yields a "Registro de Domicilio"
            // movement and a positive id yields a Sincronizar "Modificación de Domicilio"
            // movement.
            domicilio.movimientoSucursal = this.movimientoSucursalInicializar(domicilio.idDomicilio, domicilio.CODIGO_MODELO, "Domicilio");

            // The returned id overwrites the field on success; any value of 0 or below is treated
            // as a failed save and leaves the dialog open.
            var idGuardado = domicilioModelo.guardar(domicilio);
            if (idGuardado > 0)
            {
                idDomicilio = idGuardado;
                // The audit text is the window title plus the id, for example "Editar Domicilio de
                // [X] - 42.".
                new Domain.Models.AuditoriaModelo().guardar(null, string.Format("{0} - {1}.", Text, idDomicilio), "");
                // inicializar returns this flag once ShowDialog ends; closing with Cancelar leaves
                // it false.
                resultado = true;
                Close();
            }
            else
            {
                Mensajes.alert("No se pudo guardar el Domicilio, favor de validar", "Domicilios");
            }
        }

        /// <summary>
        /// Describes the change for branch synchronization. Every movement is Local and stamped
        /// with the session user, the current time and the current branch. A positive idEntidad
        /// turns it into a Sincronizar movement whose description starts with "Modificación de";
        /// otherwise the description starts with "Registro de" and tipoMovimiento keeps its
        /// default.
        /// </summary>
        private Common.Entities.MovimientoSucursal movimientoSucursalInicializar(long idEntidad, string codigoModelo, string descripcion)
        {
            var movimientoSucursal = new Common.Entities.MovimientoSucursal();
            movimientoSucursal.modoMovimiento = Common.ValueObjects.ModoMovimiento.Local;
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
                movimientoSucursal.tipoMovimiento = Common.ValueObjects.TipoMovimiento.Sincronizar;
                movimientoSucursal.descripcion = "Modificación de " + descripcion;
            }

            return movimientoSucursal;
        }

        #endregion Metodos

        #region Metodos publicos

        /// <summary>
        /// Entry point for callers; it blocks until the dialog closes and returns true only when a
        /// save succeeded.
        /// </summary>
        public bool inicializar(long idDomicilio, long idPersona, string cliente, IWin32Window owner)
        {
            this.idDomicilio = idDomicilio;
            this.idPersona = idPersona;

            // A new address is always active and the box is locked; cargarDomicilio may unlock it
            // when editing.
            chkActivo.Enabled = false;
            chkActivo.Checked = true;

            // Catalogs must load before cargarDomicilio so that its SelectedValue assignments find
            // matching items.
            cargarCatalogos();

            // The title set here also becomes part of the audit text in guardar.
            Text = "Nuevo Domicilio de [" + cliente + "]";
            if (idDomicilio > 0)
            {
                Text = "Editar Domicilio de [" + cliente + "]";
                cargarDomicilio();
            }

            this.ShowDialog(owner);

            return resultado;
        }

        private void cargarCatalogos()
        {
            this.cargarEstados(1);
        }

        private void cargarEstados(int idPais)
        {
            var estadoModelo = new Domain.Models.EstadoModelo();
            var estados = estadoModelo.catalogo(idPais, true);

            cboEstado.DisplayMember = "descripcion";
            cboEstado.ValueMember = "idEstado";
            cboEstado.DataSource = estados;
            if (UsuarioLoginCache.sucursalActual.estado != null)
            {
                // Preselects the branch's state, which in turn reloads the municipality and colony
                // lists.
                cboEstado.SelectedValue = UsuarioLoginCache.sucursalActual.estado.idEstado;
            }
        }

        /// <summary>
        /// Loads the stored record into domicilioTmp and fills the controls only when a record came
        /// back.
        /// </summary>
        private void cargarDomicilio()
        {
            var domicilioModelo = new Domain.Models.DomicilioModelo();
            domicilioTmp = domicilioModelo.domicilioPorId(idDomicilio);

            if (domicilioTmp != null)
            {
                txtCalle.Text = domicilioTmp.calle;
                txtNumero.Text = domicilioTmp.numero;
                txtEntrecalles.Text = domicilioTmp.entrecalles;
                txtReferencias.Text = domicilioTmp.referencias;
                // The order matters: setting the state reloads the municipalities, and setting the
                // municipality reloads the colonies, so each list exists before its value is set.
                cboEstado.SelectedValue = domicilioTmp.estado.idEstado;
                cboMunicipio.SelectedValue = domicilioTmp.municipio.idMunicipio;
                cboColonia.SelectedValue = domicilioTmp.colonia.idColonia;

                chkActivo.Checked = domicilioTmp.activa;
                // Editing the Activo flag needs the VEN_CLI_ACT_DESAC permission in the session.
                chkActivo.Enabled = UsuarioLoginCache.permisos.Contains("VEN_CLI_ACT_DESAC") ? true : false;

                chkEsEmpresa.Checked = domicilioTmp.esEmpresa;

                // A principal address cannot be deactivated; the status label explains this, and
                // its contact data is locked.
                if (domicilioTmp.esPrincipal == 1)
                {
                    chkActivo.Enabled = false;

                    lblEstatus.Visible = true;
                    gbDatosContacto.Enabled = false;
                }
                else
                {
                    txtClienteContacto.Text = domicilioTmp.cliente;
                    txtTelefono.Text = domicilioTmp.telefono;
                    txtCelular.Text = domicilioTmp.celular;
                    txtRecibe.Text = domicilioTmp.recibe;
                }
            }
        }

        private void cboEstado_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The selected value is parsed as an int state id to load that state's municipalities,
            // which replaces the municipality list and cascades into the colonies.
            this.cargarMunicipios(int.Parse(cboEstado.SelectedValue.ToString()));
        }

        private void cargarMunicipios(int idEstado)
        {
            var municipioModelo = new Domain.Models.MunicipioModelo();
            var municipios = municipioModelo.catalogo(idEstado, true);

            cboMunicipio.DisplayMember = "descripcion";
            cboMunicipio.ValueMember = "idMunicipio";
            cboMunicipio.DataSource = municipios;
        }

        private void cboMunicipio_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Same cascade one level down: the municipality id selects the colony catalog.
            this.cargarColonias(int.Parse(cboMunicipio.SelectedValue.ToString()));
        }

        private void cargarColonias(int idMunicipio)
        {
            var coloniaModelo = new Domain.Models.ColoniaModelo();
            var colonias = coloniaModelo.catalogo(idMunicipio, true);

            cboColonia.DisplayMember = "descripcion";
            cboColonia.ValueMember = "idColonia";
            cboColonia.DataSource = colonias;
        }

        #endregion Metodos publicos

        private void btnCerrar_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Opens the colony picker with its back button visible. When a colony comes back, the
        /// three combos are set in cascade order so that each list contains the value being
        /// assigned.
        /// </summary>
        private void btnSeleccionarColonia_Click(object sender, EventArgs e)
        {
            var frmColonias = new frmColonias();
            frmColonias.btnRegresar.Visible = true;

            var colonia = frmColonias.inicializarRegresoColonia(this);
            if (colonia != null)
            {
                cboEstado.SelectedValue = colonia.estado.idEstado;
                cboMunicipio.SelectedValue = colonia.municipio.idMunicipio;
                cboColonia.SelectedValue = colonia.idColonia;
                cboColonia.Focus();
            }
        }
    }
}
