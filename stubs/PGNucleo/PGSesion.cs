// Stand-in for the host framework (PGNucleo): the session (read from the profile tables for the user) and the licence-server stand-in.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using BD;

namespace PGNucleo
{
    /// <summary>Sesión del usuario: sus apartados con sus permisos y sus informes, según los perfiles de sus grupos.</summary>
    public class PGSesion
    {
        public int IDUsuario { get; }
        public IEnumerable<PGModulo> Modulos { get; }
        public IEnumerable<PGSeccion> Secciones { get; }
        public IEnumerable<PGApartado> Apartados { get; }
        public PGPermisosApartado PermisoApartado { get; } = new PGPermisosApartado();
        public List<int> Informes { get; }
        public IEnumerable<PGModulo> ModulosConApartados { get { return Modulos.Where(m => m.Apartados.Any(a => Apartados.Any(x => x.ID == a.ID))); } }
        public IEnumerable<PGSeccion> SeccionesConApartados { get { return Secciones.Where(s => ModulosConApartados.Any(m => m.IDSeccion == s.ID)); } }

        public PGSesion(int idUsuario, IEnumerable<PGModulo> modulos)
        {
            IDUsuario = idUsuario;
            Modulos = modulos.ToList();
            using (var dc = new BDDataContext())
            {
                List<int> perfiles = dc.GetTable<PGT_Usuario_Perfil>().Where(up => up.IDUsuario == idUsuario).Select(up => up.IDPerfil).ToList();
                // Usuario del grupo de administradores (-1), o sesión sin usuario (-1): tiene todos los permisos.
                bool admin = idUsuario == -1 || dc.GetTable<TRA_GrupoTrabajador>().Any(g => g.ID == -1 && perfiles.Contains(g.IDPerfil));
                List<string> tipos = dc.GetTable<PGT_TipoPermiso>().Select(t => t.Nombre).ToList();
                var permisos = dc.GetTable<PGT_Permiso_Perfil_Apartado>().Where(p => perfiles.Contains(p.IDPerfil))
                    .Select(p => new { p.IDApartado, p.PGT_TipoPermiso.Nombre }).ToList();
                var apartados = new List<PGApartado>();
                foreach (PGApartado a in Modulos.SelectMany(m => m.Apartados))
                {
                    var concedidos = admin ? tipos : permisos.Where(p => p.IDApartado == a.ID).Select(p => p.Nombre).ToList();
                    if (concedidos.Count == 0)
                        continue;
                    apartados.Add(a);
                    PermisoApartado.Permisos[a.ID] = new PGPermisoApartado(concedidos);
                }
                Apartados = apartados;
                Informes = admin ? dc.GetTable<PGT_Informe>().Select(i => i.ID).ToList()
                    : dc.GetTable<PGT_Permiso_Perfil_Informe>().Where(p => perfiles.Contains(p.IDPerfil)).Select(p => p.IDInforme).Distinct().ToList();
                List<PGT_Seccion> secciones = dc.GetTable<PGT_Seccion>().ToList();
                Secciones = Modulos.Select(m => m.IDSeccion).Distinct().OrderBy(id => id).Select(id => new PGSeccion
                {
                    ID = id,
                    Nombre = secciones.FirstOrDefault(s => s.ID == id)?.Nombre ?? "Sección " + id,
                    Imagen = PGUtilidades.GenerarBitmapDeImagen(null, new Size(16, 16))
                }).ToList();
            }
        }
    }

    /// <summary>Permisos de la sesión por apartado; un apartado sin permisos da un registro sin ninguno.</summary>
    public class PGPermisosApartado
    {
        internal readonly Dictionary<int, PGPermisoApartado> Permisos = new Dictionary<int, PGPermisoApartado>();
        public PGPermisoApartado this[PGApartado apartado]
        {
            get { return Permisos.TryGetValue(apartado.ID, out PGPermisoApartado p) ? p : new PGPermisoApartado(new string[0]); }
        }
    }

    /// <summary>Permisos del usuario en un apartado (nombres de PGT_TipoPermiso concedidos).</summary>
    public class PGPermisoApartado
    {
        readonly List<string> _Concedidos;
        public PGPermisoApartado(IEnumerable<string> concedidos) { _Concedidos = concedidos.ToList(); }
        bool Tiene(string permiso) { return _Concedidos.Contains(permiso, StringComparer.OrdinalIgnoreCase); }
        public bool Modificar { get { return Tiene("Modificar"); } }
        public bool Eliminar { get { return Tiene("Eliminar"); } }
    }

    /// <summary>Servidor de licencias: siempre la deniega. Ningún módulo que requiera licencia queda licenciado.</summary>
    public class PGLicencia
    {
        public bool ModoDesarrollo { get { return true; } }
        public bool Multicentro { get { return false; } }
        public bool EstaLicenciado(PGModulo modulo) { return !modulo.RequiereLicencia; }
    }
}
