using Common.Entities;
using Common.Objetos;
using Common.ValueObjects;
using DataAccess.Contracts;
using MySql.Data.MySqlClient;
using System;
using System.Collections.Generic;
using System.Data;

namespace DataAccess.Repositories
{
    /// <summary>
    /// The ABC classification runs (calendarioclasificacion), each over a period of sales.
    /// </summary>
    public class RepositorioCalendarioClasificacion : RepositorioMaestro, IRepositorioCalendarioClasificacion
    {
        /// <summary>The runs, latest first; textoClasificacion is the period ("dd/MM/yyyy - dd/MM/yyyy").</summary>
        public List<CalendarioClasificacion> listaEjecuciones(TipoConexion tipoConexion = TipoConexion.LOCAL)
        {
            parameters = new List<MySqlParameter>();
            List<CalendarioClasificacion> ejecuciones = new List<CalendarioClasificacion>();
            foreach (DataRow dr in ExecuteReaderParameters(string.Format("select idCalendarioClasificacion,fechaInicial,fechaFinal from {0} order by fechaInicial desc,idCalendarioClasificacion desc", Tablas.CALENDARIO_CLASIFICACION), tipoConexion).Rows)
            {
                ejecuciones.Add(new CalendarioClasificacion
                {
                    idCalendarioClasificacion = Convert.ToInt32(dr["idCalendarioClasificacion"]),
                    textoClasificacion = string.Format("{0:dd/MM/yyyy} - {1:dd/MM/yyyy}", Convert.ToDateTime(dr["fechaInicial"]), Convert.ToDateTime(dr["fechaFinal"]))
                });
            }
            return ejecuciones;
        }
    }
}
