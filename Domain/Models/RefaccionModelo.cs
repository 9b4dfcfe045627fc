/*
 * Passes Refaccion and RefaccionServicio operations to one RepositorioRefaccion held for the
 * instance's life, on the connection named by tipoConexion (LOCAL by default). No method here
 * records a branch movement. guardar chooses between insert and update by idRefaccion; the other
 * methods forward their arguments unchanged.
 */
using Common.Entities;
using Common.ValueObjects;
using DataAccess.Repositories;
using System.Collections.Generic;

namespace Domain.Models
{
    public class RefaccionModelo
    {
        private readonly RepositorioRefaccion repositorioRefaccion = new RepositorioRefaccion();

        public TipoConexion tipoConexion { get; set; } = TipoConexion.LOCAL;

        /// <summary>
        /// The repository's result is discarded, so the caller cannot tell whether a row changed.
        /// </summary>
        public void actualizarCantidadServicioRefaccion(RefaccionServicio refaccionServicio)
        {
            repositorioRefaccion.actualizarCantidadServicioRefaccion(refaccionServicio, tipoConexion);
        }

        /// <summary>
        /// The catalog call passes no connection, so tipoConexion has no effect on it.
        /// </summary>
        public List<Refaccion> catalogo(bool esCombo)
        {
            return repositorioRefaccion.catalogo(esCombo);
        }

        public int eliminarServicioRefaccion(RefaccionServicio refaccionServicio)
        {
            return repositorioRefaccion.eliminarServicioRefaccion(refaccionServicio, tipoConexion);
        }

        public long guardar(Refaccion refaccion)
        {
            // An idRefaccion of 0 is inserted as a new row; any other value, negative ones
            // included, is updated.
            if (refaccion.idRefaccion == 0)
                return repositorioRefaccion.entityAdd(refaccion, tipoConexion);
            return repositorioRefaccion.entityUpdate(refaccion, tipoConexion);
        }

        public long guardarRefaccionServicio(RefaccionServicio refaccionServicio)
        {
            return repositorioRefaccion.guardarRefaccionServicio(refaccionServicio, tipoConexion);
        }

        public Refaccion refaccionPorId(long idRefaccion)
        {
            return repositorioRefaccion.refaccionPorId(idRefaccion, tipoConexion);
        }

        public List<RefaccionServicio> refaccionesServicio(long idServicioCamion)
        {
            return repositorioRefaccion.refaccionesServicio(idServicioCamion, tipoConexion);
        }

        public bool validarCodigoExistente(string codigo)
        {
            return repositorioRefaccion.validarCodigoExistente(codigo, tipoConexion);
        }

        public bool validarRefaccionServicio(RefaccionServicio refaccionServicio)
        {
            return repositorioRefaccion.validarRefaccionServicio(refaccionServicio, tipoConexion);
        }
    }
}
