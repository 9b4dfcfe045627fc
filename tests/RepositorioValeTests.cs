/*
 * Tests vouchers through their model. Saving assigns an id and the next consecutivo from the
 * secuencia table. A voucher can be found by its text reference, by folio and branch, or by id.
 * Copying it to the central database keeps its id and folio and leaves the central sequence empty.
 * A voucher canceled by a later save no longer counts as existing for its origin. The constructor
 * seeds one product and sets the static login cache's branch and user before every test.
 */
using Common.Cache;
using Common.Entities;
using Common.ValueObjects;
using DataAccess.Repositories;
using Domain.Models;
using System;
using System.Collections.Generic;
using System.Threading;
using Xunit;

namespace Pruebas
{
    public class RepositorioValeTests
    {
        private readonly RepositorioVale repositorio = new RepositorioVale();
        private readonly ValeModelo modelo = new ValeModelo();

        public RepositorioValeTests()
        {
            BaseDatos.Preparar("vale", "productovale", "producto", "secuencia");
            BaseDatos.Ejecutar(BaseDatos.SUCURSAL, "insert into producto (idProducto, codigoInterno, descripcion, productoReferencia, cantidadVenta) values (7,'CEM','CEMENTO',0,1)");
            UsuarioLoginCache.sucursalActual = new Sucursal { idSucursal = 1 };
            UsuarioLoginCache.username = "prueba";
        }

        /// <summary>
        /// Builds an emitted voucher for a remission under identifier V at branch 1, with one
        /// product line of 2 × 75.25 = 150.5.
        /// </summary>
        private Vale nuevoVale(long idOrigen)
        {
            Thread.Sleep(15); // ids carry hundredths of a second
            return new Vale
            {
                origen = OrigenMovimientoFinanciero.REMISION, idOrigen = idOrigen, consecutivoOrigen = 5, fechaOrigen = DateTime.Today,
                montoVale = 150.5, concepto = "DEVOLUCION", autoriza = "ADMIN", estatus = EstatusMovimientoFinanciero.EMITIDO,
                sucursal = new Sucursal { idSucursal = 1 }, fechaCreacion = DateTime.Now, usuarioCreacion = "prueba", maquinaCreacion = "PC",
                fechaModificacion = DateTime.Now, usuarioModificacion = "prueba", maquinaModificacion = "PC", comentarioEstatus = "", identificador = "V",
                productosVale = new List<ProductoVale> { new ProductoVale { idProducto = 7, cantidad = 2, precio = 75.25, importe = 150.5 } }
            };
        }

        [Fact]
        public void unValeGuardadoSeEncuentraPorReferenciaYConSusProductos()
        {
            Vale vale = nuevoVale(10);
            // guardar returns the assigned consecutivo and writes the new id back into the
            // voucher; that id starts with 38.
            Assert.Equal(1, modelo.guardar(vale));
            Assert.StartsWith("38", vale.idVale.ToString());

            // The reference is the identifier and the consecutivo joined by a hyphen, so V-1 is
            // this voucher and V-2 does not exist yet.
            Vale porReferencia = modelo.buscarPorReferencia("V-1");
            Assert.Equal(vale.idVale, porReferencia.idVale);
            Assert.Equal(150.5, porReferencia.montoVale);
            Assert.Null(modelo.buscarPorReferencia("V-2"));

            Vale buscado = modelo.buscar(new Vale { consecutivo = 1, identificador = "V", sucursal = new Sucursal { idSucursal = 1 } });
            // Product lines come back with the codigoInterno of product 7.
            Assert.Equal("CEM", Assert.Single(buscado.productosVale).codigoInterno);
            Assert.Equal(vale.idVale, modelo.valePorId(vale.idVale).idVale);
        }

        [Fact]
        public void elConsecutivoSigueLaSecuenciaYLaCopiaCentralConservaIdYConsecutivo()
        {
            Assert.Equal(1, modelo.guardar(nuevoVale(10)));
            Vale segundo = nuevoVale(11);
            // Folios follow the secuencia table, so the second save in a test gets 2.
            Assert.Equal(2, modelo.guardar(segundo));

            // The central copy is made without product lines.
            segundo.productosVale = null;
            new ValeModelo { tipoConexion = TipoConexion.INTERNET }.guardaMigradoDescargado(segundo, TipoMovimiento.INSERTAR);
            Assert.Equal(segundo.idVale, Convert.ToInt64(BaseDatos.Valor(BaseDatos.CENTRAL, "select idVale from vale where consecutivo=2")));
            // The central secuencia table stays empty, so the copied voucher keeps its local folio
            // 2 rather than drawing a new one.
            Assert.Equal(0, Convert.ToInt32(BaseDatos.Valor(BaseDatos.CENTRAL, "select count(*) from secuencia")));
        }

        [Fact]
        public void unValeCanceladoYaNoCuentaComoExistenteParaSuOrigen()
        {
            Vale vale = nuevoVale(10);
            modelo.guardar(vale);
            // With only the origin id, validarValeExistente answers with a bool. With an origin
            // type it returns the voucher or null, and a TICKET origin does not match a REMISION
            // voucher.
            Assert.True(modelo.validarValeExistente(10));
            Assert.Equal(vale.idVale, modelo.validarValeExistente(10, OrigenMovimientoFinanciero.REMISION).idVale);
            Assert.Null(modelo.validarValeExistente(10, OrigenMovimientoFinanciero.TICKET));

            vale.estatus = EstatusMovimientoFinanciero.CANCELADO;
            // Canceling means saving the same voucher again with CANCELADO and the branch that
            // changed its status; this save still returns folio 1.
            vale.sucursalEstatus = new Sucursal { idSucursal = 1 };
            Assert.Equal(1, modelo.guardar(vale));
            // Once canceled, the voucher no longer counts for its origin in either overload.
            Assert.False(modelo.validarValeExistente(10));
            Assert.Null(modelo.validarValeExistente(10, OrigenMovimientoFinanciero.REMISION));
        }
    }
}
