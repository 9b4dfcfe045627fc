using Common.Entities;
using Common.ValueObjects;
using DataAccess.Contracts;
using DataAccess.Repositories;
using System;
using System.Collections.Generic;

namespace Domain.Models
{
    public class PrestamoModelo
    {
        public TipoConexion tipoConexion { get; set; } = TipoConexion.LOCAL;

        private readonly IRepositorioPrestamo repositorioPrestamo = new RepositorioPrestamo();

        /// <summary>A new loan (id 0) is added, else updated; its schedule is replaced by the one it carries. Returns its id.</summary>
        public long guardar(Prestamo prestamo)
        {
            long id = prestamo.idPrestamo == 0 ? repositorioPrestamo.entityAdd(prestamo, tipoConexion) : repositorioPrestamo.entityUpdate(prestamo, tipoConexion);
            repositorioPrestamo.guardarMovimientos(id, prestamo.movimientos, true, tipoConexion);
            return id;
        }

        /// <summary>Saves the movements an omitted week changed (id 0 a new one).</summary>
        public bool guardarMovimientos(Prestamo prestamo)
        {
            return repositorioPrestamo.guardarMovimientos(prestamo.idPrestamo, prestamo.movimientos, !prestamo.omitirMovimientos, tipoConexion);
        }

        public List<Prestamo> listadoPrestamos(long idEmpleado, long idSucursal, DateTime? fecha, bool soloActivos)
        {
            return repositorioPrestamo.listado(idEmpleado, idSucursal, fecha, soloActivos, tipoConexion);
        }

        public Prestamo prestamoPorId(long idPrestamo)
        {
            return repositorioPrestamo.prestamoPorId(idPrestamo, tipoConexion);
        }
    }
}
