/*
 * Loads the Presentation assembly and checks that its embedded resources read back: the 20 Bitmap
 * properties of Properties.Resources each return a value, and every form resource file holds only
 * images and has at least one entry that resolves by name.
 */
using System.Collections;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Resources;
using Xunit;

namespace Pruebas
{
    public class RecursosTests
    {
        [Fact]
        public void losRecursosDeLasFormasYDePropertiesSeLeen()
        {
            Assembly ensamblado = Assembly.Load("Presentation");

            PropertyInfo[] imagenes = ensamblado.GetType("Presentation.Properties.Resources", true)
                .GetProperties(BindingFlags.Static | BindingFlags.NonPublic)
                .Where(p => p.PropertyType.FullName == "System.Drawing.Bitmap").ToArray();
            Assert.Equal(20, imagenes.Length);
            foreach (PropertyInfo imagen in imagenes)
                Assert.True(imagen.GetValue(null) != null, imagen.Name);

            string[] formas = ensamblado.GetManifestResourceNames()
                .Where(n => n.StartsWith("Presentation.Formularios.frm")).ToArray();
            // At least 37 form resource files are expected; the failure message shows the actual
            // count.
            Assert.True(formas.Length >= 37, formas.Length.ToString());
            foreach (string forma in formas)
            {
                // Manifest names end in .resources, which a ResourceManager base name must not
                // include.
                ResourceManager recursos = new ResourceManager(forma.Substring(0, forma.Length - ".resources".Length), ensamblado);
                // Reads the neutral set only: true loads it if needed, false skips parent
                // cultures.
                ResourceSet conjunto = recursos.GetResourceSet(CultureInfo.InvariantCulture, true, false);
                string primero = null;
                foreach (DictionaryEntry entrada in conjunto)
                {
                    string nombre = (string)entrada.Key;
                    // Only the form's own icon may be an Icon; every other entry must be a Bitmap.
                    string tipo = nombre == "$this.Icon" ? "System.Drawing.Icon" : "System.Drawing.Bitmap";
                    Assert.True(entrada.Value != null && entrada.Value.GetType().FullName == tipo, forma + ": " + nombre);
                    primero = primero ?? nombre;
                }
                Assert.True(primero != null, forma);
                Assert.NotNull(recursos.GetObject(primero));
            }
        }
    }
}
