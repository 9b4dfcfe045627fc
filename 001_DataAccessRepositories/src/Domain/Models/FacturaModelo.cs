using Common.Entities;
using Common.Response;
using Common.ValueObjects;
using System;

namespace Domain.Models
{
    public class FacturaModelo
    {
        public TipoConexion tipoConexion { get; set; } = TipoConexion.LOCAL;

        private readonly string sistema;
        private readonly long idSucursal;

        public FacturaModelo(string sistema, long idSucursal)
        {
            this.sistema = sistema;
            this.idSucursal = idSucursal;
        }

        public Respuesta GenerarDocumento(Documento documento)
        {
            throw new NotImplementedException();
        }

        public Respuesta GuardarCliente(Cliente cliente)
        {
            throw new NotImplementedException();
        }

        public Respuesta GuardarProducto(Producto producto)
        {
            throw new NotImplementedException();
        }
    }
}
