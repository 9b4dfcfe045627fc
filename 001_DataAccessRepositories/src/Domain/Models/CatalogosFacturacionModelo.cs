using Common.FacturacionCommon;
using Common.ValueObjects;
using System;
using System.Collections.Generic;
using System.Data;

namespace Domain.Models
{
    public class CatalogosFacturacionModelo
    {
        public TipoConexion tipoConexion { get; set; } = TipoConexion.LOCAL;

        public DataTable catalogoColoniasCodigoPostal(bool esCombo, string codigoPostal)
        {
            throw new NotImplementedException();
        }

        public DataTable catalogoExportacion(bool esCombo)
        {
            throw new NotImplementedException();
        }

        public DataTable catalogoFormaPago(bool esCombo)
        {
            throw new NotImplementedException();
        }

        public DataTable catalogoMetodoPago(bool esCombo)
        {
            throw new NotImplementedException();
        }

        public DataTable catalogoMoneda(bool esCombo)
        {
            throw new NotImplementedException();
        }

        public DataTable catalogoRegimenFiscal(bool esCombo)
        {
            throw new NotImplementedException();
        }

        public DataTable catalogoTipoComprobante(bool esCombo)
        {
            throw new NotImplementedException();
        }

        public List<CfdiUnidad> catalogoUnidad(bool esCombo)
        {
            throw new NotImplementedException();
        }

        public DataTable catalogoUsoCfdi(bool esCombo)
        {
            throw new NotImplementedException();
        }

        public CfdiCodigoPostal codigoPostalPorId(long idCodigoPostal)
        {
            throw new NotImplementedException();
        }

        public CfdiEmisor emisorCfdi(long idSucursal)
        {
            throw new NotImplementedException();
        }

        public void guardaMigradoDescargado(CfdiCodigoPostal cfdiCodigoPostal, TipoMovimiento tipoMovimiento)
        {
            throw new NotImplementedException();
        }
    }
}
