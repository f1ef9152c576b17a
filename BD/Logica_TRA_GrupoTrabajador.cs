/*
 * Manages a worker group through its PGT_Perfil. Permissions for sections, reports and special
 * types live in the profile's collections. Members are PGT_Usuario_Perfil rows that link a
 * worker's user to that profile, and work posts hang directly from the group. Changes are only
 * added to the caller's BDDataContext or to tracked collections; nothing is submitted here, so the
 * caller must call SubmitChanges afterwards. Removals go through Quitar and Borrar, which unlink
 * the row and queue a delete only for rows the context already tracks.
 */
using System.Linq;

namespace BD
{
    /// <summary>
    /// Los permisos del grupo son los de su PGT_Perfil; sus miembros, los PGT_Usuario_Perfil de ese perfil.
    /// </summary>
    public partial class TRA_GrupoTrabajador
    {
        #region Permisos
        public PGT_Permiso_Perfil_Apartado BuscarPermisoApartado(int idApartado, int idTipoPermiso)
        {
            // Searches the profile's loaded collection in memory and returns null when that pair
            // of section and permission type is absent.
            return PGT_Perfil.PGT_Permiso_Perfil_Apartados.FirstOrDefault(p => p.IDApartado == idApartado && p.IDTipoPermiso == idTipoPermiso);
        }

        public void NuevoPermisoApartado(int idApartado, int idTipoPermiso)
        {
            // Searching first keeps at most one row per section and permission type, so a repeated
            // call does nothing.
            if (BuscarPermisoApartado(idApartado, idTipoPermiso) == null)
                PGT_Perfil.PGT_Permiso_Perfil_Apartados.Add(new PGT_Permiso_Perfil_Apartado { IDApartado = idApartado, IDTipoPermiso = idTipoPermiso });
        }

        public void EliminarPermisoApartado(int idApartado, int idTipoPermiso, BDDataContext dc)
        {
            // When the search returns null, Quitar returns without touching anything; the same
            // holds for the report and special removals below.
            dc.Quitar(PGT_Perfil.PGT_Permiso_Perfil_Apartados, BuscarPermisoApartado(idApartado, idTipoPermiso));
        }

        public PGT_Permiso_Perfil_Informe BuscarPermisoInforme(int idInforme)
        {
            return PGT_Perfil.PGT_Permiso_Perfil_Informes.FirstOrDefault(p => p.IDInforme == idInforme);
        }

        public void InsertarPermisoInforme(int idInforme)
        {
            if (BuscarPermisoInforme(idInforme) == null)
                PGT_Perfil.PGT_Permiso_Perfil_Informes.Add(new PGT_Permiso_Perfil_Informe { IDInforme = idInforme });
        }

        public void EliminarPermisoInforme(int idInforme, BDDataContext dc)
        {
            dc.Quitar(PGT_Perfil.PGT_Permiso_Perfil_Informes, BuscarPermisoInforme(idInforme));
        }

        public PAC_PermisoEspecial_Perfil BuscarPermisoEspecial(int idTipoPermisoEspecial)
        {
            return PGT_Perfil.PAC_PermisoEspecial_Perfils.FirstOrDefault(p => p.IDTipoPermisoEspecial == idTipoPermisoEspecial);
        }

        public void InsertarPermisoEspecial(int idTipoPermisoEspecial)
        {
            if (BuscarPermisoEspecial(idTipoPermisoEspecial) == null)
                PGT_Perfil.PAC_PermisoEspecial_Perfils.Add(new PAC_PermisoEspecial_Perfil { IDTipoPermisoEspecial = idTipoPermisoEspecial });
        }

        public void EliminarPermisoEspecial(int idTipoPermisoEspecial, BDDataContext dc)
        {
            dc.Quitar(PGT_Perfil.PAC_PermisoEspecial_Perfils, BuscarPermisoEspecial(idTipoPermisoEspecial));
        }
        #endregion

        #region Trabajadores
        public static TRA_Trabajador BuscarTrabajador(int idPersona, BDDataContext dc)
        {
            return dc.TRA_Trabajadors.FirstOrDefault(t => t.IDPersona == idPersona);
        }

        /// <summary>
        /// Une el usuario del trabajador al perfil del grupo; false si no existe o ya es miembro.
        /// </summary>
        public bool AsignarTrabajadorAGrupo(int idPersona, BDDataContext dc)
        {
            TRA_Trabajador t = BuscarTrabajador(idPersona, dc);
            // Membership is found by comparing the user entity reference. A missing worker, or one
            // already in the profile, returns false without inserting anything.
            if (t == null || PGT_Perfil.PGT_Usuario_Perfils.Any(up => up.PGT_Usuario == t.PGT_Usuario))
                return false;
            // The new row is linked to both the user and the profile, and it is also queued for
            // insertion explicitly.
            PGT_Usuario_Perfil nuevo = new PGT_Usuario_Perfil { PGT_Usuario = t.PGT_Usuario, PGT_Perfil = PGT_Perfil };
            dc.PGT_Usuario_Perfils.InsertOnSubmit(nuevo);
            return true;
        }

        public void EliminarTrabajadorDeGrupo(int idPersona, BDDataContext dc)
        {
            TRA_Trabajador t = BuscarTrabajador(idPersona, dc);
            // up stays null when the worker is missing or is not a member, and then nothing
            // happens.
            PGT_Usuario_Perfil up = t == null ? null : PGT_Perfil.PGT_Usuario_Perfils.FirstOrDefault(x => x.PGT_Usuario == t.PGT_Usuario);
            if (up != null)
            {
                // Both references are cleared so the row no longer points at the user or the
                // profile when its delete is queued.
                up.PGT_Usuario = null;
                up.PGT_Perfil = null;
                dc.Borrar(up);
            }
        }
        #endregion

        #region Puestos de trabajo
        /// <summary>
        /// Añade el puesto al grupo; false si el grupo ya tiene un puesto con ese nombre.
        /// </summary>
        public bool InsertarPuestoTrabajo(TRA_PuestoTrabajo p)
        {
            // Names are compared exactly in memory, so "Caja" and "caja" count as different posts.
            if (TRA_PuestoTrabajos.Any(x => x.Nombre == p.Nombre))
                return false;
            TRA_PuestoTrabajos.Add(p);
            return true;
        }

        public void EliminarPuestoTrabajo(TRA_PuestoTrabajo p, BDDataContext dc)
        {
            dc.Quitar(TRA_PuestoTrabajos, p);
        }
        #endregion

        /// <summary>
        /// Deja pendiente el borrado del grupo con su perfil, permisos, miembros, puestos con sus
        /// contratos y permisos de centros.
        /// </summary>
        public void EliminarDeBD(BDDataContext dc)
        {
            // The profile is kept in a local so the same profile is used for its child rows and
            // for its own delete at the end.
            PGT_Perfil perfil = PGT_Perfil;
            // Contracts go before the posts that hold them, and every child row goes before the
            // group and the profile, so the queued deletes follow the foreign keys.
            foreach (TRA_PuestoTrabajo p in TRA_PuestoTrabajos)
                dc.BorrarTodas(p.TRA_ContratoTrabajadors);
            dc.BorrarTodas(TRA_PuestoTrabajos);
            dc.BorrarTodas(perfil.PGT_Permiso_Perfil_Apartados);
            dc.BorrarTodas(perfil.PGT_Permiso_Perfil_Informes);
            dc.BorrarTodas(perfil.PAC_PermisoEspecial_Perfils);
            dc.BorrarTodas(perfil.PGT_Usuario_Perfils);
            // These rows are looked up in the context by PerfilId equal to this group's ID rather
            // than through a loaded collection.
            dc.BorrarTodas(dc.PGT_PermisosMulticentro_Perfils.Where(x => x.PerfilId == ID));
            dc.Borrar(this);
            dc.Borrar(perfil);
        }
    }
}
