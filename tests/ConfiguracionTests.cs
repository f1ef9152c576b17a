/*
 * Tests custom information fields for workers in the configuration screen 1004 and how they appear
 * in the worker screen 1002. The tests drive the forms' controls found by name and read the PAC
 * tables back. Campos lists the field names defined for TRA_Trabajador. EliminarTalla removes the
 * Talla field under whatever session is active, so its result depends on that user's permissions.
 * The last test also stores and rereads a new worker's personal data and rejects a repeated
 * identity document.
 */
using System.Linq;
using System.Windows.Forms;
using BD;
using PAComun;
using PAComun.Controles;
using PGNucleo;
using Xunit;
using static Modulo_GestionTrabajadores.Tests.Entorno;

namespace Modulo_GestionTrabajadores.Tests
{
    /// <summary>Job 5 (campos de información personalizada en FConfiguracion) y la información personalizada y los datos personales del job 3.</summary>
    public class ConfiguracionTests : Pruebas
    {
        public ConfiguracionTests(Entorno entorno) : base(entorno) { }

        /// <summary>
        /// Leer returns the single selected column as an array, here the names of the worker
        /// fields.
        /// </summary>
        static string[] Campos() { return Leer<string>("SELECT Nombre FROM PAC_InfoPersonalizada_Campo WHERE Tabla = {0}", "TRA_Trabajador"); }

        /// <summary>Abre la configuración y pulsa Eliminar sobre el campo "Talla"; devuelve si el botón estaba activo.</summary>
        bool EliminarTalla()
        {
            var v = (FConfiguracion)E.AbrirApartado(1004);
            var gestor = Buscar<GestorInfoPersonalizada>(v, "_CIPTrabajador");
            var rejilla = Buscar<DataGridView>(gestor, "_Grid");
            var eliminar = Buscar<Button>(gestor, "_BotonEliminar");
            // Selects the row whose first cell is Talla. A disabled button ignores PerformClick,
            // so without permission nothing is removed.
            rejilla.CurrentCell = rejilla.Rows.Cast<DataGridViewRow>().First(f => (string)f.Cells[0].Value == "Talla").Cells[0];
            eliminar.PerformClick();
            // Saving must succeed even when nothing was deleted.
            Assert.True(v.OnBotonGuardar());
            v.Close();
            return eliminar.Enabled;
        }

        [Fact]
        public void UnCampoDefinidoSaleEnUnTrabajadorNuevoYSoloSeBorraConEliminarEn1003()
        {
            var v = (FConfiguracion)E.AbrirApartado(1004);
            var gestor = Buscar<GestorInfoPersonalizada>(v, "_CIPTrabajador");
            Buscar<Button>(gestor, "_BotonNuevo").PerformClick();
            // Written with surrounding spaces. Campos later finds plain "Talla", so the name is
            // trimmed on save.
            Buscar<DataGridView>(gestor, "_Grid").CurrentCell.Value = " Talla ";
            Assert.True(v.OnBotonGuardar());
            v.Close();
            Assert.Contains("Talla", Campos());

            var t = E.AbrirApartado(1002);
            // A new worker form shows exactly one control named after the field.
            Assert.Single(Buscar<ControlInfoPersonalizada>(t, "_CIPTrabajador").Controls.Find("Talla", true));
            t.Close();

            int idUsuario;
            using (var dc = new BDDataContext())
            {
                // Un usuario con todos los permisos del apartado 1003 salvo Eliminar.
                var usuario = new PGT_Usuario { Login = "sineliminar", Nombre = "Sin eliminar" };
                var perfil = new PGT_Perfil { Nombre = "Sin eliminar" };
                dc.PGT_Usuarios.InsertOnSubmit(usuario);
                // The user is saved first so that its generated ID exists for the profile link.
                dc.SubmitChanges();
                dc.PGT_Usuario_Perfils.InsertOnSubmit(new PGT_Usuario_Perfil { IDUsuario = usuario.ID, PGT_Perfil = perfil });
                foreach (PGT_TipoPermiso tp in dc.PGT_TipoPermisos.ToList().Where(x => x.Nombre != "Eliminar"))
                    perfil.PGT_Permiso_Perfil_Apartados.Add(new PGT_Permiso_Perfil_Apartado { IDApartado = 1003, IDTipoPermiso = tp.ID });
                dc.SubmitChanges();
                idUsuario = usuario.ID;
            }
            E.Sesion(idUsuario);
            // Under this user the button is disabled and the field remains.
            Assert.False(EliminarTalla());
            Assert.Contains("Talla", Campos());

            // Back to user 1, which has Eliminar, so the same call now removes the field.
            E.Sesion(1);
            Assert.True(EliminarTalla());
            Assert.DoesNotContain("Talla", Campos());
        }

        [Fact]
        public void UnNombreDeCampoVacioORepetidoSeRechaza()
        {
            var v = (FConfiguracion)E.AbrirApartado(1004);
            var gestor = Buscar<GestorInfoPersonalizada>(v, "_CIPTrabajador");
            var rejilla = Buscar<DataGridView>(gestor, "_Grid");
            Buscar<Button>(gestor, "_BotonNuevo").PerformClick();
            // An empty name is rejected.
            Assert.False(v.OnBotonGuardar());
            rejilla.CurrentCell.Value = "Turno";
            Buscar<Button>(gestor, "_BotonNuevo").PerformClick();
            // The same name in lower case counts as repeated.
            rejilla.CurrentCell.Value = "turno";
            Assert.False(v.OnBotonGuardar());
            // One error message per refused save.
            Assert.Equal(2, E.Mensajes.Count(m => m.Tipo == PGFMensaje.TipoMensaje.Error));
            v.Close();
            // Neither refused save wrote anything.
            Assert.DoesNotContain("Turno", Campos());
        }

        [Fact]
        public void LaInformacionDeUnTrabajadorNuevoSeGuardaYSeReleeYSuDocumentoNoSeRepite()
        {
            using (var dc = new BDDataContext())
                dc.ExecuteCommand("INSERT INTO PAC_InfoPersonalizada_Campo (Tabla, Nombre) VALUES ({0}, {1})", "TRA_Trabajador", "Color");

            var v = (PGVentanaEntidad)E.AbrirApartado(1002);
            Datos(v, "Elena", "Documentado", "4321", "12345678Z");
            Buscar<TextBox>(Buscar<ControlInfoPersonalizada>(v, "_CIPTrabajador"), "Color").Text = "Azul";
            Assert.True(v.Guardar());
            // The ID assigned on save, used as the element key of the stored value.
            int id = v.Entidad.ID.Value;
            v.Close();
            // The value is found by joining on the field name and filtering by the worker's ID.
            Assert.Equal(new[] { "Azul" }, Leer<string>("SELECT v.Valor FROM PAC_InfoPersonalizada_Valor v JOIN PAC_InfoPersonalizada_Campo c ON c.ID = v.IDCampo WHERE c.Nombre = {0} AND v.IDElemento = {1}", "Color", id));

            v = (PGVentanaEntidad)E.AbrirApartado(1002, id);
            Assert.Equal("Azul", Buscar<TextBox>(Buscar<ControlInfoPersonalizada>(v, "_CIPTrabajador"), "Color").Text);
            var dp = Buscar<ControlDatosPersonales>(v, "_DatosPersonales");
            Assert.Equal("12345678Z", Buscar<TextBox>(dp, "_Documento").Text);
            Assert.Equal("DNI", Buscar<ComboBox>(dp, "_TipoDocumento").Text);
            Assert.Equal("4321", Buscar<TextBox>(dp, "_PIN").Text);
            v.Close();

            v = (PGVentanaEntidad)E.AbrirApartado(1002);
            // Another person with the same document and no PIN.
            Datos(v, "Luis", "Documentado", "", "12345678Z");
            Assert.False(v.Guardar());
            Assert.Equal(Entorno.Texto("ErrorDocumentoTrabajadorRepetido"), Assert.Single(E.Mensajes).Mensaje);
            Buscar<TextBox>(Buscar<ControlDatosPersonales>(v, "_DatosPersonales"), "_Documento").Text = "";
            Assert.False(v.Guardar());
            // Messages were not cleared, so still having one means the second refused save added
            // no message.
            Assert.Single(E.Mensajes);
            v.Close();
            // Only the first person kept the document.
            using (var dc = new BDDataContext())
                Assert.Equal(1, dc.PAC_Personas.Count(p => p.Documento == "12345678Z"));
        }
    }
}
