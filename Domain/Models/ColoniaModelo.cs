/*
 * Reads neighbourhoods by municipality or by id, and applies downloaded neighbourhood inserts or
 * updates, through a RepositorioGeografia created per call that always receives tipoConexion.
 * After a download write, the branch movement is registered on the same connection.
 */
using Common.Entities;
using Common.ValueObjects;
using DataAccess.Repositories;
using System.Collections.Generic;

namespace Domain.Models
{
    public class ColoniaModelo
    {
        public TipoConexion tipoConexion { get; set; } = TipoConexion.LOCAL;

        public List<Colonia> catalogo(int idMunicipio, bool esCombo)
        {
            return new RepositorioGeografia().catalogoColonias(idMunicipio, esCombo, tipoConexion);
        }

        public Colonia coloniaPorId(long idColonia)
        {
            return new RepositorioGeografia().coloniaPorId(idColonia, tipoConexion);
        }

        public void guardaMigradoDescargado(Colonia colonia, TipoMovimiento tipoMovimiento)
        {
            // Other movement types skip the write but still register the movement.
            if (tipoMovimiento == TipoMovimiento.INSERTAR)
                new RepositorioGeografia().guardarColonia(colonia, tipoConexion);
            else if (tipoMovimiento == TipoMovimiento.ACTUALIZACION)
                new RepositorioGeografia().actualizarColonia(colonia, tipoConexion);
            new MovimientoSucursalModelo { tipoConexion = tipoConexion }.registrar(colonia.movimientoSucursal);
        }
    }
}
