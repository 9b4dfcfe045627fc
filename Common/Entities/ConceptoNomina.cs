/*
 * Payroll concept as a code and a description, with the known codes kept as string constants.
 */
namespace Common.Entities
{
    public class ConceptoNomina
    {
        /// <summary>
        /// Codes are zero-padded strings, so "001" and "1" differ; "000" marks no valid concept.
        /// </summary>
        public const string NO_VALIDO = "000";
        public const string CONCEPTO_VENTA = "001";
        public const string CONCEPTO_CORTE_CAJA = "002";
        public const string CONCEPTO_MACA = "003";
        public const string CONCEPTO_MACA_CHALECO = "004";
        public const string FALTA_AUTORIZADA = "005";
        public const string FALTA_REGISTRO = "006";
        public const string RETARDO = "007";

        public string codigoConcepto { get; set; }
        public string descripcion { get; set; }
    }
}
