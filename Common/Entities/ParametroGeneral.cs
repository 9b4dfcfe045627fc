/*
 * Four-property holder; estatus is a bool, so it reads false when unset.
 */
namespace Common.Entities
{
    public class ParametroGeneral
    {
        public int id { get; set; }
        public string codigo { get; set; }
        public string descripcion { get; set; }
        public bool estatus { get; set; }
    }
}
