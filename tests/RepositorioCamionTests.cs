/*
 * Exercises RepositorioCamion and CamionModelo: adding, updating and reading trucks, the
 * per-connection id rules, the catalog, and a truck's spare parts and services. The constructor
 * clears the truck, spare-part and service tables. camion builds a complete truck from a code and
 * a status id, so each test changes only what it checks.
 */
using Common.Catalogs;
using Common.Entities;
using Common.ValueObjects;
using DataAccess.Repositories;
using Domain.Models;
using System;
using System.Linq;
using Xunit;

namespace Pruebas
{
    public class RepositorioCamionTests
    {
        private readonly RepositorioCamion repositorio = new RepositorioCamion();
        private readonly CamionModelo modelo = new CamionModelo();

        public RepositorioCamionTests()
        {
            BaseDatos.Preparar("camion", "camionrefaccion", "refaccion", "serviciocamion");
        }

        /// <summary>
        /// Fixed dates let the read-back compare fechaCreacion exactly.
        /// </summary>
        private static Camion camion(string codigo, int estatus)
        {
            return new Camion
            {
                codigoInterno = codigo, nombre = "torton", descripcion = "volteo", placas = "abc-1", numeroSerie = "ns1",
                capacidad = "14 m3", tipo = new CatalogoTipoCamion { idTipo = 2 }, modelo = 2015, adaptacion = "caja",
                chofer = new Empleado { idEmpleado = 7 }, combustible = new CatalogoCombustibleCamion { idCombustible = 1 },
                sucursal = new Sucursal { idSucursal = 1 }, estatus = new CatalogoEstatusCamion { idEstatus = estatus },
                usuarioCreacion = "ANA", fechaCreacion = new DateTime(2024, 5, 1, 9, 0, 0), fechaModificacion = new DateTime(2024, 5, 1, 9, 0, 0),
                usuarioModificacion = "ANA", costoViaje = 350.5
            };
        }

        [Fact]
        public void registraActualizaYLeeUnCamionYBuscaSuCodigo()
        {
            Camion nuevo = camion("007", 1);
            // entityAdd generates the id, writes it into the object and returns it. The id is 18
            // digits starting with 19.
            long id = repositorio.entityAdd(nuevo);

            Assert.Equal(nuevo.idCamion, id);
            Assert.Matches("^19[0-9]{16}$", id.ToString());
            Assert.True(modelo.buscarCamionPorCodigo("007"));
            Assert.False(modelo.buscarCamionPorCodigo("008"));

            nuevo.placas = "xyz-9";
            nuevo.estatus.idEstatus = 2;
            nuevo.costoViaje = 400;
            // entityUpdate returns the id of the updated truck, and returns 0 for a truck that was
            // never added.
            Assert.Equal(id, repositorio.entityUpdate(nuevo));
            Assert.Equal(0, repositorio.entityUpdate(camion("009", 1)));

            Camion leido = modelo.camionPorId(id);
            // Read back, text fields are upper-cased (torton, xyz-9, 14 m3) while codigoInterno
            // stays 007. The updated placas, status and cost are kept.
            Assert.Equal(new object[] { "007", "TORTON", "XYZ-9", "14 M3", 2, 2015, 7L, 2, 400.0, new DateTime(2024, 5, 1, 9, 0, 0) },
                new object[] { leido.codigoInterno, leido.nombre, leido.placas, leido.capacidad, leido.tipo.idTipo, leido.modelo, leido.chofer.idEmpleado, leido.estatus.idEstatus, leido.costoViaje, leido.fechaCreacion });
            // A truck without spare parts has refacciones null rather than empty, and an unknown
            // id returns null.
            Assert.Null(leido.refacciones);
            Assert.Null(modelo.camionPorId(1));
        }

        [Fact]
        public void elIdSoloSeGeneraEnLaConexionLocalYLaCentralGuardaElQueTrae()
        {
            Camion nuevo = camion("010", 1);
            // The local non-transactional add generates the id, and the INTERNET model then stores
            // the migrated truck under that same id. Adding a new truck over INTERNET generates no
            // id and returns 0.
            long id = repositorio.entityAdd(nuevo, TipoConexion.NO_TRANSACCIONAL);

            new CamionModelo { tipoConexion = TipoConexion.INTERNET }.guardaMigradoDescargado(modelo.camionPorId(id), TipoMovimiento.INSERTAR);
            Assert.Equal("010", new CamionModelo { tipoConexion = TipoConexion.INTERNET }.camionPorId(id).codigoInterno);
            Assert.Equal(0L, repositorio.entityAdd(camion("011", 1), TipoConexion.INTERNET));
        }

        [Fact]
        public void elCatalogoDaElEstatusComoTextoYEnComboPoneLaFilaDeSeleccion()
        {
            repositorio.entityAdd(camion("007", 1));
            Camion otro = camion("012", 2);
            otro.idCamion = 2;
            repositorio.entityAdd(otro);

            // The combo starts with a -1 row. Its codigoInterno drops leading zeros (007 becomes
            // 7), and status ids 1 and 2 show as OPERACIÓN and REPARACIÓN. The repository catalog
            // keeps the stored codes. The sorts avoid depending on query order.
            CatalogoCamion[] combo = modelo.catalogo(true).ToArray();
            Assert.Equal(new[] { -1L }, combo.Take(1).Select(c => c.idCamion));
            Assert.Equal(new[] { "7 OPERACIÓN", "12 REPARACIÓN" }, combo.Skip(1).Select(c => c.codigoInterno + " " + c.estatus).OrderBy(c => c.Length));
            Assert.Equal(new[] { "007", "012" }, repositorio.catalogo().Select(c => c.codigoInterno).OrderBy(c => c));
        }

        [Fact]
        public void lasRefaccionesDelCamionSeAgreganCambianYQuitan()
        {
            BaseDatos.Ejecutar(BaseDatos.SUCURSAL, "insert into refaccion (idRefaccion, codigo, descripcion, estatus) values (1,'R1','filtro',1)");
            long id = repositorio.entityAdd(camion("007", 1));
            CamionRefaccion linea = new CamionRefaccion { idCamion = id, idRefaccion = 1, cantidad = 2 };

            // existeCamionRefaccion reports whether the truck and part pair is stored.
            Assert.False(modelo.existeCamionRefaccion(linea));
            Assert.Equal(1, modelo.guardarCamionRefaccion(linea));
            Assert.True(modelo.existeCamionRefaccion(linea));
            linea.cantidad = 5;
            Assert.Equal(1, modelo.actualizarCantidadCamionRefaccion(linea));

            CamionRefaccion leida = modelo.camionPorId(id).refacciones.Single();
            // The line is read with the part's code and description, and filtro joins them (R1 +
            // filtro = R1filtro).
            Assert.Equal(new object[] { id, 1L, "R1", "filtro", 5, "R1filtro" }, new object[] { leida.idCamion, leida.idRefaccion, leida.codigo, leida.refaccion, leida.cantidad, leida.filtro });

            Assert.Equal(1, modelo.eliminarCamionRefaccion(linea));
            // After deletion, updating affects no row, and the truck's part list is null rather
            // than empty.
            Assert.Equal(0, modelo.actualizarCantidadCamionRefaccion(linea));
            Assert.Null(modelo.refaccionesCamion(id));
        }

        [Fact]
        public void losServiciosDelCamionSeRegistranListanYActualizan()
        {
            CamionServicio servicio = new CamionServicio
            {
                idCamion = 5, descripcion = "afinación", periodicidad = 90, fechaCreacion = new DateTime(2024, 5, 2), usuarioCreacion = "ANA",
                fechaModificacion = new DateTime(2024, 5, 2), usuarioModificacion = "ANA"
            };
            // Saving a service with no id returns a generated 18-digit id starting with 47. A
            // service for truck 6 goes straight through the repository, so the listing must filter
            // by truck.
            long id = modelo.guardarServicioCamion(servicio);
            Assert.Matches("^47[0-9]{16}$", id.ToString());
            repositorio.guardarServicioCamion(new CamionServicio { idServicioCamion = 1, idCamion = 6, descripcion = "otro", fechaCreacion = DateTime.Now, fechaModificacion = DateTime.Now });

            servicio.periodicidad = 120;
            servicio.usuarioModificacion = "LUIS";
            // Saving the same object again is expected to update it and return the same id.
            Assert.Equal(id, modelo.guardarServicioCamion(servicio));

            CamionServicio listado = modelo.serviciosCamion(5).Single();
            // The listing upper-cases the description and shows the updated periodicity and
            // modifying user.
            Assert.Equal(new object[] { id, "AFINACIÓN", 120, "LUIS" }, new object[] { listado.idServicioCamion, listado.descripcion, listado.periodicidad, listado.usuarioModificacion });
            Assert.Equal(5, modelo.obtenerServicioCamion(id).idCamion);
            // A truck with no services, or an unknown service id, gives null.
            Assert.Null(modelo.serviciosCamion(7));
            Assert.Null(modelo.obtenerServicioCamion(2));
        }
    }
}
