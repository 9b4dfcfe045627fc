/*
 * Forwards CFDI voucher, emitter, CONTPAQi configuration and invoice-scheduling calls to one
 * RepositorioCFDIComprobante, using the model's tipoConexion. Most methods pass straight through.
 * guardarEmisor chooses between insert and update by idEmisor. comprobanteElemento combines the
 * CONTPAQi documents with a second lookup of the stamped CFDI.
 */
using Common.Catalogs;
using Common.Contpaqi;
using Common.Entities;
using Common.Facturacion40;
using Common.FacturacionCommon;
using Common.Objetos;
using Common.ValueObjects;
using DataAccess.Repositories;
using System.Collections.Generic;

namespace Domain.Models
{
    public class CFDIComprobanteModelo
    {
        private readonly RepositorioCFDIComprobante repositorioCFDIComprobante = new RepositorioCFDIComprobante();

        /// <summary>
        /// Every call reads this property at call time, so changing it redirects later calls.
        /// </summary>
        public TipoConexion tipoConexion { get; set; } = TipoConexion.LOCAL;

        public long actualizar(Comprobante40 comprobante)
        {
            return repositorioCFDIComprobante.entityUpdate(comprobante, tipoConexion);
        }

        public void actualizarProgramacionFactura(ProgramacionFactura programacionFactura)
        {
            repositorioCFDIComprobante.actualizarProgramacionFactura(programacionFactura, tipoConexion);
        }

        public int actualizarUuidComprobante(long idComprobante, string uuid)
        {
            return repositorioCFDIComprobante.actualizarUuidComprobante(idComprobante, uuid, tipoConexion);
        }

        /// <summary>
        /// The element's stamped CONTPAQi documents (serie+folio#ruta#serie#folio) and, for a
        /// remission, the UUID of its stamped CFDI (the name of its XML and PDF); null when none.
        /// </summary>
        public List<string> comprobanteElemento(long idElemento, TipoElemento tipoElemento)
        {
            // This result is null when the element has no stamped CONTPAQi documents.
            List<string> comprobantes = repositorioCFDIComprobante.comprobanteElemento(idElemento, tipoElemento, tipoConexion);
            // Only a remission gets the extra lookup for its stamped voucher, and any other
            // element type keeps just the CONTPAQi list.
            Comprobante40 timbrado = tipoElemento == TipoElemento.REMISION ? repositorioCFDIComprobante.obtenerComprobante(idElemento, EstatusCfdi.timbrada, tipoConexion) : null;
            if (timbrado != null)
            {
                // A remission with no CONTPAQi documents but a stamped CFDI gets a new list whose
                // only item is the UUID.
                comprobantes = comprobantes ?? new List<string>();
                // The first lookup gives only the voucher's id. Loading it again by id provides
                // TimbreFiscalDigital and its UUID.
                comprobantes.Add(repositorioCFDIComprobante.obtenerComprobantePorId(timbrado.idComprobante, tipoConexion).TimbreFiscalDigital.UUID);
            }
            return comprobantes;
        }

        public int guardarConfiguracionContpaq(ConfiguracionContpaqi configuracion)
        {
            return repositorioCFDIComprobante.guardarConfiguracionContpaq(configuracion, tipoConexion);
        }

        public int guardarEmisor(CfdiEmisor cfdiEmisor)
        {
            // An idEmisor of 0 marks a new emitter, which is inserted. Any other id updates the
            // existing one.
            if (cfdiEmisor.idEmisor == 0)
                return repositorioCFDIComprobante.guardarCfdiEmisor(cfdiEmisor, tipoConexion);
            return repositorioCFDIComprobante.actualizarCfdiEmisor(cfdiEmisor, tipoConexion);
        }

        public long guardar(Comprobante40 comprobante)
        {
            return repositorioCFDIComprobante.entityAdd(comprobante, tipoConexion);
        }

        public void guardarMensaje(CfdiMensajes mensaje)
        {
            repositorioCFDIComprobante.guardarMensaje(mensaje, tipoConexion);
        }

        public IEnumerable<ProgramacionFactura> listadoProgramacion(ReporteDTO reporteDTO)
        {
            return repositorioCFDIComprobante.listadoProgramacion(reporteDTO, tipoConexion);
        }

        public Comprobante40 obtenerComprobante(long idRemision, EstatusCfdi estatus)
        {
            return repositorioCFDIComprobante.obtenerComprobante(idRemision, estatus, tipoConexion);
        }

        public IEnumerable<CatalogoComprobantes> obtenerComprobantesContpaq(ReporteDTO reporteDTO)
        {
            return repositorioCFDIComprobante.obtenerComprobantesContpaq(reporteDTO, tipoConexion);
        }

        public ConfiguracionContpaqi obtenerConfiguracionContpaqi(string sistema, string maquina, long idSucursal)
        {
            return repositorioCFDIComprobante.obtenerConfiguracionContpaqi(sistema, maquina, idSucursal, tipoConexion);
        }

        public int obtenerFolioFiscal(string serie, int idEmisor)
        {
            return repositorioCFDIComprobante.obtenerFolioFiscal(serie, idEmisor, tipoConexion);
        }

        public ProgramacionFactura registrarProgramacionFactura(ProgramacionFactura programacionFactura)
        {
            return repositorioCFDIComprobante.registrarProgramacionFactura(programacionFactura, tipoConexion);
        }

        public ProgramacionFactura validarElementoProgramacionFactura(TipoElemento tipoElemento, long idElemento)
        {
            return repositorioCFDIComprobante.validarElementoProgramacionFactura(tipoElemento, idElemento, tipoConexion);
        }
    }
}
