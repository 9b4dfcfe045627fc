/*
 * Checks the payment-method and location catalog models after BaseDatos.Preparar runs on formapago
 * and ubicacion. The payment-method expectations follow the one INSERT INTO formapago line of
 * esquema.sql in the output directory.
 */
using Common.Entities;
using Common.ValueObjects;
using Domain.Models;
using System;
using System.IO;
using System.Linq;
using Xunit;

namespace Pruebas
{
    public class RepositorioCatalogosTests
    {
        public RepositorioCatalogosTests()
        {
            BaseDatos.Preparar("formapago", "ubicacion");
        }

        [Fact]
        public void lasFormasDePagoDelEsquemaDicenSiPidenReferencia()
        {
            // Single requires exactly one matching line; a missing or repeated insert throws.
            BaseDatos.Ejecutar(BaseDatos.SUCURSAL, File.ReadLines(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "esquema.sql")).Single(l => l.StartsWith("INSERT INTO formapago")));
            Assert.Equal(new[] { "1 EFECTIVO False", "2 TARJETA True", "3 TRANSFERENCIA True", "9 VALE True" }, new FormaPagoModelo().catalogo().Select(f => string.Join(" ", f.idFormaPago, f.descripcion, f.requiereReferencia)));
        }

        [Fact]
        public void lasUbicacionesMuestranClaveYDescripcionYSeMigranConSuId()
        {
            BaseDatos.Ejecutar(BaseDatos.SUCURSAL, "insert into ubicacion (idUbicacion, claveUbicacion, descripcion) values (7,'B2','BODEGA'),(3,'A1','PASILLO')");
            UbicacionModelo modelo = new UbicacionModelo();
            // With true, a placeholder of id -1 comes first, then ids in ascending order even
            // though 7 was inserted before 3.
            Assert.Equal(new[] { -1L, 3L, 7L }, modelo.catalogo(true).Select(u => u.idUbicacion));
            Ubicacion ubicacion = modelo.ubicacionPorId(7);
            // textMostrar joins the clave and the descripcion with " - ".
            Assert.Equal("B2 - BODEGA", ubicacion.textMostrar);
            Assert.Null(modelo.ubicacionPorId(8));

            modelo.tipoConexion = TipoConexion.INTERNET;
            // The model switches to INTERNET and replays the location as an insert, then as an
            // update, so the single row read back carries the new description.
            modelo.guardaMigradoDescargado(ubicacion, TipoMovimiento.INSERTAR);
            ubicacion.descripcion = "BODEGA 2";
            modelo.guardaMigradoDescargado(ubicacion, TipoMovimiento.ACTUALIZACION);
            Assert.Equal("B2 - BODEGA 2", modelo.catalogo(false).Single().textMostrar);
        }
    }
}
