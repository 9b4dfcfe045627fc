/*
 * Checks how promotions are saved and found. Saving through the repository returns a consecutive
 * number, and the promotion id starts with 39. Lookups work by base product, by consecutive and by
 * id. The promotions report names each type, and a lookup counts a promotion only while it is
 * current (VIGENTE and within its dates). A promotion can be migrated to the central database
 * keeping its consecutive, and cancelling it removes it from the count. Every test starts with
 * empty promotion, product and sequence tables, products 7 and 8, branch 1 and user "prueba".
 */
using Common.Cache;
using Common.Entities;
using Common.Objetos;
using Common.ValueObjects;
using DataAccess.Repositories;
using Domain.Models;
using System;
using System.Data;
using System.Linq;
using System.Threading;
using Xunit;

namespace Pruebas
{
    public class RepositorioPromocionTests
    {
        private readonly RepositorioPromocion repositorio = new RepositorioPromocion();
        private readonly PromocionModelo modelo = new PromocionModelo();

        public RepositorioPromocionTests()
        {
            BaseDatos.Preparar("promocion", "producto", "secuencia");
            BaseDatos.Ejecutar(BaseDatos.SUCURSAL, "insert into producto (idProducto, codigoInterno, descripcion) values (7,'CEM','CEMENTO'),(8,'CAL','CAL')");
            UsuarioLoginCache.sucursalActual = new Sucursal { idSucursal = 1 };
            UsuarioLoginCache.username = "prueba";
        }

        // Vigencia as the screen's date pickers give it: today's date at the current time.
        private Promocion nuevaPromocion(EstatusPromocion estatus, DateTime inicio, DateTime fin)
        {
            Thread.Sleep(15); // ids carry hundredths of a second
            // Buying 2 of product 7 gives 1 of product 8.
            return new Promocion
            {
                codigo = "P", descripcion = "2X1", descripcionLarga = "LLEVA 2", inicioVigencia = inicio, finVigencia = fin, estatus = estatus,
                tipoPromocion = TipoPromocion.COMPRA_X_TE_DAMOS_Y, productoBase = new Producto { idProducto = 7 }, cantidadProductoBase = 2,
                productoPromocion = new Producto { idProducto = 8 }, cantidadProductoPromocion = 1, sucursalAlta = new Sucursal { idSucursal = 1 },
                fechaCreacion = DateTime.Now, usuarioCreacion = "prueba", fechaModificacion = DateTime.Now, usuarioModificacion = "prueba", cantidadBase = 2
            };
        }

        [Fact]
        public void unaPromocionGuardadaSeEncuentraParaSuProductoPorConsecutivoYPorId()
        {
            Promocion promocion = nuevaPromocion(EstatusPromocion.VIGENTE, DateTime.Now, DateTime.Now.AddDays(3));
            // entityAdd returns the consecutive, which restarts at 1 because the sequence table is
            // emptied.
            Assert.Equal(1, repositorio.entityAdd(promocion, TipoConexion.Default));
            Promocion porcentaje = nuevaPromocion(EstatusPromocion.VIGENTE, DateTime.Now.AddDays(1), DateTime.Now.AddDays(3));
            porcentaje.tipoPromocion = TipoPromocion.PORCENTAJE_EN_COMPRA;
            Assert.Equal(2, repositorio.entityAdd(porcentaje, TipoConexion.Default));
            // The promotions report names the types frmPromociones saves.
            Assert.Equal(new[] { "DOS_POR_UNO", "PORCENTAJE" }, new ReporteModelo().reportePromociones(new ReporteDTO(), 1).reporte.Rows.Cast<DataRow>().Select(r => r["tipoPromocion"].ToString()));
            // The id also gets a fixed prefix of 39.
            Assert.StartsWith("39", promocion.idPromocion.ToString());

            // The percentage promotion starts tomorrow, so only the first counts for product 7.
            Assert.Equal(promocion.idPromocion, Assert.Single(modelo.buscarPromocionProducto(7)).idPromocion);
            Assert.Equal(1, repositorio.promocionExistente(7, TipoConexion.LOCAL));
            // Product 8 is only the gift, never the base, so no promotion is found for it.
            Assert.Empty(modelo.buscarPromocionProducto(8));

            Promocion buscada = modelo.buscarPromocion(1);
            // The lookup by consecutive 1 joins the base and gift products to get their codes.
            Assert.Equal(new[] { "CEM", "CAL" }, new[] { buscada.productoBase.codigoInterno, buscada.productoPromocion.codigoInterno });
            Assert.Equal(1, modelo.promocionPorId(promocion.idPromocion).sucursalAlta.idSucursal);
            // No promotion has consecutive 3 in this test, so the lookup gives null.
            Assert.Null(modelo.buscarPromocion(3));
        }

        [Fact]
        public void soloCuentanLasVigentesDentroDeSuVigenciaYLaCopiaCentralConservaElConsecutivo()
        {
            // A promotion waiting for release does not count.
            repositorio.entityAdd(nuevaPromocion(EstatusPromocion.POR_LIBERAR, DateTime.Now, DateTime.Now.AddDays(3)), TipoConexion.Default);
            // This one ended yesterday, so it does not count either.
            repositorio.entityAdd(nuevaPromocion(EstatusPromocion.VIGENTE, DateTime.Now.AddDays(-5), DateTime.Now.AddDays(-1)), TipoConexion.Default);
            Promocion promocion = nuevaPromocion(EstatusPromocion.VIGENTE, DateTime.Now.AddDays(-1), DateTime.Now);
            // The third save gets consecutive 3.
            Assert.Equal(3, repositorio.entityAdd(promocion, TipoConexion.Default));
            new PromocionModelo { tipoConexion = TipoConexion.INTERNET }.guardaMigradoDescargado(promocion, TipoMovimiento.INSERTAR);
            Assert.Equal(promocion.idPromocion, Assert.Single(new PromocionModelo { tipoConexion = TipoConexion.INTERNET }.buscarPromocionProducto(7)).idPromocion);

            promocion.estatus = EstatusPromocion.CANCELADO;
            // Saving an existing promotion returns its consecutive; once it is cancelled, product
            // 7 has no current promotion.
            Assert.Equal(3, modelo.guardar(promocion));
            Assert.Equal(0, repositorio.promocionExistente(7, TipoConexion.LOCAL));
            // A promotion that was never saved gives 0.
            Assert.Equal(0, modelo.guardar(new Promocion { idPromocion = 1, consecutivo = 9 }));
        }
    }
}
