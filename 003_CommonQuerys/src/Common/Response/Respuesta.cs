using Common.Entities;

namespace Common.Response
{
    public class Respuesta
    {
        public Documento Data { get; set; }
        public int Exito { get; set; }
        public string Mensage { get; set; }
    }
}
