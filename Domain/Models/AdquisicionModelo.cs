/*
 * Forwards an employee's acquisitions and an acquisition's products to a new
 * RepositorioAdquisicion on each call, using this model's tipoConexion.
 */
using Common.ValueObjects;
using DataAccess.Repositories;
using System.Data;

namespace Domain.Models
{
    public class AdquisicionModelo
    {
        /// <summary>
        /// Set this before calling the methods to read from a connection other than LOCAL.
        /// </summary>
        public TipoConexion tipoConexion { get; set; } = TipoConexion.LOCAL;

        public DataTable adquisicionesEmpleado(long idEmpleado)
        {
            return new RepositorioAdquisicion().adquisicionesEmpleado(idEmpleado, tipoConexion);
        }

        public DataTable productosAdquisicion(long idAdquisicion)
        {
            return new RepositorioAdquisicion().productosAdquisicion(idAdquisicion, tipoConexion);
        }
    }
}
