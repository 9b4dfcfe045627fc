/*
 * Tests RequisicionModelo: listing a branch's requisitions for a period with their area names,
 * using a transfer as a requisition's origin, and saving a requisition with the next folio. It
 * also covers lookup by folio and by origin id, and changes to a saved requisition's status, print
 * count and driver. The constructor seeds areas 1 VENTAS and 2 ALMACEN and four requisitions that
 * differ in date, branch or destination area. It sets branch 1 as the current branch in the static
 * cache.
 */
using Common.Cache;
using Common.Catalogs;
using Common.Entities;
using Common.ValueObjects;
using Domain.Models;
using System;
using System.Linq;
using Xunit;

namespace Pruebas
{
    public class RepositorioRequisicionTests
    {
        public RepositorioRequisicionTests()
        {
            BaseDatos.Preparar("requisicion", "productorequisicion", "area", "traspaso", "productotraspaso", "producto");
            BaseDatos.Ejecutar(BaseDatos.SUCURSAL, "insert into area (idArea, descripcion, estatus) values (1,'VENTAS',1),(2,'ALMACEN',1)");
            // Only requisition 1 falls inside early March for branch 1. Requisition 2 is dated 20
            // March, 3 belongs to branch 2, and 4 points to area 9, which has no area row.
            BaseDatos.Ejecutar(BaseDatos.SUCURSAL, "insert into requisicion (idRequisicion, consecutivo, idAreaOrigen, idAreaDestino, estatus, comentarios, fechaRequerida, idSucursal) values " +
                "(1,1,1,2,3,'CEMENTO','2024-03-10',1),(2,2,1,2,0,'','2024-03-20',1),(3,3,1,2,0,'','2024-03-10',2),(4,4,1,9,0,'','2024-03-10',1)");
            UsuarioLoginCache.sucursalActual = new Sucursal { idSucursal = 1 };
        }

        [Fact]
        public void traeLasRequisicionesDeLaSucursalEnElPeriodoConSusAreas()
        {
            // The period runs from 1 to 15 March; only requisition 1 comes back, and 4 is left out
            // despite its date and branch.
            CatalogoRequisicion requisicion = new RequisicionModelo().obtenerRequisiciones(new DateTime(2024, 3, 1, 9, 30, 0), new DateTime(2024, 3, 15, 9, 30, 0)).Single();
            Assert.Equal(1, requisicion.consecutivo);
            Assert.Equal("VENTAS", requisicion.origen);
            Assert.Equal("ALMACEN", requisicion.destino);
            // The stored estatus 3 reads back as SURTIDA.
            Assert.Equal(EstatusRequisicion.SURTIDA, requisicion.estatus);
        }

        [Fact]
        public void unaRequisicionSobreUnTraspasoSeGuardaConElSiguienteFolioYSeBuscaPorFolioYPorOrigen()
        {
            // Transfer 70 (folio 15) goes from branch 2 to 1; transfer 71 (folio 16) goes from
            // branch 3 to 2.
            BaseDatos.Ejecutar(BaseDatos.SUCURSAL, "insert into traspaso (idTraspaso, consecutivo, idSucursalOrigen, idSucursalDestino, fechaCreacion) values (70,15,2,1,'2024-03-05'),(71,16,3,2,'2024-03-05')");
            BaseDatos.Ejecutar(BaseDatos.SUCURSAL, "insert into productotraspaso (idProductoTraspaso, idTraspaso, idProducto, cantidad, precio) values (1,70,5,10,12.5),(2,70,6,3,8)");
            BaseDatos.Ejecutar(BaseDatos.SUCURSAL, "insert into producto (idProducto, codigoInterno, descripcion) values (5,'C5','CEMENTO'),(6,'V6','VARILLA')");
            RequisicionModelo modelo = new RequisicionModelo();
            // frmRequisicion asks with this branch as origin and destination: a transfer from another branch is found, one between others is not.
            Assert.Null(modelo.buscarOrigen(new Requisicion { origen = OrigenRequisicion.TRASPASO, consecutivoOrigen = 16, sucursalOrigen = new Sucursal { idSucursal = 1 }, sucursalDestino = new Sucursal { idSucursal = 1 } }));
            Requisicion requisicion = modelo.buscarOrigen(new Requisicion { origen = OrigenRequisicion.TRASPASO, consecutivoOrigen = 15, sucursalOrigen = new Sucursal { idSucursal = 1 }, sucursalDestino = new Sucursal { idSucursal = 1 } });
            Assert.Equal(70, requisicion.idOrigen);
            // The transfer's product lines become requisition lines in insertion order.
            Assert.Equal(new[] { "CEMENTO", "VARILLA" }, requisicion.productosRequisicion.Select(p => p.descripcion));
            // Before the save, no requisition refers to origin 70.
            Assert.Null(modelo.buscarPorIdOrigen(70));

            requisicion.sucursal = new Sucursal { idSucursal = 1 };
            requisicion.areaOrigen = new Area { idArea = 1 };
            requisicion.areaDestino = new Area { idArea = 2 };
            requisicion.solicita = "LUIS";
            requisicion.fechaRequerida = new DateTime(2024, 3, 12);
            requisicion.productosRequisicion = requisicion.productosRequisicion.Take(1).ToList();
            requisicion.productosRequisicion[0].cantidadRequisicion = 4;
            // One line with quantity 4 is saved. The new folio is 5, one past the highest seeded
            // folio 4.
            Assert.Equal(5, modelo.guardar(requisicion));

            Requisicion guardada = modelo.buscarRequisicion(new Requisicion { consecutivo = 5, sucursal = new Sucursal { idSucursal = 1 } });
            // A newly saved requisition starts as GENERADA.
            Assert.Equal(EstatusRequisicion.GENERADA, guardada.estatus);
            Assert.Equal("VENTAS", guardada.areaOrigen.descripcion);
            Assert.Equal(4, guardada.productosRequisicion.Single().cantidadRequisicion);
            Assert.Equal(5, modelo.buscarPorIdOrigen(70).consecutivo);
            // Folio 5 exists only for branch 1, so the lookup filters by branch.
            Assert.Null(modelo.buscarRequisicion(new Requisicion { consecutivo = 5, sucursal = new Sucursal { idSucursal = 2 } }));
        }

        [Fact]
        public void cancelarImprimirYAsignarChoferCambianLaRequisicionGuardada()
        {
            // Links requisition 2 to origin 80 so it can be found through buscarPorIdOrigen.
            BaseDatos.Ejecutar(BaseDatos.SUCURSAL, "update requisicion set idOrigen=80 where idRequisicion=2");
            RequisicionModelo modelo = new RequisicionModelo();
            Requisicion requisicion = modelo.buscarPorIdOrigen(80);
            requisicion.estatus = EstatusRequisicion.Cancelada;
            requisicion.comentariosEstatus = "Cancelacion de frente 00012";
            requisicion.numeroImpresion = 1;
            requisicion.chofer = new Empleado { idEmpleado = 9 };
            // Saving an existing requisition returns its own folio, 2.
            Assert.Equal(2, modelo.guardar(requisicion));
            modelo.actualizarNumeroImpresion(requisicion);
            // Assigning the driver changes one row.
            Assert.Equal(1, modelo.asignarChofer(requisicion));
            Requisicion cancelada = modelo.buscarPorIdOrigen(80);
            Assert.Equal(EstatusRequisicion.CANCELADA, cancelada.estatus);
            Assert.Equal("Cancelacion de frente 00012", cancelada.comentariosEstatus);
            Assert.Equal(1, cancelada.numeroImpresion);
            Assert.Equal(9, cancelada.chofer.idEmpleado);
        }
    }
}
