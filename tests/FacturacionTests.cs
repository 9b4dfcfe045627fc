/*
 * Drives the invoicing forms end to end through their private controls and checks the database
 * rows and files they leave. A Servidor named "timbrado" serves the stamping url and one named
 * "correo" receives the mail. The constructor gives Preparar the tables involved, creates a fresh
 * temporary folder and fills the login cache with branch 1 and the three CFDI permissions. Each
 * test inserts its fixtures and writes the emitter row pointing at that folder. It then opens the
 * modal form inside alMostrarse so timers can press its buttons and close it, and it asserts only
 * after the modal call returns.
 */
using Common.Cache;
using Common.Entities;
using Org.BouncyCastle.Asn1.X509;
using Org.BouncyCastle.Crypto;
using Org.BouncyCastle.Crypto.Generators;
using Org.BouncyCastle.Crypto.Operators;
using Org.BouncyCastle.Math;
using Org.BouncyCastle.Security;
using Org.BouncyCastle.X509;
using Presentation.Formularios;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using Xunit;

namespace Pruebas
{
    /// <summary>
    /// frmFacturacion on a remission as the user invoices it: Generar seals with a CSD made here,
    /// stamps at the stand-in, writes UUID.xml and UUID.pdf; the documents dialog (Comprobantes) mails them.
    /// Timers drive the modal forms and close the message boxes. Needs a display (Xvfb).
    /// </summary>
    public class FacturacionTests
    {
        private const BindingFlags Instancia = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
        /// <summary>
        /// The trailing slash matters because the tests build file paths by plain concatenation, as
        /// in carpeta + uuid + ".xml", and the emitter's rutaComprobantes is this same string.
        /// </summary>
        private readonly string carpeta = Path.Combine(Path.GetTempPath(), "cfdi_" + Guid.NewGuid().ToString("N")) + "/";

        public FacturacionTests()
        {
            // xUnit builds a new instance for each test, so this setup and the new folder are
            // repeated before every test.
            BaseDatos.Preparar("cfdiemisor", "cfdifoliocomprobante", "cfdicomprobante", "cfdicomprobanteconcepto", "cfdicomprobanteimpuestotraslado", "cfdimensajes",
                "datosfiscales", "pais", "estado", "municipio", "ciudad", "producto", "productoremision", "configuracioncorreo", "contpaqidocumento");
            Directory.CreateDirectory(carpeta);
            UsuarioLoginCache.sucursalActual = new Sucursal { idSucursal = 1 };
            UsuarioLoginCache.username = "prueba";
            UsuarioLoginCache.permisos = new List<string> { "VEN_CFDI_GENERAR", "VEN_CFDI_VER_DOC", "VEN_CFDI_ENVI_DOC" };
        }

        private void emisor(string urlServicio)
        {
            // Emitter 1 for branch 1 with serie A. rutaComprobantes is carpeta, the certificate
            // and key paths are the files csd writes, and clavePrivada 'clave' is the password csd
            // encrypts the key with.
            BaseDatos.Ejecutar(BaseDatos.SUCURSAL, "insert into cfdiemisor (idEmisor,idSucursal,rfc,nombre,regimen,version,lugarExpedicionCp,serie,rutaComprobantes,rutaCsdCer,rutaCsdKey,clavePrivada,apiKey,urlServicio) " +
                "values (1,1,'EKU9003173C9','EMISOR','601','4.0','45000','A',@p0,@p1,@p2,'clave','clave',@p3)", carpeta, carpeta + "csd.cer", carpeta + "csd.key", urlServicio);
        }

        // A CSD as the SAT issues it: the certificate number as the ASCII digits of the serial, the key PKCS#8 encrypted with the password.
        private void csd()
        {
            RsaKeyPairGenerator generador = new RsaKeyPairGenerator();
            generador.Init(new KeyGenerationParameters(new SecureRandom(), 2048));
            AsymmetricCipherKeyPair llaves = generador.GenerateKeyPair();
            X509V3CertificateGenerator certificado = new X509V3CertificateGenerator();
            // The serial is the unsigned big-endian integer of those ASCII bytes, so reading the
            // serial back as bytes yields the same 20-character digit string.
            certificado.SetSerialNumber(new BigInteger(1, Encoding.ASCII.GetBytes("30001000000500003416")));
            certificado.SetIssuerDN(new X509Name("CN=EMISOR"));
            certificado.SetSubjectDN(new X509Name("CN=EMISOR"));
            certificado.SetNotBefore(DateTime.Today.AddDays(-1));
            certificado.SetNotAfter(DateTime.Today.AddYears(1));
            certificado.SetPublicKey(llaves.Public);
            File.WriteAllBytes(carpeta + "csd.cer", certificado.Generate(new Asn1SignatureFactory("SHA256WITHRSA", llaves.Private)).GetEncoded());
            // The private key is saved as encrypted PKCS#8 under 'clave', the same password the
            // emitter row stores.
            File.WriteAllBytes(carpeta + "csd.key", PrivateKeyFactory.EncryptKey("PBEwithSHA-1and3-keyTripleDES-CBC", "clave".ToCharArray(), new byte[8], 1000, llaves.Private));
        }

        // Runs accion on the form of type T while it shows; a second timer closes the message boxes meanwhile.
        private static IDisposable alMostrarse<T>(Action<T> accion) where T : Form
        {
            // Windows Forms timers tick on the UI message loop, and that loop keeps running while
            // a modal form is shown, so both handlers fire during the form's lifetime.
            Timer timer = new Timer { Interval = 200 }, mensajes = new Timer { Interval = 200 };
            // Message boxes are matched by their form type name; closing each one lets the form's
            // code continue past its alert.
            mensajes.Tick += (s, e) => Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm")?.Close();
            timer.Tick += (s, e) =>
            {
                // Only a visible instance counts, so nothing runs before the form is shown. The
                // action runs on every tick, so callers guard it with their own flag.
                T forma = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
                if (forma != null)
                    accion(forma);
            };
            timer.Start();
            mensajes.Start();
            // Disposing the returned Container disposes both timers, which stops them when the
            // caller's using block ends.
            System.ComponentModel.Container timers = new System.ComponentModel.Container();
            timers.Add(timer);
            timers.Add(mensajes);
            return timers;
        }

        private static T campo<T>(object forma, string nombre)
        {
            // Reads a public or private instance field by name. A misspelled name makes GetField
            // return null, and the call then throws.
            return (T)forma.GetType().GetField(nombre, Instancia).GetValue(forma);
        }

        /// <summary>
        /// One Generar leaves one stamped invoice with its XML and PDF, Generar hidden and Comprobantes and
        /// Enviar shown, though the PDF cannot be opened here (Process.Start of a document under Mono).
        /// </summary>
        [Fact]
        public void generarTimbraUnaVezYMuestraLosComprobantesAunqueElPdfNoSeAbra()
        {
            // Location catalog rows that the fiscal data row refers to by id: country 1, state 14,
            // municipality 39 and city 1.
            BaseDatos.Ejecutar(BaseDatos.SUCURSAL, "insert into pais values (1,'MEXICO'); insert into estado values (14,'JALISCO',1); insert into municipio values (39,'GUADALAJARA',14); insert into ciudad values (1,'GUADALAJARA',14)");
            BaseDatos.Ejecutar(BaseDatos.SUCURSAL, "insert into datosfiscales (idDatosFiscales,idCliente,nombreRazonSocial,rfc,idPais,idEstado,idMunicipio,idCiudad,codigoPostal,correo,regimenFiscal,usoCfdi) " +
                "values (1,4,'JUAN PEREZ','XAXX010101000',1,14,39,1,'45000','juan@example.com*#**#*','616','S01')");
            // Two products, CEM at rate 0.16 and TUB at rate 0, so the invoice carries two tax
            // rates.
            BaseDatos.Ejecutar(BaseDatos.SUCURSAL, "insert into producto (idProducto,codigoInterno,descripcion,codigoFiscal,idUnidad,objImpuesto,impuesto,tipoFactor,tasaCuota) values (3,'CEM','CEMENTO','30111601',1,'02','002','Tasa',0.16),(4,'TUB','TUBO','40142000',1,'02','002','Tasa',0)");
            // Remission 7 has one CEM with subtotal 100 plus iva 16 and two TUB at 50 with no iva.
            // These subtotals are the bases 100 and 50 checked at the end.
            BaseDatos.Ejecutar(BaseDatos.SUCURSAL, "insert into productoremision (idRemision,idProducto,cantidad,precio,importe,iva,subtotal,total) values (7,3,1,116,116,16,100,116),(7,4,2,25,50,0,50,50)");
            BaseDatos.Ejecutar(BaseDatos.SUCURSAL, "insert into cfdifoliocomprobante values (1,'A',0)");
            // Stays null until the first tick acts. Later ticks return at the guard, so Facturar
            // is pressed only once.
            bool[] estado = null;
            using (Servidor pac = new Servidor("timbrado"))
            {
                csd();
                emisor(pac.url);
                // Started from another folder: wkhtmltopdf still finds its bare file names in the program's folder.
                string directorio = Environment.CurrentDirectory;
                Environment.CurrentDirectory = Path.GetTempPath();
                using (alMostrarse<frmFacturacion>(forma =>
                {
                    if (estado != null)
                        return;
                    // The export key must be chosen before Facturar is pressed.
                    campo<ComboBox>(forma, "cboExportacion").SelectedValue = "01";
                    campo<Button>(forma, "btnFacturar").PerformClick();
                    // Read before Close, so the assertion sees the buttons and
                    // existeDocumentoFallido as Facturar left them.
                    estado = new[] { campo<Button>(forma, "btnFacturar").Visible, campo<Button>(forma, "btnComprobantes").Visible, campo<Button>(forma, "btnEnviar").Visible, campo<bool>(forma, "existeDocumentoFallido") };
                    forma.Close();
                }))
                {
                    // Returns only after the timer closes the form. Client 4 matches the idCliente
                    // of the fiscal data row.
                    new frmFacturacion().inicializar(new Remision { idRemision = 7, consecutivo = 7, cliente = new Cliente { idCliente = 4 } }, null);
                }
                Environment.CurrentDirectory = directorio;
            }

            // Facturar hidden, Comprobantes and Enviar shown, and no failed document flagged.
            Assert.Equal(new[] { false, true, true, false }, estado);
            // The stamped UUID names both output files in the emitter folder.
            string uuid = (string)BaseDatos.Valor(BaseDatos.SUCURSAL, "select UUID from cfdicomprobante where idRemision=7");
            // Exactly one comprobante row, so the single press stamped once.
            Assert.Equal(1L, Convert.ToInt64(BaseDatos.Valor(BaseDatos.SUCURSAL, "select count(*) from cfdicomprobante")));
            Assert.True(File.Exists(carpeta + uuid + ".xml") && File.Exists(carpeta + uuid + ".pdf"));
            // The document's taxes: one line for each rate the concepts carry.
            System.Xml.Linq.XNamespace cfdi = "http://www.sat.gob.mx/cfd/4";
            // Each Traslado's Base, TasaOCuota and Importe are joined by spaces: 100 × 0.16 = 16
            // for CEM and 50 × 0 = 0 for TUB, in that order.
            Assert.Equal(new[] { "100.0000 0.160000 16.0000", "50.0000 0.000000 0.0000" }, System.Xml.Linq.XDocument.Load(carpeta + uuid + ".xml").Root.Element(cfdi + "Impuestos").Descendants(cfdi + "Traslado")
                .Select(t => string.Join(" ", new[] { "Base", "TasaOCuota", "Importe" }.Select(a => (string)t.Attribute(a)))));
        }

        /// <summary>The documents dialog mails the XML and the PDF named by each chosen UUID, from the emitter's folder.</summary>
        [Fact]
        public void comprobantesEnviarMandaElXmlYElPdfDelUuid()
        {
            // The XML and PDF are written directly into the emitter folder, so this test needs no
            // stamping.
            string uuid = Guid.NewGuid().ToString().ToUpper();
            File.WriteAllText(carpeta + uuid + ".xml", "<cfdi/>");
            File.WriteAllText(carpeta + uuid + ".pdf", "%PDF-1.4");
            using (Servidor correo = new Servidor("correo"))
            {
                emisor("http://127.0.0.1:9");
                // Mail configuration '001' points at the port of the mail Servidor.
                BaseDatos.Ejecutar(BaseDatos.SUCURSAL, "insert into configuracioncorreo (codigo,servidor,puerto,correoRemitente,nombreRemitente) values ('001','127.0.0.1',@p0,'ventas@example.com','Ventas')", correo.puerto);
                bool enviado = false;
                using (alMostrarse<frmDocumentosRemision>(forma =>
                {
                    // The flag is set before the click, so a tick that arrives while Enviar runs
                    // does nothing.
                    if (enviado)
                        return;
                    enviado = true;
                    campo<Button>(forma, "btnEnviar").PerformClick();
                    forma.Close();
                }))
                {
                    new frmDocumentosRemision().inicializar(7, new List<string> { uuid }, "juan@example.com", null);
                }
                // Single also asserts that exactly one message file was captured.
                string mensaje = File.ReadAllText(Directory.GetFiles(correo.carpeta, "*.eml").Single());
                Assert.Contains("filename=" + uuid + ".xml", mensaje);
                Assert.Contains("filename=" + uuid + ".pdf", mensaje);
            }
        }
    }
}
