/*
 * Checks that a person moves between databases: an INTERNET model works on the central database
 * and a LOCAL model works on the branch. Person 11 exists only in central at the start. A migrated
 * update overwrites that row. A lookup by id loads the person's addresses, and a migrated insert
 * copies the person into the branch under the same id.
 */
using Common.Catalogs;
using Common.Entities;
using Common.ValueObjects;
using Domain.Models;
using System;
using System.Linq;
using Xunit;

namespace Pruebas
{
    public class RepositorioPersonaTests
    {
        public RepositorioPersonaTests()
        {
            BaseDatos.Preparar("persona", "domicilio", "pais", "estado", "municipio", "colonia");
            BaseDatos.Ejecutar(BaseDatos.CENTRAL, "insert into persona (idPersona, tipoPersona, nombre, apellidoPaterno, apellidoMaterno) values (11,'F','ANA','RUIZ','SOTO')");
        }

        [Fact]
        public void migrarUnaActualizacionEscribeLaPersona()
        {
            Persona persona = new Persona
            {
                idPersona = 11, nombre = "CEMENTOS SA", apellidoPaterno = "", apellidoMaterno = "", rfc = "CSA900101", curp = "",
                fechaNacimiento = new DateTime(1990, 1, 1), tipoPersona = new CatalogoTipoPersona { tipoPersona = "M" }, usuarioModificacion = "prueba", fechaModificacion = DateTime.Now
            };
            PersonaModelo modelo = new PersonaModelo { tipoConexion = TipoConexion.INTERNET };
            // An update movement overwrites the existing row for id 11, so 'F ANA … ' becomes 'M
            // CEMENTOS SA … CSA900101'.
            modelo.guardaMigradoDescargado(persona, TipoMovimiento.ACTUALIZACION);
            Assert.Equal("M CEMENTOS SA CSA900101", BaseDatos.Valor(BaseDatos.CENTRAL, "select concat(tipoPersona,' ',nombre,' ',rfc) from persona where idPersona=11"));
        }

        [Fact]
        public void unaPersonaPorIdTraeSusDomiciliosYMigradaSeInsertaConSuId()
        {
            // The addresses below point at these country, state, municipality and neighbourhood
            // rows.
            BaseDatos.Ejecutar(BaseDatos.CENTRAL, "insert into pais values (1,'MEXICO'); insert into estado values (2,'JALISCO',1); insert into municipio values (3,'ZAPOPAN',2); insert into colonia (idColonia, descripcion, idMunicipio) values (5,'CENTRO',3)");
            BaseDatos.Ejecutar(BaseDatos.CENTRAL, "insert into domicilio (idDomicilio, calle, idPais, idEstado, idMunicipio, idColonia, idPersona, esPrincipal) values (12,'JUAREZ',1,2,3,5,11,1),(13,'HIDALGO',1,2,3,5,11,0)");
            PersonaModelo modelo = new PersonaModelo { tipoConexion = TipoConexion.INTERNET };
            Persona persona = modelo.personaPorId(11);
            Assert.Equal("F ANA RUIZ SOTO", string.Join(" ", persona.tipoPersona.tipoPersona, persona.nombre, persona.apellidoPaterno, persona.apellidoMaterno));
            // Both addresses of person 11 come back, in insertion order.
            Assert.Equal(new[] { "JUAREZ", "HIDALGO" }, persona.domicilios.Select(d => d.calle));
            // An id with no row gives null.
            Assert.Null(modelo.personaPorId(99));

            modelo.tipoConexion = TipoConexion.LOCAL;
            // On the LOCAL connection the branch has no person 11 yet.
            Assert.Null(modelo.personaPorId(11));
            // The person read from central is inserted with its own id 11, so the lookup by 11 on
            // the branch finds it.
            modelo.guardaMigradoDescargado(persona, TipoMovimiento.INSERTAR);
            Assert.Equal("ANA", modelo.personaPorId(11).nombre);
        }
    }
}
