/*
 * Tests phone records both through the repository, called with an explicit connection type, and
 * through the model built on the same table. The first test takes one phone through insert,
 * update, reads per entity and per id, a copy to the central database, and deletion. The second
 * test checks that a number already held by one phone is refused for another, both when adding and
 * in the repository's duplicate check.
 */
using Common.Entities;
using Common.ValueObjects;
using DataAccess.Repositories;
using Domain.Models;
using System;
using System.Linq;
using Xunit;

namespace Pruebas
{
    public class RepositorioTelefonoTests
    {
        private readonly RepositorioTelefono repositorio = new RepositorioTelefono();
        private readonly TelefonoModelo modelo = new TelefonoModelo();

        public RepositorioTelefonoTests()
        {
            BaseDatos.Preparar("telefono");
        }

        [Fact]
        public void guardaBuscaActualizaYQuitaLosTelefonosDeUnaEntidad()
        {
            Telefono nuevo = new Telefono
            {
                idEntidad = 15, codigoModelo = 15, telefono = "4771234567", tipo = TipoTelefono.CELULAR, nombre = "casa",
                usuarioCreacion = "ANA", fechaCreacion = new DateTime(2024, 5, 1), usuarioModificacion = "ANA", fechaModificacion = new DateTime(2024, 5, 1)
            };
            long id = repositorio.entityAdd(nuevo, TipoConexion.MariaDB);
            // New ids are 18 digits long and start with 35.
            Assert.Matches("^35[0-9]{16}$", id.ToString());

            nuevo.telefono = "4779999999";
            // An update that carries the id but a different entity and number returns 0. Updating
            // the original object returns its id.
            Assert.Equal(0, repositorio.entityUpdate(new Telefono { idTelefono = id, idEntidad = 16, telefono = "1" }, TipoConexion.MariaDB));
            Assert.Equal(id, repositorio.entityUpdate(nuevo, TipoConexion.MariaDB));

            Telefono leido = modelo.telefonosEntidad(15).Single();
            Assert.Equal(new object[] { id, "4779999999", TipoTelefono.CELULAR, 15 }, new object[] { leido.idTelefono, leido.telefono, leido.tipo, leido.codigoModelo });
            // usuarioCreacion, set at insert, is still there after the update.
            Assert.Equal("ANA", modelo.telefonoPorId(id).usuarioCreacion);
            TelefonoModelo central = new TelefonoModelo { tipoConexion = TipoConexion.INTERNET };
            central.guardaMigradoDescargado(modelo.telefonoPorId(id), TipoMovimiento.INSERTAR);
            Assert.Equal("ANA", central.telefonoPorId(id).usuarioCreacion);

            // eliminar returns the number of rows removed: 1 the first time and 0 once the phone
            // is gone.
            Assert.Equal(1, modelo.eliminar(id));
            Assert.Equal(0, modelo.eliminar(id));
            Assert.Empty(modelo.telefonosEntidad(15));
            Assert.Null(modelo.telefonoPorId(id));
        }

        [Fact]
        public void unNumeroYaUsadoPorOtroTelefonoDaMenosUno()
        {
            // agregar returns the new id, or -1 when another phone already holds the number; the
            // refused phone is not stored.
            long id = modelo.agregar(new Telefono { idEntidad = 15, telefono = "4771234567", fechaCreacion = DateTime.Now, fechaModificacion = DateTime.Now });
            Assert.Equal(-1, modelo.agregar(new Telefono { idEntidad = 16, telefono = "4771234567" }));
            Assert.Single(modelo.telefonosEntidad(15));

            // The duplicate check returns -1 when the number belongs to a phone other than the
            // given id, whether that id is 0 or an unrelated one. It returns 0 when the id is the
            // phone's own or when the number is unused.
            Assert.Equal(-1, repositorio.validarTelefonoExistente("4771234567", 0, TipoConexion.MariaDB));
            Assert.Equal(-1, repositorio.validarTelefonoExistente("4771234567", 1, TipoConexion.MariaDB));
            Assert.Equal(0, repositorio.validarTelefonoExistente("4771234567", id, TipoConexion.MariaDB));
            Assert.Equal(0, repositorio.validarTelefonoExistente("4770000000", 0, TipoConexion.MariaDB));
        }
    }
}
