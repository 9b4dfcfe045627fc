using Common.Catalogs;
using Common.ValueObjects;
using System;
using System.Collections.Generic;

namespace DataAccess.Contracts
{
    public interface IRepositorioRequisicion
    {
        IEnumerable<CatalogoRequisicion> obtenerRequisiciones(DateTime fechaInicio, DateTime fechaFin, TipoConexion tipoConexion = TipoConexion.LOCAL);
    }
}
