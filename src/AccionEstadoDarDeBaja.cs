/*
 * Marks a worker as inactive, mirroring the activation action. It requires modify permission on
 * section 1001 and loads the worker by the entity id. An active worker's person record is set to
 * Activo false and saved, the user is informed, and a workers-modified event is sent to the
 * server. A worker already inactive only triggers a warning. Exceptions are logged and shown.
 */
using BD;
using PGNucleo;
using System;
using System.Linq;
namespace Modulo_GestionTrabajadores
{
    public class AccionEstadoDarDeBaja : PGAccionApartado
    {
        public override int IDApartado { get { return 1002; } }
        public override string Grupo { get { return Properties.Resources.Acciones_Apartado_Estado; } }
        public override string Nombre { get { return Properties.Resources.Acciones_Apartado_EstadoBaja; } }
        public override string Descripcion { get { return Properties.Resources.Acciones_Apartado_PermiteCambiarEstadoBaja; } }
        public override System.Drawing.Image Imagen
        {
            get { return ContenedorCliente.CrearIconoCompuesto( PAComun.Properties.Resources.Apartado_Trabajador, PGTipoIcono.LinkBreak, TamañoImagenPorDefecto); }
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
            // Errors are logged and shown to the user, so a failed save is not taken for a success.
            try
            {
                // Permission is tied to section 1001 rather than this action's IDApartado 1002. A
                // null section counts as no permission.
                PGApartado apartadoTrabajadores = ContenedorCliente.Sesion.Apartados.FirstOrDefault(a => a.ID == 1001);
                if (apartadoTrabajadores == null || ContenedorCliente.Sesion.PermisoApartado[apartadoTrabajadores].Modificar == false)
                {
                    PGMessageBox.Avisar(Modulo_GestionTrabajadores.Properties.Resources.Acciones_Apartado_NoTieneSuficientesPermisosParaUtilizarEstaOpci_Etc);
                    return;
                }

                using (var dc = new BDDataContext())
                {
                    // A missing worker makes First throw, and the catch reports it. A null
                    // idEntidad throws in the same way.
                    TRA_Trabajador trabajador = dc.TRA_Trabajadors.First(x => x.IDPersona == idEntidad.Value);
                    if (trabajador.PAC_Persona.Activo == true)
                    {
                        trabajador.PAC_Persona.Activo = false;
                        // The save comes before the message and the event, so a failed submit
                        // skips both and lands in the catch.
                        dc.SubmitChanges();
                        PGMessageBox.Informar(Modulo_GestionTrabajadores.Properties.Resources.Accion_DeBaja);
                        PAComun.Clases.Areas.NewSistemaCodificaciones.Eventos.PAEvento_TrabajadoresModificados eventoTrabMod = new PAComun.Clases.Areas.NewSistemaCodificaciones.Eventos.PAEvento_TrabajadoresModificados();
                        PGNucleo.PGFContenedorCliente.IContenedorCliente.EnviarEventoAlServidor(eventoTrabMod);
                    }
                    else
                    {
                        // When Activo is already false, nothing is written and no event is sent.
                        PGMessageBox.Avisar(Modulo_GestionTrabajadores.Properties.Resources.Accion_Estado_YaFueDadoBaja);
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
