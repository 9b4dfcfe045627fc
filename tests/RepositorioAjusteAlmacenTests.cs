/*
 * Tests the movement-motive catalog and the saving of opposite warehouse adjustments against the
 * branch database. The constructor empties both tables and seeds three motives of tipo 1 and 2. It
 * also sets the logged-in username, which saved adjustments are expected to carry as
 * usuarioCreacion.
 */
using Common.Cache;
using Common.Objetos;
using Common.ValueObjects;
using Domain.Models;
using System.Collections.Generic;
using System.Linq;
using Xunit;

namespace Pruebas
{
    public class RepositorioAjusteAlmacenTests
    {
        public RepositorioAjusteAlmacenTests()
        {
            BaseDatos.Preparar("ajustealmacen", "catalogomovimientos");
            BaseDatos.Ejecutar(BaseDatos.SUCURSAL, "insert into catalogomovimientos (idCatalogoMovimiento, descripcion, tipo) values (1,'MERMA',2),(2,'COMPRA',1),(3,'AJUSTE',2)");
            UsuarioLoginCache.username = "prueba";
        }

        [Fact]
        public void losMotivosSonLosDelTipoOTodosSinTipo()
        {
            CatalogoMovimientosModelo modelo = new CatalogoMovimientosModelo();
            // SALIDA is expected to give the two tipo 2 motives sorted by description, while
            // ninguno applies no filter and gives all three.
            Assert.Equal(new[] { "AJUSTE", "MERMA" }, modelo.catalogo(TipoAjuste.SALIDA).Select(c => c.descripcion));
            Assert.Equal(3, modelo.catalogo(TipoAjuste.ninguno).Count());
        }

        [Fact]
        public void unMovimientoContrarioInvierteElTipoConElSiguienteConsecutivo()
        {
            // Branch 1 holds consecutivos 12 and 13 for identificador 5, while branch 2 holds 40.
            // The expected 14 and 15 show that the next consecutivo is counted within the branch.
            BaseDatos.Ejecutar(BaseDatos.SUCURSAL, "insert into ajustealmacen (idAjusteAlmacen, identificador, consecutivo, idSucursal, idProducto, cantidad, tipo) values (1,5,12,1,7,3,2),(2,5,13,1,8,4,1),(3,5,40,2,7,1,2)");
            List<MovimientoContrarioDTO> movimientos = new List<MovimientoContrarioDTO>
            {
                new MovimientoContrarioDTO { idAjusteAlmacen = 1, identificador = 5, consecutivo = 12, idSucursal = 1, idProducto = 7, cantidad = 3, idCatalogoMovimiento = 1, descripcion = "MOV. CONTRARIO MERMA", tipo = TipoAjuste.SALIDA },
                new MovimientoContrarioDTO { idAjusteAlmacen = 2, identificador = 5, consecutivo = 13, idSucursal = 1, idProducto = 8, cantidad = 4, idCatalogoMovimiento = 1, descripcion = "MOV. CONTRARIO MERMA", tipo = TipoAjuste.ENTRADA }
            };
            Assert.Equal(2, new AjustesAlmacenModelo().guardarMovimientosContrarios(movimientos));
            // Each saved row flips the stored tipo, 2 to 1 and 1 to 2, and the id filter keeps
            // only the new rows.
            Assert.Equal("14 7 3 1 MOV. CONTRARIO MERMA prueba,15 8 4 2 MOV. CONTRARIO MERMA prueba", BaseDatos.Valor(BaseDatos.SUCURSAL,
                "select group_concat(concat_ws(' ',consecutivo,idProducto,cantidad,tipo,descripcion,usuarioCreacion) order by idAjusteAlmacen) from ajustealmacen where idAjusteAlmacen>3"));
        }
    }
}
