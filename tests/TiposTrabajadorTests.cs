/*
 * Exercises the worker-type configuration window (section 1003), which holds one FTipoTrabajador
 * per category and saves, per type, touch-terminal permissions, terminal menu positions, console
 * menus and phone-book visibility. User clicks are simulated by invoking the protected
 * DataGridView click handler or by answering the edit dialog through Entorno.Responder. Saving
 * goes through OnBotonGuardar, and the event lines it writes are reduced to their Tipo values so a
 * test can check which parts were saved. Results are read back with BDDataContext.
 */
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BD;
using Modulo_GestionTrabajadores.Ventanas;
using PAComun.Clases.Areas.NewSistemaCodificaciones.AgendaTelefonica.PAAgenda;
using PAComun.Controles.ControlPermisos;
using Xunit;
using static Modulo_GestionTrabajadores.Tests.Entorno;

namespace Modulo_GestionTrabajadores.Tests
{
    /// <summary>Job 4: los tipos de trabajador en FConfigTiposTrabajador (cargar, escribir, cambios del usuario, validar, leer, guardar).</summary>
    public class TiposTrabajadorTests : Pruebas
    {
        public TiposTrabajadorTests(Entorno entorno) : base(entorno) { }

        /// <summary>El clic del usuario en una casilla de la rejilla.</summary>
        static void Clic(DataGridView rejilla, int columna, int fila)
        {
            // OnCellContentClick is protected, so reflection calls it; it raises CellContentClick
            // as a real check-box click does, which writing the cell's Value would not.
            typeof(DataGridView).GetMethod("OnCellContentClick", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(rejilla, new object[] { new DataGridViewCellEventArgs(columna, fila) });
        }

        /// <summary>Marca el permiso del terminal con la primera posición del menú seleccionada; devuelve su casilla.</summary>
        static DataGridViewCell MarcarPermisoTerminal(FTipoTrabajador t, int id)
        {
            Buscar<DataGridView>(t, "_DGVMenuPermisosTerminal").Rows[0].Selected = true;
            var lista = Buscar<DataGridView>(Buscar<ControlListaPermisos>(t, "_ControlPermisosEnTerminal"), "_Grid");
            // The permission row is found by the IDElemento of the ElementoConPermisos in its Tag,
            // so the order of the list does not matter; First throws if the ID is absent.
            int fila = lista.Rows.Cast<DataGridViewRow>().First(f => ((ElementoConPermisos)f.Tag).IDElemento == id).Index;
            // Column 1 holds the check box; the cell is returned so the caller can assert that it
            // became true.
            Clic(lista, 1, fila);
            return lista.Rows[fila].Cells[1];
        }

        /// <summary>La ventana del tipo de trabajador de esa categoría (0 Dirección, 1 Profesor, 2 Administración, 3 Cuidador).</summary>
        static FTipoTrabajador Tipo(FConfigTiposTrabajador v, int categoria)
        {
            // Single throws if the category panel holds no FTipoTrabajador or more than one.
            return v.Categorias[categoria].Panel.Controls.OfType<FTipoTrabajador>().Single();
        }

        /// <summary>Abre el apartado 1003 (Cargar y EscribirDatosEnControles).</summary>
        FConfigTiposTrabajador Abrir() { return (FConfigTiposTrabajador)E.AbrirApartado(1003); }

        /// <summary>El botón Guardar de la ventana (ValidarControles, LeerDatosDeControles, Validar, Guardar); devuelve el tipo de cada evento escrito.</summary>
        static List<string> Guardar(FConfigTiposTrabajador v)
        {
            List<string> eventos = Entorno.Eventos(() => Assert.True(v.OnBotonGuardar()));
            // Keeps the text after "Tipo=" up to the next semicolon: "...Tipo=TiposTrabajador;
            // ..." gives "TiposTrabajador".
            return eventos.Select(e => e.Substring(e.IndexOf("Tipo=") + 5).Split(';')[0]).ToList();
        }

        [Fact]
        public void UnPermisoDelTerminalYUnaPosicionDelMenuSeGuardanYUnPermisoRepetidoSeRechaza()
        {
            var v = Abrir();
            Assert.Equal(new[] { "Dirección", "Profesor", "Administración", "Cuidador" }, v.Categorias.Select(c => c.Titulo));
            // Saving straight after opening, with nothing changed, writes no event.
            Assert.Empty(Guardar(v));

            // Un permiso marcado solo, sin cambiar el menú, se guarda y avisa.
            Assert.Equal(true, MarcarPermisoTerminal(Tipo(v, 1), -4).Value);
            // The category 1 permission is stored under IDTipoTrabajador 2, as the query expects;
            // category 0 is stored under 1.
            Assert.Equal(new[] { "ConfigPermisosTerminalQueHabilitanEsconden" }, Guardar(v));
            using (var dc = new BDDataContext())
                Assert.True(dc.SBA_PantallaTactilPermiso_TipoTrabajadors.Single(p => p.IDTipoTrabajador == 2 && p.IDTipoPermisoPantallaTactil == -4).Activo);

            FTipoTrabajador t = Tipo(v, 0);
            Assert.Equal(true, MarcarPermisoTerminal(t, -3).Value);
            var menu = Buscar<DataGridView>(t, "_DGVMenuPermisosTerminal");
            // Writing -3 into column 1 of menu row 0 saves option -3 at menu position 1.
            menu.Rows[0].Cells[1].Value = -3;
            Assert.Equal(new[] { "ConfigPermisosTerminalQueHabilitanEsconden" }, Guardar(v));
            using (var dc = new BDDataContext())
            {
                Assert.True(dc.SBA_PantallaTactilPermiso_TipoTrabajadors.Single(p => p.IDTipoTrabajador == 1 && p.IDTipoPermisoPantallaTactil == -3).Activo);
                Assert.Equal(-3, dc.SBA_PantallaTactil_PosicionMenus.Single(p => p.IDTipoTrabajador == 1 && p.Posicion == 1).IDPantallaTactilTipoPermiso);
                // Marking -3 for category 0 leaves category 1's row for -3 in place but inactive.
                Assert.False(dc.SBA_PantallaTactilPermiso_TipoTrabajadors.Single(p => p.IDTipoTrabajador == 2 && p.IDTipoPermisoPantallaTactil == -3).Activo);
            }
            Assert.Empty(Guardar(v));

            // Putting -3 in a second menu row repeats the option in the same window:
            // OnBotonGuardar returns false with one message naming the category, and position 2 is
            // not stored.
            menu.Rows[1].Cells[1].Value = -3;
            Assert.False(v.OnBotonGuardar());
            Assert.Equal("Dirección: No se puede seleccionar la misma opción de menú (Residentes) en la misma ventana", Assert.Single(E.Mensajes).Mensaje);
            v.Close();
            using (var dc = new BDDataContext())
                Assert.False(dc.SBA_PantallaTactil_PosicionMenus.Any(p => p.IDTipoTrabajador == 1 && p.Posicion == 2));
        }

        [Fact]
        public void UnMenuDeConsolaApagadoApagaSusPermisosAvanzados()
        {
            var v = Abrir();
            var consola = Buscar<DataGridView>(Tipo(v, 1), "_DGVMenusConsola");
            int columna = consola.Columns["_C_Consola_Permiso"].Index;
            // The console row is found by the menu ID kept in its Tag.
            int fila = consola.Rows.Cast<DataGridViewRow>().First(f => (int)f.Tag == 1).Index;
            // The first click turns menu 1 on and the second turns it off; each time both advanced
            // permissions of that menu take the same value as the menu.
            foreach (bool activo in new[] { true, false })
            {
                Clic(consola, columna, fila);
                Assert.Equal(new[] { "ConfigPermisosConsolaQueHabilitanEsconden" }, Guardar(v));
                using (var dc = new BDDataContext())
                {
                    Assert.Equal(activo, dc.SBA_Consola_Menu_TipoTrabajadors.Single(m => m.IDMenu == 1 && m.IDTipoTrabajador == 2).Permiso);
                    var avanzados = dc.SBA_Consola_TipoPermiso_TipoTrabajadors.Where(p => p.IDTipoTrabajador == 2 && p.SBA_Consola_TipoPermiso.IDMenu == 1).ToList();
                    Assert.Equal(2, avanzados.Count);
                    Assert.All(avanzados, p => Assert.Equal(activo, p.Permiso));
                }
            }
            // Un cambio sólo de consola, leído de los controles, cuenta como cambio pendiente.
            Clic(consola, columna, fila);
            // HayDatosModificados compares what LeerDatosDeControles has read, so the click only
            // counts after this call.
            v.LeerDatosDeControles();
            Assert.True(v.HayDatosModificados());
            v.Close();
        }

        [Fact]
        public void UnTelefonoMarcadoVisibleParaUnTipoSeGuarda()
        {
            // A phone inserted directly into the database shows up in the agenda grid of each
            // worker type.
            using (var dc = new BDDataContext())
                dc.ExecuteCommand("INSERT INTO PAC_AgendaTelefono (Telefono, Nombre) VALUES ({0}, {1})", "900100200", "Recepción");
            var v = Abrir();
            FTipoTrabajador t = Tipo(v, 3);
            var agenda = Buscar<DataGridView>(t, "_DGVAgenda");
            DataGridViewRow fila = agenda.Rows.Cast<DataGridViewRow>().Single(f => (string)f.Cells[1].Value == "Recepción");
            agenda.CurrentCell = fila.Cells[0];
            fila.Selected = true;
            // The dialog shows the selected phone's number; the responder marks it visible and
            // returns OK without pressing Aceptar.
            E.Responder = f =>
            {
                var gc = Gestor(f);
                Assert.Equal("900100200", gc["Telefono"].Valor);
                gc["Visible"].Valor = true;
                return DialogResult.OK;
            };
            Pulsar(t, "_PanelAgenda", "BotonEditar");
            Assert.Equal(true, fila.Cells[2].Value);
            // Only the TiposTrabajador event is written, and a second save with no change writes
            // none.
            Assert.Equal(new[] { "TiposTrabajador" }, Guardar(v));
            Assert.Empty(Guardar(v));
            v.Close();
            using (var dc = new BDDataContext())
            {
                // Category 3 is stored as type 4: the phone is visible there and not a favourite,
                // while for type 1 it stays hidden.
                var telefono = PAAgendaTipoTrabajador.DeBD(dc, dc.SBA_TipoTrabajadors.Single(x => x.ID == 4)).ListaTelefonos.Single(x => x.Nombre == "Recepción");
                Assert.True(telefono.Visible);
                Assert.False(telefono.Favorito);
                Assert.False(PAAgendaTipoTrabajador.DeBD(dc, dc.SBA_TipoTrabajadors.Single(x => x.ID == 1)).ListaTelefonos.Single(x => x.Nombre == "Recepción").Visible);
            }
        }
    }
}
