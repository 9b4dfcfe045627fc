using Common.Entities;

namespace Common.Contracts
{
    /// <summary>A form that receives the client or incident chosen in another form.</summary>
    public interface IOpenerRegreso
    {
        void regresarCliente(Cliente cliente, Domicilio domicilio, bool nuevaRemision);
        void regresarIncidencia(IncidenciaCliente incidenciaCliente);
    }
}
