/*
 * Checks the general parameters: the list of active codes for the branch, the screen's listing and
 * status change, and which database an update reaches depending on the connection. In the branch,
 * A and C are active and B is inactive. In the central database, A is inactive and Z is active.
 * Both databases hold an id 1, so the test can tell which one an update reached.
 */
using Common.Entities;
using Common.ValueObjects;
using DataAccess.Repositories;
using Xunit;

namespace Pruebas
{
    public class RepositorioParametroGeneralTests
    {
        // The longest code the program checks.
        private const string C = Common.Objetos.Parametros.VALIDAR_CORTE_PRESTAMO_MIERCOLES;

        public RepositorioParametroGeneralTests()
        {
            BaseDatos.Preparar("parametrogeneral");
            // The long code goes in as parameter @p0 rather than as text inside the SQL.
            BaseDatos.Ejecutar(BaseDatos.SUCURSAL, "insert into parametrogeneral (id, codigo, descripcion, estatus) values (1,'A','a',1),(2,'B','b',0),(3,@p0,'c',1)", C);
            BaseDatos.Ejecutar(BaseDatos.CENTRAL, "insert into parametrogeneral (id, codigo, descripcion, estatus) values (1,'A','a',0),(4,'Z','z',1)");
        }

        [Fact]
        public void parametrosActivosLeeLosCodigosActivosDeLaSucursal()
        {
            // Only branch rows count, so Z from central is missing and the inactive B is left out.
            Assert.Equal(new[] { "A", C }, new Domain.Models.ParametroGeneralModelo().parametrosActivos());
        }

        [Fact]
        public void laPantallaListaLosParametrosYCambiaElEstatusDelElegido()
        {
            Domain.Models.ParametroGeneralModelo modelo = new Domain.Models.ParametroGeneralModelo();
            ParametroGeneral b = System.Linq.Enumerable.Single(modelo.lista(), x => x.codigo == "B");
            Assert.False(b.estatus);
            b.estatus = true;
            // actualizar returns the number of rows changed, 1 for B, after which B joins the
            // active codes.
            Assert.Equal(1, modelo.actualizar(b));
            Assert.Equal(new[] { "A", "B", C }, modelo.parametrosActivos());
        }

        [Fact]
        public void unNombreDeLaConexionCentralLlegaALaBaseCentralYUnoDeSucursalALaSucursal()
        {
            RepositorioParametroGeneral repositorio = new RepositorioParametroGeneral();
            // SERVIDOR sends the update to the central database, turning its id 1 on. Default
            // sends it to the branch, turning id 3 off.
            Assert.Equal(1, repositorio.entityUpdate(new ParametroGeneral { id = 1, estatus = true }, TipoConexion.SERVIDOR));
            Assert.Equal(1, repositorio.entityUpdate(new ParametroGeneral { id = 3, estatus = false }, TipoConexion.Default));

            // The central row for id 1 goes from 0 to 1, which confirms where the first update
            // landed.
            Assert.Equal(1, System.Convert.ToInt32(BaseDatos.Valor(BaseDatos.CENTRAL, "select estatus from parametrogeneral where id=1")));
            // In the branch, C is now off and B was never on, so only A is left.
            Assert.Equal(new[] { "A" }, repositorio.parametrosActivos());
        }
    }
}
