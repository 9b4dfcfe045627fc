using Common.Objetos;
using Common.ValueObjects;
using System;
using System.Collections.Generic;

namespace Domain.Models
{
    public class AjustesAlmacenModelo
    {
        public TipoConexion tipoConexion { get; set; } = TipoConexion.LOCAL;

        public int guardarMovimientosContrarios(List<MovimientoContrarioDTO> movimientos)
        {
            throw new NotImplementedException();
        }
    }
}
