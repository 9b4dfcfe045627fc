/*
 * Holds one unit row; ConsultaRemision.obtenerConceptosRemision reads its claveUnidad and unidad
 * columns into CFDI concepts.
 */
namespace Common.FacturacionCommon
{
    public class CfdiUnidad
    {
        public int idUnidad { get; set; }
        public string claveUnidad { get; set; }
        public string unidad { get; set; }
        public string descripcion { get; set; }
    }
}
