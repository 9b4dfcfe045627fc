using Common.Entities;
using Common.ValueObjects;
using System;
using System.Collections.Generic;

namespace Domain.Models
{
    public class PrestamoModelo
    {
        public TipoConexion tipoConexion { get; set; } = TipoConexion.LOCAL;

        public long guardar(Prestamo prestamo)
        {
            throw new NotImplementedException();
        }

        public bool guardarMovimientos(Prestamo prestamo)
        {
            throw new NotImplementedException();
        }

        public List<Prestamo> listadoPrestamos(long idEmpleado, long idSucursal, DateTime? fecha, bool soloActivos)
        {
            throw new NotImplementedException();
        }

        public Prestamo prestamoPorId(long idPrestamo)
        {
            throw new NotImplementedException();
        }
    }
}
