/*
 * Exercises RepositorioCliente and ClienteModelo against the branch database. It saves clients,
 * incidents and fiscal data, finds clients by phone, and lists the credit catalog. The constructor
 * seeds two people (types F and M), one segment and one country, state, municipality and city
 * chain, and sets the cached login user. The two builders create entities that point at those
 * seeded ids, so their foreign keys resolve. Both pause before returning so that back-to-back
 * saves within one test get distinct ids.
 */
using Common.Cache;
using Common.Entities;
using Common.ValueObjects;
using DataAccess.Repositories;
using Domain.Models;
using System;
using System.Linq;
using System.Threading;
using Xunit;

namespace Pruebas
{
    public class RepositorioClienteTests
    {
        private readonly RepositorioCliente repositorio = new RepositorioCliente();
        private readonly ClienteModelo modelo = new ClienteModelo();

        public RepositorioClienteTests()
        {
            // The list covers every table the tests write or read, including the colonia and
            // domicilio rows joined when a client is loaded by phone.
            BaseDatos.Preparar("cliente", "persona", "segmentocliente", "empleadocliente", "incidenciacliente", "saldofavor", "datosfiscales", "pais", "estado", "municipio", "ciudad", "colonia", "domicilio");
            BaseDatos.Ejecutar(BaseDatos.SUCURSAL, "insert into persona (idPersona, nombre, apellidoPaterno, apellidoMaterno, rfc, tipoPersona) values (11,'ANA','RUIZ','SOTO','RUSA800101','F'),(12,'FERRE SA','','','FSA900101','M')");
            BaseDatos.Ejecutar(BaseDatos.SUCURSAL, "insert into segmentocliente values (1,'PUBLICO')");
            BaseDatos.Ejecutar(BaseDatos.SUCURSAL, "insert into pais values (1,'MEXICO'); insert into estado values (2,'JALISCO',1); insert into municipio values (3,'ZAPOPAN',2); insert into ciudad values (4,'ZAPOPAN',2)");
            // UsuarioLoginCache.username is static, so the value is shared by every test in the
            // process.
            UsuarioLoginCache.username = "prueba";
        }

        /// <summary>
        /// Builds an unsaved client for a seeded person, with segment 1, credit enabled and a limit
        /// of 5000. Phones and status are parameters so each test controls which clients a search
        /// matches.
        /// </summary>
        private Cliente nuevoCliente(long idPersona, string telefono, string celular, EstatusEntidad estatus)
        {
            Thread.Sleep(15); // ids carry hundredths of a second
            return new Cliente
            {
                persona = new Persona { idPersona = idPersona }, telefono = telefono, celular = celular, recibe = "ana", alerta = "", correo = "ANA@X.MX",
                segmentoCliente = new SegmentoCliente { idSegmentoCliente = 1 }, estatus = estatus, usuarioCreacion = "prueba", fechaCreacion = DateTime.Now,
                fechaModificacion = DateTime.Now, usuarioModificacion = "prueba", aplicaCredito = true, creditoMaximo = 5000
            };
        }

        /// <summary>
        /// Builds unsaved fiscal data tied to the seeded location ids 1 to 4, with regime 612 and
        /// use G03. Later steps overwrite those two values and then restore them.
        /// </summary>
        private DatosFiscales nuevosDatosFiscales(long idCliente, string rfc)
        {
            Thread.Sleep(15);
            return new DatosFiscales
            {
                idCliente = idCliente, nombreRazonSocial = "ANA RUIZ SOTO", rfc = rfc, pais = new Pais { idPais = 1 }, estado = new Estado { idEstado = 2 },
                municipio = new Municipio { idMunicipio = 3 }, ciudad = new Ciudad { idCiudad = 4 }, colonia = "CENTRO", codigoPostal = "45100", calle = "JUAREZ",
                numeroExterior = "10", numeroInterior = "", telefono = "3331", correo = "a@x.mx", correo2 = "b@x.mx", correo3 = "", usuarioCreacion = "prueba",
                fechaCreacion = DateTime.Now, fechaModificacion = DateTime.Now, usuarioModificacion = "prueba", regimenFiscal = "612", usoCfdi = "G03"
            };
        }

        [Fact]
        public void unClienteActivoSeEncuentraPorTelefonoOCelularConSaldoIncidenciaYEmpleado()
        {
            // The home phone starts with a space, yet the later search for 3330001111 still
            // returns this client.
            Cliente cliente = nuevoCliente(11, " 3330001111", "3339990000", EstatusEntidad.ACTIVO);
            // Saves the client linked to employee 77 and returns the new id, which must begin with
            // the digits 15.
            long idCliente = modelo.guardarEmpleadoCliente(cliente, 77);
            Assert.StartsWith("15", idCliente.ToString());
            // A second client with the same phone but INACTIVO status lets the search prove that
            // the inactive one is left out.
            repositorio.entityAdd(nuevoCliente(12, "3330001111", "", EstatusEntidad.INACTIVO), TipoConexion.Catalogo);
            // Two balances of 100 and 50.5 for this client; the loaded client reports their sum,
            // 150.5.
            BaseDatos.Ejecutar(BaseDatos.SUCURSAL, "insert into saldofavor (idSaldoFavor, idCliente, saldoActual) values (1,@p0,100),(2,@p0,50.5)", idCliente);

            IncidenciaCliente incidencia = new IncidenciaCliente
            {
                cliente = cliente, estatus = EstatusIncidenciaCliente.GENERADA, tipo = TipoIncidenciaCliente.SALDO_FAVOR, monto = 20, descripcion = "faltante",
                sucursal = new Sucursal { idSucursal = 1 }, fechaCreacion = DateTime.Now, fechaModificacion = DateTime.Now, comentarioEstatus = ""
            };
            // Saving also fills incidencia.idIncidenciaCliente, which the next lookup and the
            // later update rely on.
            Assert.StartsWith("40", repositorio.guardarIncidencia(incidencia, TipoConexion.Catalogo).ToString());
            // The description was saved as "faltante" and reads back upper-cased.
            Assert.Equal("FALTANTE", modelo.incidenciaClientePorId(incidencia.idIncidenciaCliente).descripcion);

            Assert.True(repositorio.buscarClientePorTelefono("3339990000", TipoConexion.LOCAL));
            // Person 11 gets two addresses. Only the first is principal and active, and the loaded
            // client must carry exactly that one, joined to its colonia.
            BaseDatos.Ejecutar(BaseDatos.SUCURSAL, "insert into colonia (idColonia, descripcion, codigoPostal) values (5,'CENTRO','45100'); insert into domicilio (idDomicilio, idPersona, calle, idPais, idEstado, idMunicipio, idColonia, esPrincipal, activa) values (1,11,'JUAREZ',1,2,3,5,1,1),(2,11,'HIDALGO',1,2,3,5,0,0)");
            Cliente encontrado = Assert.Single(modelo.clientePorTelefono("3330001111"));
            Assert.Equal(idCliente, encontrado.idCliente);
            // tipoPersona loads as an object whose own tipoPersona field holds the stored letter.
            Assert.Equal("ANA RUIZ F", encontrado.persona.nombre + " " + encontrado.persona.apellidoPaterno + " " + encontrado.persona.tipoPersona.tipoPersona);
            Assert.Equal("JUAREZ CENTRO", Assert.Single(encontrado.persona.domicilios).calle + " " + encontrado.persona.domicilios[0].colonia.descripcion);
            Assert.Equal(150.5, encontrado.saldoFavor);
            Assert.True(encontrado.tieneIncidencia);
            Assert.Equal(77, encontrado.empleadoCliente.idEmpleado);
            // A phone with no match gives null rather than an empty list.
            Assert.Null(modelo.clientePorTelefono("3330000000"));

            incidencia.estatus = EstatusIncidenciaCliente.APLICADA;
            incidencia.sucursalEstatus = new Sucursal { idSucursal = 1 };
            Assert.Equal(incidencia.idIncidenciaCliente, repositorio.actualizarIncidencia(incidencia, TipoConexion.LOCAL));
            // After the move to APLICADA, tieneIncidencia turns false, while the GENERADA incident
            // had made it true.
            Assert.False(modelo.clientePorId(idCliente).tieneIncidencia);
        }

        [Fact]
        public void lasIncidenciasDeUnClienteSonLasSuyasDeLaMasAntigua()
        {
            // Client 7 has two incidents with different statuses and client 8 has one. The result
            // is filtered by client and ordered by creation date, so id 2, created a day earlier,
            // precedes id 1.
            BaseDatos.Ejecutar(BaseDatos.SUCURSAL, "insert into incidenciacliente (idIncidenciaCliente, idCliente, estatus, descripcion, fechaCreacion, fechaModificacion) values " +
                "(1,7,1,'B','2024-05-02','2024-05-02'),(2,7,0,'A','2024-05-01','2024-05-01'),(3,8,0,'C','2024-05-01','2024-05-01')");
            Assert.Equal(new long[] { 2, 1 }, modelo.incidenciasCliente(7).Select(i => i.idIncidenciaCliente));
            // A client without incidents gives an empty list, not null.
            Assert.Empty(modelo.incidenciasCliente(9));
        }

        [Fact]
        public void elCatalogoListaLosActivosConCreditoYMarcaALosEmpleados()
        {
            Cliente cliente = nuevoCliente(11, "1", "2", EstatusEntidad.ACTIVO);
            // altaEmpleadoCliente with idEmpleado 77 registers the client as an employee, which
            // the catalog shows with the [EMPLEADO] suffix.
            cliente.altaEmpleadoCliente = true;
            cliente.idEmpleado = 77;
            repositorio.entityAdd(cliente, TipoConexion.Catalogo);
            Cliente sinCredito = nuevoCliente(12, "3", "4", EstatusEntidad.ACTIVO);
            sinCredito.aplicaCredito = false;
            repositorio.entityAdd(sinCredito, TipoConexion.Catalogo);

            // With false, both active clients are listed. Person 12's empty surnames leave just
            // FERRE SA. With true, only the client with credit remains.
            Assert.Equal(new[] { "ANA RUIZ SOTO - [EMPLEADO]", "FERRE SA" }, repositorio.catalogo(false).Select(x => x.cliente));
            Assert.Equal("ANA RUIZ SOTO - [EMPLEADO]", Assert.Single(repositorio.catalogo(true)).cliente);

            sinCredito.estatus = EstatusEntidad.INACTIVO;
            // Re-saving as INACTIVO through the migration path removes the client even from the
            // unfiltered catalog.
            modelo.guardaMigradoDescargado(sinCredito, TipoMovimiento.ACTUALIZACION);
            Assert.Single(repositorio.catalogo(false));
        }

        [Fact]
        public void losDatosFiscalesSeGuardanSeLeenYSeRelacionanConUnSoloCliente()
        {
            DatosFiscales datos = nuevosDatosFiscales(15, "RUSA800101");
            long id = modelo.guardarDatosFiscales(datos);
            // The first save returns a new id that must begin with the digits 81.
            Assert.StartsWith("81", id.ToString());

            // Three call shapes reach the same row: by its id with the third argument true, by RFC
            // with the last argument true, and by client id with both flags false. The empty third
            // e-mail reads back empty.
            DatosFiscales leidos = modelo.obtenerDatosFiscales(0, id, true, "", false);
            Assert.Equal(new[] { "a@x.mx", "b@x.mx", "" }, new[] { leidos.correo, leidos.correo2, leidos.correo3 });
            Assert.Equal("ZAPOPAN", leidos.municipio.descripcion);
            Assert.Equal(id, modelo.obtenerDatosFiscales(0, 0, false, "RUSA800101", true).idDatosFiscales);
            Assert.Equal(id, modelo.obtenerDatosFiscales(15, 0, false, "", false).idDatosFiscales);

            // The RFC counts as existing when another client (16) asks, but not for client 15,
            // which owns it.
            Assert.True(modelo.validarRfcExistente("RUSA800101", 16));
            Assert.False(modelo.validarRfcExistente("RUSA800101", 15));

            DatosFiscales otros = nuevosDatosFiscales(0, "XAXX010101");
            // The data is saved with idCliente 0, and otros.idDatosFiscales is filled in for the
            // calls that follow.
            repositorio.registrarDatosFiscales(otros, TipoConexion.Catalogo);
            // Client 15 already has fiscal data from the first save, and relating another record
            // to it returns -1. Client 16 has none and gets 1.
            Assert.Equal(-1, modelo.relacionarDatosFiscalesCliente(otros.idDatosFiscales, 15));
            Assert.Equal(1, modelo.relacionarDatosFiscalesCliente(otros.idDatosFiscales, 16));

            otros.regimenFiscal = "601";
            // Saving an existing id updates it in place and returns the same id.
            Assert.Equal(otros.idDatosFiscales, modelo.guardarDatosFiscales(otros));
            Assert.Equal("601", modelo.obtenerDatosFiscales(16, 0, false, "", false).regimenFiscal);
            // Changes only the regime and CFDI use, putting back 612 and G03.
            modelo.actualizarRegimenFiscal(otros.idDatosFiscales, "612", "G03");
            leidos = modelo.obtenerDatosFiscales(16, 0, false, "", false);
            Assert.Equal("612 G03", leidos.regimenFiscal + " " + leidos.usoCfdi);
            // Both records are listed: the one for client 15 and the one now related to client 16.
            Assert.Equal(2, repositorio.catalogoDatosFiscales(TipoConexion.LOCAL).Count());
        }
    }
}
