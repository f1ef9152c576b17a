/*
 * Every image property builds a new blank 16×16 bitmap on each access, so no two calls return the
 * same object and none holds a picture.
 */
using System.Drawing;

namespace PAComun.Properties
{
    /// <summary>Imágenes de PAComun (marcadores en blanco).</summary>
    public static class Resources
    {
        static Bitmap Imagen() { return new Bitmap(16, 16); }
        public static Bitmap Alarma { get { return Imagen(); } }
        public static Bitmap Apartado_ConfiguracionGestionTrabajadores { get { return Imagen(); } }
        public static Bitmap Apartado_GrupoTrabajadores { get { return Imagen(); } }
        public static Bitmap Apartado_TipoTrabajadores { get { return Imagen(); } }
        public static Bitmap Apartado_Trabajador { get { return Imagen(); } }
        public static Bitmap collapsed { get { return Imagen(); } }
        public static Bitmap expanded { get { return Imagen(); } }
    }
}
