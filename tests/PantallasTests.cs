/*
 * Drives the group window (section 1001) and the worker window (section 1002) through the
 * container as a user would. Tests fill the GestorClase fields and text boxes, click toolbar and
 * panel buttons, and answer the modal dialogs by setting Entorno.Responder before the click that
 * opens them. Results are checked by reading the database with raw SQL, by capturing the "Evento"
 * lines written to standard output, or by the PGMessageBox texts gathered in Entorno.Mensajes.
 * Each test starts from the administrator session set up by Pruebas, and several first build data
 * with NuevoTrabajador and NuevoGrupo.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BD;
using PAComun.Controles;
using PGNucleo;
using Xunit;
using static Modulo_GestionTrabajadores.Tests.Entorno;

namespace Modulo_GestionTrabajadores.Tests
{
    /// <summary>Issue 10: las pantallas 1001 (grupos) y 1002 (trabajadores) como las abre el contenedor y las usa una persona.</summary>
    public class PantallasTests : Pruebas
    {
        /// <summary>
        /// The control names of the three permission grids in the group window, as passed to
        /// Buscar, which searches all nested controls.
        /// </summary>
        const string Apl = "_DGVPermisosAplicacion", Inf = "_DGVPermisosInforme", Esp = "_DGVPermisosEspeciales";

        public PantallasTests(Entorno entorno) : base(entorno) { }

        /// <summary>
        /// AbrirApartado returns a PGVentana; the cast exposes Entidad, Guardar and Categorias, and
        /// throws if the section opens some other kind of window.
        /// </summary>
        PGVentanaEntidad Abrir(int apartado, int? id = null) => (PGVentanaEntidad)E.AbrirApartado(apartado, id);
        /// <summary>
        /// The toolbar item is found by its visible text; First throws if no item has that text.
        /// </summary>
        static void Barra(PGVentana v, string boton) => v.BarraHerramientas.Items.Cast<ToolStripItem>().First(i => i.Text == boton).PerformClick();
        /// <summary>
        /// Returns the index of the first row whose third cell, trimmed, equals the text, so
        /// surrounding spaces in the cell do not matter; First throws when no row matches.
        /// </summary>
        static int Fila(DataGridView g, string texto) => g.Rows.Cast<DataGridViewRow>().First(r => Convert.ToString(r.Cells[2].Value).Trim() == texto).Index;

        /// <summary>Un trabajador con documento, que la ventana 1002 puede guardar.</summary>
        static int NuevoTrabajador(string nombre) => Entorno.NuevoTrabajador(nombre, "Pantallas", documento: nombre);

        [Fact]
        public void Job2_UnGrupoNuevoGuardaSusPermisosYLosMuestraAlReabrirlo()
        {
            var v = Abrir(1001);
            // Columns[name] gives null for a name that is not a column, so the empty name the
            // tests pass for the report and special grids falls back to column 3.
            Func<string, string, string, object> celda = (rejilla, fila, columna) =>
            {
                var g = Buscar<DataGridView>(v, rejilla);
                return g[g.Columns[columna]?.Index ?? 3, Fila(g, fila)].Value;
            };
            // Clic del ratón en la celda: pulsar, clic y soltar.
            Action<int, string, string, string> clic = (categoria, rejilla, fila, columna) =>
            {
                // The category is selected first so its grid is displayed; GetCellDisplayRectangle
                // returns an empty rectangle for a cell that is not shown, and the click would
                // then land at 0,0.
                v.CategoriaSeleccionada = v.Categorias[categoria];
                var g = Buscar<DataGridView>(v, rejilla);
                System.Drawing.Rectangle r = g.GetCellDisplayRectangle(g.Columns[columna]?.Index ?? 3, Fila(g, fila), false);
                // The click point is the centre of the cell: a rectangle at X 100 and width 60
                // gives X 130.
                var e = new MouseEventArgs(MouseButtons.Left, 1, r.X + r.Width / 2, r.Y + r.Height / 2, 0);
                // The protected handlers are invoked in the order of a real mouse click, so the
                // grid reacts as it would to the user rather than to a value written directly into
                // the cell.
                foreach (string m in new[] { "OnMouseDown", "OnMouseClick", "OnMouseUp" })
                    typeof(DataGridView).GetMethod(m, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(g, new object[] { e });
            };
            // Category 5 starts hidden in a new group window.
            Assert.False(v.Categorias[5].Visible);
            var gc = Buscar<GestorClase>(v, "_GCGrupoTrab");
            gc["Nombre"].Valor = "Cocina";
            gc["Descripcion"].Valor = "Personal de cocina";
            // Checking Consultar on the Trabajadores row alone leaves the Gestión de trabajadores
            // row Indeterminate, since Grupos de trabajadores stays unchecked.
            clic(1, Apl, "Trabajadores", "Consultar");
            Assert.Equal(CheckState.Indeterminate, celda(Apl, "Gestión de trabajadores", "Consultar"));
            clic(1, Apl, "Gestión de trabajadores", "Modificar");
            clic(2, Inf, "Vista de contratos", "");
            clic(6, Esp, "Cambiar contraseñas", "");
            // Guardar returns true once saved; the name is then read through the profile row the
            // group points to by IDPerfil.
            Assert.True(v.Guardar());
            int id = v.Entidad.ID.Value;
            v.Close();
            Assert.Equal("Cocina", Leer<string>("SELECT p.Nombre FROM PGT_Perfil p JOIN TRA_GrupoTrabajador g ON g.IDPerfil = p.ID WHERE g.ID = {0}", id).Single());

            // Reopening by ID loads from the database, so the nine expected values prove that the
            // save kept them, including the Indeterminate state of Gestión de trabajadores /
            // Consultar.
            v = Abrir(1001, id);
            gc = Buscar<GestorClase>(v, "_GCGrupoTrab");
            Assert.Equal(new object[] { "Cocina", "Personal de cocina", CheckState.Indeterminate, CheckState.Checked, CheckState.Checked, CheckState.Unchecked,
                CheckState.Checked, CheckState.Unchecked, CheckState.Checked }, new[] { gc["Nombre"].Valor, gc["Descripcion"].Valor,
                celda(Apl, "Gestión de trabajadores", "Consultar"), celda(Apl, "Gestión de trabajadores", "Modificar"), celda(Apl, "Trabajadores", "Consultar"),
                celda(Apl, "Grupos de trabajadores", "Consultar"), celda(Inf, "Vista de contratos", ""), celda(Inf, "Vista de trabajadores", ""), celda(Esp, "Cambiar contraseñas", "") });
            v.Close();
        }

        [Fact]
        public void LosPuestosSeRenombranYNoRepitenNombre()
        {
            var v = Abrir(1001);
            Buscar<GestorClase>(v, "_GCGrupoTrab")["Nombre"].Valor = "Lavandería";
            foreach (string puesto in new[] { "Plancha", "Secado" })
            {
                // Each Nuevo click opens the position dialog, which this responder fills with the
                // name of the current iteration before accepting.
                E.Responder = f => Aceptar(f, ("Nombre", puesto));
                Pulsar(v, "_PGControlPanelGestion", "BotonNuevo");
            }
            var rejilla = Buscar<DataGridView>(v, "_DGVPuestos");
            // Row 0 is edited to Lavado; the final names Lavado and Secado show that this row held
            // Plancha.
            rejilla.CurrentCell = rejilla[0, 0];
            E.Responder = f => Aceptar(f, ("Nombre", "Lavado"));
            Pulsar(v, "_PGControlPanelGestion", "BotonEditar");
            // A new position named like an existing one is not accepted: Aceptar returns None and
            // the Nombre field carries the ErrorPuestoNombreExiste text. The responder then
            // cancels, so no third position is added.
            E.Responder = f =>
            {
                Assert.Equal(DialogResult.None, Aceptar(f, ("Nombre", "Secado")));
                Assert.Equal(Entorno.Texto("ErrorPuestoNombreExiste"), Gestor(f)["Nombre"].Error);
                return DialogResult.Cancel;
            };
            Pulsar(v, "_PGControlPanelGestion", "BotonNuevo");
            Assert.True(v.Guardar());
            v.Close();
            // The query runs after Close, using the ID the saved entity still holds.
            Assert.Equal(new[] { "Lavado", "Secado" }, Leer<string>("SELECT Nombre FROM TRA_PuestoTrabajo WHERE IDGrupoTrabajador = {0} ORDER BY Nombre", v.Entidad.ID));
        }

        [Fact]
        public void UnMiembroCambiaDeLoginYContraseñaYAlQuitarloSeAvisaAlServidor()
        {
            // The local NuevoTrabajador gives the worker a document, which the worker window needs
            // to save it.
            int t = NuevoTrabajador("Marta"), g = NuevoGrupo("Sala", t, "Sala");
            var v = Abrir(1001, g);
            var rejilla = Buscar<DataGridView>(v, "_DGVTrabajadores");
            rejilla.CurrentCell = rejilla.Rows[0].Cells["Col_Nombre"];
            E.Responder = f => Aceptar(f, ("Login", "marta"), ("Password", "clave"), ("Repetir", "clave"));
            Pulsar(v, "_PanelTrabajadores", "BotonEditar");
            Assert.Equal("marta", rejilla.Rows[0].Cells["Col_Usuario"].Value);
            // Changing an existing member's login and password writes no event line when saved.
            Assert.Empty(Entorno.Eventos(() => Assert.True(v.Guardar())));
            // The stored password equals PGContraseña.Encriptar of the typed text, not the text
            // itself.
            Assert.Equal(PGContraseña.Encriptar("clave"), Leer<string>("SELECT Password FROM PGT_Usuario WHERE Login = 'marta'").Single());

            // Sin login: el diálogo lo acepta vacío y se vuelve a abrir para ese miembro.
            E.Responder = f => Aceptar(f, ("Login", ""), ("Password", ""), ("Repetir", ""));
            Pulsar(v, "_PanelTrabajadores", "BotonEditar");
            // Accepting an empty login leaves the member's user cell null.
            Assert.Null(rejilla.Rows[0].Cells["Col_Usuario"].Value);
            E.Responder = f => DialogResult.Cancel;
            rejilla.CurrentCell = rejilla.Rows[0].Cells["Col_Nombre"];
            Pulsar(v, "_PanelTrabajadores", "BotonEditar");

            E.Responder = null;
            rejilla.CurrentCell = rejilla.Rows[0].Cells["Col_Nombre"];
            // Removing the member only changes the window: the event and the loss of the group's
            // profile happen on Guardar, as the next lines check.
            Pulsar(v, "_PanelTrabajadores", "BotonEliminar");
            Assert.StartsWith("Evento PAEvento_TrabajadoresModificados", Assert.Single(Entorno.Eventos(() => Assert.True(v.Guardar()))));
            Assert.Equal(0, rejilla.Rows.Count);
            // Membership is a PGT_Usuario_Perfil row for the group's IDPerfil, so an empty result
            // means the worker's user no longer has that profile.
            Assert.Empty(Leer<int>("SELECT up.IDUsuario FROM PGT_Usuario_Perfil up JOIN TRA_GrupoTrabajador g ON g.IDPerfil = up.IDPerfil WHERE g.ID = {0}", g));
            v.Close();
        }

        [Fact]
        public void ElGrupoDeAdministradoresSoloLoCambiaUnAdministradorYNoSeBorra()
        {
            // A worker created through Entidad_Trabajador gets a user in TRA_Trabajador.IDUsuario;
            // the session switches to that user, who is not user 1.
            E.Sesion(Leer<int>("SELECT IDUsuario FROM TRA_Trabajador WHERE IDPersona = {0}", NuevoTrabajador("Nora")).Single());
            // For this user, group -1 opens read-only with the explanatory text in TextoEspecial.
            var v = Abrir(1001, -1);
            Assert.True(v.SoloLectura);
            Assert.Equal(Entorno.Texto("FEntidad_GrupoTrabajadores_GrupoAdministradoresSoloPuedeSerModificadoPorAdministradores"), v.TextoEspecial);
            v.Close();

            E.Sesion(1);
            v = Abrir(1001, -1);
            Assert.False(v.SoloLectura);
            // For user 1 the window is editable, but categories 1 and 2 remain read-only.
            Assert.True(v.Categorias[1].SoloLectura && v.Categorias[2].SoloLectura);
            // Eliminar is refused with the ErrorEliminarGrupoAdministradores message, and the row
            // for group -1 is still in the table.
            Barra(v, "Eliminar");
            Assert.Equal(Entorno.Texto("ErrorEliminarGrupoAdministradores"), E.Mensajes.Last().Mensaje);
            Assert.Single(Leer<int>("SELECT ID FROM TRA_GrupoTrabajador WHERE ID = -1"));
            v.Close();
        }

        [Fact]
        public void Job3_UnTrabajadorNuevoRecibeSuLoginYAlRenombrarloYCambiarSuPINSeAvisa()
        {
            var v = Abrir(1002);
            Datos(v, "Pedro", "Sanz", "1234", "111A");
            Barra(v, "Guardar");
            int id = v.Entidad.ID.Value;
            // The login is built from the name and first surname: "Pedro" and "Sanz" give
            // "pedrosanz".
            Assert.Equal("pedrosanz", Buscar<GestorClase>(v, "_GCUsuario")["Login"].Valor);
            // Saving again with no changes writes no event.
            Assert.Empty(Entorno.Eventos(() => Barra(v, "Guardar")));
            v.Close();

            v = Abrir(1002);
            // "pedro SANZ" with another document is refused as a repeated name, so the comparison
            // ignores case; exactly one message is shown.
            Datos(v, "pedro", "SANZ", "", "222B");
            Barra(v, "Guardar");
            Assert.Equal(Entorno.Texto("ErrorNombreTrabajadorRepetido"), Assert.Single(E.Mensajes).Mensaje);
            v.Close();

            // Two resources are assigned to the person, so renaming the worker writes one
            // RecursoAsignado event per resource, with the same person before and after.
            using (var dc = new BDDataContext())
                dc.ExecuteCommand("INSERT INTO REC_Recurso (Nombre, IDTipoRecurso, IDPersona) VALUES ('Pulsera', 3, {0}), ('Llave', 5, {0})", id);
            v = Abrir(1002, id);
            // A null document leaves the document type and number as loaded; the PIN change from
            // 1234 to 4321 writes a PinModificado event carrying the new full name.
            Datos(v, "Pedro", "Sanz Ruiz", "4321", null);
            var eventos = Entorno.Eventos(() => Barra(v, "Guardar"));
            Assert.Equal(2, eventos.Count(l => l.StartsWith("Evento PAEvento_RecursoAsignado: IDPersonaAnterior=" + id + "; IDPersonaActual=" + id + ";")));
            Assert.Contains("Evento PGEvento_PinModificado: AntiguoPIN=1234; NuevoPIN=4321; IDTrabajador=" + id + "; NombreTrabajador=Pedro Sanz Ruiz", eventos);
            v.Close();

            // Un trabajador nuevo guardado dos veces en la misma entidad, sin volver a cargarlo.
            using (var et = new Entidad_Trabajador())
            {
                et.NuevoBD();
                et.TrabajadorActual.PAC_Persona.Nombre = "Rosa";
                et.TrabajadorActual.PAC_Persona.Apellido1 = "Gil";
                // The first GuardarBD inserts the worker; the second must update the same row,
                // since NombreCompleto ends up as "Rosa Gil Mora".
                et.GuardarBD();
                et.TrabajadorActual.PAC_Persona.Apellido2 = "Mora";
                et.GuardarBD();
                Assert.Equal("Rosa Gil Mora", Leer<string>("SELECT NombreCompleto FROM PAC_Persona WHERE ID = {0}", et.ID).Single());
            }
        }

        [Fact]
        public void SusGruposSeListanYAbrenYUnContratoSeCierraYSeBorra()
        {
            int t = NuevoTrabajador("Sara"), g = NuevoGrupo("Jardín", t, "Jardín");
            // One contract is inserted for each position of the group; the group has the single
            // position Jardín, so the worker gets exactly one contract.
            using (var dc = new BDDataContext())
                dc.ExecuteCommand("INSERT INTO TRA_ContratoTrabajador (IDTrabajador, IDPuestoTrabajo, FechaAlta) SELECT {0}, ID, {1} FROM TRA_PuestoTrabajo WHERE IDGrupoTrabajador = {2}", t, new DateTime(2024, 1, 1), g);
            var v = Abrir(1002, t);
            var grupos = Buscar<DataGridView>(v, "_DGVGrupos");
            Assert.Equal("Jardín", grupos.Rows.Cast<DataGridViewRow>().Single().Cells["nombre"].Value);
            grupos.CurrentCell = grupos.Rows[0].Cells["nombre"];
            // The grid's context menu has a single item, which opens the selected group; the
            // newest FGrupoTrabajadores in Application.OpenForms is that window.
            grupos.ContextMenuStrip.Items.OfType<ToolStripMenuItem>().Single().PerformClick();
            var abierta = Application.OpenForms.OfType<FGrupoTrabajadores>().Last();
            Assert.Equal(g, abierta.Entidad.ID);
            abierta.Close();

            var contratos = Buscar<DataGridView>(v, "_DGVContratos");
            contratos.CurrentCell = contratos.Rows[0].Cells["FechaAlta"];
            // The edit dialog receives the end date, and saving the window stores it in FechaBaja.
            E.Responder = f => Aceptar(f, ("FechaBaja", new DateTime(2024, 6, 30)));
            Pulsar(v, "_PGControlPanelGestion", "BotonEditar");
            Assert.True(v.Guardar());
            using (var dc = new BDDataContext())
                Assert.Equal(new DateTime(2024, 6, 30), dc.TRA_ContratoTrabajadors.Single(c => c.IDTrabajador == t).FechaBaja);
            E.Responder = null;
            contratos.CurrentCell = contratos.Rows[0].Cells["FechaAlta"];
            // With the default answers the deletion is confirmed, and the saved window leaves the
            // worker with no contract rows.
            Pulsar(v, "_PGControlPanelGestion", "BotonEliminar");
            Assert.True(v.Guardar());
            Assert.Empty(Leer<int>("SELECT ID FROM TRA_ContratoTrabajador WHERE IDTrabajador = {0}", t));
            v.Close();
        }

        [Fact]
        public void ElUndecimoTrabajadorNoSeGuardaEnModoDeDesarrollo()
        {
            try
            {
                // Workers are added until the table holds 10, counting any left by earlier tests
                // of this class in the shared database; n only makes the filler names distinct.
                for (int n = 0; Leer<int>("SELECT COUNT(*) FROM TRA_Trabajador")[0] < 10; n++)
                    NuevoTrabajador("Relleno" + n);
                var v = Abrir(1002);
                Datos(v, "Once", "Once", "", "333C");
                Barra(v, "Guardar");
                Assert.Equal(Entorno.Texto("FEntidad_Trabajadores_ElTrabajadorNoSePuedeGuardarPorqueElSistemaEst_Etc"), Assert.Single(E.Mensajes).Mensaje);
                Assert.Equal(10, Leer<int>("SELECT COUNT(*) FROM TRA_Trabajador")[0]);
                v.Close();
            }
            finally
            {
                // Deletes only the TRA_Trabajador rows of the filler persons, so later tests in
                // the class see the worker count they had before; the PAC_Persona rows stay.
                using (var dc = new BDDataContext())
                    dc.ExecuteCommand("DELETE FROM TRA_Trabajador WHERE IDPersona IN (SELECT ID FROM PAC_Persona WHERE Nombre LIKE 'Relleno%')");
            }
        }

        [Fact]
        public void ElTrabajadorDeLaSesionNoSeBorraYOtroSeBorraSoltandoSusRecursos()
        {
            // With user 1 in session, worker 1 cannot be deleted and a single message explains
            // why.
            var v = Abrir(1002, 1);
            Barra(v, "Eliminar");
            Assert.Equal(Entorno.Texto("ApartadoTrabajador_ErrorEliminarUsuarioLogin"), Assert.Single(E.Mensajes).Mensaje);
            v.Close();

            int t = NuevoTrabajador("Luis");
            NuevoGrupo("Portería", t, "Portería");
            using (var dc = new BDDataContext())
                dc.ExecuteCommand("INSERT INTO REC_Recurso (Nombre, IDTipoRecurso, IDPersona) VALUES ('Mando', 4, {0})", t);
            v = Abrir(1002, t);
            // Deleting a worker with a group and a resource asks a question, answered Yes by
            // default, and releases the resource: one RecursoAsignado event with an empty current
            // person.
            string evento = Assert.Single(Entorno.Eventos(() => Barra(v, "Eliminar")));
            Assert.StartsWith("Evento PAEvento_RecursoAsignado: IDPersonaAnterior=" + t + "; IDPersonaActual=;", evento);
            Assert.Contains(E.Mensajes, m => m.Mensaje == Entorno.Texto("Entidad_Trabajador_PreguntarEliminarTrabajadorConInformacionAsociada"));
            // After deletion the window's entity ID is 0 and no row for the worker or the assigned
            // resource remains.
            Assert.Equal(0, v.Entidad.ID);
            Assert.Empty(Leer<int>("SELECT IDPersona FROM TRA_Trabajador WHERE IDPersona = {0}", t));
            Assert.Empty(Leer<int>("SELECT ID FROM REC_Recurso WHERE IDPersona IS NOT NULL AND Nombre = 'Mando'"));
            v.Close();
        }
    }
}
