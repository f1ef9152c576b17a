/*
 * Copies one per-worker-type permission row, together with its permission type's name and
 * description, into a plain object. MenuConsolaConPermisos uses this object to read and edit the
 * flag, then writes Permiso back by Identificador.
 */
using System;

namespace Modulo_GestionTrabajadores.Clases
{
    public class PermisoConsola
    {
        public Int32 Identificador { get; set; }
        public String Nombre { get; set; }
        public String Descripcion { get; set; }
        public Boolean Permiso { get; set; }

        public static PermisoConsola DeBD(BD.SBA_Consola_TipoPermiso_TipoTrabajador permisoBD)
        {
            return new PermisoConsola()
            {
                Identificador = permisoBD.IDTipoPermisoConsola,
                Nombre = permisoBD.SBA_Consola_TipoPermiso.Nombre,
                Descripcion = permisoBD.SBA_Consola_TipoPermiso.Descripcion,
                Permiso = permisoBD.Permiso
            };
        }

    }
}
