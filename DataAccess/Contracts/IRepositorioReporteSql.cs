/*
 * Declares reporteFacturas, which takes and returns a ReporteSqlDTO and has no connection
 * parameter.
 */
using Common.Objetos;

namespace DataAccess.Contracts
{
    public interface IRepositorioReporteSql
    {
        ReporteSqlDTO reporteFacturas(ReporteSqlDTO reporteSqlDTO);
    }
}
