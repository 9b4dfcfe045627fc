using Common.Entities;
using Common.ValueObjects;
using System;

namespace Domain.Models
{
    public class RetiroModelo
    {
        public TipoConexion tipoConexion { get; set; } = TipoConexion.LOCAL;

        public RetiroDiario buscarRetiroDiario(RetiroDiario retiroDiario)
        {
            throw new NotImplementedException();
        }

        public RetiroDiario guardarRetiroDiario(RetiroDiario retiroDiario)
        {
            throw new NotImplementedException();
        }
    }
}
