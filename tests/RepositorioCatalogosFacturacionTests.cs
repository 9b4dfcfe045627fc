/*
 * Checks the billing catalog model against the test database. It covers the SAT catalogs and the
 * columns their combos bind to, neighborhoods looked up by postal code, and the CFDI issuer of
 * each branch. The constructor runs BaseDatos.Preparar on the two tables the tests insert into.
 * The migration case reads back through a second model whose connection type is INTERNET.
 */
using Common.FacturacionCommon;
using Common.ValueObjects;
using Domain.Models;
using System.Data;
using System.Linq;
using Xunit;

namespace Pruebas
{
    public class RepositorioCatalogosFacturacionTests
    {
        /// <summary>
        /// xUnit builds a new instance of the test class for each Fact, so every test gets a fresh
        /// model and a fresh run of the constructor.
        /// </summary>
        private readonly CatalogosFacturacionModelo modelo = new CatalogosFacturacionModelo();

        public RepositorioCatalogosFacturacionTests()
        {
            BaseDatos.Preparar("cfdicodigopostal", "cfdiemisor");
        }

        [Fact]
        public void losCatalogosSatDanLasColumnasDeSusCombosYEnComboEmpiezanConLaSeleccion()
        {
            Assert.Equal("I", modelo.catalogoTipoComprobante(false).Select("tipoDeComprobante = 'I'")[0]["tipoDeComprobante"]);
            // With false there is no placeholder, so index 1 is the second real payment method.
            Assert.Equal("PUE", modelo.catalogoMetodoPago(false).Rows[1]["metodoPago"]);
            Assert.True(modelo.catalogoFormaPago(false).Columns.Contains("descripcion"));
            Assert.True(modelo.catalogoMoneda(false).Columns.Contains("moneda"));
            Assert.True(modelo.catalogoUsoCfdi(false).Columns.Contains("usoCfdi"));
            // With true, row 0 is the selection placeholder, so real regimes start at index 1.
            DataTable regimenes = modelo.catalogoRegimenFiscal(true);
            Assert.Equal(new object[] { "00", "SELECCIONE..." }, new[] { regimenes.Rows[0]["regimenFiscal"], regimenes.Rows[0]["descripcion"] });
            // The true flag shifts the export keys the same way, putting "01" at index 1 behind
            // the placeholder.
            Assert.Equal("01", modelo.catalogoExportacion(true).Rows[1]["claveExportacion"]);
            // The unit catalog is a typed list rather than a DataTable, and its placeholder
            // carries idUnidad -1.
            Assert.Equal(-1, modelo.catalogoUnidad(true)[0].idUnidad);
            // Single throws on zero or on several matches, so unit 1 must appear exactly once.
            Assert.Equal("PIEZA", modelo.catalogoUnidad(false).Single(u => u.idUnidad == 1).unidad);
        }

        [Fact]
        public void lasColoniasSeBuscanPorCodigoPostalYSeMigranPorId()
        {
            // Two neighborhoods share 44100 and one uses 44200, so the lookup has to filter by
            // code and leave OTRA out.
            BaseDatos.Ejecutar(BaseDatos.SUCURSAL, "insert into cfdicodigopostal (idCodigoPostal, codigoPostal, descripcion) values (1,'44100','CENTRO'),(2,'44100','AMERICANA'),(3,'44200','OTRA')");
            DataTable colonias = modelo.catalogoColoniasCodigoPostal(true, "44100");
            // The placeholder comes first, then the descriptions in alphabetical order. AMERICANA
            // precedes CENTRO even though CENTRO has the lower id.
            Assert.Equal(new object[] { "SELECCIONE...", "AMERICANA", "CENTRO" }, colonias.Rows.Cast<DataRow>().Select(r => r["descripcion"]));

            CfdiCodigoPostal centro = modelo.codigoPostalPorId(1);
            // An id with no row gives null, not an exception.
            Assert.Null(modelo.codigoPostalPorId(9));
            CatalogosFacturacionModelo central = new CatalogosFacturacionModelo { tipoConexion = TipoConexion.INTERNET };
            // The fetched entity is replayed first as an insert and then, after its description
            // changes, as an update. Reading it back through the same model must show the new
            // text.
            central.guardaMigradoDescargado(centro, TipoMovimiento.INSERTAR);
            centro.descripcion = "CENTRO HISTORICO";
            central.guardaMigradoDescargado(centro, TipoMovimiento.ACTUALIZACION);
            Assert.Equal("CENTRO HISTORICO", central.codigoPostalPorId(1).descripcion);
        }

        [Fact]
        public void elEmisorEsElDeLaSucursal()
        {
            // Branch 2 is inserted first, so returning the first row would fail; the lookup must
            // match idSucursal.
            BaseDatos.Ejecutar(BaseDatos.SUCURSAL, "insert into cfdiemisor (idSucursal, rfc, lugarExpedicionCp, serie) values (2,'OTRO','00000','B'),(1,'AAA010101AAA','44100','A')");
            CfdiEmisor emisor = modelo.emisorCfdi(1);
            Assert.Equal(new object[] { "AAA010101AAA", "44100", "A" }, new object[] { emisor.rfc, emisor.lugarExpedicionCp, emisor.serie });
            // A branch with no issuer row gives null.
            Assert.Null(modelo.emisorCfdi(3));
        }
    }
}
