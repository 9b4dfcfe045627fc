/*
 * Tests uniform records against a product table seeded with one product. One test saves a uniform
 * through the model, updates it by saving the same object again, looks it up by code and by id,
 * and copies it to the central database. The other test adds uniforms directly through the
 * repository and reads the catalog, including a uniform with no product.
 */
using Common.Entities;
using Common.ValueObjects;
using DataAccess.Repositories;
using Domain.Models;
using System;
using System.Linq;
using Xunit;

namespace Pruebas
{
    public class RepositorioUniformesTests
    {
        private readonly RepositorioUniformes repositorio = new RepositorioUniformes();
        private readonly UniformeModelo modelo = new UniformeModelo();

        public RepositorioUniformesTests()
        {
            BaseDatos.Preparar("uniforme", "producto");
            BaseDatos.Ejecutar(BaseDatos.SUCURSAL, "insert into producto (idProducto, codigoInterno) values (5,'PLAYERA-M')");
        }

        /// <summary>
        /// The code and description are built in lowercase, so the uppercase values read back show
        /// that saving converts them.
        /// </summary>
        private static Uniforme uniforme(string codigo, long idProducto)
        {
            return new Uniforme
            {
                codigo = codigo, descripcion = "playera " + codigo, costo = 85.5, estatus = EstatusEntidad.ACTIVO, idProducto = idProducto,
                fechaCreacion = new DateTime(2024, 5, 1), usuarioCreacion = "ANA", fechaModificacion = new DateTime(2024, 5, 1), usuarioModificacion = "ANA"
            };
        }

        [Fact]
        public void agregaActualizaYBuscaUnUniformeConElCodigoDeSuProducto()
        {
            Uniforme nuevo = uniforme("pl-m", 5);
            // The first save returns a new 18-digit id starting with 93. Saving the same object
            // again returns that same id rather than a new one.
            long id = modelo.guardar(nuevo);
            Assert.Matches("^93[0-9]{16}$", id.ToString());

            nuevo.costo = 90;
            nuevo.estatus = EstatusEntidad.INACTIVO;
            Assert.Equal(id, modelo.guardar(nuevo));

            // Lookup by code matches the stored uppercase form; an unknown code gives null.
            Uniforme leido = modelo.uniformePorCodigo("PL-M");
            Assert.Null(modelo.uniformePorCodigo("GORRA"));
            // codigoProducto is the codigoInterno of the linked product 5.
            Assert.Equal(new object[] { id, "PLAYERA PL-M", 90.0, EstatusEntidad.INACTIVO, "PLAYERA-M" },
                new object[] { leido.idUniforme, leido.descripcion, leido.costo, leido.estatus, leido.codigoProducto });
            Assert.Equal("PL-M", modelo.uniformePorId(id).codigo);
            Assert.Null(modelo.uniformePorId(1));
            UniformeModelo central = new UniformeModelo { tipoConexion = TipoConexion.INTERNET };
            central.guardaMigradoDescargado(leido, TipoMovimiento.INSERTAR);
            Assert.Equal(id, central.uniformePorId(id).idUniforme);
        }

        [Fact]
        public void elCatalogoListaLosUniformesAunSinProductoYEnComboEmpiezaConLaSeleccion()
        {
            long id = repositorio.entityAdd(uniforme("pl-m", 5), TipoConexion.Default);
            // Uniform 2 points to no product, yet it still appears in the catalog, with an empty
            // codigoProducto.
            repositorio.entityAdd(new Uniforme { idUniforme = 2, codigo = "gorra", descripcion = "gorra", estatus = EstatusEntidad.ACTIVO }, TipoConexion.Default);

            Uniforme[] combo = modelo.catalogo(true).ToArray();
            Assert.Equal(-1, combo[0].idUniforme);
            // The productless entry reads "2 " and is shorter than the entry with the 18-digit id,
            // so sorting by length gives a fixed order.
            Assert.Equal(new[] { "2 ", id + " PLAYERA-M" }, combo.Skip(1).Select(u => u.idUniforme + " " + u.codigoProducto).OrderBy(u => u.Length));
        }
    }
}
