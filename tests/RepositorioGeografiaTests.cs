/*
 * Seeds a country, state, municipality, city and colony hierarchy in the branch database. Each
 * catalog model must return only the children of the given parent, with an optional leading
 * selection row. A colony must load with its municipality and state, and can then be inserted and
 * updated in the central database.
 */
using Common.Entities;
using Common.ValueObjects;
using Domain.Models;
using System.Linq;
using Xunit;

namespace Pruebas
{
    public class RepositorioGeografiaTests
    {
        public RepositorioGeografiaTests()
        {
            BaseDatos.Preparar("pais", "estado", "municipio", "ciudad", "colonia");
            BaseDatos.Ejecutar(BaseDatos.SUCURSAL, "insert into pais (idPais, descripcion) values (1,'MEXICO')");
            // State 99 hangs from country 2, which has no row, so it must not appear under country
            // 1.
            BaseDatos.Ejecutar(BaseDatos.SUCURSAL, "insert into estado (idEstado, descripcion, idPais) values (15,'MEXICO',1),(9,'CIUDAD DE MEXICO',1),(99,'TEXAS',2)");
            BaseDatos.Ejecutar(BaseDatos.SUCURSAL, "insert into municipio (idMunicipio, descripcion, idEstado) values (106,'TOLUCA',15),(54,'METEPEC',15),(1,'ALVARO OBREGON',9)");
            BaseDatos.Ejecutar(BaseDatos.SUCURSAL, "insert into ciudad (idCiudad, descripcion, idEstado) values (1,'TOLUCA',15),(2,'CDMX',9)");
            BaseDatos.Ejecutar(BaseDatos.SUCURSAL, "insert into colonia (idColonia, codigoPostal, descripcion, flete, fleteDomingo, idMunicipio, parametro) values (1,'50000','CENTRO',150,1,106,2),(2,'52140','SAN SALVADOR',80,0,54,1)");
        }

        [Fact]
        public void cadaCatalogoTraeLosDeSuPadreConLaFilaDeSeleccionEnElCombo()
        {
            // Passing true prepends a row with id -1 whose description is the given text.
            Assert.Equal(new[] { -1, 1 }, new PaisModelo().catalogo(true, "Seleccione").Select(p => p.idPais));
            Assert.Equal("Seleccione", new PaisModelo().catalogo(true, "Seleccione")[0].descripcion);
            Assert.Equal(new[] { 9, 15 }, new EstadoModelo().catalogo(1, false).Select(e => e.idEstado));
            // For municipalities the flag is the second argument; 54 and 106 are under state 15,
            // while 1 is under state 9 and stays out.
            Assert.Equal(new[] { -1, 54, 106 }, new MunicipioModelo().catalogo(15, true).Select(m => m.idMunicipio));
            Assert.Equal(new[] { 1 }, new CiudadModelo().catalogo(15, false).Select(c => c.idCiudad));
            Assert.Equal(new[] { "CENTRO" }, new ColoniaModelo().catalogo(106, false).Select(c => c.descripcion));
        }

        [Fact]
        public void unaColoniaSeLeeConSuMunicipioYEstadoYSeMigraConSuId()
        {
            ColoniaModelo modelo = new ColoniaModelo();
            Colonia colonia = modelo.coloniaPorId(1);
            // Colony 1 reads flete 150, Sunday flag 1 and parametro 2, and its state 15 is reached
            // through municipality 106.
            Assert.Equal("50000 150 1 2 TOLUCA 15 MEXICO", string.Join(" ", colonia.codigoPostal, colonia.flete.ToString("0"), colonia.fleteDomingo.ToString("0"), colonia.parametro.ToString("0"), colonia.municipio.descripcion, colonia.estado.idEstado, colonia.estado.descripcion));
            Assert.Null(modelo.coloniaPorId(3));

            // With INTERNET the insert and the following update go to the central database, which
            // ends with the new description and the unchanged municipality.
            modelo.tipoConexion = TipoConexion.INTERNET;
            modelo.guardaMigradoDescargado(colonia, TipoMovimiento.INSERTAR);
            colonia.descripcion = "CENTRO HISTORICO";
            modelo.guardaMigradoDescargado(colonia, TipoMovimiento.ACTUALIZACION);
            Assert.Equal("CENTRO HISTORICO 106", BaseDatos.Valor(BaseDatos.CENTRAL, "select concat_ws(' ',descripcion,idMunicipio) from colonia where idColonia=1"));
        }
    }
}
