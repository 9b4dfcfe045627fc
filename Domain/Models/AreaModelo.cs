/*
 * Forwards area assignment and area catalogue calls to one RepositorioArea that lives as long as
 * the model, always with the model's current tipoConexion.
 */
using Common.Catalogs;
using Common.ValueObjects;
using DataAccess.Repositories;
using System;
using System.Collections.Generic;

namespace Domain.Models
{
    public class AreaModelo
    {
        private readonly RepositorioArea repositorioArea = new RepositorioArea();

        public TipoConexion tipoConexion { get; set; } = TipoConexion.LOCAL;

        /// <summary>
        /// Only quitar, idEmployee, idArea and tipoConexion reach the repository.
        /// </summary>
        public void agregarQuitarArea(bool quitar, long idEmpleado, long idArea, bool esMigracion)
        {
            repositorioArea.agregarQuitarArea(quitar, idEmpleado, idArea, tipoConexion);
        }

        public IEnumerable<CatalogoArea> catalogo(bool esCombo)
        {
            return repositorioArea.catalogo(esCombo, tipoConexion);
        }

        /// <summary>
        /// esCombo and soloAsignadas are passed through unchanged.
        /// </summary>
        public IEnumerable<CatalogoArea> empleadoAreas(long idEmpleado, bool esCombo, bool soloAsignadas)
        {
            return repositorioArea.empleadoAreas(idEmpleado, esCombo, soloAsignadas, tipoConexion);
        }
    }
}
