using System;
using System.Linq;
using System.Windows.Forms;
using BD;
using PGNucleo;
using Xunit;

namespace Modulo_GestionTrabajadores.Tests
{
    /// <summary>Issue 4: la lógica propia de las entidades de BD, por las llamadas del módulo.</summary>
    public class BDLogicaTests : IClassFixture<Entorno>
    {
        readonly Entorno E;

        public BDLogicaTests(Entorno entorno)
        {
            E = entorno;
            E.Sesion(1);
        }

        static int NuevoTrabajador(string nombre, string apellido1, string apellido2)
        {
            using (var et = new Entidad_Trabajador())
            {
                et.NuevoBD();
                var p = et.TrabajadorActual.PAC_Persona;
                p.Nombre = nombre;
                p.Apellido1 = apellido1;
                p.Apellido2 = apellido2;
                et.Validar();
                et.GuardarBD();
                return et.ID.Value;
            }
        }

        /// <summary>Un grupo nuevo con esos puestos y ese trabajador, guardado como lo hace la pantalla 1001.</summary>
        static int NuevoGrupo(string nombre, int idTrabajador, params string[] puestos)
        {
            using (var eg = new Entidad_GrupoTrabajadores())
            {
                eg.NuevoBD();
                eg.GrupoActual.Nombre = nombre;
                foreach (string p in puestos)
                    Assert.True(eg.GrupoActual.InsertarPuestoTrabajo(new TRA_PuestoTrabajo { Nombre = p }));
                Assert.False(eg.GrupoActual.InsertarPuestoTrabajo(new TRA_PuestoTrabajo { Nombre = puestos[0] }));
                Assert.True(eg.GrupoActual.AsignarTrabajadorAGrupo(idTrabajador, eg.DC));
                Assert.False(eg.GrupoActual.AsignarTrabajadorAGrupo(idTrabajador, eg.DC));
                Assert.StartsWith("Evento PAEvento_TrabajadoresModificados", Assert.Single(Entorno.Eventos(() => { eg.Validar(); eg.GuardarBD(); })));
                return eg.ID.Value;
            }
        }

        /// <summary>Un contrato abierto en el puesto, como lo crea la pestaña de contratos; devuelve los puestos libres antes y después.</summary>
        static string[][] Contratar(int idTrabajador, string puesto)
        {
            using (var et = new Entidad_Trabajador())
            {
                et.CargarBD(idTrabajador);
                var antes = et.TrabajadorActual.ListaPuestoTrabajoSinContrato;
                var c = new TRA_ContratoTrabajador { FechaAlta = DateTime.Now, IDPuestoTrabajo = antes.First(p => p.Nombre == puesto).ID };
                c.TRA_PuestoTrabajo = antes.Find(x => x.ID == c.IDPuestoTrabajo);
                et.TrabajadorActual.InsertarContratoTrabajador(c);
                var despues = et.TrabajadorActual.ListaPuestoTrabajoSinContrato;
                et.GuardarBD();
                return new[] { antes.Select(p => p.Nombre).ToArray(), despues.Select(p => p.Nombre).ToArray() };
            }
        }

        static int Contar(string sql, params object[] valores)
        {
            using (var dc = new BDDataContext())
                return dc.ExecuteQuery<int>(sql, valores).First();
        }

        [Fact]
        public void ElLoginSaleDelNombreYElPrimerApellidoSinAcentosYSinRepetirse()
        {
            int a = NuevoTrabajador("Íñigo", "Álvarez", "Ruiz"), b = NuevoTrabajador("inigo", "ALVAREZ", "Sanz"), c = NuevoTrabajador(null, "Sinnombre", null);
            using (var dc = new BDDataContext())
            {
                var ua = dc.TRA_Trabajadors.First(t => t.IDPersona == a).PGT_Usuario;
                var ub = dc.TRA_Trabajadors.First(t => t.IDPersona == b).PGT_Usuario;
                var uc = dc.TRA_Trabajadors.First(t => t.IDPersona == c).PGT_Usuario;
                Assert.Equal("inigoalvarez", ua.Login);
                Assert.Equal(PGContraseña.Encriptar("inigoalvarez"), ua.Password);
                Assert.StartsWith("inigoalvarez", ub.Login);
                Assert.NotEqual(ua.Login.ToUpper(), ub.Login.ToUpper());
                Assert.Null(uc.Login);
                Assert.Null(uc.Password);
            }
        }

        [Fact]
        public void LosPuestosConContratoNoSeOfrecenNiSeBorran()
        {
            int t = NuevoTrabajador("Rosa", "Puestos", null);
            int g = NuevoGrupo("Comedor", t, "Sala", "Barra");
            string[][] libres = Contratar(t, "Sala");
            Assert.Equal(new[] { "Barra", "Sala" }, libres[0].OrderBy(x => x));
            Assert.Equal(new[] { "Barra" }, libres[1]);

            // En la pantalla 1001: Eliminar sobre cada puesto, aceptando la pregunta.
            var v = (FGrupoTrabajadores)E.AbrirApartado(1001, g);
            var panel = (PGControlPanelGestion)v.Controls.Find("_PGControlPanelGestion", true).First();
            var rejilla = (DataGridView)v.Controls.Find("_DGVPuestos", true).First();
            foreach (string puesto in new[] { "Sala", "Barra" })
            {
                rejilla.CurrentCell = rejilla.Rows.Cast<DataGridViewRow>().First(f => (string)f.Cells["NombrePuesto"].Value == puesto).Cells["NombrePuesto"];
                panel.Controls.OfType<ToolStrip>().First().Items["BotonEliminar"].PerformClick();
            }
            Assert.Equal(Entorno.Texto("ApartadoGrupoTrab_AvisoContratosAsociados"), E.Mensajes.Single(m => m.Tipo != PGFMensaje.TipoMensaje.Pregunta).Mensaje);
            Assert.True(v.Guardar());
            v.Close();
            using (var dc = new BDDataContext())
                Assert.Equal(new[] { "Sala" }, dc.TRA_PuestoTrabajos.Where(p => p.IDGrupoTrabajador == g).Select(p => p.Nombre).ToArray());
        }

        [Fact]
        public void AlBorrarUnGrupoSeVanSusMiembrosPuestosYPermisos()
        {
            int t = NuevoTrabajador("Luis", "Borrado", null);
            int g = NuevoGrupo("Lavandería", t, "Plancha");
            Contratar(t, "Plancha");
            int perfil;
            using (var eg = new Entidad_GrupoTrabajadores())
            {
                eg.CargarBD(g);
                perfil = eg.GrupoActual.IDPerfil;
                eg.GrupoActual.NuevoPermisoApartado(1002, 1);
                eg.GrupoActual.InsertarPermisoEspecial(1);
                eg.GuardarBD();
                Assert.True(eg.Eliminar(g));
            }
            Assert.Equal(0, Contar("SELECT (SELECT COUNT(*) FROM TRA_GrupoTrabajador WHERE ID = {0}) + (SELECT COUNT(*) FROM PGT_Perfil WHERE ID = {1})"
                + " + (SELECT COUNT(*) FROM PGT_Usuario_Perfil WHERE IDPerfil = {1}) + (SELECT COUNT(*) FROM PGT_Permiso_Perfil_Apartado WHERE IDPerfil = {1})"
                + " + (SELECT COUNT(*) FROM PAC_PermisoEspecial_Perfil WHERE IDPerfil = {1}) + (SELECT COUNT(*) FROM TRA_PuestoTrabajo WHERE IDGrupoTrabajador = {0})"
                + " + (SELECT COUNT(*) FROM TRA_ContratoTrabajador WHERE IDTrabajador = {2})", g, perfil, t));
            Assert.Equal(1, Contar("SELECT COUNT(*) FROM TRA_Trabajador WHERE IDPersona = {0}", t));
        }
    }
}
