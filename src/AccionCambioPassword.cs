/*
 * Lets a user with modify permission on section 1001 edit a worker's login and password in a
 * dialog and save them. The worker is found by the entity id. The logins of all other users are
 * upper-cased and passed to the dialog. If the dialog returns true, a non-null password is
 * replaced by its PGContraseña.Encriptar form before the context is submitted.
 */
using PGNucleo;
using BD;
using System;
using System.Collections.Generic;
using System.Linq;
namespace Modulo_GestionTrabajadores
{
    public class AccionCambioPassword : PGAccionApartado
    {
        public override int IDApartado { get { return 1002; } }
        public override string Grupo { get { return Properties.Resources.Acciones_Apartado_Seguridad; } }
        public override string Nombre { get { return Properties.Resources.Acciones_Apartado_CambioDePassword; } }
        public override string Descripcion { get { return Properties.Resources.Acciones_Apartado_PermiteCambiarElLoginYElPasswordDelTrabajadorS_Etc; } }
        public override System.Drawing.Image Imagen { get { return ContenedorCliente.CrearIconoCompuesto(PAComun.Properties.Resources.Apartado_Trabajador, PGTipoIcono.Password, TamañoImagenPorDefecto); } }
        public override bool RequiereIDEntidad { get { return true; } }

        public override void EjecutarAccion(int? idEntidad, PGVentanaCliente ventana)
        {
            // Permission is checked on section 1001, not on this action's own IDApartado 1002. A
            // session without that section counts as having no permission.
            PGApartado apartadoTrabajadores = ContenedorCliente.Sesion.Apartados.FirstOrDefault(a => a.ID == 1001);
            if (apartadoTrabajadores == null || ContenedorCliente.Sesion.PermisoApartado[apartadoTrabajadores].Modificar == false)
            {
                PGMessageBox.Avisar(Modulo_GestionTrabajadores.Properties.Resources.Acciones_Apartado_NoTieneSuficientesPermisosParaUtilizarEstaOpci_Etc);
                return;
            }

            using (var dc = new BDDataContext())
            {
                // First throws if no worker has this IDPersona, and idEntidad.Value throws on a
                // null id. Neither case is caught in this method.
                TRA_Trabajador trabajador = dc.TRA_Trabajadors.First(x => x.IDPersona == idEntidad.Value);
                var loginsExistentes = dc.PGT_Usuarios.Select(u => u.Login.ToUpper()).ToList();
                // The worker's own current login is taken out of the list, so it is not among the
                // logins passed as existing.
                loginsExistentes.Remove(trabajador.PGT_Usuario.Login?.ToUpper());
                if (VentanaPassword.MostrarDialogoUsuario(Modulo_GestionTrabajadores.Properties.Resources.InformacionAccesoDe, trabajador.PGT_Usuario, loginsExistentes, false))
                {
                    // The password read back from the user entity is stored encrypted. A null
                    // password is saved as null.
                    if (trabajador.PGT_Usuario.Password != null)
                    {
                        trabajador.PGT_Usuario.Password = PGContraseña.Encriptar(trabajador.PGT_Usuario.Password);
                    }
                    dc.SubmitChanges();
                }
            }
        }

        public override bool ModificaDatos { get { return true; } }
    }
}
