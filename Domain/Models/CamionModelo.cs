/*
 * Forwards truck, truck part and truck service operations to one RepositorioCamion kept for the
 * object's life, and each call passes the current tipoConexion. Set tipoConexion before calling,
 * because every method reads it at call time. guardaMigradoDescargado applies a downloaded insert
 * or update, then records the truck's branch movement through MovimientoSucursalModelo on the same
 * connection. guardarServicioCamion chooses between insert and update by whether the service id is
 * zero.
 */
using Common.Catalogs;
using Common.Entities;
using Common.ValueObjects;
using DataAccess.Repositories;
using System.Collections.Generic;

namespace Domain.Models
{
    public class CamionModelo
    {
        private readonly RepositorioCamion repositorioCamion = new RepositorioCamion();

        public TipoConexion tipoConexion { get; set; } = TipoConexion.LOCAL;

        public int actualizarCantidadCamionRefaccion(CamionRefaccion camionRefaccion)
        {
            return repositorioCamion.actualizarCantidadCamionRefaccion(camionRefaccion, tipoConexion);
        }

        public bool buscarCamionPorCodigo(string codigoInterno)
        {
            return repositorioCamion.buscarCamionPorCodigo(codigoInterno, tipoConexion);
        }

        public Camion camionPorId(long idCamion)
        {
            return repositorioCamion.camionPorId(idCamion, tipoConexion);
        }

        public IEnumerable<CatalogoCamion> catalogo(bool esCombo)
        {
            return repositorioCamion.catalogo(esCombo, tipoConexion);
        }

        public int eliminarCamionRefaccion(CamionRefaccion camionRefaccion)
        {
            return repositorioCamion.eliminarCamionRefaccion(camionRefaccion, tipoConexion);
        }

        public bool existeCamionRefaccion(CamionRefaccion camionRefaccion)
        {
            return repositorioCamion.existeCamionRefaccion(camionRefaccion, tipoConexion);
        }

        public void guardaMigradoDescargado(Camion camion, TipoMovimiento tipoMovimiento)
        {
            // A tipoMovimiento other than INSERTAR or ACTUALIZACION writes nothing to the truck,
            // but the branch movement below is still registered.
            if (tipoMovimiento == TipoMovimiento.INSERTAR)
                repositorioCamion.entityAdd(camion, tipoConexion);
            else if (tipoMovimiento == TipoMovimiento.ACTUALIZACION)
                repositorioCamion.entityUpdate(camion, tipoConexion);
            // Uses the same connection as the write above, so the movement is recorded where the
            // truck was stored.
            new MovimientoSucursalModelo { tipoConexion = tipoConexion }.registrar(camion.movimientoSucursal);
        }

        public int guardarCamionRefaccion(CamionRefaccion camionRefaccion)
        {
            return repositorioCamion.guardarCamionRefaccion(camionRefaccion, tipoConexion);
        }

        public long guardarServicioCamion(CamionServicio camionServicio)
        {
            // An id of 0 marks a service not yet stored. For example, idServicioCamion 0 inserts,
            // while 15 updates the row with that id; either way the repository's long result is
            // returned.
            if (camionServicio.idServicioCamion == 0)
                return repositorioCamion.guardarServicioCamion(camionServicio, tipoConexion);
            return repositorioCamion.actualizarServicioCamion(camionServicio, tipoConexion);
        }

        public CamionServicio obtenerServicioCamion(long idServicioCamion)
        {
            return repositorioCamion.obtenerServicioCamion(idServicioCamion, tipoConexion);
        }

        public List<CamionRefaccion> refaccionesCamion(long idCamion)
        {
            return repositorioCamion.refaccionesCamion(idCamion, tipoConexion);
        }

        public List<CamionServicio> serviciosCamion(long idCamion)
        {
            return repositorioCamion.serviciosCamion(idCamion, tipoConexion);
        }
    }
}
