/*
 * Tests the enable and disable actions for a worker, run through the container's action call. They
 * check the Activo flag read back from the database, the one message shown and the events captured
 * by Entorno.Eventos. Each test makes its own worker, and the pending messages are cleared after
 * every check. That way the next Assert.Single sees only what the following action produced. A
 * last test checks that a module marked as unlicensed opens no forms and reports the missing
 * licence instead.
 */
using System.Linq;
using System.Windows.Forms;
using BD;
using PGNucleo;
using Xunit;
using static Modulo_GestionTrabajadores.Tests.Entorno;

namespace Modulo_GestionTrabajadores.Tests
{
    /// <summary>Job 7: dar de alta / de baja a un trabajador con la llamada del contenedor para acciones.</summary>
    public class AccionesTests : Pruebas
    {
        public AccionesTests(Entorno entorno) : base(entorno) { }

        /// <summary>
        /// A new data context on each call makes the value come from the database, not from an
        /// entity cached by an earlier context.
        /// </summary>
        static bool Activo(int id)
        {
            using (var dc = new BDDataContext())
                return dc.PAC_Personas.First(p => p.ID == id).Activo;
        }

        /// <summary>
        /// Requires exactly one pending message. Clearing the list afterwards is what lets the next
        /// action be checked again with Assert.Single.
        /// </summary>
        void Comprobar(PGFMensaje.TipoMensaje tipo, string recurso)
        {
            PGFMensaje m = Assert.Single(E.Mensajes);
            Assert.Equal(tipo, m.Tipo);
            Assert.Equal(Entorno.Texto(recurso), m.Mensaje);
            E.Mensajes.Clear();
        }

        [Fact]
        public void DaDeBajaYDeAltaYAvisaAlServidor()
        {
            int id = NuevoTrabajador("Berta", "Acciones");

            // Eventos runs the action and returns what it captured; exactly one entry is expected,
            // naming the workers-modified event.
            var eventos = Entorno.Eventos(() => E.EjecutarAccion<AccionEstadoDarDeBaja>(id));
            Assert.False(Activo(id));
            Comprobar(PGFMensaje.TipoMensaje.Informacion, "Accion_DeBaja");
            Assert.StartsWith("Evento PAEvento_TrabajadoresModificados", Assert.Single(eventos));

            eventos = Entorno.Eventos(() => E.EjecutarAccion<AccionEstadoDarDeAlta>(id));
            Assert.True(Activo(id));
            Comprobar(PGFMensaje.TipoMensaje.Informacion, "Accion_DeAlta");
            Assert.StartsWith("Evento PAEvento_TrabajadoresModificados", Assert.Single(eventos));
        }

        [Fact]
        public void SoloAvisaSiYaEstaEnEseEstado()
        {
            int id = NuevoTrabajador("Carmen", "Acciones");

            // A new worker is already active, so enabling it again must send no event and only
            // raise a warning.
            Assert.Empty(Entorno.Eventos(() => E.EjecutarAccion<AccionEstadoDarDeAlta>(id)));
            Assert.True(Activo(id));
            Comprobar(PGFMensaje.TipoMensaje.Aviso, "Accion_Estado_YaFueDadoAlta");

            // The first disable is the real change; its informational message is cleared so the
            // repeated disable below is checked alone.
            E.EjecutarAccion<AccionEstadoDarDeBaja>(id);
            E.Mensajes.Clear();
            Assert.Empty(Entorno.Eventos(() => E.EjecutarAccion<AccionEstadoDarDeBaja>(id)));
            Assert.False(Activo(id));
            Comprobar(PGFMensaje.TipoMensaje.Aviso, "Accion_Estado_YaFueDadoBaja");
        }

        [Fact]
        public void SinModificarEnElApartado1001NoCambiaNada()
        {
            int id = NuevoTrabajador("Dolores", "Acciones");
            int idUsuario;
            using (var dc = new BDDataContext())
            {
                // Un grupo con todos los permisos del apartado 1001 salvo Modificar.
                idUsuario = dc.TRA_Trabajadors.First(t => t.IDPersona == id).IDUsuario;
                // The profile is linked to both the new group and the worker's user, so the user
                // gets the group's permissions through it.
                var perfil = new PGT_Perfil { Nombre = "Consulta" };
                dc.TRA_GrupoTrabajadors.InsertOnSubmit(new TRA_GrupoTrabajador { Nombre = "Consulta", PGT_Perfil = perfil });
                dc.PGT_Usuario_Perfils.InsertOnSubmit(new PGT_Usuario_Perfil { IDUsuario = idUsuario, PGT_Perfil = perfil });
                // ToList loads every permission type first, so the name filter runs in memory
                // rather than in the query.
                foreach (PGT_TipoPermiso tp in dc.PGT_TipoPermisos.ToList().Where(t => t.Nombre != "Modificar"))
                    perfil.PGT_Permiso_Perfil_Apartados.Add(new PGT_Permiso_Perfil_Apartado { IDApartado = 1001, IDTipoPermiso = tp.ID });
                dc.SubmitChanges();
            }
            E.Sesion(idUsuario);
            // Confirms the precondition that Modificar is missing, so the refusals below come from
            // permissions and not from the worker's state.
            Assert.False(E.Contenedor.Sesion.PermisoApartado[new PGApartado { ID = 1001 }].Modificar);

            // Both actions must be refused: no event, the worker stays active as created, and a
            // permissions warning each time.
            foreach (var accion in new System.Action[] { () => E.EjecutarAccion<AccionEstadoDarDeBaja>(id), () => E.EjecutarAccion<AccionEstadoDarDeAlta>(id) })
            {
                Assert.Empty(Entorno.Eventos(accion));
                Assert.True(Activo(id));
                Comprobar(PGFMensaje.TipoMensaje.Aviso, "Acciones_Apartado_NoTieneSuficientesPermisosParaUtilizarEstaOpci_Etc");
            }
        }

        [Fact]
        public void ElContenedorNoAbreNadaDeUnModuloSinLicencia()
        {
            TreeNode modulo = E.Contenedor.Arbol.Nodes[0];
            Assert.EndsWith("(no licenciado)", modulo.Text);
            Assert.Empty(E.Contenedor.ModulosLicenciados);
            // Counting open forms before and after proves that Abrir opened nothing for any
            // branch.
            int abiertas = Application.OpenForms.Count;
            foreach (TreeNode rama in modulo.Nodes)
                E.Contenedor.Abrir(rama.Nodes[0]);
            Assert.Equal(abiertas, Application.OpenForms.Count);
            // The count of three fixes how many of the attempts must report the missing licence.
            Assert.Equal(3, E.Mensajes.Count(m => m.Mensaje.Contains("no está licenciado")));
        }
    }
}
