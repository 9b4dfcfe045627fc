using Common.Entities;
using Common.ValueObjects;
using System;
using System.Collections.Generic;

namespace Domain.Models
{
    public class VacacionesIncapacidadModelo
    {
        public TipoConexion tipoConexion { get; set; } = TipoConexion.LOCAL;

        public long guardar(VacacionesIncapacidad vacacionesIncapacidad)
        {
            throw new NotImplementedException();
        }

        public List<VacacionesIncapacidad> listadoVacacionesIncapacidad(long idEmpleado, long idSucursal, DateTime fecha, bool soloActivos, DateTime? fechaFin)
        {
            throw new NotImplementedException();
        }

        public VacacionesIncapacidad vacacionesIncapacidadPorId(long idVacacionesIncapacidad)
        {
            throw new NotImplementedException();
        }
    }
}
