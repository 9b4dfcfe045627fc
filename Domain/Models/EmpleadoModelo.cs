/*
 * Lists employees, lists them by position, reads one by id and applies downloaded employee inserts
 * or updates, each through a new RepositorioEmpleado on tipoConexion. After a download write, the
 * branch movement is registered with MovimientoSucursalModelo on the same connection.
 */
using Common.Catalogs;
using Common.Entities;
using Common.ValueObjects;
using DataAccess.Repositories;
using System.Collections.Generic;

namespace Domain.Models
{
    public class EmpleadoModelo
    {
        public TipoConexion tipoConexion { get; set; } = TipoConexion.LOCAL;

        public IEnumerable<Empleado> catalogo(bool esCombo)
        {
            return new RepositorioEmpleado().catalogo(esCombo, tipoConexion);
        }

        public IEnumerable<CatalogoChofer> catalogoEmpleadosPorPuesto(Puesto puesto, bool esCombo)
        {
            // Only the position's id is sent, and it is read from puesto directly, so puesto must
            // not be null.
            return new RepositorioEmpleado().catalogoEmpleadosPorPuesto(puesto.idPuesto, esCombo, tipoConexion);
        }

        public Empleado empleadoPorId(long idEmpleado)
        {
            return new RepositorioEmpleado().empleadoPorId(idEmpleado, tipoConexion);
        }

        public void guardaMigradoDescargado(Empleado empleado, TipoMovimiento tipoMovimiento)
        {
            // Other movement types write nothing but still register the movement.
            if (tipoMovimiento == TipoMovimiento.INSERTAR)
                new RepositorioEmpleado().guardar(empleado, tipoConexion);
            else if (tipoMovimiento == TipoMovimiento.ACTUALIZACION)
                new RepositorioEmpleado().actualizar(empleado, tipoConexion);
            new MovimientoSucursalModelo { tipoConexion = tipoConexion }.registrar(empleado.movimientoSucursal);
        }
    }
}
