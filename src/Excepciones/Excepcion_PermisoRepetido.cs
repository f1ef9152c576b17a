using System;

namespace Modulo_GestionTrabajadores.Excepciones
{
    /// <summary>
    /// Excepción lanzada al tratar de dar un permiso que ya tiene el tipo de trabajador.
    /// </summary>
    public class Excepcion_PermisoRepetido : Exception
    {
        public String TipoTrabajador { get; }
        public String Permiso { get; }


        /// <summary>
        /// Calls the base constructor with no message, so the exception text carries neither value;
        /// a handler must read TipoTrabajador and Permiso.
        /// </summary>
        public Excepcion_PermisoRepetido(String tipoTrabajador, String permiso)
            : base()
        {
            TipoTrabajador = tipoTrabajador;
            Permiso = permiso;
        }
    }
}
