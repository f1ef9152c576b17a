/*
 * Tests the database rules of workers and groups by going through the module's own entity classes,
 * then checks the result with a fresh data context or raw SQL via Leer. Contratar opens a contract
 * the way the contracts tab does. It returns the free position names before and after, which the
 * position tests compare. The tests cover automatic logins and passwords, rejection of repeated
 * group names and positions with contracts. They also cover the cascade of a group deletion into
 * its profile, permissions, positions and contracts.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using BD;
using PGNucleo;
using Xunit;
using static Modulo_GestionTrabajadores.Tests.Entorno;

namespace Modulo_GestionTrabajadores.Tests
{
    /// <summary>Issues 3 y 4: la base de datos y la lógica propia de sus entidades, por las llamadas del módulo.</summary>
    public class BDLogicaTests : Pruebas
    {
        public BDLogicaTests(Entorno entorno) : base(entorno) { }

        /// <summary>Un contrato abierto en el puesto, como lo crea la pestaña de contratos; devuelve los puestos libres antes y después.</summary>
        static string[][] Contratar(int idTrabajador, string puesto)
        {
            // Loads the worker, takes the free positions and opens a contract on the named one. It
            // then rereads the list and only saves at the end. Example: with Sala and Barra free,
            // contracting Sala returns [Sala, Barra] and [Barra].
            using (var et = new Entidad_Trabajador())
            {
                et.CargarBD(idTrabajador);
                var antes = et.TrabajadorActual.ListaPuestoTrabajoSinContrato;
                var c = new TRA_ContratoTrabajador { FechaAlta = DateTime.Now, IDPuestoTrabajo = antes.First(p => p.Nombre == puesto).ID };
                // Sets the navigation property as well, taken from the same list by ID, so the
                // in-memory contract already points at its position.
                c.TRA_PuestoTrabajo = antes.Find(x => x.ID == c.IDPuestoTrabajo);
                et.TrabajadorActual.InsertarContratoTrabajador(c);
                // Read before GuardarBD, so this list reflects the insert still pending in memory.
                var despues = et.TrabajadorActual.ListaPuestoTrabajoSinContrato;
                et.GuardarBD();
                return new[] { antes.Select(p => p.Nombre).ToArray(), despues.Select(p => p.Nombre).ToArray() };
            }
        }

        [Fact]
        public void ElLoginSaleDelNombreYElPrimerApellidoSinAcentosYSinRepetirse()
        {
            // An accented name, the same name differently cased with another second surname, and a
            // worker with no first name.
            int a = NuevoTrabajador("Íñigo", "Álvarez", "Ruiz"), b = NuevoTrabajador("inigo", "ALVAREZ", "Sanz"), c = NuevoTrabajador(null, "Sinnombre", null);
            using (var dc = new BDDataContext())
            {
                var ua = dc.TRA_Trabajadors.First(t => t.IDPersona == a).PGT_Usuario;
                var ub = dc.TRA_Trabajadors.First(t => t.IDPersona == b).PGT_Usuario;
                var uc = dc.TRA_Trabajadors.First(t => t.IDPersona == c).PGT_Usuario;
                // The login is name plus first surname, lower case and without accents, and the
                // initial password is that login encrypted.
                Assert.Equal("inigoalvarez", ua.Login);
                Assert.Equal(PGContraseña.Encriptar("inigoalvarez"), ua.Password);
                // The second worker would yield the same login, so only a shared prefix is
                // required, and the two must differ ignoring case.
                Assert.StartsWith("inigoalvarez", ub.Login);
                Assert.NotEqual(ua.Login.ToUpper(), ub.Login.ToUpper());
                // With no first name, no login or password is generated.
                Assert.Null(uc.Login);
                Assert.Null(uc.Password);
            }
        }

        [Fact]
        public void ValidarRechazaUnNombreDeGrupoRepetido()
        {
            NuevoGrupo("Limpieza", null);
            // Both the exact name and its upper-case form must be rejected, so the check ignores
            // case.
            foreach (string nombre in new[] { "Limpieza", "LIMPIEZA" })
                using (var eg = new Entidad_GrupoTrabajadores())
                {
                    eg.NuevoBD();
                    eg.GrupoActual.Nombre = nombre;
                    Exception ex = Assert.ThrowsAny<Exception>(() => eg.Validar());
                    Assert.Equal(Texto("ErrorNombreGrupoRepetido"), ex.Message);
                }
        }

        [Fact]
        public void LosPuestosConContratoNoSeOfrecenNiSeBorran()
        {
            int t = NuevoTrabajador("Rosa", "Puestos"), g;
            using (var eg = new Entidad_GrupoTrabajadores())
            {
                // Un puesto o un miembro repetido no entra; al guardar un miembro nuevo se avisa al servidor.
                eg.NuevoBD();
                eg.GrupoActual.Nombre = "Comedor";
                foreach (string p in new[] { "Sala", "Barra" })
                    Assert.True(eg.GrupoActual.InsertarPuestoTrabajo(new TRA_PuestoTrabajo { Nombre = p }));
                // A second position with an existing name is not added and the call returns false;
                // the same holds for a repeated member below.
                Assert.False(eg.GrupoActual.InsertarPuestoTrabajo(new TRA_PuestoTrabajo { Nombre = "Sala" }));
                Assert.True(eg.GrupoActual.AsignarTrabajadorAGrupo(t, eg.DC));
                Assert.False(eg.GrupoActual.AsignarTrabajadorAGrupo(t, eg.DC));
                // Wrapping Validar and GuardarBD in Eventos requires exactly one event, sent for
                // the new member.
                Assert.StartsWith("Evento PAEvento_TrabajadoresModificados", Assert.Single(Eventos(() => { eg.Validar(); eg.GuardarBD(); })));
                g = eg.ID.Value;
            }
            string[][] libres = Contratar(t, "Sala");
            // Sorted because the order of the list before contracting is not fixed.
            Assert.Equal(new[] { "Barra", "Sala" }, libres[0].OrderBy(x => x));
            Assert.Equal(new[] { "Barra" }, libres[1]);

            // En la pantalla 1001: Eliminar sobre cada puesto, aceptando la pregunta.
            var v = (FGrupoTrabajadores)E.AbrirApartado(1001, g);
            var rejilla = Buscar<DataGridView>(v, "_DGVPuestos");
            foreach (string puesto in new[] { "Sala", "Barra" })
            {
                rejilla.CurrentCell = rejilla.Rows.Cast<DataGridViewRow>().First(f => (string)f.Cells["NombrePuesto"].Value == puesto).Cells["NombrePuesto"];
                Pulsar(v, "_PGControlPanelGestion", "BotonEliminar");
            }
            // The only non-question message is the warning about contracts. So Sala, which has
            // one, is kept, while Barra is removed.
            Assert.Equal(Entorno.Texto("ApartadoGrupoTrab_AvisoContratosAsociados"), E.Mensajes.Single(m => m.Tipo != PGFMensaje.TipoMensaje.Pregunta).Mensaje);
            // Saving is what makes Barra's removal reach the database.
            Assert.True(v.Guardar());
            v.Close();
            using (var dc = new BDDataContext())
                Assert.Equal(new[] { "Sala" }, dc.TRA_PuestoTrabajos.Where(p => p.IDGrupoTrabajador == g).Select(p => p.Nombre).ToArray());
        }

        [Fact]
        public void AlBorrarUnGrupoSeVanSusMiembrosPuestosYPermisos()
        {
            int t = NuevoTrabajador("Luis", "Borrado");
            // The group gets the worker as member and a Plancha position, which Contratar then
            // fills with a contract.
            int g = NuevoGrupo("Lavandería", t, "Plancha");
            Contratar(t, "Plancha");
            int perfil;
            using (var eg = new Entidad_GrupoTrabajadores())
            {
                eg.CargarBD(g);
                perfil = eg.GrupoActual.IDPerfil;
                // A section permission and a special permission give every dependent table a row
                // before the deletion.
                eg.GrupoActual.NuevoPermisoApartado(1002, 1);
                eg.GrupoActual.InsertarPermisoEspecial(1);
                eg.GuardarBD();
                Assert.True(eg.Eliminar(g));
            }
            // Seven counts are added into one number, so a single zero proves the group, its
            // profile, links, permissions, positions and the worker's contracts are all gone. Here
            // {0} is the group, {1} the profile and {2} the worker.
            Assert.Equal(0, Leer<int>("SELECT (SELECT COUNT(*) FROM TRA_GrupoTrabajador WHERE ID = {0}) + (SELECT COUNT(*) FROM PGT_Perfil WHERE ID = {1})"
                + " + (SELECT COUNT(*) FROM PGT_Usuario_Perfil WHERE IDPerfil = {1}) + (SELECT COUNT(*) FROM PGT_Permiso_Perfil_Apartado WHERE IDPerfil = {1})"
                + " + (SELECT COUNT(*) FROM PAC_PermisoEspecial_Perfil WHERE IDPerfil = {1}) + (SELECT COUNT(*) FROM TRA_PuestoTrabajo WHERE IDGrupoTrabajador = {0})"
                + " + (SELECT COUNT(*) FROM TRA_ContratoTrabajador WHERE IDTrabajador = {2})", g, perfil, t)[0]);
            // The worker itself must survive its group's deletion.
            Assert.Equal(1, Leer<int>("SELECT COUNT(*) FROM TRA_Trabajador WHERE IDPersona = {0}", t)[0]);
        }
    }
}
