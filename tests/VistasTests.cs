/*
 * Runs the module's report views 1002 to 1007 against a small data set that the constructor
 * inserts, and checks which rows and columns each view returns for given search values. The
 * view-level tests use the Buscar helper, which fills search fields by name and collects one
 * column from the result table. Other tests open windows through E, drive their controls, and read
 * the resulting grids, selections and messages. The audit and selection tests also write rows
 * through an entity window or a search dialog answered by E.Responder.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using BD;
using PGNucleo;
using PGNucleo.Clases.Areas.PGBuscador;
using Xunit;

namespace Modulo_GestionTrabajadores.Tests
{
    /// <summary>Job 8: las seis vistas del módulo ejecutadas sobre una base rellenada aquí, y la ventana de búsqueda.</summary>
    public class VistasTests : Pruebas
    {
        public VistasTests(Entorno entorno) : base(entorno)
        {
            using (var dc = new BDDataContext())
            {
                // Seeding is skipped when a person named Ana already exists, so constructing this
                // class again on the same database does not insert duplicate IDs.
                if (dc.PAC_Personas.Any(p => p.Nombre == "Ana"))
                    return;
                // Parents go in before children: profiles, then groups, job posts, people, users,
                // workers, profile links and the custom Talla field, with its value for worker 2
                // only.
                foreach (string sql in new[]
                {
                    "INSERT INTO PGT_Perfil (ID, Nombre) VALUES (10, 'Cocina'), (11, 'Limpieza')",
                    "INSERT INTO TRA_GrupoTrabajador (ID, Nombre, Descripcion, IDPerfil, EsSupervisorLocal) VALUES (10, 'Cocina', 'Personal de cocina', 10, 1), (11, 'Limpieza', 'Personal de limpieza', 11, 0)",
                    "INSERT INTO TRA_PuestoTrabajo (ID, Nombre, IDGrupoTrabajador) VALUES (20, 'Cocinero', 10), (21, 'Limpiador', 11)",
                    "INSERT INTO PAC_Persona (ID, Nombre, Apellido1, Documento, IDTipoDocumento, PIN) VALUES (2, 'Ana', 'García', '111A', 1, '1111'), (3, 'Blas', 'Pérez', '222B', 1, '2222'), (4, 'Carmen', 'Ruiz', '333C', 2, '3333')",
                    "INSERT INTO PGT_Usuario (ID, Login, Nombre) VALUES (2, 'agarcia', 'Ana García'), (3, 'bperez', 'Blas Pérez'), (4, 'cruiz', 'Carmen Ruiz')",
                    "INSERT INTO TRA_Trabajador (IDPersona, IDUsuario) VALUES (2, 2), (3, 3), (4, 4)",
                    "INSERT INTO PGT_Usuario_Perfil (IDUsuario, IDPerfil) VALUES (2, 10), (3, 11)",
                    "INSERT INTO PAC_InfoPersonalizada_Campo (ID, Tabla, Nombre) VALUES (1, 'TRA_Trabajador', 'Talla')",
                    "INSERT INTO PAC_InfoPersonalizada_Valor (IDCampo, IDElemento, Valor) VALUES (1, 2, 'M')",
                })
                    dc.ExecuteCommand(sql);
                // Dates go in as {n} parameters rather than literals. Ana is active from
                // 2020-01-01 with no end, Blas from 2020-01-01 to 2021-06-30, and Carmen from
                // 2021-01-01.
                dc.ExecuteCommand("INSERT INTO TRA_ContratoTrabajador (IDTrabajador, IDPuestoTrabajo, FechaAlta, FechaBaja) VALUES (2, 20, {0}, NULL), (3, 21, {0}, {1}), (4, 20, {2}, NULL)",
                    new DateTime(2020, 1, 1), new DateTime(2021, 6, 30), new DateTime(2021, 1, 1));
                // A seeded audit entry of type 2 by user 3, whose entity text the view-1005 tests
                // filter on.
                dc.ExecuteCommand("INSERT INTO PGT_AccionAuditoriaEntidad (IDApartado, IDTipoAccionEntidad, Fecha, IDUsuario, Entidad) VALUES (1002, 2, {0}, 3, 'Blas Pérez')",
                    new DateTime(2022, 3, 1));
            }
        }

        /// <summary>
        /// Builds a new module and takes the one view with this ID; Single throws if there is no
        /// such view or more than one.
        /// </summary>
        static PGConfigBuscador Vista(int id)
        {
            return new Modulo_GestionTrabajadores().VistasInforme.Single(v => v.ID == id).ConfigBuscador;
        }

        /// <summary>Ejecuta la vista con esos valores en sus campos y da la columna pedida de cada fila.</summary>
        static string[] Buscar(int vista, string columna, params object[] camposYValores)
        {
            PGConfigBuscador b = Vista(vista);
            // Arguments alternate between field name and value; each name must match exactly one
            // search field.
            for (int i = 0; i < camposYValores.Length; i += 2)
                b.CamposBusqueda.Single(c => c.Campo == (string)camposYValores[i]).Valor = camposYValores[i + 1];
            // Convert.ToString turns a DBNull cell into an empty string.
            return b.Buscar().Rows.Cast<DataRow>().Select(r => Convert.ToString(r[columna])).ToArray();
        }

        [Fact]
        public void GruposContratosYTrabajadoresSeFiltranPorSusCampos()
        {
            Assert.Equal(new[] { "Cocina" }, Buscar(1002, "Nombre", "Nombre", "coc"));
            Assert.Equal(new[] { "Cocina" }, Buscar(1002, "Nombre", "EsSupervisorLocal", true));
            // Post IDs are passed as long; Ana and Carmen both hold post 20.
            Assert.Equal(new[] { "Ana García", "Carmen Ruiz" }, Buscar(1003, "NombreCompleto", "IDPuesto", 20L));
            // With a start date of 2020-06-01, Ana (hired 2020-01-01) drops out and Carmen
            // (2021-01-01) stays.
            Assert.Equal(new[] { "Carmen Ruiz" }, Buscar(1003, "NombreCompleto", "IDPuesto", 20L, "FechaAlta", new DateTime(2020, 6, 1)));
            Assert.Equal(new[] { "Blas Pérez" }, Buscar(1003, "NombreCompleto", "FechaBaja", new DateTime(2021, 6, 30)));
            Assert.Equal(new[] { "Blas Pérez" }, Buscar(1004, "NombreCompleto", "NombreCompleto", "Pérez"));
            // The partial login "bper" matches bperez, whose profile 11 belongs to the Limpieza
            // group.
            Assert.Equal(new[] { "Limpieza" }, Buscar(1004, "Grupos", "Usuario", "bper"));
            // PIN 1111 is Ana, whose Talla value is M.
            Assert.Equal(new[] { "M" }, Buscar(1004, "Talla", "PIN", "1111"));
            Assert.Contains("Talla", XElement.Parse(Vista(1004).Serializar()).Descendants("Campo").Select(c => c.Value));
        }

        [Fact]
        public void LaAuditoriaDeLaVentanaDeEntidadSeFiltraEnLaVista1005()
        {
            // Record 1001 is opened as an entity window, so saving and deleting go through its
            // audit path.
            var v = (PGVentanaEntidad)E.AbrirApartado(1001);
            Entorno.Buscar<GestorClase>(v, "_GCGrupoTrab")["Nombre"].Valor = "Auditoría";
            // The first save records a creation and the second a modification; the deletion below
            // adds a third entry.
            Assert.True(v.Guardar());
            Assert.True(v.Guardar());
            v.Eliminar();
            v.Close();
            // The three entries come back in the order they were made.
            Assert.Equal(new[] { "Alta", "Modificación", "Baja" }, Buscar(1005, "Accion", "Objeto", "Auditoría"));
            Assert.Equal(new[] { "Grupos de trabajadores" }, Buscar(1005, "Apartado", "IDTipoAccionEntidad", 3L));
            // Type 2 returns the seeded entry and the modification made by this test, in that
            // order.
            Assert.Equal(new[] { "Blas Pérez", "Administrador" }, Buscar(1005, "Usuario", "IDTipoAccionEntidad", 2L));
            Assert.Equal(new[] { "Blas Pérez" }, Buscar(1005, "Objeto", "Usuario", "Blas"));
        }

        [Fact]
        public void LaVistaDetalladaMuestraPersonaUsuarioYContratos()
        {
            // Picks Blas's row by login from the unfiltered view.
            DataRow r = Vista(1006).Buscar().Rows.Cast<DataRow>().Single(f => (string)f["Usuario"] == "bperez");
            Assert.Equal("222B", r["Documento"]);
            Assert.Equal("Limpiador", r["PuestoTrabajo"]);
            Assert.Equal("Blas Pérez", r["NombreUsuario"]);
            // Blas's contract has an end date, so FechaBaja is filled.
            Assert.NotEqual(DBNull.Value, r["FechaBaja"]);
            Assert.Equal(new[] { "Carmen Ruiz" }, Buscar(1006, "NombreCompleto", "Usuario", "cru"));
        }

        [Fact]
        public void LosActivosEnUnaFechaDejanFueraLosContratosAcabados()
        {
            PGConfigBuscador b = Vista(1007);
            // On 2022-01-01, Blas's contract (ended 2021-06-30) is excluded, leaving Ana and
            // Carmen.
            b.CamposBusqueda.Single(c => c.Campo == "@Fecha").Valor = new DateTime(2022, 1, 1);
            DataRow[] filas = b.Buscar().Rows.Cast<DataRow>().ToArray();
            Assert.Equal(new[] { "Ana García", "Carmen Ruiz" }, filas.Select(f => (string)f["Trabajador"]));
            // Carmen has no Talla value, so her cell is DBNull rather than empty.
            Assert.Equal(new object[] { "M", DBNull.Value }, filas.Select(f => f["Talla"]));
            // On 2020-06-01, Carmen is not hired yet and Blas is still active.
            Assert.Equal(new[] { "Ana García", "Blas Pérez" }, Buscar(1007, "Trabajador", "@Fecha", new DateTime(2020, 6, 1)));
            Assert.Equal(new[] { "Ana García" }, Buscar(1007, "Trabajador", "@Fecha", new DateTime(2020, 6, 1), "IDPuestoTrabajo", 20L));

            // Without @Fecha the view refuses to run and throws.
            b.CamposBusqueda.Single(c => c.Campo == "@Fecha").Valor = null;
            Assert.Throws<InvalidOperationException>(() => b.Buscar());
        }

        [Fact]
        public void LaVista1007SeMuestraEnUnaVentana()
        {
            E.MostrarVista(1007);
            // The newest open search form is the one MostrarVista just opened.
            PGFBuscador f = Application.OpenForms.OfType<PGFBuscador>().Last();
            try
            {
                Assert.Equal(new[] { "Ana García", "Carmen Ruiz" }, f.Resultados.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["Trabajador"].Value));
                Assert.True(f.Resultados.Columns["Talla"].Visible);
                Assert.False(f.Resultados.Columns["IDTrabajador"].Visible);
                // Ana y Carmen tienen el mismo puesto: cada fila se identifica por su trabajador.
                foreach (DataGridViewRow r in f.Resultados.Rows)
                    r.Selected = true;
                // Elegidos returns worker IDs 2 and 4, not the shared post.
                Assert.Equal(new[] { 2, 4 }, f.Elegidos());
                ((DateTimePicker)f.Controls.Find("@Fecha", true).Single()).Checked = false;
                // Searching with the date unchecked leaves exactly one message and no exception.
                f.BotonBuscar.PerformClick();
                Assert.Single(E.Mensajes);
            }
            finally { f.Close(); }
        }

        [Fact]
        public void AñadirTrabajadorAlGrupoLoEligeEnLaVentanaDeBusqueda()
        {
            // Any dialog except the search form is accepted with OK. The search form is filtered
            // to "Carmen", searched, and fully selected before returning OK.
            E.Responder = f =>
            {
                var b = f as PGFBuscador;
                if (b == null)
                    return DialogResult.OK;
                b.Controls.Find("NombreCompleto", true).Single().Text = "Carmen";
                b.BotonBuscar.PerformClick();
                foreach (DataGridViewRow r in b.Resultados.Rows)
                    r.Selected = true;
                return DialogResult.OK;
            };
            // Opens group 10 (Cocina) in the window for record 1001.
            PGVentana v = E.AbrirApartado(1001, 10);
            try
            {
                Assert.Empty(E.Mensajes.Select(m => m.Mensaje));
                var rejilla = (DataGridView)v.Controls.Find("_DGVTrabajadores", true).Single();
                int antes = rejilla.Rows.Count;
                // Pressing New opens the search dialog, which the responder above answers.
                Entorno.Pulsar(v, "_PanelTrabajadores", "BotonNuevo");
                Assert.Equal(antes + 1, rejilla.Rows.Count);
                // The added row carries the worker for person 4, Carmen.
                Assert.Equal(4, ((TRA_Trabajador)rejilla.Rows[antes].Tag).IDPersona);
            }
            finally { v.Close(); }
        }
    }
}
