using Common.Catalogs;
using Common.Entities;
using Common.Objetos;
using Common.ValueObjects;
using System;
using System.Collections.Generic;
using System.Data;

namespace DataAccess.Contracts
{
    public interface IRepositorioEnvio
    {
        List<CatalogoEnvio> pedidosEnviados(long idSucursal, DateTime fechaInicio, DateTime fechaFin, TipoConexion tipoConexion);
        List<CatalogoEnvio> pedidosRecibidos(long idSucursal, DateTime fechaInicio, DateTime fechaFin, TipoConexion tipoConexion);
        Envio obtenerInformacionEnvio(long idEnvio, TipoConexion tipoConexion);
        List<InformacionEnvioDTO> buscarEnvioExistente(EnvioDTO envioDTO, TipoConexion tipoConexion);
        DataTable buscarEnviosCobro(long idSucursal, DateTime fechaInicio, DateTime fechaFin, TipoConexion tipoConexion);
        FlujoRemision replicarFlujo(long idEnvio, long idRemision, int numeroViaje, TipoConexion tipoConexion);
    }
}
