/*
 * Checks configuration models keyed by machine, branch or code. These cover printers per element,
 * branch print headers, the equipment type, mail settings and branch configuration values. The
 * constructor runs BaseDatos.Preparar on the six tables involved. Printer and equipment results
 * are tied to Environment.MachineName, so they depend on the computer running the tests. The
 * equipment-type test inserts nothing and still expects three types from catalogoTipoEquipo.
 */
using Common.ValueObjects;
using Common.Entities;
using Domain.Models;
using System;
using System.Linq;
using Xunit;

namespace Pruebas
{
    public class RepositorioConfiguracionTests
    {
        public RepositorioConfiguracionTests()
        {
            BaseDatos.Preparar("equipo", "configuracionimpresoras", "impresionsucursal", "sucursal", "configuracioncorreo", "configuracionsucursal");
        }

        [Fact]
        public void lasImpresorasSonLasDeEsteEquipoPorElemento()
        {
            // Rows are inserted for this machine and for OTRO; only this machine's two must come
            // back.
            BaseDatos.Ejecutar(BaseDatos.SUCURSAL, "insert into configuracionimpresoras (maquina, elementoImpresion, nombreImpresora, esTermica, numeroCopias) values (@p0,'impresoraTicket','PDF',1,2),(@p0,'impresoraRemision','PDF',0,1),('OTRO','impresoraTicket','X',0,1)", Environment.MachineName);
            var impresoras = new ConfiguracionImpresorasModelo().impresorasEquipo(Environment.MachineName);
            // The results are ordered by element name, so impresoraRemision precedes
            // impresoraTicket.
            Assert.Equal(new[] { "impresoraRemision", "impresoraTicket" }, impresoras.Select(i => i.elementoImpresion));
            ConfiguracionImpresoras ticket = impresoras.Single(i => i.elementoImpresion.Equals("impresoraTicket"));
            Assert.True(ticket.esTermica);
            // esTermica 1 reads as true, and a stored copy count of 2 maps to NumeroCopias.DOS.
            Assert.Equal(NumeroCopias.DOS, ticket.numeroCopias);
        }

        [Fact]
        public void losDatosDeImpresionLlevanLaAbreviaturaDeLaSucursal()
        {
            // The abbreviation is not stored in impresionsucursal; it comes from the sucursal row
            // with the same id.
            BaseDatos.Ejecutar(BaseDatos.SUCURSAL, "insert into sucursal (idSucursal, abreviatura, descripcion) values (1,'MTZ','MATRIZ')");
            BaseDatos.Ejecutar(BaseDatos.SUCURSAL, "insert into impresionsucursal (idSucursal, titulo, subTitulo, direccion, municipio, rfc) values (1,'MATERIALES','SUCURSAL MATRIZ','AV. 1','TOLUCA','XAXX010101000')");
            ImpresionSucursalModelo modelo = new ImpresionSucursalModelo();
            ImpresionSucursal datos = modelo.datosImpresionSucursal(1);
            Assert.Equal(new[] { "MATERIALES", "SUCURSAL MATRIZ", "AV. 1", "TOLUCA", "XAXX010101000", "MTZ" }, new[] { datos.titulo, datos.subTitulo, datos.direccion, datos.municipio, datos.rfc, datos.abreviatura });
            // A branch with no print row gives null.
            Assert.Null(modelo.datosImpresionSucursal(2));
        }

        [Fact]
        public void unEquipoSinConfigurarNoTieneTipoHastaQueSeGuarda()
        {
            ConfiguracionModelo modelo = new ConfiguracionModelo();
            // Before any save, this machine has no type and the lookup gives null.
            Assert.Null(modelo.obtenerTipoEquipo());
            Assert.Equal(new[] { 1, 2, 3 }, modelo.catalogoTipoEquipo().Select(t => t.idTipo));

            Assert.True(modelo.guardarTipoEquipo(new TipoEquipo { idSucursal = 1, tipoEquipo = { idTipo = 2 } }));
            // A second save for the same machine and branch wins: type 2 is replaced by 1.
            Assert.True(modelo.guardarTipoEquipo(new TipoEquipo { idSucursal = 1, tipoEquipo = { idTipo = 1 } }));
            TipoEquipo tipo = modelo.obtenerTipoEquipo();
            Assert.Equal(Environment.MachineName, tipo.maquina);
            Assert.Equal(1, tipo.tipoEquipo.idTipo);
            // Type 1 reads back with its description, so the stored type is joined to the catalog.
            Assert.Equal("SERVIDOR DE ACTUALIZACIONES", tipo.tipoEquipo.descripcion);
        }

        [Fact]
        public void elCorreoSeLeePorSuCodigo()
        {
            BaseDatos.Ejecutar(BaseDatos.SUCURSAL, "insert into configuracioncorreo (codigo, servidor, puerto, usuario, contrasenia, correoRemitente, nombreRemitente, habilitarSsl) values ('001','smtp.local',587,'u','p','a@b.mx','VENTAS',1)");
            ConfiguracionCorreo correo = new ConfiguracionModelo().configuracionCorreo("001");
            // Port 587 and habilitarSsl 1 come back as a number and as True.
            Assert.Equal("smtp.local 587 u p a@b.mx VENTAS True", string.Join(" ", correo.servidor, correo.puerto, correo.usuario, correo.contrasenia, correo.correoRemitente, correo.nombreRemitente, correo.habilitarSsl));
            // An unknown code gives null.
            Assert.Null(new ConfiguracionModelo().configuracionCorreo("002"));
        }

        [Fact]
        public void laConfiguracionDeSucursalSeAgregaYLuegoSeCambiaPorCodigo()
        {
            ConfiguracionSucursalModelo modelo = new ConfiguracionSucursalModelo();
            Assert.Null(modelo.obtenerConfiguracionPorId("00001", 1));
            // A configuration without an id is inserted and the call returns 1. The generated id
            // is then read back by code and branch.
            Assert.Equal(1, modelo.guardar(new ConfiguracionSucursal { sucursal = new Sucursal { idSucursal = 1 }, codigo = "00001", descripcion = "Monto para retiros", valor = "2500" }));
            int id = modelo.obtenerConfiguracionPorId("00001", 1).idConfiguracionSucursal;
            // Passing that id turns the save into an update, and any positive result counts as
            // success.
            Assert.True(modelo.guardar(new ConfiguracionSucursal { sucursal = new Sucursal { idSucursal = 1 }, idConfiguracionSucursal = id, codigo = "00001", descripcion = "Monto para retiros", valor = "1500" }) > 0);
            ConfiguracionSucursal configuracion = modelo.obtenerConfiguracionPorId("00001", 1);
            // The id is unchanged, the value is now 1500 and the branch id comes back as a long.
            Assert.Equal(new object[] { id, "1500", 1L }, new object[] { configuracion.idConfiguracionSucursal, configuracion.valor, configuracion.sucursal.idSucursal });
            // Codes are scoped per branch, so branch 2 finds nothing.
            Assert.Null(modelo.obtenerConfiguracionPorId("00001", 2));
        }
    }
}
