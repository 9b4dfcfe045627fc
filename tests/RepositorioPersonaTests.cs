using Common.Catalogs;
using Common.Entities;
using Common.ValueObjects;
using Domain.Models;
using System;
using Xunit;

namespace Pruebas
{
    public class RepositorioPersonaTests
    {
        public RepositorioPersonaTests()
        {
            BaseDatos.Preparar("persona");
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
            modelo.guardaMigradoDescargado(persona, TipoMovimiento.ACTUALIZACION);
            Assert.Equal("M CEMENTOS SA CSA900101", BaseDatos.Valor(BaseDatos.CENTRAL, "select concat(tipoPersona,' ',nombre,' ',rfc) from persona where idPersona=11"));
        }
    }
}
