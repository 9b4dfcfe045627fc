using Common.Catalogs;
using Common.Entities;
using Common.ValueObjects;
using System;
using System.Collections.Generic;

namespace Domain.Models
{
    public class EmpleadoModelo
    {
        public TipoConexion tipoConexion { get; set; } = TipoConexion.LOCAL;

        public IEnumerable<Empleado> catalogo(bool esCombo)
        {
            throw new NotImplementedException();
        }

        public IEnumerable<CatalogoChofer> catalogoEmpleadosPorPuesto(Puesto puesto, bool esCombo)
        {
            throw new NotImplementedException();
        }

        public Empleado empleadoPorId(long idEmpleado)
        {
            throw new NotImplementedException();
        }

        public void guardaMigradoDescargado(Empleado empleado, TipoMovimiento tipoMovimiento)
        {
            throw new NotImplementedException();
        }
    }
}
