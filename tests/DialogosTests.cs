/*
 * Tests dialogs answered as a user would. E.Responder receives each form shown, fills and accepts
 * it through Aceptar, and returns the result. A responder must be set before the action or button
 * that opens its dialog. Rechazado checks that a refused acceptance keeps the dialog open and puts
 * the expected error on one field. After the dialog closes, each test checks what was or was not
 * written to the database.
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
    /// <summary>Los diálogos de GestorClase y PGDialogoModal, contestados como un usuario: contraseña (job 6, grupos) y contrato (job 3).</summary>
    public class DialogosTests : Pruebas
    {
        public DialogosTests(Entorno entorno) : base(entorno) { }

        /// <summary>
        /// DialogResult.None means the dialog stayed open. The field's Error must then hold the
        /// resource text.
        /// </summary>
        static void Rechazado(Form f, string campo, string recurso, params (string, object)[] valores)
        {
            Assert.Equal(DialogResult.None, Aceptar(f, valores));
            Assert.Equal(Entorno.Texto(recurso), Gestor(f)[campo].Error);
        }

        /// <summary>
        /// A new context reads the stored password rather than a cached one.
        /// </summary>
        static string Password(int idUsuario)
        {
            using (var dc = new BDDataContext())
                return dc.PGT_Usuarios.First(u => u.ID == idUsuario).Password;
        }

        [Fact]
        public void CambioDePasswordGuardaLaNuevaCifradaYRechazaUnaRepeticionDistinta()
        {
            E.Responder = f =>
            {
                // The current login appears as a read-only text box.
                Assert.Contains(Gestor(f).Controls.OfType<TextBox>(), t => t.Text == "admin" && t.ReadOnly);
                Rechazado(f, "Repetir", "PasswordNoCoincide", ("Password", "Nueva1"), ("Repetir", "Nueva2"));
                // Only Repetir is given. Password still holds Nueva1 from the refused attempt, so
                // values persist between Aceptar calls.
                Assert.Equal(DialogResult.OK, Aceptar(f, ("Repetir", "Nueva1")));
                return f.DialogResult;
            };
            E.EjecutarAccion<AccionCambioPassword>(1);
            // Stored encrypted, not as typed.
            Assert.Equal(PGContraseña.Encriptar("Nueva1"), Password(1));
        }

        [Fact]
        public void ElGrupoRechazaPasswordSinLoginLoginConTildesYLoginDeOtroUsuario()
        {
            using (var dc = new BDDataContext())
            {
                // An existing user lucia makes Lucia collide, since logins are compared ignoring
                // case.
                dc.PGT_Usuarios.InsertOnSubmit(new PGT_Usuario { Login = "lucia", Nombre = "Lucía" });
                dc.SubmitChanges();
            }
            string antes = Password(1);
            E.Responder = f =>
            {
                Rechazado(f, "Password", "FEntidad_GrupoTrabajadores_SiNoSeIntroduceNombreDeUsuarioElPasswordDebeEstarVacio", ("Login", ""), ("Password", "x"), ("Repetir", "x"));
                Rechazado(f, "Login", "ElLoginNoPuedeContenerCaracteresConTildes", ("Login", "josé"));
                Rechazado(f, "Login", "EsLoginYaEstaSiendoUtilizado", ("Login", "Lucia"));
                // Cancelling means nothing is saved, as checked against the earlier password.
                return DialogResult.Cancel;
            };
            using (PGVentana v = E.AbrirApartado(1001, -1))
            {
                var rejilla = (DataGridView)v.Controls.Find("_DGVTrabajadores", true)[0];
                // The first visible cell, since a hidden cell cannot be made current.
                rejilla.CurrentCell = rejilla.Rows[0].Cells.Cast<DataGridViewCell>().First(c => c.Visible);
                Pulsar(v, "_PanelTrabajadores", "BotonEditar");
                // The cancelled edit left the login unchanged.
                Assert.Equal("admin", rejilla.Rows[0].Cells["Col_Usuario"].Value);
            }
            Assert.Equal(antes, Password(1));
        }

        [Fact]
        public void ElContratoRechazaBajaAnteriorAlAltaYOtroContratoAbiertoEnElPuesto()
        {
            // Cocina gets a contract closed one month after alta and another left open from two
            // months after alta.
            DateTime alta = DateTime.Today.AddYears(-1);
            int cocina, limpieza;
            using (var dc = new BDDataContext())
            {
                var p1 = new TRA_PuestoTrabajo { Nombre = "Cocina", IDGrupoTrabajador = -1 };
                var p2 = new TRA_PuestoTrabajo { Nombre = "Limpieza", IDGrupoTrabajador = -1 };
                dc.TRA_PuestoTrabajos.InsertAllOnSubmit(new[] { p1, p2 });
                dc.SubmitChanges();
                dc.TRA_ContratoTrabajadors.InsertAllOnSubmit(new[] {
                    new TRA_ContratoTrabajador { IDTrabajador = 1, IDPuestoTrabajo = p1.ID, FechaAlta = alta, FechaBaja = alta.AddMonths(1) },
                    new TRA_ContratoTrabajador { IDTrabajador = 1, IDPuestoTrabajo = p1.ID, FechaAlta = alta.AddMonths(2) } });
                dc.SubmitChanges();
                cocina = p1.ID;
                limpieza = p2.ID;
            }
            using (PGVentana v = E.AbrirApartado(1002, 1))
            {
                var rejilla = (DataGridView)v.Controls.Find("_DGVContratos", true)[0];
                // The worker's two contracts on Cocina.
                Assert.Equal(2, rejilla.Rows.Count);

                // Nuevo: sólo el puesto libre; una baja anterior al alta se rechaza, sin baja se acepta.
                E.Responder = f =>
                {
                    // Cocina has an open contract, so it is not offered: setting it leaves the
                    // value null.
                    Assert.Null(Gestor(f)["IDPuestoTrabajo"].Valor);
                    Gestor(f)["IDPuestoTrabajo"].Valor = cocina;
                    Assert.Null(Gestor(f)["IDPuestoTrabajo"].Valor);
                    Rechazado(f, "FechaBaja", "ErrorFechaContrato", ("IDPuestoTrabajo", limpieza), ("FechaBaja", DateTime.Today.AddDays(-1)));
                    // IDPuestoTrabajo keeps Limpieza from the previous attempt; only FechaBaja is
                    // cleared and observations added.
                    Assert.Equal(DialogResult.OK, Aceptar(f, ("FechaBaja", null), ("Observaciones", "Turno de mañana")));
                    return f.DialogResult;
                };
                Pulsar(v, "_PGControlPanelGestion", "BotonNuevo");
                Assert.Equal(3, rejilla.Rows.Count);
                // The row's Tag holds the contract entity.
                var nuevo = (TRA_ContratoTrabajador)rejilla.Rows[2].Tag;
                Assert.Equal(limpieza, nuevo.IDPuestoTrabajo);
                Assert.Null(nuevo.FechaBaja);
                Assert.Contains("Turno de mañana", rejilla.Rows[2].Cells["Info"].FormattedValue.ToString());

                // Editar el contrato cerrado de Cocina y dejarlo abierto: ya hay otro abierto en ese puesto.
                E.Responder = f =>
                {
                    Rechazado(f, "FechaBaja", "ErrorContratoExiste", ("FechaBaja", null));
                    return DialogResult.Cancel;
                };
                // The row of the closed contract, found by its FechaBaja.
                rejilla.CurrentCell = rejilla.Rows.Cast<DataGridViewRow>().First(r => ((TRA_ContratoTrabajador)r.Tag).FechaBaja != null).Cells["FechaAlta"];
                Pulsar(v, "_PGControlPanelGestion", "BotonEditar");
                // After cancelling, the contract keeps its original closing date.
                Assert.Equal(alta.AddMonths(1), ((TRA_ContratoTrabajador)rejilla.CurrentRow.Tag).FechaBaja);
            }
        }
    }
}
