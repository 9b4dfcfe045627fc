using Common.Entities;
using Common.ValueObjects;
using System;
using System.Collections.Generic;

namespace Domain.Models
{
    public class ConsumoModelo
    {
        public TipoConexion tipoConexion { get; set; } = TipoConexion.LOCAL;

        public Consumo consumoPorConsecutivo(int consecutivo)
        {
            throw new NotImplementedException();
        }

        public Consumo consumoPorId(long idConsumo)
        {
            throw new NotImplementedException();
        }

        public long guardar(Consumo consumo)
        {
            throw new NotImplementedException();
        }

        public bool guardarMovimientos(Consumo consumo)
        {
            throw new NotImplementedException();
        }

        public List<Consumo> listadoConsumos(long idEmpleado, long idSucursal, DateTime? fecha, bool soloActivos)
        {
            throw new NotImplementedException();
        }
    }
}
