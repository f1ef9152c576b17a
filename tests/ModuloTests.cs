/*
 * Checks the module's fixed declaration without the shared Entorno fixture, so no database or
 * session is created: its identifiers, its four sections with their order and form classes, its
 * six report views (each with result fields), and the manual file name it picks for the current
 * thread culture.
 */
using System.Globalization;
using System.Linq;
using System.Threading;
using Xunit;

namespace Modulo_GestionTrabajadores.Tests
{
    public class ModuloTests
    {
        [Fact]
        public void ElModuloDeclaraSusDatosYSusApartados()
        {
            var modulo = new Modulo_GestionTrabajadores();
            Assert.Equal(1000, modulo.ID);
            Assert.Equal(1, modulo.IDSeccion);
            Assert.Equal(1, modulo.Posicion);
            Assert.True(modulo.RequiereLicencia);

            var apartados = modulo.Apartados.ToList();
            Assert.Equal(new[] { 1001, 1002, 1003, 1004 }, apartados.Select(a => a.ID));
            Assert.Equal(new[] { 1, 2, 3, 4 }, apartados.Select(a => a.Posicion));
            Assert.Equal(new[] { typeof(FGrupoTrabajadores), typeof(FEntidad_Trabajadores), typeof(FConfigTiposTrabajador), typeof(FConfiguracion) },
                apartados.Select(a => a.ClaseFormulario));

            var vistas = modulo.VistasInforme.ToList();
            Assert.Equal(new[] { 1002, 1003, 1004, 1005, 1006, 1007 }, vistas.Select(v => v.ID));
            Assert.All(vistas, v => Assert.NotEmpty(v.ConfigBuscador.CamposResultado));

            // The thread culture is saved and restored in finally, so a failed assertion does not
            // leave fr-FR, en-GB or es-ES on the thread for whatever runs after this test.
            var cultura = Thread.CurrentThread.CurrentCulture;
            try
            {
                Thread.CurrentThread.CurrentCulture = new CultureInfo("fr-FR");
                Assert.Equal("Chapitre.Gestion.Salariés.pdf", modulo.NombreFicheroManual);
                Thread.CurrentThread.CurrentCulture = new CultureInfo("en-GB");
                Assert.Equal("Chapter.Staff.Management.pdf", modulo.NombreFicheroManual);
                Thread.CurrentThread.CurrentCulture = new CultureInfo("es-ES");
                Assert.Equal("Capitulo.Gestion.de.Trabajadores.pdf", modulo.NombreFicheroManual);
            }
            finally { Thread.CurrentThread.CurrentCulture = cultura; }
        }
    }
}
