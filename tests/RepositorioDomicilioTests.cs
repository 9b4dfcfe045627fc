/*
 * Checks DomicilioModelo against the same catalogs and addresses, seeded into both the branch and
 * central databases. The facts read an address with its country, state, municipality, colony and
 * freight, and list a person's active addresses and the active clients' addresses. They also
 * update and insert, and write a change through the INTERNET connection. The cambiado helper
 * changes street, municipality, colony and receiver so that a later read shows whether a save
 * reached the row.
 */
using Common.Entities;
using Common.ValueObjects;
using Domain.Models;
using System;
using System.Data;
using System.Linq;
using Xunit;

namespace Pruebas
{
    public class RepositorioDomicilioTests
    {
        public RepositorioDomicilioTests()
        {
            BaseDatos.Preparar("domicilio", "pais", "estado", "municipio", "colonia", "persona", "cliente");
            // Both databases get identical rows, so reads through either connection see addresses
            // 12 and 13 until a save changes one of them.
            foreach (string baseDatos in new[] { BaseDatos.SUCURSAL, BaseDatos.CENTRAL })
            {
                BaseDatos.Ejecutar(baseDatos, "insert into pais values (1,'MEXICO'); insert into estado values (2,'JALISCO',1); insert into municipio values (3,'ZAPOPAN',2),(4,'TLAQUEPAQUE',2)");
                BaseDatos.Ejecutar(baseDatos, "insert into colonia (idColonia, codigoPostal, descripcion, flete, fleteDomingo, idMunicipio, parametro) values (5,'45100','CENTRO',80,1,3,2.5),(6,'45500','ALAMO',0,0,4,0)");
                // Address 12 is not principal and has a receiver; address 13 is principal, with
                // empty cliente and recibe.
                BaseDatos.Ejecutar(baseDatos, "insert into domicilio (idDomicilio, calle, numero, idPais, idEstado, idMunicipio, idColonia, idPersona, origenDomicilio, esPrincipal, activa, cliente, recibe) values " +
                    "(12,'JUAREZ','10',1,2,3,5,11,15,0,1,'ANA','LUIS'),(13,'HIDALGO','5',1,2,3,5,11,15,1,1,'','')");
            }
        }

        /// <summary>
        /// Mutates the instance it is given and returns it, so a freshly read address can go
        /// straight to guardar.
        /// </summary>
        private static Domicilio cambiado(Domicilio domicilio)
        {
            domicilio.calle = "MORELOS";
            domicilio.municipio = new Municipio { idMunicipio = 4 };
            domicilio.colonia = new Colonia { idColonia = 6 };
            domicilio.recibe = "PEDRO";
            domicilio.fechaModificacion = DateTime.Now;
            return domicilio;
        }

        [Fact]
        public void unDomicilioPorIdTraeSusCatalogosYElFleteDeSuColonia()
        {
            Domicilio domicilio = new DomicilioModelo().domicilioPorId(12);
            Assert.Equal("JUAREZ 10 MEXICO JALISCO ZAPOPAN CENTRO 45100", string.Join(" ", domicilio.calle, domicilio.numero, domicilio.pais.descripcion, domicilio.estado.descripcion, domicilio.municipio.descripcion, domicilio.colonia.descripcion, domicilio.colonia.codigoPostal));
            // The freight comes from the colony, 80 for CENTRO, and reads as a decimal.
            Assert.Equal(80m, domicilio.colonia.flete);
            Assert.Equal(11, domicilio.persona.idPersona);
            Assert.Equal(15, domicilio.origenDomicilio);
            // An unknown id returns null.
            Assert.Null(new DomicilioModelo().domicilioPorId(99));
        }

        [Fact]
        public void losDomiciliosActivosDeUnaPersonaYLosDeLosClientesActivos()
        {
            // Address 14 is inactive and address 15 belongs to person 20, so neither may appear
            // for person 11.
            BaseDatos.Ejecutar(BaseDatos.SUCURSAL, "insert into domicilio (idDomicilio, calle, idColonia, idPersona, activa) values (14,'ALLENDE',6,11,0),(15,'COLON',6,20,1)");
            BaseDatos.Ejecutar(BaseDatos.SUCURSAL, "insert into persona (idPersona, nombre, apellidoPaterno, apellidoMaterno, tipoPersona) values (11,'ANA','RUIZ','SOTO','F'),(20,'FERRE SA','','','M')");
            // Client 2 has estatus 0, so clienteDomicilio yields only client 1's person.
            BaseDatos.Ejecutar(BaseDatos.SUCURSAL, "insert into cliente (idCliente, idPersona, estatus) values (1,11,1),(2,20,0)");
            DomicilioModelo modelo = new DomicilioModelo();

            DataTable domicilios = modelo.domiciliosPersona(11);
            // Only the two active addresses of person 11 are listed, 12 then 13, with municipality
            // and colony names joined in and the freight read back with four decimals.
            Assert.Equal(new[] { "JUAREZ CENTRO ZAPOPAN 80.0000", "HIDALGO CENTRO ZAPOPAN 80.0000" }, domicilios.Rows.Cast<DataRow>().Select(r => r["calle"] + " " + r["colonia"] + " " + r["municipio"] + " " + r["flete"]));
            Assert.Equal(new[] { "ANA RUIZ SOTO" }, modelo.clienteDomicilio().Rows.Cast<DataRow>().Select(r => r["cliente"].ToString()).Distinct());
        }

        [Fact]
        public void guardarActualizaElContactoSoloDeUnDomicilioNoPrincipal()
        {
            DomicilioModelo modelo = new DomicilioModelo();
            // On an update guardar returns the existing id.
            Assert.Equal(12, modelo.guardar(cambiado(modelo.domicilioPorId(12))));
            Assert.Equal(13, modelo.guardar(cambiado(modelo.domicilioPorId(13))));
            Assert.Equal("MORELOS ALAMO PEDRO", string.Join(" ", modelo.domicilioPorId(12).calle, modelo.domicilioPorId(12).colonia.descripcion, modelo.domicilioPorId(12).recibe));
            // Principal address 13 takes the new street and colony but its recibe stays empty,
            // while non-principal 12 stores PEDRO.
            Assert.Equal("MORELOS ALAMO ", string.Join(" ", modelo.domicilioPorId(13).calle, modelo.domicilioPorId(13).colonia.descripcion, modelo.domicilioPorId(13).recibe));
        }

        [Fact]
        public void migrarUnaActualizacionLaEscribeEnLaOtraBase()
        {
            DomicilioModelo modelo = new DomicilioModelo();
            Domicilio local = cambiado(modelo.domicilioPorId(12));
            // The change exists only in memory, so MORELOS can only reach the row through this
            // write over the INTERNET connection, which the following read also uses.
            modelo.tipoConexion = TipoConexion.INTERNET;
            modelo.guardaMigradoDescargado(local, TipoMovimiento.ACTUALIZACION);
            Assert.Equal("MORELOS", modelo.domicilioPorId(12).calle);
        }

        [Fact]
        public void unDomicilioNuevoSeInsertaConIdDelModeloYMigradoConservaSuId()
        {
            DomicilioModelo modelo = new DomicilioModelo();
            Domicilio nuevo = cambiado(modelo.domicilioPorId(12));
            // Id 0 makes guardar insert. The returned id has 18 digits and starts with 12, and the
            // person 11 of the copied address carries over.
            nuevo.idDomicilio = 0;
            long idDomicilio = modelo.guardar(nuevo);
            Assert.Matches("^12[0-9]{16}$", idDomicilio.ToString());
            Assert.Equal("MORELOS ALAMO PEDRO 11", string.Join(" ", modelo.domicilioPorId(idDomicilio).calle, modelo.domicilioPorId(idDomicilio).colonia.descripcion, modelo.domicilioPorId(idDomicilio).recibe, modelo.domicilioPorId(idDomicilio).persona.idPersona));

            modelo.tipoConexion = TipoConexion.INTERNET;
            // After the INSERTAR write through INTERNET, that connection also finds the row under
            // the id guardar returned.
            modelo.guardaMigradoDescargado(nuevo, TipoMovimiento.INSERTAR);
            Assert.Equal("MORELOS", modelo.domicilioPorId(idDomicilio).calle);
        }
    }
}
