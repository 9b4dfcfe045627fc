/*
 * Tests ProveedorModelo and ProveedorProductoModelo against rows the constructor seeds in the
 * SUCURSAL base through the BaseDatos helper. Some tests also read or write the CENTRAL base. The
 * seed has three persons and three suppliers, of which 30 is inactive, plus three supplier-product
 * links, so each test starts from the same data. filas turns a result table into "id name phone"
 * strings so a whole listing can be compared as one array. The tests cover listing, filtering by
 * product, duplicate-link checks, and saving and reading a supplier with its person and addresses.
 * They also replay migrated movements with TipoConexion.INTERNET; one test shows that such an
 * update lands in CENTRAL.
 */
using Common.Catalogs;
using Common.Entities;
using Common.ValueObjects;
using Domain.Models;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Xunit;

namespace Pruebas
{
    public class RepositorioProveedorTests
    {
        public RepositorioProveedorTests()
        {
            // xUnit builds a new instance for every [Fact], so this seeding runs again before each
            // test. Preparar receives every table the tests here read or write.
            BaseDatos.Preparar("proveedor", "persona", "movimientosucursal", "proveedorproducto", "domicilio", "pais", "estado", "municipio", "colonia");
            BaseDatos.Ejecutar(BaseDatos.SUCURSAL, "insert into persona (idPersona, tipoPersona, nombre, apellidoPaterno, apellidoMaterno) values (1,'F','JUAN','PEREZ','LOPEZ'),(2,'M','CEMENTOS SA','X','Y'),(3,'M','BAJA SA','','')");
            // Supplier 30 has estatus 0 and is the inactive one. Suppliers 10 and 20 are active,
            // which the listing tests rely on.
            BaseDatos.Ejecutar(BaseDatos.SUCURSAL, "insert into proveedor (idProveedor, idPersona, estatus, telefono) values (10,1,1,'555'),(20,2,1,'777'),(30,3,0,'999')");
            // Product 7 is linked to active supplier 10 and inactive supplier 30, and product 8 to
            // supplier 20.
            BaseDatos.Ejecutar(BaseDatos.SUCURSAL, "insert into proveedorproducto (idProveedorProducto, idProveedor, idProducto) values (1,10,7),(2,30,7),(3,20,8)");
        }

        private static string[] filas(DataTable tabla)
        {
            // The DataRow indexer returns object, and concatenation calls ToString on each value.
            // An empty phone therefore leaves a trailing space, as in the "-1 SELECCIONE... " row.
            return tabla.Rows.Cast<DataRow>().Select(r => r["idProveedor"] + " " + r["proveedor"] + " " + r["telefono"]).ToArray();
        }

        [Fact]
        public void elCatalogoListaLosActivosPorNombreYEnComboEmpiezaConLaSeleccion()
        {
            // With true, a -1 placeholder row comes first, followed by the active suppliers sorted
            // by name. CEMENTOS SA sorts before JUAN, and supplier 30 is absent. For the 'M'
            // person only nombre is shown, so its surnames X and Y do not appear.
            Assert.Equal(new[] { "-1 SELECCIONE... ", "20 CEMENTOS SA 777", "10 JUAN PEREZ LOPEZ 555" }, filas(new ProveedorModelo().catalogo(true)));
        }

        [Fact]
        public void losProveedoresDeUnProductoSonSoloLosActivos()
        {
            // Product 7 has links to suppliers 10 and 30, but only the active supplier 10 is
            // returned.
            Assert.Equal(new[] { "10 JUAN PEREZ LOPEZ 555" }, filas(new ProveedorProductoModelo().proveedoresProducto(7)));
        }

        [Fact]
        public void unProveedorSeAgregaAlProductoSoloSiNoLoSurteYa()
        {
            ProveedorProductoModelo modelo = new ProveedorProductoModelo();
            // With no link id, an existing supplier 10 to product 7 pair is reported as already
            // present.
            Assert.True(modelo.validarProveedorExistente(new ProveedorProducto { idProveedor = 10, idProducto = 7 }));
            // When the link's own id 1 is given, the same pair no longer counts as a duplicate, so
            // an existing link can be edited.
            Assert.False(modelo.validarProveedorExistente(new ProveedorProducto { idProveedorProducto = 1, idProveedor = 10, idProducto = 7 }));

            ProveedorProducto nuevo = new ProveedorProducto { idProveedor = 20, idProducto = 7, fechaCreacion = DateTime.Now };
            Assert.False(modelo.validarProveedorExistente(nuevo));
            // A new link gets a generated 18-digit id that starts with 36.
            Assert.Matches("^36[0-9]{16}$", modelo.guardar(nuevo).ToString());
            Assert.True(modelo.validarProveedorExistente(new ProveedorProducto { idProveedor = 20, idProducto = 7 }));
            // The result order is not asserted, so rows are sorted by string length: the
            // 15-character CEMENTOS row comes before the 20-character JUAN row.
            Assert.Equal(new[] { "20 CEMENTOS SA 777", "10 JUAN PEREZ LOPEZ 555" }, filas(modelo.proveedoresProducto(7)).OrderBy(f => f.Length).ToArray());
        }

        private static Proveedor proveedor(long idProveedor, EstatusEntidad estatus)
        {
            // Builds person 1 renamed to JUANA. Its address 50 already exists and is updated to
            // MORELOS. The second address has the default id 0 and so is new. Both are marked
            // principal.
            Persona persona = new Persona { idPersona = 1, tipoPersona = new CatalogoTipoPersona { tipoPersona = "F" }, nombre = "JUANA", apellidoPaterno = "PEREZ", apellidoMaterno = "LOPEZ", fechaModificacion = DateTime.Now };
            persona.domicilios = new List<Domicilio> { new Domicilio { idDomicilio = 50, calle = "MORELOS", esPrincipal = 1, activa = true, fechaModificacion = DateTime.Now }, new Domicilio { calle = "NUEVO", esPrincipal = 1 } };
            return new Proveedor { idProveedor = idProveedor, telefono = "111", estatus = estatus, persona = persona, fechaModificacion = DateTime.Now, usuarioModificacion = "prueba" };
        }

        [Fact]
        public void guardarActualizaElProveedorSuPersonaYSusDomiciliosEInsertaLosNuevos()
        {
            // Address 50 is seeded as JUAREZ so that its rename to MORELOS can be observed.
            BaseDatos.Ejecutar(BaseDatos.SUCURSAL, "insert into domicilio (idDomicilio, idPersona, calle, esPrincipal, activa) values (50,1,'JUAREZ',1,1)");
            ProveedorModelo modelo = new ProveedorModelo();
            // Updating an existing supplier returns its own id, 10.
            Assert.Equal(10, modelo.guardar(proveedor(10, EstatusEntidad.ACTIVO)));
            // With false, the catalog has no placeholder row. It shows the renamed person and the
            // new phone.
            Assert.Contains("10 JUANA PEREZ LOPEZ 111", filas(modelo.catalogo(false)));
            // Ordered by id, MORELOS (id 50) is followed by NUEVO. The new address was therefore
            // inserted for person 1 with a larger id.
            Assert.Equal("MORELOS 1,NUEVO 1", BaseDatos.Valor(BaseDatos.SUCURSAL, "select group_concat(concat(calle,' ',idPersona) order by idDomicilio) from domicilio"));
        }

        [Fact]
        public void migrarUnaActualizacionEscribeElProveedorEnLaOtraBase()
        {
            // CENTRAL starts with supplier 10 active and phone 555.
            BaseDatos.Ejecutar(BaseDatos.CENTRAL, "insert into proveedor (idProveedor, idPersona, estatus, telefono) values (10,1,1,'555')");
            new ProveedorModelo { tipoConexion = TipoConexion.INTERNET }.guardaMigradoDescargado(proveedor(10, EstatusEntidad.INACTIVO), TipoMovimiento.ACTUALIZACION);
            // The migrated update leaves CENTRAL with estatus 0 for INACTIVO and phone 111.
            Assert.Equal("0 111", BaseDatos.Valor(BaseDatos.CENTRAL, "select concat(estatus,' ',telefono) from proveedor where idProveedor=10"));
        }

        [Fact]
        public void unProveedorNuevoSeGuardaConSuPersonaYDosDomiciliosCadaUnoEnLaBitacoraYSeLeePorId()
        {
            Proveedor nuevo = proveedor(0, EstatusEntidad.ACTIVO);
            // The chained assignment sets the person id, the first address id and that address's
            // esPrincipal to 0. Everything is now new, and NUEVO is the only principal address.
            nuevo.persona.idPersona = nuevo.persona.domicilios[0].idDomicilio = nuevo.persona.domicilios[0].esPrincipal = 0;
            nuevo.movimientoSucursal = new MovimientoSucursal();
            nuevo.persona.movimientoSucursal = new MovimientoSucursal();
            // Each of the four entities (supplier, person, two addresses) carries a movement so
            // that the log check below has something to record.
            nuevo.persona.domicilios.ForEach(d => d.movimientoSucursal = new MovimientoSucursal());
            ProveedorModelo modelo = new ProveedorModelo();
            long idProveedor = modelo.guardar(nuevo);
            Assert.Matches("^18[0-9]{16}$", idProveedor.ToString());
            // The supplier id is expected to be 18 digits starting with 18, and the person id 18
            // digits starting with 11.
            Assert.Matches("^11[0-9]{16}$", nuevo.persona.idPersona.ToString());
            // The expected list is every address id plus the supplier and person ids, sorted.
            // Matching it against movimientosucursal shows exactly one movement per saved entity.
            Assert.Equal(BaseDatos.Valor(BaseDatos.SUCURSAL, "select group_concat(id order by id) from (select idDomicilio id from domicilio union all select @p0 union all select @p1) t", idProveedor, nuevo.persona.idPersona),
                BaseDatos.Valor(BaseDatos.SUCURSAL, "select group_concat(idEntidad order by idEntidad) from movimientosucursal"));

            // Catalog rows with id 0 are seeded before proveedorPorId reads the supplier back.
            BaseDatos.Ejecutar(BaseDatos.SUCURSAL, "insert into pais values (0,'MEXICO'); insert into estado values (0,'',0); insert into municipio values (0,'',0); insert into colonia (idColonia, descripcion, idMunicipio) values (0,'',0)");
            Proveedor leido = modelo.proveedorPorId(idProveedor);
            // The principal flags come back as saved: NUEVO is principal and MORELOS is not.
            Assert.Equal("111 JUANA F NUEVO MORELOS", string.Join(" ", leido.telefono, leido.persona.nombre, leido.persona.tipoPersona.tipoPersona, leido.persona.domicilios.Single(d => d.esPrincipal == 1).calle, leido.persona.domicilios.Single(d => d.esPrincipal == 0).calle));
            // An unknown id gives null, not an empty object.
            Assert.Null(modelo.proveedorPorId(99));

            modelo.tipoConexion = TipoConexion.INTERNET;
            modelo.guardaMigradoDescargado(leido, TipoMovimiento.INSERTAR);
            // After the INSERTAR replay, the supplier still reads back with phone 111.
            Assert.Equal("111", modelo.proveedorPorId(idProveedor).telefono);
        }

        [Fact]
        public void unaLigaProveedorProductoMigradaSeInsertaActualizaYDaDeBaja()
        {
            ProveedorProductoModelo modelo = new ProveedorProductoModelo();
            ProveedorProducto liga = modelo.proveedorProductoPorId(3);
            // Link 3 was seeded as supplier 20 to product 8.
            Assert.Equal("20 8", liga.idProveedor + " " + liga.idProducto);
            Assert.Null(modelo.proveedorProductoPorId(99));

            modelo.tipoConexion = TipoConexion.INTERNET;
            modelo.guardaMigradoDescargado(liga, TipoMovimiento.INSERTAR);
            liga.idProducto = 9;
            modelo.guardaMigradoDescargado(liga, TipoMovimiento.ACTUALIZACION);
            // Reads through the same INTERNET model see the update, so under this connection type
            // it reads the base it writes.
            Assert.Equal(9, modelo.proveedorProductoPorId(3).idProducto);
            // A removal needs only the link id.
            modelo.guardaMigradoDescargado(new ProveedorProducto { idProveedorProducto = 3 }, TipoMovimiento.BAJA);
            Assert.Null(modelo.proveedorProductoPorId(3));
        }
    }
}
