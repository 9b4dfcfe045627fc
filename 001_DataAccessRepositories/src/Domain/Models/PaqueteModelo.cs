using Common.Entities;
using Common.ValueObjects;
using System;

namespace Domain.Models
{
    public class PaqueteModelo
    {
        public TipoConexion tipoConexion { get; set; } = TipoConexion.LOCAL;

        public Paquete buscarPaquetePorIdCodigo(long idPaquete, string codigo, bool porCodigo)
        {
            throw new NotImplementedException();
        }

        public void guardaMigradoDescargado(Paquete paquete, TipoMovimiento tipoMovimiento)
        {
            throw new NotImplementedException();
        }
    }
}
