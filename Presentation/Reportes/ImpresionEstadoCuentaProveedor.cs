/*
 * Report type with no members of its own; it inherits everything from ReportClass.
 */
using CrystalDecisions.CrystalReports.Engine;

namespace Presentation.Reportes
{
    public class ImpresionEstadoCuentaProveedor : ReportClass
    {
    }
}
