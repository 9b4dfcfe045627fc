/*
 * Checks how products are read and written. Reads cover a sales line from a code with quantity or
 * a barcode, a product with its branch stock, packages, the catalogue, price validation and
 * product images. Writes cover price updates, migration to the central database, and saving new or
 * existing products. There are three products. Product 7 (CEM) has a barcode, VAT and price 116.
 * Product 8 (CAL) has no VAT and stock only at branch 2. Product 9 (VIE) is inactive. The login
 * cache sets branch 1 and user "prueba", and that user is stamped on the rows the tests write.
 * Product 7 has a promotion running from yesterday to tomorrow.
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
    public class RepositorioProductoTests
    {
        public RepositorioProductoTests()
        {
            BaseDatos.Preparar("producto", "productosucursal", "promocion", "paquete", "productopaquete", "ubicacion", "imagenproducto");
            BaseDatos.Ejecutar(BaseDatos.SUCURSAL, "insert into producto (idProducto, codigoInterno, codigoBarra, descripcion, precioVenta, precioCompra, productoReferencia, aplicaIva, estatus) values (7,'CEM','750100','CEMENTO',116,90,7,1,1),(8,'CAL','','CAL',50,40,8,0,1),(9,'VIE','','VIEJO',10,5,9,0,0)");
            BaseDatos.Ejecutar(BaseDatos.SUCURSAL, "insert into productosucursal (idProducto, idSucursal, existencia, estatus, idUbicacion) values (7,1,25,1,3),(8,2,4,1,3),(9,1,1,1,3)");
            BaseDatos.Ejecutar(BaseDatos.SUCURSAL, "insert into ubicacion values (3,'A1','PASILLO')");
            // These are static values, shared by every model in the test run.
            UsuarioLoginCache.sucursalActual = new Sucursal { idSucursal = 1 };
            UsuarioLoginCache.username = "prueba";
            // The window is relative to today, so the promotion is running whenever the test runs.
            BaseDatos.Ejecutar(BaseDatos.SUCURSAL, "insert into promocion (idPromocion, productoBase, estatus, inicioVigencia, finVigencia) values (1,7,1,@p0,@p1)", DateTime.Today.AddDays(-1), DateTime.Today.AddDays(1));
        }

        [Fact]
        public void unCodigoConCantidadOUnCodigoDeBarrasDaLaLineaDeVenta()
        {
            ProductoModelo modelo = new ProductoModelo();
            // The number before the "x" is the quantity and the rest is the code: 3 × 116 gives
            // 348.
            ProductoVenta venta = modelo.productoVenta("3xCEM");
            Assert.Equal(7, venta.idProducto);
            Assert.Equal(3, venta.cantidad);
            Assert.Equal(348m, venta.importe);
            // The 116 price includes 16% VAT: 116 − 116/1.16 = 16 per unit, times 3 gives 48.
            Assert.Equal(48, venta.iva, 2);
            Assert.Equal(1, venta.cuantasPromociones);

            // A barcode finds the same product as its internal code.
            Assert.Equal("CEM", modelo.productoVenta("750100").codigoInterno);
            // CAL has no VAT, so its VAT is 0; it is found even though its only stock row is at
            // branch 2.
            Assert.Equal(0, modelo.productoVenta("CAL").iva);
            // Product 9 is inactive, so it gives null just like an unknown code.
            Assert.Null(modelo.productoVenta("VIE"));
            Assert.Null(modelo.productoVenta("NOEXISTE"));
        }

        [Fact]
        public void unProductoPorIdTraeSuExistenciaEnLaSucursal()
        {
            Producto producto = new ProductoModelo().productoPorId(7, 1);
            Assert.Equal("CEMENTO", producto.descripcion);
            // Stock comes from the branch-1 row of productosucursal.
            Assert.Equal(25, producto.existencia);
            // Product 7 has no row at branch 2, so the lookup gives null.
            Assert.Null(new ProductoModelo().productoPorId(7, 2));
        }

        [Fact]
        public void unCodigoPaqSinElPrefijoDaLosProductosDelPaquete()
        {
            BaseDatos.Ejecutar(BaseDatos.SUCURSAL, "insert into paquete (idPaquete, codigo, descripcion) values (84,'OBRA1','OBRA NEGRA')");
            BaseDatos.Ejecutar(BaseDatos.SUCURSAL, "insert into productopaquete (idPaquete, idProducto, cantidad) values (84,7,10),(84,8,2.5)");
            PaqueteModelo modelo = new PaqueteModelo();

            // As the code box passes it: "paq-obra1" upper-cased without "PAQ-".
            Paquete paquete = modelo.buscarPaquetePorIdCodigo(0, "paq-obra1".Trim().ToUpper().Replace("PAQ-", ""), true);
            // Quantities keep their decimals (2.5).
            Assert.Equal(new[] { "2.5xCAL", "10xCEM" }, paquete.productosPaquete.Select(p => $"{p.cantidad}x{p.codigo}"));
            // A code with no package gives null.
            Assert.Null(modelo.buscarPaquetePorIdCodigo(0, "OTRO", true));

            modelo.tipoConexion = Common.ValueObjects.TipoConexion.INTERNET;
            // The central copies of CEM and CAL have different ids (70, 80) from the branch's 7
            // and 8.
            BaseDatos.Ejecutar(BaseDatos.CENTRAL, "insert into producto (idProducto, codigoInterno) values (70,'CEM'),(80,'CAL')");
            // The package is read by id 84 from the branch and inserted into central.
            modelo.guardaMigradoDescargado(new PaqueteModelo().buscarPaquetePorIdCodigo(84, null, false), Common.ValueObjects.TipoMovimiento.INSERTAR);
            // Both product lines still reach the central package, even though the central product
            // ids differ.
            Assert.Equal(2, modelo.buscarPaquetePorIdCodigo(84, null, false).productosPaquete.Count);
        }

        [Fact]
        public void elCatalogoTraeLosActivosDeLaSucursalConSuZonaYPromocionYLuegoLosPaquetes()
        {
            BaseDatos.Ejecutar(BaseDatos.SUCURSAL, "insert into paquete (idPaquete, codigo, descripcion) values (84,'OBRA1','OBRA NEGRA')");
            // Only active products stocked at branch 1 are listed, so 8 (stock at branch 2) and 9
            // (inactive) are missing. Packages follow, with "PAQ-" on the description, stock 0,
            // zone N/A and esPaquete 1.
            Assert.Equal(new[] { "7 CEM CEMENTO 25 [A1]-PASILLO SI 0", "84 OBRA1 PAQ-OBRA NEGRA 0 N/A NO 1" },
                new ProductoModelo().catalogo(false).Select(c => string.Join(" ", c.idProducto, c.codigoInterno, c.descripcion, c.existencia, c.zona, c.tienePromo, c.esPaquete)));
        }

        [Fact]
        public void actualizarElPrecioCambiaLosDosPreciosOSoloElDeCompra()
        {
            // Both prices change, and the cached user is written as the modifier.
            new ProductoModelo().actualizarPrecioProducto(7, 120.5, 95, new MovimientoSucursal { idEntidad = 7 });
            Assert.Equal("120.5000 95.0000 prueba", BaseDatos.Valor(BaseDatos.SUCURSAL, "select concat(precioVenta,' ',precioCompra,' ',usuarioModificacion) from producto where idProducto=7"));
            // Only the purchase price changes, and 1 row is reported.
            Assert.Equal(1, new ProductoModelo().actualizarPrecioCompraProducto(7, 88));
            Assert.Equal("120.5000 88.0000", BaseDatos.Valor(BaseDatos.SUCURSAL, "select concat(precioVenta,' ',precioCompra) from producto where idProducto=7"));
        }

        [Fact]
        public void migrarUnAltaConSuFilaDeSucursalYLuegoUnaActualizacionDeInternetQueConservaLaExistencia()
        {
            Producto producto = new ProductoModelo().productoPorId(7, 1);
            // The branch row is aimed at branch 100, carrying over stock 25 and the location.
            producto.productoSucursal = new ProductoSucursal { idProducto = 7, idSucursal = 100, existencia = producto.existencia, estatus = producto.estatus, ubicacion = producto.ubicacion };
            ProductoModelo central = new ProductoModelo { tipoConexion = TipoConexion.INTERNET };
            // The insert writes the product and its branch-100 row to central, so the lookup on
            // the next line finds it.
            central.guardaMigradoDescargado(producto, TipoMovimiento.INSERTAR);
            Producto copia = central.productoPorId(7, 100);
            // precioVenta is formatted with "0", so 116 shows without decimals.
            Assert.Equal("CEM 750100 CEMENTO 116 25 True 3", string.Join(" ", copia.codigoInterno, copia.codigoBarra, copia.descripcion, copia.precioVenta.ToString("0"), copia.existencia, copia.aplicaIva, copia.ubicacion.idUbicacion));

            producto.descripcion = "CEMENTO GRIS";
            producto.existencia = 0;
            producto.vieneDeActualizacionInternet = true;
            producto.productoSucursal = null;
            // The update is flagged as coming from the internet and has no branch row; the
            // description changes while central stock stays at 25 instead of the 0 that was sent.
            central.guardaMigradoDescargado(producto, TipoMovimiento.ACTUALIZACION);
            Assert.Equal("CEMENTO GRIS 25", BaseDatos.Valor(BaseDatos.CENTRAL, "select concat(descripcion,' ',existencia) from producto where idProducto=7"));
        }

        [Fact]
        public void guardarUnoNuevoLoDaDeAltaActivoEnLaSucursalConSuMovimientoYUnoExistenteSeActualizaPeroNoConElCodigoDeOtro()
        {
            // Only this test needs an empty movimientosucursal table.
            BaseDatos.Preparar("movimientosucursal");
            ProductoModelo modelo = new ProductoModelo();
            // The returned id begins with the codigoModelo 20.
            long idProducto = modelo.guardar(new Producto { codigoInterno = "ARE", descripcion = "ARENA", precioVenta = 300, ubicacion = new Ubicacion { idUbicacion = 3 }, aplicaIva = true,
                movimientoSucursal = new MovimientoSucursal { codigoModelo = 20, idSucursalOrigen = 1 } });
            Assert.StartsWith("20", idProducto.ToString());
            // A new product refers to itself: productoReferencia equals its own id.
            Assert.Equal(idProducto, modelo.productoVenta("ARE").productoReferencia);
            // Price 300 includes VAT: 300 − 300/1.16 ≈ 41.38.
            Assert.Equal(41.38, modelo.productoVenta("ARE").iva, 2);
            // The new row gets the cached user, today's creation date and fixed tax columns.
            Assert.Equal("prueba 1 02 002 Tasa 0.16", BaseDatos.Valor(BaseDatos.SUCURSAL, "select concat_ws(' ',usuarioCreacion,date(fechaCreacion)=curdate(),objImpuesto,impuesto,tipoFactor,tasaCuota) from producto where idProducto=@p0", idProducto));
            // A code another active product has (CEM) is refused, saving nothing.
            Assert.Equal(0, modelo.guardar(new Producto { codigoInterno = "CEM", descripcion = "OTRO", ubicacion = new Ubicacion { idUbicacion = 3 }, movimientoSucursal = new MovimientoSucursal { codigoModelo = 20 } }));
            // Only the original CEM row exists.
            Assert.Equal(1L, BaseDatos.Valor(BaseDatos.SUCURSAL, "select count(*) from producto where codigoInterno='CEM'"));
            // The new product appears in the branch-1 catalogue with location 3, so it was given
            // an active stock row at the branch.
            Assert.Contains(idProducto + " ARE [A1]-PASILLO", modelo.catalogo(false).Select(c => c.idProducto + " " + c.codigoInterno + " " + c.zona));
            // Saving also records one movement for the new product, with codigoModelo 20 and
            // status 0.
            Assert.Equal(1L, BaseDatos.Valor(BaseDatos.SUCURSAL, "select count(*) from movimientosucursal where idEntidad=@p0 and codigoModelo=20 and estatus=0", idProducto));

            Producto producto = modelo.productoPorId(7, 1);
            producto.precioVenta = 130;
            // An existing product keeps its id and its own code CEM is accepted.
            Assert.Equal(7, modelo.guardar(producto));
            Assert.Equal(130, modelo.productoVenta("CEM").precioVenta);
            // The update stamps the cached user and today's modification date.
            Assert.Equal("prueba 1", BaseDatos.Valor(BaseDatos.SUCURSAL, "select concat_ws(' ',usuarioModificacion,date(fechaModificacion)=curdate()) from producto where idProducto=7"));
        }

        [Fact]
        public void laValidacionDePreciosTraeElPrecioDeCatalogoDeCadaProducto()
        {
            // The ids go in as strings; sorting keeps the check independent of the order the rows
            // come back in.
            Assert.Equal(new[] { "7 116", "8 50" }, new ProductoModelo().validacionPrecios(new System.Collections.Generic.List<string> { "7", "8" }).Select(p => p.idProducto + " " + p.precioVenta).OrderBy(x => x));
        }

        [Fact]
        public void laImagenDeUnProductoSeSubeALaCentralYSeLeeDeAhi()
        {
            System.IO.MemoryStream png = new System.IO.MemoryStream();
            // A 3×2 PNG is stored in the branch for product 7 only.
            new System.Drawing.Bitmap(3, 2).Save(png, System.Drawing.Imaging.ImageFormat.Png);
            BaseDatos.Ejecutar(BaseDatos.SUCURSAL, "insert into imagenproducto values (7,@p0)", png.ToArray());
            ProductoModelo modelo = new ProductoModelo();
            modelo.subirImagen(7);
            // Product 8 has no image, and uploading it does not throw.
            modelo.subirImagen(8);
            modelo.tipoConexion = TipoConexion.INTERNET;
            // On the INTERNET connection the image is read from central and decoded again, keeping
            // its width of 3.
            Assert.Equal(3, modelo.imagenProducto(7).Width);
            Assert.Null(modelo.imagenProducto(8));
        }
    }
}
