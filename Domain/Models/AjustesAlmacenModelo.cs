/*
 * Saves opposite warehouse movements one by one through a single RepositorioAjusteAlmacen and adds
 * up the counts each save returns.
 */
using Common.Objetos;
using Common.ValueObjects;
using DataAccess.Repositories;
using System.Collections.Generic;

namespace Domain.Models
{
    public class AjustesAlmacenModelo
    {
        public TipoConexion tipoConexion { get; set; } = TipoConexion.LOCAL;

        public int guardarMovimientosContrarios(List<MovimientoContrarioDTO> movimientos)
        {
            RepositorioAjusteAlmacen repositorio = new RepositorioAjusteAlmacen();
            int guardados = 0;
            // An empty list saves nothing and returns 0.
            foreach (MovimientoContrarioDTO movimiento in movimientos)
                guardados += repositorio.guardarMovimientoContrario(movimiento, tipoConexion);
            return guardados;
        }
    }
}
