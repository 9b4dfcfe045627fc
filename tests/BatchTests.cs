/*
 * Drives frmBatch's two private phases by reflection against two databases. migrar runs as branch
 * 1 and pushes local rows and their movimientosucursal entries to BaseDatos.CENTRAL. descargar
 * runs after the local base has been rewritten to look like another branch, and pulls central rows
 * down into BaseDatos.SUCURSAL. Every test depends on the static UsuarioLoginCache, so the
 * constructor resets branch, user and active parameters before each one. Download tests always
 * call descargar twice and then count rows, so a second pass that re-applied a movement would show
 * up as a 2 in the asserted string.
 */
using Common.Cache;
using Common.Entities;
using Common.Objetos;
using Common.ValueObjects;
using Domain.Models;
using Presentation.Formularios;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Xunit;

namespace Pruebas
{
    /// <summary>
    /// frmBatch uploads this branch's pending movements to the central base and downloads the other
    /// branches' ones, each with its journal row (a balance in favour here).
    /// </summary>
    public class BatchTests
    {
        /// <summary>
        /// xUnit builds a new instance for every test, so this runs before each one;
        /// parametrosActivos gets a fresh list here because some tests Add to it and the cache is
        /// static.
        /// </summary>
        public BatchTests()
        {
            BaseDatos.Preparar("movimientosucursal", "saldofavor");
            UsuarioLoginCache.sucursalActual = new Sucursal { idSucursal = 1 };
            UsuarioLoginCache.username = "prueba";
            UsuarioLoginCache.parametrosActivos = new List<string> { Parametros.AFECTAR_INTERNET };
        }

        /// <summary>
        /// Seeds one balance in favour and the movement that announces it, both with the same id.
        /// For (CENTRAL, 340, 1, 2, 1) it writes saldo 340 of client 5 with 100, and movement 340
        /// pointing at entity 340, with mode 1, branch 2 as origin and status 1, identified by
        /// today's date as yyMMdd.
        /// </summary>
        private static void saldoConMovimiento(string baseDatos, long idSaldoFavor, int modo, int origen, int estatus)
        {
            BaseDatos.Ejecutar(baseDatos, "insert into saldofavor (idSaldoFavor, idCliente, saldoActual) values (@p0,5,100)", idSaldoFavor);
            // @p0 fills both idMovimientoSucursal and idEntidad, which is why the assertions can
            // find the movement by either column.
            BaseDatos.Ejecutar(baseDatos, "insert into movimientosucursal (idMovimientoSucursal, idEntidad, codigoModelo, modoMovimiento, identificador, idSucursalOrigen, estatus, fechaCreacion, fechaModificacion) " +
                "values (@p0,@p0,34,@p1,@p2,@p3,@p4,now(),now())", idSaldoFavor, modo, DateTime.Today.ToString("yyMMdd"), origen, estatus);
        }

        private static void correr(string fase, int veces)
        {
            // One frmBatch instance serves all the repeats, so a second call sees whatever state
            // the first left in the form as well as in the databases; a misspelt phase name makes
            // GetMethod return null and the Invoke throw.
            using (frmBatch forma = new frmBatch())
                for (int i = 0; i < veces; i++)
                    typeof(frmBatch).GetMethod(fase, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(forma, null);
        }

        [Fact]
        public void unValeGuardadoSeSubeConSuMovimientoParaLasOtrasSucursales()
        {
            BaseDatos.Preparar("vale", "secuencia");
            Vale vale = new Vale { origen = OrigenMovimientoFinanciero.TICKET_VENTA, idOrigen = 1, montoVale = 150, concepto = "DEVOLUCION", sucursal = new Sucursal { idSucursal = 1 }, fechaCreacion = DateTime.Now };
            vale.movimientoSucursal = new MovimientoSucursal { codigoModelo = 38, idSucursalOrigen = 1, fechaCreacion = DateTime.Now, fechaModificacion = DateTime.Now };
            // guardar stores the voucher with its movement locally and fills vale.idVale, which
            // the assertion uses to find both on the central base.
            new ValeModelo().guardar(vale);
            correr("migrar", 1);
            // "1 1" means exactly one copy of the voucher reached central, and exactly one
            // movement for it there with mode 1 and status 1.
            Assert.Equal("1 1", BaseDatos.Valor(BaseDatos.CENTRAL, "select concat((select count(*) from vale where idVale=@p0),' ',count(*)) from movimientosucursal where idEntidad=@p0 and modoMovimiento=1 and estatus=1", vale.idVale));
        }

        [Fact]
        public void unProductoNuevoSubeConSuFilaDeSucursalYOtraSucursalLoBajaUnaVezEnDosCorridas()
        {
            BaseDatos.Preparar("producto", "productosucursal", "ubicacion", "paquete");
            // Location 3 exists locally before the product is saved with it, because central is
            // then expected to report that location.
            BaseDatos.Ejecutar(BaseDatos.SUCURSAL, "insert into ubicacion values (3,'A1','PASILLO')");
            UsuarioLoginCache.parametrosActivos.Add(Parametros.AFECTAR_INTERNET_PRODUCTOS);
            long id = new ProductoModelo().guardar(new Producto { codigoInterno = "ARE", descripcion = "ARENA", ubicacion = new Ubicacion { idUbicacion = 3 },
                movimientoSucursal = new MovimientoSucursal { codigoModelo = 20, idSucursalOrigen = 1, fechaCreacion = DateTime.Now, fechaModificacion = DateTime.Now } });
            correr("migrar", 1);
            // The central productosucursal row for the new product carries branch 1 and location
            // 3, so migrar uploaded the branch row and not only the product.
            Assert.Equal("1 3", BaseDatos.Valor(BaseDatos.CENTRAL, "select concat(idSucursal,' ',idUbicacion) from productosucursal where idProducto=@p0", id));

            // Branch 2's own base: this base without branch 1's rows.
            BaseDatos.Ejecutar(BaseDatos.SUCURSAL, "delete from producto; delete from productosucursal; delete from movimientosucursal");
            // Switching the cache to branch 2 after emptying the local tables makes descargar
            // treat branch 1's upload as another branch's data.
            UsuarioLoginCache.sucursalActual = new Sucursal { idSucursal = 2 };
            correr("descargar", 2);
            // After two runs there is one productosucursal row and one movement stored with status
            // 2, so the second descargar did not insert the product again.
            Assert.Equal("1 1", BaseDatos.Valor(BaseDatos.SUCURSAL, "select concat(count(*),' ',(select count(*) from movimientosucursal where idEntidad=@p0 and estatus=2)) from productosucursal where idProducto=@p0", id));
            Assert.Equal(new[] { id }, new ProductoModelo().catalogo(false).Select(c => c.idProducto));
        }

        [Fact]
        public void unPrecioCambiadoEnLaSucursal2DeUnProductoDeLa1SubeConSuFilaYLlegaALa1()
        {
            BaseDatos.Preparar("producto", "productosucursal");
            UsuarioLoginCache.parametrosActivos.Add(Parametros.AFECTAR_INTERNET_PRODUCTOS);
            // Product 7 exists in both bases at 85; its local branch row belongs to branch 2 and
            // its central one to branch 1, so the change is made as branch 2 on a product central
            // holds for branch 1.
            foreach (string baseDatos in new[] { BaseDatos.SUCURSAL, BaseDatos.CENTRAL })
                BaseDatos.Ejecutar(baseDatos, "insert into producto (idProducto, codigoInterno, precioVenta, productoReferencia, estatus) values (7,'TUB4',85,7,1); insert into productosucursal (idProducto, idSucursal, estatus) values (7,@p0,1)", baseDatos == BaseDatos.SUCURSAL ? 2 : 1);
            UsuarioLoginCache.sucursalActual = new Sucursal { idSucursal = 2 };
            new ProductoModelo().actualizarPrecioProducto(7, 87.5, 0, new MovimientoSucursal { codigoModelo = 20, tipoMovimiento = TipoMovimiento.ACTUALIZACION, idSucursalOrigen = 2, fechaCreacion = DateTime.Now, fechaModificacion = DateTime.Now });
            correr("migrar", 1);

            // Branch 1's own base.
            BaseDatos.Ejecutar(BaseDatos.SUCURSAL, "update producto set precioVenta=85; update productosucursal set idSucursal=1; delete from movimientosucursal");
            // With the price set back to 85 and the local movements dropped just above, descargar
            // as branch 1 is the only way 87.5 can reach this base.
            UsuarioLoginCache.sucursalActual = new Sucursal { idSucursal = 1 };
            correr("descargar", 2);
            Assert.Equal(87.5, new ProductoModelo().productoVenta("TUB4").precioVenta);
        }

        [Fact]
        public void unPrecioCambiadoEnLaSucursal1LlegaALa2ConSuExistenciaYUbicacion()
        {
            BaseDatos.Preparar("producto", "productosucursal");
            UsuarioLoginCache.parametrosActivos.Add(Parametros.AFECTAR_INTERNET_PRODUCTOS);
            foreach (string baseDatos in new[] { BaseDatos.SUCURSAL, BaseDatos.CENTRAL })
                BaseDatos.Ejecutar(baseDatos, "insert into producto (idProducto, codigoInterno, precioVenta, productoReferencia, existencia, idUbicacion, estatus) values (8,'PANT01',185.5,8,5,1,1); insert into productosucursal (idProducto, idSucursal, existencia, idUbicacion, estatus) values (8,1,5,1,1)");
            new ProductoModelo().actualizarPrecioProducto(8, 190, 0, new MovimientoSucursal { codigoModelo = 20, tipoMovimiento = TipoMovimiento.ACTUALIZACION, idSucursalOrigen = 1, fechaCreacion = DateTime.Now, fechaModificacion = DateTime.Now });
            correr("migrar", 1);

            // Branch 2's own base.
            BaseDatos.Ejecutar(BaseDatos.SUCURSAL, "update producto set precioVenta=185.5, existencia=30, idUbicacion=2; update productosucursal set idSucursal=2, existencia=30, idUbicacion=2; delete from movimientosucursal");
            // The update just above gives branch 2 its own stock of 30 at location 2 in both
            // tables, unlike branch 1's 5 at location 1, so the assertion can tell whether
            // descargar overwrote them.
            UsuarioLoginCache.sucursalActual = new Sucursal { idSucursal = 2 };
            correr("descargar", 2);
            // Expects the new price 190, which concat renders with the column's four decimals,
            // while branch 2's stock and location stay untouched in both producto and
            // productosucursal.
            Assert.Equal("190.0000 30 2 30 2", BaseDatos.Valor(BaseDatos.SUCURSAL, "select concat(A.precioVenta,' ',A.existencia,' ',A.idUbicacion,' ',B.existencia,' ',B.idUbicacion) from producto A join productosucursal B on B.idProducto=A.idProducto where B.idSucursal=2"));
        }

        [Fact]
        public void unMovimientoDescargadoSeAplicaUnaVezEnDosCorridas()
        {
            // The balance exists only on central and comes from branch 2 with status 1, so the
            // local branch 1 must receive it.
            saldoConMovimiento(BaseDatos.CENTRAL, 340, 1, 2, 1);
            correr("descargar", 2);
            // After two runs there is one local saldofavor row and the movement stored with status
            // 2, so nothing was applied twice.
            Assert.Equal("1 1", BaseDatos.Valor(BaseDatos.SUCURSAL, "select concat((select count(*) from saldofavor where idSaldoFavor=340),' ',count(*)) from movimientosucursal where idMovimientoSucursal=340 and estatus=2"));
        }
    }
}
