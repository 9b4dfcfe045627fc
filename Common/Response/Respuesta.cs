/*
 * Carries a call's result: its payload, a success code and a message.
 */
using Common.Entities;

namespace Common.Response
{
    public class Respuesta
    {
        public object Data { get; set; }
        public int Exito { get; set; }
        public string Mensage { get; set; }
    }
}
