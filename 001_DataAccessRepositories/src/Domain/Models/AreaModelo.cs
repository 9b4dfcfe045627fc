using Common.Catalogs;
using Common.ValueObjects;
using System;
using System.Collections.Generic;

namespace Domain.Models
{
    public class AreaModelo
    {
        public TipoConexion tipoConexion { get; set; } = TipoConexion.LOCAL;

        public void agregarQuitarArea(bool quitar, long idEmpleado, long idArea, bool esMigracion)
        {
            throw new NotImplementedException();
        }

        public IEnumerable<CatalogoArea> catalogo(bool esCombo)
        {
            throw new NotImplementedException();
        }

        public IEnumerable<CatalogoArea> empleadoAreas(long idEmpleado, bool esCombo, bool soloAsignadas)
        {
            throw new NotImplementedException();
        }
    }
}
