/*
 * Finds a package by id or by code, and stores a migrated or downloaded package together with the
 * branch movement it carries.
 */
using Common.Entities;
using Common.ValueObjects;
using DataAccess.Repositories;

namespace Domain.Models
{
    public class PaqueteModelo
    {
        public TipoConexion tipoConexion { get; set; } = TipoConexion.LOCAL;

        public Paquete buscarPaquetePorIdCodigo(long idPaquete, string codigo, bool porCodigo)
        {
            return new RepositorioPaquete().buscarPaquetePorIdCodigo(idPaquete, codigo, porCodigo, tipoConexion);
        }

        public void guardaMigradoDescargado(Paquete paquete, TipoMovimiento tipoMovimiento)
        {
            // guardarPaquete runs for every tipoMovimiento. The movement is registered after it,
            // and registrar does nothing when the movement is null or its idEntidad is not above
            // 0.
            new RepositorioPaquete().guardarPaquete(paquete, tipoConexion);
            new MovimientoSucursalModelo { tipoConexion = tipoConexion }.registrar(paquete.movimientoSucursal);
        }
    }
}
