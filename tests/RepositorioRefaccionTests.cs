/*
 * Exercises spare-part storage in two ways: directly through RepositorioRefaccion, and through
 * RefaccionModelo, which wraps it without a connection argument. Both fields are created fresh for
 * each test, and the constructor prepares the part and service-part tables. refaccion builds a
 * fully filled part so that a round trip can be checked field by field. The tests cover adding,
 * updating and reading a part, code lookups restricted to active parts, the catalog placeholder,
 * and adding, changing and removing the parts used by a truck service.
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
    public class RepositorioRefaccionTests
    {
        private readonly RepositorioRefaccion repositorio = new RepositorioRefaccion();
        private readonly RefaccionModelo modelo = new RefaccionModelo();

        public RepositorioRefaccionTests()
        {
            BaseDatos.Preparar("refaccion", "refaccionservicio");
        }

        private static Refaccion refaccion(string codigo, EstatusEntidad estatus)
        {
            // Fractional precio 120.5 and later existencia 8.5 check that decimal values survive
            // the round trip.
            return new Refaccion
            {
                codigo = codigo, descripcion = "balata " + codigo, precio = 120.5, usos = "frenos", existencia = 3, zona = "A1", estatus = estatus,
                fechaCreacion = new DateTime(2024, 5, 1), usuarioCreacion = "ANA", fechaModificacion = new DateTime(2024, 5, 1), usuarioModificacion = "ANA"
            };
        }

        [Fact]
        public void registraActualizaYLeeUnaRefaccion()
        {
            Refaccion nueva = refaccion("B1", EstatusEntidad.ACTIVO);
            // Adding a part with id 0 returns a generated 18-digit id that starts with 46.
            long id = repositorio.entityAdd(nueva, TipoConexion.Default);
            Assert.Matches("^46[0-9]{16}$", id.ToString());

            nueva.existencia = 8.5;
            nueva.estatus = EstatusEntidad.INACTIVO;
            // The update returns the id of the part it changed.
            Assert.Equal(id, repositorio.entityUpdate(nueva, TipoConexion.Default));

            Refaccion leida = repositorio.refaccionPorId(id, TipoConexion.Default);
            Assert.Equal(new object[] { "B1", "balata B1", 120.5, 8.5, EstatusEntidad.INACTIVO, "A1" },
                new object[] { leida.codigo, leida.descripcion, leida.precio, leida.existencia, leida.estatus, leida.zona });
            // A missing id gives an empty Refaccion with idRefaccion 0, not null.
            Assert.Equal(0, repositorio.refaccionPorId(1, TipoConexion.Default).idRefaccion);
            // A part that already carries an id keeps it when added again over INTERNET.
            Assert.Equal(id, repositorio.entityAdd(leida, TipoConexion.INTERNET));
        }

        [Fact]
        public void elCodigoSoloExisteEnRefaccionesActivasYElComboEmpiezaConLaSeleccion()
        {
            repositorio.entityAdd(refaccion("B1", EstatusEntidad.ACTIVO), TipoConexion.Default);
            repositorio.entityAdd(new Refaccion { idRefaccion = 2, codigo = "B2", estatus = EstatusEntidad.INACTIVO }, TipoConexion.Default);

            // validarCodigoExistente only finds active parts, so inactive B2 counts as free.
            Assert.True(repositorio.validarCodigoExistente("B1", TipoConexion.Default));
            Assert.False(repositorio.validarCodigoExistente("B2", TipoConexion.Default));
            // The combo holds a "---" placeholder and both parts, inactive B2 included. Ordinal
            // sorting puts '-' (0x2D) before 'B' (0x42).
            Assert.Equal(new[] { "---", "B1", "B2" }, repositorio.catalogo(true).Select(r => r.codigo).OrderBy(c => c, StringComparer.Ordinal));
            // entityList returns active and inactive parts alike.
            Assert.Equal(2, repositorio.entityList().Count());
        }

        [Fact]
        public void laPantallaDaDeAltaEditaYDaDeBajaUnaRefaccion()
        {
            Refaccion nueva = refaccion("F1", EstatusEntidad.ACTIVO);
            // A part with id 0 is inserted; the same call on a part read back with its id updates
            // it.
            long id = modelo.guardar(nueva);
            Assert.True(modelo.validarCodigoExistente("F1"));

            Refaccion leida = modelo.refaccionPorId(id);
            leida.estatus = EstatusEntidad.INACTIVO;
            Assert.Equal(id, modelo.guardar(leida));
            Assert.Equal(EstatusEntidad.INACTIVO, modelo.refaccionPorId(id).estatus);
            // Once the part is inactive, its code no longer counts as existing.
            Assert.False(modelo.validarCodigoExistente("F1"));
        }

        [Fact]
        public void lasRefaccionesDeUnServicioSeAgreganCambianYQuitan()
        {
            // The code and description are given in lowercase but are expected back in uppercase
            // below.
            repositorio.entityAdd(new Refaccion { idRefaccion = 1, codigo = "b1", descripcion = "balata", estatus = EstatusEntidad.ACTIVO }, TipoConexion.Default);
            RefaccionServicio linea = new RefaccionServicio { idServicioCamion = 470, idRefaccion = 1, cantidad = 2.5 };

            Assert.False(modelo.validarRefaccionServicio(linea));
            // The save returns the service id 470, not the id of the new line.
            Assert.Equal(470, modelo.guardarRefaccionServicio(linea));
            // After the save, the same service and part pair is reported as present.
            Assert.True(modelo.validarRefaccionServicio(linea));

            RefaccionServicio leida = modelo.refaccionesServicio(470).Single();
            Assert.Equal(new object[] { 1L, 2.5, "B1", "BALATA" }, new object[] { leida.idRefaccion, leida.cantidad, leida.codigo, leida.descripcion });

            leida.cantidad = 4;
            // Given the line's own id but service 471, no row changes. The update therefore
            // filters on more than the line id.
            Assert.Equal(0, repositorio.actualizarCantidadServicioRefaccion(new RefaccionServicio { idRefaccionServicio = leida.idRefaccionServicio, idServicioCamion = 471, idRefaccion = 1 }, TipoConexion.Default));
            Assert.Equal(1, repositorio.actualizarCantidadServicioRefaccion(leida, TipoConexion.Default));
            Assert.Equal(4.0, modelo.refaccionesServicio(470).Single().cantidad);

            Assert.Equal(1, modelo.eliminarServicioRefaccion(leida));
            // With its only line deleted, the service's list comes back null rather than empty.
            Assert.Null(modelo.refaccionesServicio(470));
        }
    }
}
