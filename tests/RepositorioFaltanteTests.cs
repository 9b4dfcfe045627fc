/*
 * Seeds two products and three shortage rows, then checks that the shortage search filters by
 * branch and status text and returns status and creation date as display strings.
 */
using Domain.Models;
using System.Data;
using System.Linq;
using Xunit;

namespace Pruebas
{
    public class RepositorioFaltanteTests
    {
        private readonly FaltanteModelo modelo = new FaltanteModelo();

        public RepositorioFaltanteTests()
        {
            BaseDatos.Preparar("faltante", "producto");
            BaseDatos.Ejecutar(BaseDatos.SUCURSAL, "insert into producto (idProducto, codigoInterno, descripcion) values (7,'A7','cemento'),(8,'A8','varilla')");
            // Branch 1 holds product 7 at status 0 and product 8 at status 1; the branch 2 row
            // lets the search show it drops other branches.
            BaseDatos.Ejecutar(BaseDatos.SUCURSAL, "insert into faltante (idProducto, idSucursal, estatus, reporta, fechaCreacion) values (7,1,0,'ana','2024-03-05'),(8,1,1,'luis','2024-03-06'),(8,2,0,'eva','2024-03-06')");
        }

        [Fact]
        public void losFaltantesSonLosDeLaSucursalYElEstatusElegido()
        {
            DataTable creados = modelo.buscarFaltantes("0", 1);
            Assert.Equal("A7", Assert.Single(creados.Rows.Cast<DataRow>())["codigoInterno"]);
            Assert.Equal("CREADO", creados.Rows[0]["estatus"]);
            Assert.Equal("05/03/2024", creados.Rows[0]["fechaCreacion"]);
            Assert.Equal(2, modelo.buscarFaltantes("3", 1).Rows.Count);
            Assert.Equal(0, modelo.buscarFaltantes("TODOS", 1).Rows.Count);
        }
    }
}
