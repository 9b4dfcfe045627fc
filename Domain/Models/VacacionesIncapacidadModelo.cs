/*
 * Vacation and disability records are saved, listed and fetched by id through an
 * IRepositorioVacacionesIncapacidad, with tipoConexion forwarded on each call. Filtering for the
 * listing, including soloActivos and the optional fechaFin, happens in the repository. This class
 * passes those arguments through unchanged.
 */
using Common.Entities;
using Common.ValueObjects;
using DataAccess.Contracts;
using DataAccess.Repositories;
using System;
using System.Collections.Generic;

namespace Domain.Models
{
    public class VacacionesIncapacidadModelo
    {
        public TipoConexion tipoConexion { get; set; } = TipoConexion.LOCAL;

        private readonly IRepositorioVacacionesIncapacidad repositorioVacacionesIncapacidad = new RepositorioVacacionesIncapacidad();

        /// <summary>A new request (id 0) is added, else updated; returns its id.</summary>
        public long guardar(VacacionesIncapacidad vacacionesIncapacidad)
        {
            if (vacacionesIncapacidad.idVacacionesIncapacidad == 0)
                return repositorioVacacionesIncapacidad.entityAdd(vacacionesIncapacidad, tipoConexion);
            // Any nonzero id, negative ones included, takes the update path.
            return repositorioVacacionesIncapacidad.entityUpdate(vacacionesIncapacidad, tipoConexion);
        }

        /// <summary>With soloActivos only the requests whose period takes in fecha (to fechaFin).</summary>
        public List<VacacionesIncapacidad> listadoVacacionesIncapacidad(long idEmpleado, long idSucursal, DateTime fecha, bool soloActivos, DateTime? fechaFin)
        {
            // fechaFin may be null and is forwarded as is, alongside fecha, idEmpleado and
            // idSucursal.
            return repositorioVacacionesIncapacidad.listado(idEmpleado, idSucursal, fecha, soloActivos, fechaFin, tipoConexion);
        }

        public VacacionesIncapacidad vacacionesIncapacidadPorId(long idVacacionesIncapacidad)
        {
            return repositorioVacacionesIncapacidad.vacacionesIncapacidadPorId(idVacacionesIncapacidad, tipoConexion);
        }
    }
}
