using Common.Contpaqi;
using Common.Entities;
using Common.Response;
using Common.ValueObjects;
using Newtonsoft.Json;
using RestSharp;
using System;

namespace Domain.Models
{
    /// <summary>
    /// Sends clients, products and documents to the invoicing system set up for this machine, system
    /// and branch. Type "WS" posts them as JSON to its web service; the local SDK type is not here.
    /// </summary>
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

        /// <summary>The stamped document comes back in Data (as JSON) with Exito 2.</summary>
        public Respuesta GenerarDocumento(Documento documento)
        {
            return enviar("facturadocumento/generar", documento);
        }

        public Respuesta GuardarCliente(Cliente cliente)
        {
            return enviar("facturacliente/guardar", cliente);
        }

        public Respuesta GuardarProducto(Producto producto)
        {
            return enviar("facturaproducto/guardar", producto);
        }

        /// <summary>Posts the entity to /{ruta}/{sistema}/{idSucursal}; null when no reply came.</summary>
        private Respuesta enviar(string ruta, object entidad)
        {
            ConfiguracionContpaqi configuracion = new CFDIComprobanteModelo { tipoConexion = tipoConexion }.obtenerConfiguracionContpaqi(sistema, Environment.MachineName, idSucursal);
            if (!configuracion.tipo.Equals("WS"))
            {
                // Stand-in for the accounting program's local SDK, which does not run on this
                // machine: it answers as a refusal, so the callers show the message and stop.
                return new Respuesta { Exito = 0, Mensage = "El SDK local del sistema de facturación no está disponible en este equipo; configure el servicio web (tipo WS)." };
            }
            RestClient cliente = new RestClient(configuracion.url);
            RestRequest solicitud = new RestRequest(string.Format("/{0}/{1}/{2}", ruta, configuracion.sistema, idSucursal), Method.Post);
            solicitud.AddHeader("content-type", "application/json");
            solicitud.AddParameter("application/json", JsonConvert.SerializeObject(entidad), ParameterType.RequestBody);
            RestResponse respuesta = cliente.Execute(solicitud);
            if (string.IsNullOrEmpty(respuesta.Content))
            {
                return null;
            }
            return JsonConvert.DeserializeObject<Respuesta>(respuesta.Content);
        }
    }
}
