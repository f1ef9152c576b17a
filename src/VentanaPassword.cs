/*
 * Shows a modal dialog for editing a user's login and password, using a form that GestorClase
 * generates from PGT_Usuario plus an extra "Repetir" field. MostrarDialogoUsuario stores the list
 * of taken logins in a static field, configures the fields, and attaches the field validator and
 * the accept handler. The accept handler runs every field validation, and a single failure cancels
 * the accept. The method returns true only when the dialog is accepted and the login or password
 * changed, and only then are the control values copied back into the user object.
 */
using PGNucleo;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Modulo_GestionTrabajadores
{
    public static class VentanaPassword
    {
        /// <summary>
        /// Muestra el diálogo para el usuario indicado.
        /// </summary>
        /// <returns>Si es cierto se han guardado los cambios</returns>
        public static bool MostrarDialogoUsuario(string titulo, BD.PGT_Usuario user, List<string> listaLogins, bool permitirModificarLogin)
        {
            // The static validator has no other way to reach the list. It compares the typed login
            // in upper case, so only upper-case entries here can match.
            _ListaLogins = listaLogins;

            PGDialogoModal Dlg = new PGDialogoModal();

            // Creamos el control GestorClase para generar el 
            // formulario automáticamente
            PGNucleo.GestorClase GCUsuario = new GestorClase();

            // Rellenamos los datos con la clase y los datos del usuario
            var orig = new GestorClase.OrigenDatos_Objeto(typeof(BD.PGT_Usuario), user);

            // Repainting stays off while fields are configured and is turned back on just before
            // the values are written into the controls.
            GCUsuario.SuspenderRepintado = true;
            GCUsuario.OrigenDatos = orig;
            // Builds the default field list from the type, which must exist before "Repetir" is
            // appended and before the loop edits the fields.
            GCUsuario.RegenerarConfiguracionDefecto();

            var campoRepetir = new GestorClase.CampoTexto() { Nombre = "Repetir" };

            // Añadimos el campo para repetir la contraseña
            GCUsuario.Configuracion.Add(campoRepetir);

            foreach (GestorClase.Campo c in GCUsuario.Configuracion)
            {
                if (c.Nombre == "ID")
                    c.Visible = false;
                else if (c.Nombre == "Nombre")
                    c.Visible = false;
                else if (c.Nombre == "Login")
                {
                    c.Etiqueta = Properties.Resources.ApartadoTrabajador_NombreUsuario;
                    c.TextoAyuda = Properties.Resources.ApartadoTrabajador_NombreUsuario_Desc;
                    // When login changes are not allowed, the field is still shown and validated
                    // but cannot be edited.
                    if (!permitirModificarLogin)
                        c.SoloLectura = true;
                }
                else if (c.Nombre == "Password")
                {
                    c.Etiqueta = Properties.Resources.ApartadoTrabajador_Contraseña;
                    c.TextoAyuda = Properties.Resources.ApartadoTrabajador_Contraseña_Desc;
                    (c as GestorClase.CampoTexto).Password = true;
                }
                else if (c.Nombre == "Repetir")
                {
                    // campoRepetir is the same object as c here, so setting it directly avoids a
                    // cast.
                    campoRepetir.Etiqueta = Properties.Resources.ApartadoTrabajador_RepetirContraseña;
                    campoRepetir.TextoAyuda = Properties.Resources.ApartadoTrabajador_RepetirContraseña_Desc;
                    campoRepetir.Password = true;
                }
            }

            // The values are written only after every field is configured, so the password fields
            // already mask their text.
            GCUsuario.SuspenderRepintado = false;
            GCUsuario.EscribirDatosEnControles();

            // Hacemos una copia del password, porque este no se puede leer del control
            GCUsuario["Repetir"].Valor = user.Password;

            // The handler is attached to the new GestorClase created in this call, so it does not
            // build up across calls.
            GCUsuario.ValidarCampo += _GCUsuario_ValidarCampo;

            // The title is formatted with the user's name as its {0} argument.
            Dlg.OnAceptar += VentanaUsuario_OnAceptar;
            bool Resultado = Dlg.Mostrar(string.Format(titulo, user.Nombre), "", GCUsuario);

            // Comprobamos si hay cambios
            if (Resultado)
            {
                // Com no hay cambios, vemos si el usuario y
                // el password han cambiado
                if (user.Login == (GCUsuario["Login"].Valor)?.ToString() && user.Password == GCUsuario["Password"].Valor?.ToString())
                    Resultado = false;
                else
                    GCUsuario.LeerDatosDeControles();
            }

            Dlg.Dispose();

            return Resultado;
        }

        /// <summary>
        /// Evento que se lanza para ver si se puede aceptar el diálogo
        /// </summary>
        static bool VentanaUsuario_OnAceptar(object sender)
        {
            // The sender is the dialog, and its Control is the GestorClase passed to Mostrar.
            PGNucleo.GestorClase gest = (sender as PGNucleo.PGDialogoModal).Control as PGNucleo.GestorClase;
            return gest.ValidarCampos();
        }

        private static List<string> _ListaLogins = new List<string>();

        /// <summary>
        /// Each failing check sets campo.Error and e.Cancel and then returns, so a field shows only
        /// its first error.
        /// </summary>
        static void _GCUsuario_ValidarCampo(object sender, GestorClase.Campo campo, System.ComponentModel.CancelEventArgs e)
        {
            if (campo.Nombre == "Login")
            {
                // An empty login is accepted and stored as null, which means the user has no
                // login.
                if (string.IsNullOrEmpty((string)campo.Valor))
                {
                    campo.Valor = null;
                    return;
                }

                if (_ListaLogins.Contains(campo.Valor.ToString().ToUpper()))
                {
                    campo.Error = Properties.Resources.EsLoginYaEstaSiendoUtilizado;
                    e.Cancel = true;
                    return;
                }

                // Only the listed accented vowels are rejected; every other character is allowed.
                if (campo.Valor.ToString().Any(c => "áäâàÁÄÂÀéëèêÉËÈÊíïìîÍÏÌÎóöòôÓÖÒÔúüùûÚÜÙÛ".Contains(c)))
                {
                    campo.Error = Properties.Resources.ElLoginNoPuedeContenerCaracteresConTildes;
                    e.Cancel = true;
                    return;
                }
            }
            else if (campo.Nombre == "Password")
            {
                GestorClase gest = sender as GestorClase;

                // A password is required exactly when a login is present: login "ana" with an
                // empty password fails, and an empty login with password "x" also fails.
                if (string.IsNullOrEmpty((string)gest["Login"].Valor))
                {
                    if (!string.IsNullOrEmpty((string)campo.Valor))
                    {
                        campo.Error = Properties.Resources.FEntidad_GrupoTrabajadores_SiNoSeIntroduceNombreDeUsuarioElPasswordDebeEstarVacio;
                        e.Cancel = true;
                        return;
                    }
                }
                else
                {
                    if (string.IsNullOrEmpty((string)campo.Valor))
                    {
                        campo.Error = Properties.Resources.FEntidad_GrupoTrabajadores_SiSeIntroduceNombreDeUsuarioHayQueIntroducirPassword;
                        e.Cancel = true;
                        return;
                    }
                }
            }
            else if (campo.Nombre == "Repetir")
            {
                GestorClase gest = sender as GestorClase;

                // Repetir must equal Password. Both empty passes, and one empty with the other
                // filled fails.
                if (!string.IsNullOrEmpty((string)campo.Valor))
                {
                    if (string.IsNullOrEmpty((string)gest["Password"].Valor))
                    {
                        campo.Error = Properties.Resources.PasswordNoCoincide;
                        e.Cancel = true;
                        return;
                    }

                    if (gest["Password"].Valor.ToString() != gest["Repetir"].Valor.ToString())
                    {
                        campo.Error = Properties.Resources.PasswordNoCoincide;
                        e.Cancel = true;
                        return;
                    }
                }
                else if (!string.IsNullOrEmpty((string)gest["Password"].Valor))
                {
                    campo.Error = Properties.Resources.PasswordNoCoincide;
                    e.Cancel = true;
                    return;
                }
            }
        }
    }
}
