using Common.Objetos;
using Common.Querys;
using Common.ValueObjects;
using DataAccess.Contracts;
using MySql.Data.MySqlClient;
using System;
using System.Collections.Generic;
using System.Data;

namespace DataAccess.Repositories
{
    public class RepositorioReporte : RepositorioMaestro, IRepositorioReporte
    {
        private readonly ConsultaReporte consultaReporte = new ConsultaReporte();

        /// <summary>The pending items (unprinted remissions, express not delivered, red folios missing).</summary>
        public IEnumerable<NotificacionDTO> reporteNotificaciones(bool folioRojoRemision, bool folioRojoTraspaso, TipoConexion tipoConexion = TipoConexion.LOCAL)
        {
            parameters = new List<MySqlParameter>();
            List<NotificacionDTO> lista = new List<NotificacionDTO>();
            foreach (DataRow dr in ExecuteReaderParameters(consultaReporte.reporteNotificaciones(folioRojoRemision, folioRojoTraspaso).ToString(), tipoConexion).Rows)
            {
                lista.Add(new NotificacionDTO
                {
                    estatus = Convert.ToInt32(dr["estatus"]),
                    consecutivo = Convert.ToInt32(dr["consecutivo"]),
                    fechaEntrega = dr["fechaEntrega"] is DBNull ? DateTime.MinValue : Convert.ToDateTime(dr["fechaEntrega"]),
                    fechaCreacion = dr["fechaCreacion"] is DBNull ? DateTime.MinValue : Convert.ToDateTime(dr["fechaCreacion"]),
                    atiende = dr["atiende"].ToString(),
                    usuarioCreacion = dr["usuarioCreacion"].ToString(),
                    idSucursalOrigen = Convert.ToInt64(dr["idSucursalOrigen"]),
                    mensaje = dr["mensaje"].ToString(),
                    esExpress = Convert.ToInt32(dr["esExpress"]) != 0,
                    esTransferencia = dr["esTransferencia"].ToString(),
                    elemento = Convert.ToInt32(dr["elemento"]),
                    tipo = Convert.ToInt32(dr["tipo"])
                });
            }
            return lista;
        }
    }
}
