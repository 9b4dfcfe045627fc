/*
 * Exercises the branch-movement queue and remission sync against a branch and a central database.
 * Movements are added through the repository and read through the model by mode and yyMMdd day. On
 * the central connection only some added rows return an id, and listing skips the current branch's
 * own rows. Remissions are read from the branch, registered centrally and in the branch's own
 * table, validated in bulk and checked for ones missing centrally.
 */
using Common.Cache;
using Common.Entities;
using Common.ValueObjects;
using DataAccess.Repositories;
using Domain.Models;
using System;
using System.Collections.Generic;
using System.Linq;
using Xunit;

namespace Pruebas
{
    public class RepositorioMovimientoSucursalTests
    {
        private readonly RepositorioMovimientoSucursal repositorio = new RepositorioMovimientoSucursal();
        private readonly MovimientoSucursalModelo modelo = new MovimientoSucursalModelo();
        /// <summary>
        /// Today's date as a yyMMdd integer, e.g. 5 March 2024 gives 240305; hoy + 1 serves only as
        /// a later value with no movements.
        /// </summary>
        private readonly int hoy = int.Parse(DateTime.Now.ToString("yyMMdd"));

        public RepositorioMovimientoSucursalTests()
        {
            BaseDatos.Preparar("movimientosucursal", "remisionsucursal", "validacionremisionsucursal", "remision", "cliente", "persona", "domicilio", "colonia", "municipio", "flujoremision", "sucursal");
            // These static cache values are shared by every test; xUnit builds a new instance per
            // test, so they are set again before each one.
            UsuarioLoginCache.sucursalActual = new Sucursal { idSucursal = 1 };
            UsuarioLoginCache.username = "prueba";
        }

        /// <summary>
        /// Builds an INSERTAR movement for the given entity, mode, status, origin branch and model
        /// code, stamped now.
        /// </summary>
        private MovimientoSucursal nuevoMovimiento(long idEntidad, ModoMovimiento modo, int estatus, long idSucursalOrigen, int codigoModelo)
        {
            return new MovimientoSucursal
            {
                idEntidad = idEntidad, descripcion = "Vale", tipoMovimiento = TipoMovimiento.INSERTAR, modoMovimiento = modo, codigoModelo = codigoModelo,
                idSucursalOrigen = idSucursalOrigen, estatus = estatus, usuarioCreacion = "prueba", fechaCreacion = DateTime.Now, fechaModificacion = DateTime.Now
            };
        }

        [Fact]
        public void losMovimientosPendientesSeListanUnoPorEntidadYSeMarcanEjecutados()
        {
            long primero = repositorio.entityAdd(nuevoMovimiento(5, ModoMovimiento.MIGRAR, 0, 1, 38), TipoConexion.LOCAL);
            long id = repositorio.entityAdd(nuevoMovimiento(5, ModoMovimiento.MIGRAR, 0, 1, 38), TipoConexion.LOCAL);
            // Locally added movements get a generated id whose text starts with "43", and two adds
            // for one entity yield different ids.
            Assert.StartsWith("43", id.ToString());
            Assert.NotEqual(primero, id);

            // Both rows are pending for entity 5, yet only one is listed, and it is the later id.
            MovimientoSucursal pendiente = Assert.Single(modelo.listaMovimientos(ModoMovimiento.MIGRAR, hoy));
            Assert.Equal(id, pendiente.idMovimientoSucursal);
            Assert.Empty(modelo.listaMovimientos(ModoMovimiento.MIGRAR, hoy + 1));
            Assert.False(modelo.validarEjecucionExistente(id));

            // Setting status 2 and saving marks the movement as executed and drops it from the
            // pending list.
            pendiente.estatus = 2;
            modelo.actualizar(pendiente);
            Assert.True(modelo.validarEjecucionExistente(id));
            Assert.Empty(modelo.listaMovimientos(ModoMovimiento.MIGRAR, hoy));
        }

        [Fact]
        public void enLaCentralSoloMenosDosGeneraIdYSeDescarganLosDeOtrasSucursales()
        {
            // On the central connection a movement with status 1 yields 0, while status -2 yields
            // a generated id.
            Assert.Equal(0, repositorio.entityAdd(nuevoMovimiento(5, ModoMovimiento.INTERNET, 1, 2, 38), TipoConexion.INTERNET));
            MovimientoSucursal movimiento = nuevoMovimiento(6, ModoMovimiento.INTERNET, -2, 2, 38);
            long id = repositorio.entityAdd(movimiento, TipoConexion.INTERNET);
            Assert.StartsWith("43", id.ToString());
            repositorio.entityAdd(nuevoMovimiento(7, ModoMovimiento.INTERNET, -2, 2, 17), TipoConexion.INTERNET);
            repositorio.entityAdd(nuevoMovimiento(8, ModoMovimiento.INTERNET, -2, 1, 38), TipoConexion.INTERNET);

            // Entities 5 and 6 are listed: 5 was stored even though its add returned 0, 7 is left
            // out by its model code 17, and 8 by its origin branch 1, the current branch.
            Assert.Equal(new long[] { 5, 6 }, new MovimientoSucursalModelo { tipoConexion = TipoConexion.INTERNET }.listaMovimientos(ModoMovimiento.INTERNET, hoy).Select(x => x.idEntidad).OrderBy(x => x));
            // The movement added with status -2 is read back at the central database with status
            // 1.
            Assert.Equal(1, Convert.ToInt32(BaseDatos.Valor(BaseDatos.CENTRAL, "select estatus from movimientosucursal where idMovimientoSucursal=@p0", id)));
        }

        [Fact]
        public void lasRemisionesDeLaSucursalLleganALaCentralYSeValidanLasFaltantes()
        {
            // Both databases get the same branch names; the central read below reports the origin
            // branch as MATRIZ.
            foreach (string baseDatos in new[] { BaseDatos.SUCURSAL, BaseDatos.CENTRAL })
            {
                BaseDatos.Ejecutar(baseDatos, "insert into sucursal (idSucursal, descripcion) values (1,'MATRIZ'),(2,'NORTE')");
            }
            // Remissions 101 and 102 share client, address and branch 1; only 102 has a route row,
            // pointing to branch 2.
            BaseDatos.Ejecutar(BaseDatos.SUCURSAL, "insert into persona (idPersona, nombre, apellidoPaterno, apellidoMaterno) values (11,'ANA','RUIZ','SOTO'); insert into cliente (idCliente, idPersona) values (15,11);" +
                "insert into municipio values (3,'ZAPOPAN',2); insert into colonia (idColonia, codigoPostal, descripcion, idMunicipio) values (13,'45100','CENTRO',3);" +
                "insert into domicilio (idDomicilio, calle, numero, entrecalles, referencias, idColonia) values (12,'JUAREZ','10','A Y B','PORTON',13);" +
                "insert into remision (idRemision, consecutivo, idCliente, idDomicilio, idSucursal, fechaCreacion) values (101,7,15,12,1,now()),(102,8,15,12,1,now());" +
                "insert into flujoremision (idRemision, numeroViaje, estatus, idSucursalFrente) values (102,1,4,2)");

            List<RemisionSucursal> locales = modelo.remisionesSucursal(DateTime.Now, TipoConexion.LOCAL).OrderBy(x => x.idRemision).ToList();
            // The destination branch is "-1" for a remission without a route row and the route's
            // front branch otherwise.
            Assert.Equal(new[] { "-1", "2" }, locales.Select(x => x.sucursalDestino));
            Assert.Equal(DateTime.Today, locales[0].fecha.Date);

            RemisionSucursal primera = locales[0];
            // Registering the same remission twice leaves a single central row holding the latest
            // status, and one row in the branch table.
            repositorio.registrarRemisionSucursal(primera);
            primera.estatus = FlujoPedido.IMPRESO;
            repositorio.registrarRemisionSucursal(primera);
            RemisionSucursal enCentral = Assert.Single(modelo.remisionesSucursal(DateTime.Now, TipoConexion.INTERNET));
            Assert.Equal("MATRIZ", enCentral.sucursalOrigen);
            Assert.Equal(FlujoPedido.IMPRESO, enCentral.estatus);
            Assert.Equal(1, Convert.ToInt32(BaseDatos.Valor(BaseDatos.SUCURSAL, "select count(*) from remisionsucursal")));

            primera.estatus = FlujoPedido.PROCESO;
            // Bulk validation writes the PROCESO status set above, read back as 2, for remission
            // 101.
            Assert.True(repositorio.insertarRemisionesValidar(locales, 1));
            Assert.Equal(2, Convert.ToInt32(BaseDatos.Valor(BaseDatos.CENTRAL, "select estatus from remisionsucursal where idRemision=101")));
            // Only 102 is missing at the central database; registering the missing ones returns
            // the count written and empties the list.
            ValidarRemisionSucursal faltante = Assert.Single(repositorio.remisionesNoExistentes(locales, 1, TipoConexion.INTERNET));
            Assert.Equal(102, faltante.idRemision);
            Assert.Equal(1, repositorio.registrarRemisionSucursalFaltantes(locales.Where(x => x.idRemision == faltante.idRemision), TipoConexion.INTERNET));
            Assert.Empty(repositorio.remisionesNoExistentes(locales, 1, TipoConexion.INTERNET));
            // An empty list makes bulk validation return false.
            Assert.False(repositorio.insertarRemisionesValidar(new List<RemisionSucursal>(), 1));

            BaseDatos.Ejecutar(BaseDatos.CENTRAL, "delete from remisionsucursal");
            // With the central table emptied, the model call reads the day's remissions for branch
            // 1 and registers both again.
            modelo.registrarRemisionSucursal(DateTime.Now, 1);
            Assert.Equal(2, Convert.ToInt32(BaseDatos.Valor(BaseDatos.CENTRAL, "select count(*) from remisionsucursal")));
            Assert.Equal(2, Convert.ToInt32(BaseDatos.Valor(BaseDatos.SUCURSAL, "select count(*) from remisionsucursal")));
        }
    }
}
