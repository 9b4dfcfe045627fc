/*
 * Declares the data operations for CFDI comprobantes (Comprobante40). These cover the comprobantes
 * themselves, their messages and cancellations, the emitter record, Contpaqi configuration and
 * documents, invoice scheduling and invoice codes. All 33 members take a TipoConexion with no
 * default, so every caller must name the connection. The Contpaqi document members take and return
 * a Documento, so one call's result can be passed straight into the next.
 */
using Common.Catalogs;
using Common.Contpaqi;
using Common.Entities;
using Common.Facturacion40;
using Common.FacturacionCommon;
using Common.Objetos;
using Common.ValueObjects;
using System.Collections.Generic;

namespace DataAccess.Contracts
{
    public interface IRepositorioCFDIComprobante
    {
        /// <summary>
        /// Returns int, as guardarMensaje, guardarCancelacion, cancelarComprobante and the emitter
        /// writes do, while entityAdd and entityUpdate return long; callers should not mix the two
        /// result types.
        /// </summary>
        int actualizarUuidComprobante(long idComprobante, string UUID, TipoConexion tipoConexion);
        /// <summary>
        /// Keyed by the pair idElemento and tipoElemento. The same pair appears in
        /// validarElementoProgramacionFactura, buscarCodigoFactura and
        /// validarElementoExistenteTimbrado, but the argument order differs between them, so check
        /// each signature when passing arguments by position.
        /// </summary>
        List<string> comprobanteElemento(long idElemento, TipoElemento tipoElemento, TipoConexion tipoConexion);
        long entityAdd(Comprobante40 comprobante, TipoConexion tipoConexion);
        long entityUpdate(Comprobante40 comprobante, TipoConexion tipoConexion);
        int obtenerFolioFiscal(string serie, int idEmisor, TipoConexion tipoConexion);
        /// <summary>
        /// Takes a remisión id plus an EstatusCfdi, whereas obtenerComprobantePorId takes the
        /// comprobante's own id and no status.
        /// </summary>
        Comprobante40 obtenerComprobante(long idRemision, EstatusCfdi estatus, TipoConexion tipoConexion);
        int guardarMensaje(CfdiMensajes cfdiMensajes, TipoConexion tipoConexion);
        IEnumerable<CatalogoComprobantes> obtenerComprobantes(ReporteDTO reporteDTO, TipoConexion tipoConexion);
        Comprobante40 obtenerComprobantePorId(long idComprobante, TipoConexion tipoConexion);
        int guardarCancelacion(CfdiComprobanteCancelacion cfdiComprobanteCancelacion, TipoConexion tipoConexion);
        int cancelarComprobante(Comprobante40 comprobante, TipoConexion tipoConexion);
        CfdiComprobanteCancelacion obtenerComprobanteCancelacion(long idComprobante, TipoConexion tipoConexion);
        int guardarCfdiEmisor(CfdiEmisor cfdiEmisor, TipoConexion tipoConexion);
        int actualizarCfdiEmisor(CfdiEmisor cfdiEmisor, TipoConexion tipoConexion);
        /// <summary>
        /// Keyed by sistema, maquina and idSucursal together. Its save counterpart is
        /// guardarConfiguracionContpaq, spelled without the final i.
        /// </summary>
        ConfiguracionContpaqi obtenerConfiguracionContpaqi(string sistema, string maquina, long idSucursal, TipoConexion tipoConexion);
        /// <summary>
        /// This member and the other Documento members up to actualizarDatosGenericosContpaqi all
        /// take and return a Documento; actualizarMensajeDocumentoContpaqi is the only one that
        /// returns nothing.
        /// </summary>
        Documento registrarDocumentoContpaqi(Documento documento, TipoConexion tipoConexion);
        Documento actualizarDocumentoContpaqi(Documento documento, TipoConexion tipoConexion);
        Documento actualizarTimbradoDocumentoContpaqi(Documento documento, TipoConexion tipoConexion);
        Documento obtenerDocumentoContpaqi(Documento documento, TipoConexion tipoConexion);
        int guardarConfiguracionContpaq(ConfiguracionContpaqi configuracion, TipoConexion tipoConexion);
        Documento actualizarGeneracionDocumentosContpaqi(Documento documento, TipoConexion tipoConexion);
        IEnumerable<CatalogoComprobantes> obtenerComprobantesContpaq(ReporteDTO reporteDTO, TipoConexion tipoConexion);
        /// <summary>
        /// Registration returns the ProgramacionFactura, but actualizarProgramacionFactura returns
        /// only an int.
        /// </summary>
        ProgramacionFactura registrarProgramacionFactura(ProgramacionFactura programacionFactura, TipoConexion tipoConexion);
        ProgramacionFactura validarElementoProgramacionFactura(TipoElemento tipoElemento, long idElemento, TipoConexion tipoConexion);
        Documento validarDocumentoContpaqi(Documento documento, TipoConexion tipoConexion);
        IEnumerable<ProgramacionFactura> listadoProgramacion(ReporteDTO reporteDTO, TipoConexion tipoConexion);
        CodigoFactura guardarCodigoFactura(CodigoFactura codigoFactura, TipoConexion tipoConexion);
        /// <summary>
        /// Overloaded: this form searches by element kind, id and sucursal, and the form below
        /// searches by a codigoFacturacion string alone.
        /// </summary>
        CodigoFactura buscarCodigoFactura(TipoElemento elemento, long idElemento, long idSucursal, TipoConexion tipoConexion);
        int actualizarProgramacionFactura(ProgramacionFactura programacionFactura, TipoConexion tipoConexion);
        CodigoFactura buscarCodigoFactura(string codigoFacturacion, TipoConexion tipoConexion);
        Documento actualizarDatosGenericosContpaqi(Documento documento, TipoConexion tipoConexion);
        void actualizarMensajeDocumentoContpaqi(Documento documento, TipoConexion tipoConexion);
        ElementoFacturaDTO validarElementoExistenteTimbrado(long idElemento, TipoElemento tipoElemento, TipoConexion tipoConexion);
    }
}
