/*
 * Declares lookups over invoicing catalogs: generic tables, colonias by código postal and units.
 * It also reads and writes CfdiCodigoPostal and reads the CfdiEmisor for a sucursal. None of its
 * members has a default TipoConexion.
 */
using Common.FacturacionCommon;
using Common.ValueObjects;
using System.Collections.Generic;
using System.Data;

namespace DataAccess.Contracts
{
    public interface IRepositorioCatalogosFacturacion
    {
        /// <summary>
        /// The table name is passed as a string and the result is an untyped DataTable, so column
        /// names must match what the caller reads; catalogoUnidad is the only catalog returned as a
        /// typed list.
        /// </summary>
        DataTable catalogo(string tabla, string valor, bool esCombo, TipoConexion tipoConexion);
        DataTable catalogoColoniasCodigoPostal(bool esCombo, string codigoPostal, TipoConexion tipoConexion);
        List<CfdiUnidad> catalogoUnidad(bool esCombo, TipoConexion tipoConexion);
        CfdiCodigoPostal codigoPostalPorId(long idCodigoPostal, TipoConexion tipoConexion);
        CfdiEmisor emisorCfdi(long idSucursal, TipoConexion tipoConexion);
        long guardarCodigoPostal(CfdiCodigoPostal cfdiCodigoPostal, TipoConexion tipoConexion);
        long actualizarCodigoPostal(CfdiCodigoPostal cfdiCodigoPostal, TipoConexion tipoConexion);
    }
}
