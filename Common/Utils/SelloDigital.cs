using System;
using System.IO;
using System.Text;
using Org.BouncyCastle.Crypto;
using Org.BouncyCastle.Security;
using Org.BouncyCastle.X509;

namespace Common.Utils
{
    /// <summary>
    /// Reads the CSD certificate (.cer, DER) and seals the cadena original with the CSD key
    /// (.key, PKCS#8 encrypted with the private key password) as SHA256withRSA in base 64.
    /// </summary>
    public class SelloDigital
    {
        /// <summary>Certificate in base 64, validity start and end, and the SAT certificate number.</summary>
        public static void leerCER(string rutaCer, out string certificado64, out string inicio, out string fin, out string noCertificado)
        {
            byte[] bytes = File.ReadAllBytes(rutaCer);
            X509Certificate certificado = new X509CertificateParser().ReadCertificate(bytes);
            certificado64 = Convert.ToBase64String(bytes);
            inicio = certificado.NotBefore.ToString("yyyy-MM-ddTHH:mm:ss");
            fin = certificado.NotAfter.ToString("yyyy-MM-ddTHH:mm:ss");
            // The SAT serial number holds the ASCII digits of the certificate number.
            noCertificado = Encoding.ASCII.GetString(certificado.SerialNumber.ToByteArrayUnsigned());
        }

        public string Certificado(string rutaCer)
        {
            return Convert.ToBase64String(File.ReadAllBytes(rutaCer));
        }

        /// <summary>The seal, or null when the key cannot be read with that password.</summary>
        public string Sellar(string cadenaOriginal, string rutaKey, string clavePrivada)
        {
            try
            {
                AsymmetricKeyParameter llave = PrivateKeyFactory.DecryptKey((clavePrivada ?? "").ToCharArray(), File.ReadAllBytes(rutaKey));
                ISigner firma = SignerUtilities.GetSigner("SHA256withRSA");
                firma.Init(true, llave);
                byte[] cadena = Encoding.UTF8.GetBytes(cadenaOriginal);
                firma.BlockUpdate(cadena, 0, cadena.Length);
                return Convert.ToBase64String(firma.GenerateSignature());
            }
            catch (Exception)
            {
                return null;
            }
        }
    }
}
