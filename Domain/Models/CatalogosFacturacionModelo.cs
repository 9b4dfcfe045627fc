/*
 * Serves billing catalogues, postal codes and the issuer for a branch through one
 * IRepositorioCatalogosFacturacion, always passing tipoConexion. Most catalogues go through a
 * single generic catalogo call that takes a table name and a key column, so each wrapper only
 * chooses those two strings. The columns of each returned DataTable are listed on its wrapper.
 * Downloaded postal codes are inserted or updated, and then their branch movement is registered on
 * the same connection.
 */
using Common.FacturacionCommon;
using Common.ValueObjects;
using DataAccess.Contracts;
using DataAccess.Repositories;
using System.Collections.Generic;
using System.Data;

namespace Domain.Models
{
    public class CatalogosFacturacionModelo
    {
        public TipoConexion tipoConexion { get; set; } = TipoConexion.LOCAL;

        /// <summary>
        /// Created with the instance and never replaced, since it is readonly and no constructor
        /// sets it.
        /// </summary>
        private readonly IRepositorioCatalogosFacturacion repositorioCatalogosFacturacion = new RepositorioCatalogosFacturacion();

        public DataTable catalogoColoniasCodigoPostal(bool esCombo, string codigoPostal)
        {
            return repositorioCatalogosFacturacion.catalogoColoniasCodigoPostal(esCombo, codigoPostal, tipoConexion);
        }

        /// <summary>claveExportacion, descripcion.</summary>
        public DataTable catalogoExportacion(bool esCombo)
        {
            // The first argument names the catalogue table and the second its key column; esCombo
            // passes through unchanged to the repository.
            return repositorioCatalogosFacturacion.catalogo("cfdiexportacion", "claveExportacion", esCombo, tipoConexion);
        }

        /// <summary>formaPago, descripcion.</summary>
        public DataTable catalogoFormaPago(bool esCombo)
        {
            // Same generic call as the other catalogue wrappers; only the table and key strings
            // differ.
            return repositorioCatalogosFacturacion.catalogo("cfdiformapago", "formaPago", esCombo, tipoConexion);
        }

        /// <summary>metodoPago, descripcion, descripcionCorta.</summary>
        public DataTable catalogoMetodoPago(bool esCombo)
        {
            return repositorioCatalogosFacturacion.catalogo("cfdimetodopago", "metodoPago", esCombo, tipoConexion);
        }

        /// <summary>moneda, descripcion, tipoCambioMXN.</summary>
        public DataTable catalogoMoneda(bool esCombo)
        {
            return repositorioCatalogosFacturacion.catalogo("cfdimoneda", "moneda", esCombo, tipoConexion);
        }

        /// <summary>regimenFiscal, descripcion.</summary>
        public DataTable catalogoRegimenFiscal(bool esCombo)
        {
            return repositorioCatalogosFacturacion.catalogo("cfdiregimenfiscal", "regimenFiscal", esCombo, tipoConexion);
        }

        /// <summary>tipoDeComprobante, descripcion.</summary>
        public DataTable catalogoTipoComprobante(bool esCombo)
        {
            return repositorioCatalogosFacturacion.catalogo("cfditipocomprobante", "tipoDeComprobante", esCombo, tipoConexion);
        }

        /// <summary>
        /// Unlike the DataTable catalogues, units come back as typed CfdiUnidad objects from their
        /// own repository method.
        /// </summary>
        public List<CfdiUnidad> catalogoUnidad(bool esCombo)
        {
            return repositorioCatalogosFacturacion.catalogoUnidad(esCombo, tipoConexion);
        }

        /// <summary>usoCfdi, descripcion.</summary>
        public DataTable catalogoUsoCfdi(bool esCombo)
        {
            return repositorioCatalogosFacturacion.catalogo("cfdiusocfdi", "usoCfdi", esCombo, tipoConexion);
        }

        public CfdiCodigoPostal codigoPostalPorId(long idCodigoPostal)
        {
            return repositorioCatalogosFacturacion.codigoPostalPorId(idCodigoPostal, tipoConexion);
        }

        public CfdiEmisor emisorCfdi(long idSucursal)
        {
            return repositorioCatalogosFacturacion.emisorCfdi(idSucursal, tipoConexion);
        }

        public void guardaMigradoDescargado(CfdiCodigoPostal cfdiCodigoPostal, TipoMovimiento tipoMovimiento)
        {
            // A tipoMovimiento that is neither INSERTAR nor ACTUALIZACION skips the postal code
            // write, but the movement below is still registered.
            if (tipoMovimiento == TipoMovimiento.INSERTAR)
                repositorioCatalogosFacturacion.guardarCodigoPostal(cfdiCodigoPostal, tipoConexion);
            else if (tipoMovimiento == TipoMovimiento.ACTUALIZACION)
                repositorioCatalogosFacturacion.actualizarCodigoPostal(cfdiCodigoPostal, tipoConexion);
            // Registered after the write, using the movement the postal code carries and the same
            // connection.
            new MovimientoSucursalModelo { tipoConexion = tipoConexion }.registrar(cfdiCodigoPostal.movimientoSucursal);
        }
    }
}
