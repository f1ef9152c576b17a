/*
 * Builds an editable view of one console menu's permissions for a single worker type from
 * data-context rows, and writes edited flags back onto those rows. DeBD reads the menu-level flag
 * and the advanced permission rows for that worker type. Callers may then change Activado or call
 * SetPermisosAvanzados. GuardarPermisosConsolaEnBD only changes existing tracked entities and
 * never submits them, so the caller must persist the context.
 */
using BD;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Modulo_GestionTrabajadores.Clases
{
    public class MenuConsolaConPermisos
    {
        public Int32 IDMenu { get; set; }
        public String Nombre { get; set; }
        public Boolean Activado { get; set; } = false;
        public List<PermisoConsola> PermisosAvanzados { get; set; }

        /// <summary>
        /// Sets every advanced permission to one value; PermisosAvanzados must be non-null, as DeBD
        /// leaves it.
        /// </summary>
        public void SetPermisosAvanzados(Boolean permiso)
        {
            foreach (var p in PermisosAvanzados)
            {
                p.Permiso = permiso;
            }
        }
        

        public static MenuConsolaConPermisos DeBD(BDDataContext dc, SBA_Consola_Menu menuBD, Int32 idTipoTrabajador)
        {
            var r = new MenuConsolaConPermisos();
            r.IDMenu = menuBD.ID;
            r.Nombre = menuBD.Nombre;

            // If there is no row for this worker type, Activado stays false.
            var menuTT = menuBD.SBA_Consola_Menu_TipoTrabajadors.FirstOrDefault(x => x.IDTipoTrabajador == idTipoTrabajador);

            r.Activado = menuTT?.Permiso ?? false;

            r.PermisosAvanzados = new List<PermisoConsola>();

            // Flattens the per-worker-type rows of every permission type on the menu, keeping only
            // this worker type; a permission type without such a row is left out.
            foreach (var p in menuBD.SBA_Consola_TipoPermisos.SelectMany(x => x.SBA_Consola_TipoPermiso_TipoTrabajadors)
                .Where(x => x.IDTipoTrabajador == idTipoTrabajador))
            {
                r.PermisosAvanzados.Add(PermisoConsola.DeBD(p));
            }


            return r;
        }

        public void GuardarPermisosConsolaEnBD(BDDataContext dc, Int32 idTipoTrabajador)
        {
            // Guardamos el permiso del menú
            var menu = dc.SBA_Consola_Menu_TipoTrabajadors.FirstOrDefault(x => x.IDMenu == IDMenu && x.IDTipoTrabajador == idTipoTrabajador);

            // Without a menu row nothing is saved, not even the advanced permissions, and no rows
            // are created.
            if (menu == null) return;

            menu.Permiso = Activado;

            foreach (var permisoAvanzado in PermisosAvanzados)
            {
                var permisoAvanzadoBD = dc.SBA_Consola_TipoPermiso_TipoTrabajadors.FirstOrDefault(x =>
                       x.IDTipoPermisoConsola == permisoAvanzado.Identificador && x.IDTipoTrabajador == idTipoTrabajador);

                // Permissions with no matching row are skipped silently.
                if (permisoAvanzadoBD != null)
                {
                    permisoAvanzadoBD.Permiso = permisoAvanzado.Permiso;
                }
            }
        }


    }
}
