using Common.Contpaqi;
using Common.Entities;
using Common.Response;
using Common.ValueObjects;
using DataAccess.Repositories;
using Newtonsoft.Json;
using RestSharp;
using SdkLocal;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Domain.Models
{
    /// <summary>
    /// Sends clients, products and documents to the invoicing system set up for this machine, system
    /// and branch. Type "WS" posts them as JSON to its web service; another type makes documents
    /// through the local SDK and records them.
    /// </summary>
    public class FacturaModelo
    {
        public TipoConexion tipoConexion { get; set; } = TipoConexion.LOCAL;

        private readonly string sistema;
        private readonly long idSucursal;
        private readonly RepositorioCFDIComprobante repositorio = new RepositorioCFDIComprobante();

        public FacturaModelo(string sistema, long idSucursal)
        {
            this.sistema = sistema;
            this.idSucursal = idSucursal;
        }

        /// <summary>The stamped document comes back in Data (as JSON with WS, as the Documento otherwise) with Exito 2.</summary>
        public Respuesta GenerarDocumento(Documento documento)
        {
            ConfiguracionContpaqi configuracion = configuracionContpaqi();
            if (!configuracion.tipo.Equals("WS"))
            {
                return generarDocumentoLocal(documento, configuracion);
            }
            return enviar("facturadocumento/generar", documento, configuracion);
        }

        public Respuesta GuardarCliente(Cliente cliente)
        {
            return enviar("facturacliente/guardar", cliente, configuracionContpaqi());
        }

        public Respuesta GuardarProducto(Producto producto)
        {
            return enviar("facturaproducto/guardar", producto, configuracionContpaqi());
        }

        private ConfiguracionContpaqi configuracionContpaqi()
        {
            return new CFDIComprobanteModelo { tipoConexion = tipoConexion }.obtenerConfiguracionContpaqi(sistema, Environment.MachineName, idSucursal);
        }

        /// <summary>
        /// Records the document (contpaqidocumento: the next folio of the configured serie and
        /// concept, or the one the element already has), then creates, stamps and delivers it in the
        /// local SDK's company, recording each step that succeeds, so a retry goes on from the step
        /// that failed. Data is the recorded document; Exito 0 with the SDK's message until its
        /// files are generated.
        /// </summary>
        private Respuesta generarDocumentoLocal(Documento documento, ConfiguracionContpaqi configuracion)
        {
            documento.serie = configuracion.serie;
            documento.codigoConcepto = configuracion.codigoConcepto;
            if (repositorio.validarDocumentoContpaqi(documento, tipoConexion) == null && repositorio.registrarDocumentoContpaqi(documento, tipoConexion) == null)
            {
                return new Respuesta { Exito = 0, Mensage = "No se pudo registrar el documento." };
            }
            repositorio.actualizarDatosGenericosContpaqi(documento, tipoConexion);
            Empresa empresa = new Empresa(configuracion.SdkRutaEmpresa);
            if (documento.idDocumento == 0)
            {
                DatosFiscales receptor = documento.datosFiscales;
                List<Tuple<string, double, double>> movimientos = (documento.productos ?? new List<ProductoVenta>()).Select(x => Tuple.Create(x.codigoInterno, x.cantidadVenta, x.precioVenta)).ToList();
                documento.idDocumento = empresa.altaDocumento(documento.serie, documento.folio, documento.formaPago, documento.metodoPago, documento.moneda, receptor.rfc, receptor.nombreRazonSocial, receptor.codigoPostal, documento.regimenFiscal, documento.usoCfdi, movimientos);
                if (documento.idDocumento > 0)
                {
                    repositorio.actualizarDocumentoContpaqi(documento, tipoConexion);
                }
            }
            if (documento.idDocumento > 0 && !documento.timbrado && (documento.timbrado = empresa.timbrarDocumento(documento.serie, documento.folio, configuracion.passwordEmisor)))
            {
                repositorio.actualizarTimbradoDocumentoContpaqi(documento, tipoConexion);
            }
            if (documento.timbrado && !documento.documentosGenerados && (documento.documentosGenerados = empresa.entregarDocumento(documento.serie, documento.folio)))
            {
                repositorio.actualizarGeneracionDocumentosContpaqi(documento, tipoConexion);
            }
            repositorio.obtenerDocumentoContpaqi(documento, tipoConexion);
            documento.mensaje = documento.documentosGenerados ? "Documento generado correctamente" : empresa.error;
            repositorio.actualizarMensajeDocumentoContpaqi(documento, tipoConexion);
            return new Respuesta { Exito = documento.documentosGenerados ? 2 : 0, Mensage = documento.mensaje, Data = documento };
        }

        /// <summary>Posts the entity to /{ruta}/{sistema}/{idSucursal}; null when no reply came.</summary>
        private Respuesta enviar(string ruta, object entidad, ConfiguracionContpaqi configuracion)
        {
            if (!configuracion.tipo.Equals("WS"))
            {
                // The local SDK's stand-in makes documents only: clients and products go to the
                // web service.
                return new Respuesta { Exito = 0, Mensage = "El SDK local de este equipo solo genera documentos; configure el servicio web (tipo WS) para enviar clientes y productos." };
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
