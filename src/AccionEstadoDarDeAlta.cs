/*
 * Marks a worker as active after checking modify permission on section 1001. The worker's person
 * record is loaded by the entity id. If it is inactive, Activo is set to true and saved, the user
 * is told, and a PAEvento_TrabajadoresModificados is sent to the server. A worker who is already
 * active only gets a warning, and nothing is saved. Every exception in the method is logged and
 * shown as an error.
 */
using BD;
using PGNucleo;
using System;
using System.Linq;
namespace Modulo_GestionTrabajadores
{
    public class AccionEstadoDarDeAlta : PGAccionApartado
    {
        public override int IDApartado { get { return 1002; } }
        public override string Grupo { get { return Properties.Resources.Acciones_Apartado_Estado; } }
        public override string Nombre { get { return Properties.Resources.Acciones_Apartado_EstadoAlta; } }
        public override string Descripcion { get { return Properties.Resources.Acciones_Apartado_PermiteCambiarEstadoAlta; } }
        public override System.Drawing.Image Imagen
        {
            get { return ContenedorCliente.CrearIconoCompuesto( PAComun.Properties.Resources.Apartado_Trabajador, PGTipoIcono.Unlocked, TamañoImagenPorDefecto); }
        }
        public override bool RequiereIDEntidad
        {
            get { return true; }
        }
        public override bool ModificaDatos
        {
            get { return true; }
        }

        public override void EjecutarAccion(int? idEntidad, PGVentanaCliente ventana)
        {
            // Any failure, including a missing worker or a failed save, is logged and shown to the
            // user.
            try
            {
                // The check uses section 1001 even though the action belongs to IDApartado 1002. A
                // missing section is treated as lacking permission.
                PGApartado apartadoTrabajadores = ContenedorCliente.Sesion.Apartados.FirstOrDefault(a => a.ID == 1001);
                if (apartadoTrabajadores == null || ContenedorCliente.Sesion.PermisoApartado[apartadoTrabajadores].Modificar == false)
                {
                    PGMessageBox.Avisar(Modulo_GestionTrabajadores.Properties.Resources.Acciones_Apartado_NoTieneSuficientesPermisosParaUtilizarEstaOpci_Etc);
                    return;
                }

                using (var dc = new BDDataContext())
                {
                    // First throws when no worker matches the id. The catch below turns that into
                    // an error message.
                    TRA_Trabajador trabajador = dc.TRA_Trabajadors.First(x => x.IDPersona == idEntidad.Value);
                    if (trabajador.PAC_Persona.Activo == false)
                    {
                        trabajador.PAC_Persona.Activo = true;
                        // The event is built and sent only after SubmitChanges returns. If the
                        // save throws, no event goes out. If sending the event throws, the user
                        // has already seen the success message and then sees the error.
                        dc.SubmitChanges();
                        PGMessageBox.Informar(Modulo_GestionTrabajadores.Properties.Resources.Accion_DeAlta);
                        PAComun.Clases.Areas.NewSistemaCodificaciones.Eventos.PAEvento_TrabajadoresModificados eventoTrabMod = new PAComun.Clases.Areas.NewSistemaCodificaciones.Eventos.PAEvento_TrabajadoresModificados();
                        PGNucleo.PGFContenedorCliente.IContenedorCliente.EnviarEventoAlServidor(eventoTrabMod);
                    }
                    else
                    {
                        // An already active worker is not saved again, and no event is sent.
                        PGMessageBox.Avisar(Modulo_GestionTrabajadores.Properties.Resources.Accion_Estado_YaFueDadoAlta);
                    }
                }
            }
            catch (Exception ex)
            {
                PGLog.LogError(ex.Message, ex);
                PGMessageBox.Error(ex.Message);
            }
        }
    }
}
