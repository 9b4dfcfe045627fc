using Common.Cache;
using Common.Catalogs;
using Common.Querys;
using Common.ValueObjects;
using DataAccess.Contracts;
using MySql.Data.MySqlClient;
using System;
using System.Collections.Generic;
using System.Data;

namespace DataAccess.Repositories
{
    public class RepositorioRequisicion : RepositorioMaestro, IRepositorioRequisicion
    {
        /// <summary>
        /// The requisitions of the current branch whose required date falls between the two days
        /// (ConsultaRequisicion.obtenerRequisiciones), with origin and destination area names.
        /// </summary>
        public IEnumerable<CatalogoRequisicion> obtenerRequisiciones(DateTime fechaInicio, DateTime fechaFin, TipoConexion tipoConexion = TipoConexion.LOCAL)
        {
            parameters = new List<MySqlParameter>
            {
                new MySqlParameter("@fechaInicio", fechaInicio.ToString("yyyy-MM-dd")),
                new MySqlParameter("@fechaFin", fechaFin.ToString("yyyy-MM-dd")),
                new MySqlParameter("@idSucursal", UsuarioLoginCache.sucursalActual.idSucursal)
            };
            List<CatalogoRequisicion> requisiciones = new List<CatalogoRequisicion>();
            foreach (DataRow dr in ExecuteReaderParameters(new ConsultaRequisicion().obtenerRequisiciones().ToString(), tipoConexion).Rows)
            {
                requisiciones.Add(new CatalogoRequisicion
                {
                    idRequisicion = long.Parse(dr["idRequisicion"].ToString()),
                    consecutivo = int.Parse(dr["consecutivo"].ToString()),
                    idOrigen = long.Parse(dr["idOrigen"].ToString()),
                    origen = dr["origen"].ToString(),
                    destino = dr["destino"].ToString(),
                    estatus = (EstatusRequisicion)int.Parse(dr["estatus"].ToString()),
                    comentarios = dr["comentarios"].ToString()
                });
            }
            return requisiciones;
        }
    }
}
