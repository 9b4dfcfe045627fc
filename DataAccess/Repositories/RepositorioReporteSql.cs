namespace DataAccess.Repositories
{
    #region Using

    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;

    using Common.Objetos;
    using Common.Querys;
    using DataAccess.Contracts;

    #endregion
    /// <summary>
    /// Repositorio de los métodos de reportes en SQL Server.
    /// </summary>
    public class RepositorioReporteSql : RepositorioMaestro, IRepositorioReporteSql
    {        
        /// <summary>
        /// Constructor.
        /// </summary>
        public RepositorioReporteSql()
        {
            

        }

        /// <summary>
        /// Método para filtrar la(s) facturase.
        /// </summary>
        /// <returns>Objeto con el reporte obtenido.</returns>
        public ReporteSqlDTO reporteFacturas(ReporteSqlDTO reporteSqlDTO)
        {
            sqlParameters = new List<SqlParameter>();          
            sqlParameters.Add(new SqlParameter("@fechaInicio", reporteSqlDTO.fechaInicio));
            sqlParameters.Add(new SqlParameter("@fechaFin", reporteSqlDTO.fechaFin));
            sqlParameters.Add(new SqlParameter("@concepto", reporteSqlDTO.concepto));

            // The query runs through the SQL Server path with the sqlParameters set above. The DTO
            // passed in is filled with the result table and returned, not copied. The result can
            // be an empty table.
            DataTable dataTable = ExecuteReadersSql(new ConsultaReporteSql().reporteFacturas().ToString());
            reporteSqlDTO.reporte = dataTable;
            return reporteSqlDTO;
        }



    }
}
