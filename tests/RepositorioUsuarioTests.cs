/*
 * Tests users made by the db/crear_usuario.sh script and users saved through the user model. Login
 * fills the static UsuarioLoginCache with the user, their permissions and the current branch, and
 * its state stays visible to later code in the process. The tests also cover plain credential
 * checks, permission authorization, password change and copying a user to the central database.
 * The constructor seeds two branches in one state, each with a ticket header setting. One test
 * clears the branch rows to show what the script creates when none exist.
 */
using Common.Cache;
using Common.Entities;
using Common.ValueObjects;
using Domain.Models;
using Presentation.Informes;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using Xunit;

namespace Pruebas
{
    public class RepositorioUsuarioTests
    {
        public RepositorioUsuarioTests()
        {
            BaseDatos.Preparar("usuario", "permisousuario", "sucursal", "configuracionsucursal", "estado", "impresionsucursal");
            BaseDatos.Ejecutar(BaseDatos.SUCURSAL, "insert into sucursal (idSucursal, abreviatura, descripcion, idEstado) values (1,'MTZ','MATRIZ',15),(2,'NTE','NORTE',15)");
            BaseDatos.Ejecutar(BaseDatos.SUCURSAL, "insert into estado (idEstado, descripcion) values (15,'MEXICO')");
            BaseDatos.Ejecutar(BaseDatos.SUCURSAL, "insert into configuracionsucursal (idSucursal, codigo, valor) values (1,'impresionTicket1','MATRIZ CENTRO'),(2,'impresionTicket1','NORTE')");
        }

        /// <summary>db/crear_usuario.sh, as the README has the first user made.</summary>
        internal static void crearUsuario(params string[] argumentos)
        {
            // Goes four directories up from the test binary folder to reach the folder that holds
            // db/crear_usuario.sh.
            string script = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "..", "..", "db", "crear_usuario.sh"));
            // Runs the script with bash. It passes -b with the database name read from the
            // SUCURSAL connection string, followed by the user name, the password and any
            // permission codes. Arguments are joined with spaces, so none of them may contain a
            // space.
            ProcessStartInfo inicio = new ProcessStartInfo("bash", "\"" + script + "\" -b " + new MySql.Data.MySqlClient.MySqlConnectionStringBuilder(System.Configuration.ConfigurationManager.ConnectionStrings[BaseDatos.SUCURSAL].ConnectionString).Database + " " + string.Join(" ", argumentos)) { UseShellExecute = false };
            using (Process proceso = Process.Start(inicio))
            {
                proceso.WaitForExit();
                // A non-zero exit code fails the test here, before any login is tried.
                Assert.Equal(0, proceso.ExitCode);
            }
        }

        [Fact]
        public void elUsuarioDelScriptIniciaSesionConSusPermisosYLaSucursalDelEquipo()
        {
            crearUsuario("CAJERO", "clave1", "MNU_VENT_TABLERO", "VEN_PRI_ENVIOS");

            Assert.True(new UsuarioModelo().iniciarSesion("CAJERO", "clave1"));
            // A successful iniciarSesion returns true and sets the static cache that the asserts
            // below read.
            Assert.True(UsuarioLoginCache.logged);
            Assert.Equal("CAJERO", UsuarioLoginCache.username);
            // The permissions come back in the order the script received them.
            Assert.Equal(new[] { "MNU_VENT_TABLERO", "VEN_PRI_ENVIOS" }, UsuarioLoginCache.permisos);
            // The branch is loaded with its state and with its configuracionsucursal values keyed
            // by codigo.
            Assert.Equal(1, UsuarioLoginCache.sucursalActual.idSucursal);
            Assert.Equal("MATRIZ", UsuarioLoginCache.sucursalActual.descripcion);
            Assert.Equal("MEXICO", UsuarioLoginCache.sucursalActual.estado.descripcion);
            Assert.Equal("MATRIZ CENTRO", UsuarioLoginCache.sucursalActual.configuracion.valoresConfiguracion["impresionTicket1"]);
        }

        /// <summary>
        /// On a branch with no row, the plain row the script makes comes with the printed header and the
        /// values the slips read: a return prints on a thermal and on a plain-text printer (the cups-pdf queue).
        /// </summary>
        [Fact]
        public void laSucursalQueHaceElScriptTraeLoQueLeenLasImpresiones()
        {
            // With no branch rows left, the row the script creates supplies the title and
            // abbreviation checked below.
            BaseDatos.Ejecutar(BaseDatos.SUCURSAL, "delete from sucursal; delete from configuracionsucursal");
            crearUsuario("CAJERO", "clave1");

            Assert.True(new UsuarioModelo().iniciarSesion("CAJERO", "clave1"));
            ImpresionSucursal impresionSucursal = new ImpresionSucursalModelo().datosImpresionSucursal(1);
            Assert.Equal(new[] { "Sucursal 1", "SUC1" }, new[] { impresionSucursal.titulo, impresionSucursal.abreviatura });
            Devolucion devolucion = new Devolucion { consecutivo = 1, numeroImpresion = 1, atiende = "ANA", productosDevolucion = new List<ProductoDevolucion>() };
            // Printing the same return to a thermal and to a non-thermal configuration must finish
            // without throwing; nothing else is asserted.
            ImpresionTicket.impresionDevolucion(new ConfiguracionImpresoras { esTermica = true, nombreImpresora = "PDF" }, devolucion);
            ImpresionTicket.impresionDevolucion(new ConfiguracionImpresoras { esTermica = false, nombreImpresora = "PDF" }, devolucion);
        }

        [Fact]
        public void unaClaveEquivocadaUnUsuarioInexistenteOInactivoNoEntran()
        {
            crearUsuario("CAJERO", "clave1");
            UsuarioModelo modelo = new UsuarioModelo();
            // login returns the user with their permissions. It returns null for a wrong password,
            // an unknown user, or a user whose estatus is 0.
            Assert.NotEmpty(modelo.login("CAJERO", "clave1").permisos);
            Assert.Null(modelo.login("CAJERO", "clave2"));
            Assert.Null(modelo.login("NADIE", "clave1"));
            // This deactivates every user in the table, including the one just created.
            BaseDatos.Ejecutar(BaseDatos.SUCURSAL, "update usuario set estatus=0");
            Assert.Null(modelo.login("CAJERO", "clave1"));
        }

        [Fact]
        public void autorizaSoloQuienTieneElPermisoYDaSuClave()
        {
            crearUsuario("GERENTE", "clave1", "VEN_REM_CANCELAR");
            UsuarioModelo modelo = new UsuarioModelo();
            // validarPermiso returns true only when the password is right and the user holds the
            // named permission.
            Assert.True(modelo.validarPermiso("GERENTE", "clave1", "VEN_REM_CANCELAR"));
            Assert.False(modelo.validarPermiso("GERENTE", "clave1", "VEN_TRAS_F_ROJO"));
            Assert.False(modelo.validarPermiso("GERENTE", "otra", "VEN_REM_CANCELAR"));
        }

        [Fact]
        public void cambiarLaClaveExigeLaActualYDejaEntrarSoloConLaNueva()
        {
            crearUsuario("CAJERO", "clave1", "VEN_REM_PAGAR");
            UsuarioModelo modelo = new UsuarioModelo();
            // A wrong current password returns false and leaves the password unchanged, which is
            // why the next call with clave1 succeeds.
            Assert.False(modelo.cambiarPassword("CAJERO", "otra", "clave2"));
            Assert.True(modelo.cambiarPassword("CAJERO", "clave1", "clave2"));
            Assert.Null(modelo.login("CAJERO", "clave1"));
            Assert.NotNull(modelo.login("CAJERO", "clave2"));
        }

        [Fact]
        public void unUsuarioGuardadoSeCopiaALaCentralConSuClaveYPermisos()
        {
            UsuarioModelo local = new UsuarioModelo();
            // guardar takes the password apart from the Usuario object; new ids start with 14.
            long id = local.guardar(new Usuario { username = "VENDEDOR", nombre = "JUAN", atiende = "JUAN P", idSucursal = 1, permisos = { "VEN_REM_PAGAR" } }, "secreta");
            Assert.StartsWith("14", id.ToString());

            Usuario usuario = local.usuarioPorId(id);
            UsuarioModelo central = new UsuarioModelo { tipoConexion = TipoConexion.INTERNET };
            // The insert comes first, and the update then adds a permission to the same central
            // row.
            central.guardaMigradoDescargado(usuario, TipoMovimiento.INSERTAR);
            usuario.permisos.Add("VEN_TRAS_F_ROJO");
            central.guardaMigradoDescargado(usuario, TipoMovimiento.ACTUALIZACION);

            Usuario copia = central.usuarioPorId(id);
            Assert.Equal("JUAN P", copia.atiende);
            Assert.Equal(new[] { "VEN_REM_PAGAR", "VEN_TRAS_F_ROJO" }, copia.permisos);
            // The central copy's password equals the password read back locally.
            Assert.Equal(usuario.password, copia.password);
        }
    }
}
