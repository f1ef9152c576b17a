/*
 * Manages one worker record, made of a TRA_Trabajador with its PAC_Persona and PGT_Usuario rows,
 * together with its DatosInfoPersonalizada custom fields, for the PGEntidadBD entity flow. NuevoBD
 * or CargarBD must run first. Both set eager-load options on DC, then create or load the worker
 * and read its custom data. CargarBD also snapshots the name and PIN. GuardarBD compares the
 * current values with those snapshots to decide which events to send to the server. It submits
 * twice, then refreshes the snapshots and stores the custom data under the saved ID. Eliminar
 * unassigns resources before deleting, and Validar rejects a repeated name, document or PIN.
 */
using System.Linq;
using BD;
using PAComun;
using System;
using PGNucleo.Clases.Areas.PGBuscador;
using PGNucleo;
using PAComun.Clases;
using PAComun.Clases.Recursos;
using System.Data.Linq;

namespace Modulo_GestionTrabajadores
{
    public class Entidad_Trabajador : PGEntidadBD
    {
        /// <summary>
        /// Worker being edited. It is set only by NuevoBD or CargarBD, and every other member
        /// dereferences it, so nothing else may be called before one of those.
        /// </summary>
        TRA_Trabajador _TrabajadorActual;
        DatosInfoPersonalizada _DIP;
        /// <summary>
        /// Full name as read by CargarBD or left by the last save. GuardarBD compares it with
        /// NombreElemento to decide whether to publish name-change events for assigned resources.
        /// </summary>
        String _NombreOriginal;
        String _PinOriginal;
        public TRA_Trabajador TrabajadorActual { get { return _TrabajadorActual; } set { _TrabajadorActual = value; } }
        public DatosInfoPersonalizada InformacionPersonalizada { get { return _DIP; } set { _DIP = value; } }
        public override int? ID
        {
            get { return _TrabajadorActual.IDPersona; }
        }
        public override PGConfigBuscador ConfiguracionBuscador
        {
            get { return Buscadores.DeTrabajadores(); }
        }
        /// <summary>
        /// LINQ to SQL accepts LoadOptions only before the context has run a query, which is why
        /// NuevoBD and CargarBD call this before anything else. The options let one query bring the
        /// person, address, user, profiles and profile groups.
        /// </summary>
        private void InicializarBD()
        {
            DataLoadOptions opc = new DataLoadOptions();
            opc.LoadWith<TRA_Trabajador>(t => t.PAC_Persona);
            opc.LoadWith<PAC_Persona>(p => p.PAC_Direccion);
            opc.LoadWith<TRA_Trabajador>(t => t.PGT_Usuario);
            opc.LoadWith<PGT_Usuario>(u => u.PGT_Usuario_Perfils);
            opc.LoadWith<PGT_Usuario_Perfil>(up => up.PGT_Perfil);
            opc.LoadWith<PGT_Perfil>(p => p.TRA_GrupoTrabajadors);
            opc.LoadWith<PAC_Pai>(p => p.PAC_Provincias);
            this.DC.LoadOptions = opc;
        }


        public override void NuevoBD()
        {
            InicializarBD();
            // The empty person and user objects are created here so that GuardarBD, NombreElemento
            // and Validar can dereference them. InsertOnSubmit queues all three rows for the next
            // SubmitChanges.
            _TrabajadorActual = new TRA_Trabajador();
            _TrabajadorActual.PAC_Persona = new PAC_Persona();
            _TrabajadorActual.PGT_Usuario = new PGT_Usuario();
            DC.TRA_Trabajadors.InsertOnSubmit(_TrabajadorActual);
            _DIP = new DatosInfoPersonalizada();
            _DIP.TablaGestionada = "TRA_Trabajador";
            _DIP.LeerDatosDeBD(null);
        }

        public override void CargarBD(int id)
        {
            InicializarBD();
            // FirstOrDefault yields null for an unknown id, and that case becomes
            // PGExcepcion_ElementoNoEncontrado.
            _TrabajadorActual = DC.TRA_Trabajadors.FirstOrDefault(t => t.IDPersona == id);
            if (_TrabajadorActual == null || _TrabajadorActual.IDPersona != id) throw new PGExcepcion_ElementoNoEncontrado();
            _DIP = new DatosInfoPersonalizada();
            _DIP.TablaGestionada = "TRA_Trabajador";
            _DIP.LeerDatosDeBD(id);
            _NombreOriginal = _TrabajadorActual.NombreCompleto;
            _PinOriginal = _TrabajadorActual.PAC_Persona.PIN;
        }

        public override bool HayDatosModificadosBD()
        {
            return _DIP.HayDatosModificados();
        }

        public override void GuardarBD()
        {
            try
            {
                // The user's display name is re-synced from the person's full name on every save.
                _TrabajadorActual.PGT_Usuario.Nombre = _TrabajadorActual.PAC_Persona.DarNombreCompleto();
                
                // An IDPersona of 0 marks a worker not yet inserted. The login is generated from
                // the first name and first surname, and the initial password is the encrypted
                // login. If no login is generated, the password is left null.
                if (_TrabajadorActual.IDPersona == 0)
                {
                    _TrabajadorActual.PGT_Usuario.Login = TRA_Trabajador.GeneraLogin(_DC, _TrabajadorActual.PAC_Persona.Nombre, _TrabajadorActual.PAC_Persona.Apellido1);
                    if (_TrabajadorActual.PGT_Usuario.Login != null)
                    {
                        _TrabajadorActual.PGT_Usuario.Password = PGNucleo.PGContraseña.Encriptar(_TrabajadorActual.PGT_Usuario.Login);
                    }
                    else
                        _TrabajadorActual.PGT_Usuario.Password = null;
                }
                //Si ha cambiado el nombre hay que publicar lo 
                else if ((_NombreOriginal).Trim() != NombreElemento.Trim())
                {
                    // One event per assigned resource, with the same person as previous and
                    // current owner, so only the name differs and not the assignment.
                    foreach (var r in _TrabajadorActual.PAC_Persona.REC_Recursos)
                    {
                        PAEvento_RecursoAsignado EventoNotificacionCambio = new PAEvento_RecursoAsignado();
                        EventoNotificacionCambio.IDPersonaAnterior = EventoNotificacionCambio.IDPersonaActual = _TrabajadorActual.IDPersona;
                        EventoNotificacionCambio.IDRecurso = r.ID;
                        EventoNotificacionCambio.IDTipoRecurso = r.IDTipoRecurso;
                        PGNucleo.PGFContenedorCliente.IContenedorCliente.EnviarEventoAlServidor(EventoNotificacionCambio);
                    }
                }
                if (_TrabajadorActual.PAC_Persona.PAC_Imagen != null)
                    _TrabajadorActual.PAC_Persona.PAC_Imagen.Nombre = _TrabajadorActual.PAC_Persona.DarNombreCompleto();
                PGEvento_PinModificado EventoPin = null;
                // _PinOriginal is captured in CargarBD and after each save, so for a new worker it
                // is null and any PIN that is set produces a PIN-changed event.
                if (_PinOriginal != _TrabajadorActual.PAC_Persona.PIN)
                {
                    EventoPin = new PGEvento_PinModificado();
                    EventoPin.AntiguoPIN = _PinOriginal;
                    EventoPin.NuevoPIN = _TrabajadorActual.PAC_Persona.PIN;
                }

                // The modified-data flag is read before submitting. The event's ID and name are
                // filled after the submits, so a new worker's event carries the stored IDPersona.
                PAEvento_CambioInformacionTrabajador evento = null;
                if (HayDatosModificados())
                { evento = new PAEvento_CambioInformacionTrabajador(); 
                }
            
                // The first submit stores the worker. The agenda update then runs against the
                // stored row, and its changes need the second submit.
                DC.SubmitChanges();
                _TrabajadorActual.PAC_Persona.ActualizarAgendaDeTodosLosContactos(DC);
                DC.SubmitChanges();

                if (evento != null)
                {
                    evento.IDTrabajador = _TrabajadorActual.IDPersona;
                    evento.Nombre = _TrabajadorActual.NombreCompleto;
                    PGNucleo.PGFContenedorCliente.IContenedorCliente.EnviarEventoAlServidor(evento);
                }
                if (EventoPin != null)
                {
                    EventoPin.IDTrabajador = _TrabajadorActual.IDPersona;
                    EventoPin.NombreTrabajador = _TrabajadorActual.NombreCompleto;
                    PGNucleo.PGFContenedorCliente.IContenedorCliente.EnviarEventoAlServidor(EventoPin);
                }
                // Refreshing the snapshots makes a later save on this same instance compare
                // against what was just stored. Without it, the same name or PIN events would be
                // sent again.
                _NombreOriginal = _TrabajadorActual.NombreCompleto;
                _PinOriginal = _TrabajadorActual.PAC_Persona.PIN;
 
                // Runs last because ID.Value needs IDPersona to have a value.
                _DIP.GuardarDatosEnBD(this.ID.Value);
                 
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Returns true only when the worker was actually deleted. An id of 0 returns false.
        /// Deleting the worker whose user holds the current session is refused. A worker still in
        /// use is deleted only if the user confirms.
        /// </summary>
        public override bool Eliminar(int id)
        {
            if (id != 0)
            {
                if (PGNucleo.PGFContenedorCliente.IContenedorCliente.Sesion.IDUsuario == _TrabajadorActual.PGT_Usuario.ID)
                {
                    PGNucleo.PGMessageBox.Avisar(Properties.Resources.NoSePuedeEliminarAlTrabajadorQueTieneLaSesionAbierta);
                    return false;
                }
                if(!_TrabajadorActual.EstaEnUso(DC) || PGNucleo.PGMessageBox.Preguntar(Properties.Resources.Entidad_Trabajador_PreguntarEliminarTrabajadorConInformacionAsociada, Properties.Resources.ModuloTrabajadores_TituloModulo))
                {
                    // Always takes the first resource, so the loop ends only if each
                    // AsignarRecursoPersona call removes that resource from REC_Recursos.
                    while(_TrabajadorActual.PAC_Persona.REC_Recursos.Count > 0)
                        AsignacionRecurso.AsignarRecursoPersona(_TrabajadorActual.PAC_Persona.REC_Recursos.First(), null, true);
                     _TrabajadorActual.EliminarDeBD(DC);
                     DC.SubmitChanges();
                     return true;
                }

            }
            return false;
        }

        public override string NombreElemento
        {
            get { return _TrabajadorActual.PAC_Persona.DarNombreCompleto(); }
        }

        /// <summary>
        /// Throws on the first duplicate found, checked in this order: name, document, then PIN. A
        /// missing document type is passed as -1.
        /// </summary>
        public override void Validar()
        {
            if (_TrabajadorActual.PAC_Persona.ExisteNombre(DC))
            {
                throw new Exception(Properties.Resources.ErrorNombreTrabajadorRepetido);
            }
            if (ValidarDocumentacion.ExisteDocumento(this.DC, _TrabajadorActual.PAC_Persona.Documento, _TrabajadorActual.PAC_Persona.IDTipoDocumento ?? -1, _TrabajadorActual.PAC_Persona))
            {
                throw new Exception(Properties.Resources.ErrorDocumentoTrabajadorRepetido);
            }
            if (_TrabajadorActual.PAC_Persona.ExistePIN(this.DC))
            {
                throw new Exception(Properties.Resources.Error_YaExisteUnaPersonaEnLaBaseDeDatosConEsePIN);
            }
        }

        public override string NombreTipo
        {
            get { return "Trabajador"; }
        }
    }
}
