/*
 * Checks that saving an entity through its model also writes a pending branch movement carrying
 * the saved id, and that the batch listing finds it. The constructor prepares the movement and
 * address tables and sets branch 1 and user prueba; one test also prepares vale, promocion and
 * secuencia. The helper builds an address with its movement the way the forms do, so the model,
 * not the caller, must supply the new id.
 */
using Common.Cache;
using Common.Entities;
using Common.ValueObjects;
using Domain.Models;
using System;
using System.Linq;
using Xunit;

namespace Pruebas
{
    public class MovimientoSucursalModeloTests
    {
        public MovimientoSucursalModeloTests()
        {
            BaseDatos.Preparar("movimientosucursal", "domicilio");
            UsuarioLoginCache.sucursalActual = new Sucursal { idSucursal = 1 };
            UsuarioLoginCache.username = "prueba";
        }

        // As the forms prepare it: the entity's id before saving (0 for a new one), status left at 0.
        private static Domicilio domicilioConMovimiento()
        {
            // idDomicilio is still unset here, so the movement's idEntidad below starts with that
            // value and only the save can correct it.
            Domicilio domicilio = new Domicilio { calle = "JUAREZ", numero = "10", persona = new Persona { idPersona = 11 }, fechaModificacion = DateTime.Now };
            domicilio.movimientoSucursal = new MovimientoSucursal
            {
                idEntidad = domicilio.idDomicilio, descripcion = "Registro de Domicilio", modoMovimiento = ModoMovimiento.Local, codigoModelo = int.Parse(domicilio.CODIGO_MODELO),
                idSucursalOrigen = 1, usuarioCreacion = "prueba", fechaCreacion = DateTime.Now, fechaModificacion = DateTime.Now
            };
            return domicilio;
        }

        [Fact]
        public void guardarUnaEntidadDejaSuMovimientoPendienteConElIdNuevo()
        {
            Domicilio domicilio = domicilioConMovimiento();
            long id = new DomicilioModelo().guardar(domicilio);
            Assert.True(id > 0);
            // Exactly one row must have the returned id as idEntidad, status 0 and the
            // idMovimientoSucursal that the save wrote back into the object.
            Assert.Equal(1L, Convert.ToInt64(BaseDatos.Valor(BaseDatos.SUCURSAL, "select count(*) from movimientosucursal where idEntidad=@p0 and estatus=0 and idMovimientoSucursal=@p1", id, domicilio.movimientoSucursal.idMovimientoSucursal)));
        }

        [Fact]
        public void elMovimientoDelValeYDeLaPromocionLlevaElIdGuardadoQueElBatchBusca()
        {
            BaseDatos.Preparar("vale", "promocion", "secuencia");
            Vale vale = new Vale { montoVale = 50, identificador = "MTZ", sucursal = UsuarioLoginCache.sucursalActual, fechaOrigen = DateTime.Today, fechaCreacion = DateTime.Now, fechaModificacion = DateTime.Now };
            Promocion promocion = new Promocion { descripcion = "2X1", productoBase = new Producto { idProducto = 7 }, productoPromocion = new Producto { idProducto = 8 }, sucursalAlta = UsuarioLoginCache.sucursalActual,
                inicioVigencia = DateTime.Now, finVigencia = DateTime.Now, fechaCreacion = DateTime.Now, fechaModificacion = DateTime.Now };
            vale.movimientoSucursal = new MovimientoSucursal { codigoModelo = int.Parse(vale.CODIGO_MODELO), idSucursalOrigen = 1, fechaCreacion = DateTime.Now, fechaModificacion = DateTime.Now };
            promocion.movimientoSucursal = new MovimientoSucursal { codigoModelo = int.Parse(promocion.CODIGO_MODELO), idSucursalOrigen = 1, fechaCreacion = DateTime.Now, fechaModificacion = DateTime.Now };
            // Each guardar is expected to return 1; the saved ids are then read back from the
            // objects themselves.
            Assert.Equal(1, new ValeModelo().guardar(vale));
            Assert.Equal(1, new PromocionModelo().guardar(promocion));

            // The batch lists movements by mode and by a day number built from yyMMdd, two digits
            // each for year, month and day; both sides are sorted so the listing's order does not
            // matter.
            Assert.Equal(new[] { vale.idVale, promocion.idPromocion }.OrderBy(id => id),
                new MovimientoSucursalModelo().listaMovimientos(ModoMovimiento.SUCURSAL, int.Parse(DateTime.Now.ToString("yyMMdd"))).Select(m => m.idEntidad).OrderBy(id => id));
        }

        [Fact]
        public void elBatchListaElMovimientoDeLaEntidadGuardada()
        {
            long id = new DomicilioModelo().guardar(domicilioConMovimiento());
            MovimientoSucursal pendiente = Assert.Single(new MovimientoSucursalModelo().listaMovimientos(ModoMovimiento.SUCURSAL, int.Parse(DateTime.Now.ToString("yyMMdd"))));
            // 12 is the value the test expects Domicilio's CODIGO_MODELO to parse to.
            Assert.Equal(new object[] { id, 12, "Registro de Domicilio" }, new object[] { pendiente.idEntidad, pendiente.codigoModelo, pendiente.descripcion });
        }
    }
}
