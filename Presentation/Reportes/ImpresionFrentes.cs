/*
 * Report type that adds nothing to ReportClass; all its behaviour is inherited.
 */
using CrystalDecisions.CrystalReports.Engine;

namespace Presentation.Reportes
{
    public class ImpresionFrentes : ReportClass
    {
    }
}
