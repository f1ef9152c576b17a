namespace PAComun.Clases.Areas.NewSistemaCodificaciones.Eventos
{
    /// <summary>La lista de trabajadores ha cambiado.</summary>
    public class PAEvento_TrabajadoresModificados
    {
    }

    /// <summary>La agenda telefónica ha cambiado.</summary>
    public class PAEvento_AgendaModificada
    {
        public enum TipoAgendaModificada { TiposTrabajador }
        public TipoAgendaModificada Tipo;
    }
}

namespace PAComun.Clases
{
    /// <summary>Ha cambiado una configuración que los clientes deben volver a leer.</summary>
    public class PAEvento_NotificacionCambio
    {
        public enum TipoNotificacion { ConfigPermisosTerminalQueHabilitanEsconden, ConfigPermisosConsolaQueHabilitanEsconden }
        public TipoNotificacion Tipo;
    }

    /// <summary>Han cambiado los datos de un trabajador.</summary>
    public class PAEvento_CambioInformacionTrabajador
    {
        public int IDTrabajador;
        public string Nombre;
    }
}

namespace PAComun.Clases.Recursos
{
    /// <summary>Un recurso ha cambiado de persona asignada.</summary>
    public class PAEvento_RecursoAsignado
    {
        public int? IDPersonaAnterior;
        public int? IDPersonaActual;
        public int IDRecurso;
        public int IDTipoRecurso;
    }
}
