using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace BD
{
    public partial class TRA_Trabajador
    {
        /// <summary>
        /// Login hecho del nombre y el primer apellido, sin acentos, espacios ni signos, en
        /// minúsculas; si ya lo usa otro usuario (sin distinguir mayúsculas) se le añade un número.
        /// Null si no hay nombre con que hacerlo.
        /// </summary>
        public static string GeneraLogin(BDDataContext dc, string nombre, string apellido1)
        {
            string raiz = SoloLetras(nombre);
            if (raiz == "")
                return null;
            raiz += SoloLetras(apellido1);
            HashSet<string> usados = new HashSet<string>(dc.PGT_Usuarios.Where(u => u.Login != null).Select(u => u.Login).AsEnumerable().Select(l => l.ToUpperInvariant()));
            string login = raiz;
            for (int n = 2; usados.Contains(login.ToUpperInvariant()); n++)
                login = raiz + n;
            return login;
        }

        private static string SoloLetras(string texto)
        {
            StringBuilder sb = new StringBuilder();
            foreach (char c in (texto ?? "").Normalize(NormalizationForm.FormD).ToLowerInvariant())
                if ((c >= 'a' && c <= 'z') || (c >= '0' && c <= '9'))
                    sb.Append(c);
            return sb.ToString();
        }

        public string NombreCompleto
        {
            get { return PAC_Persona?.DarNombreCompleto() ?? ""; }
        }

        /// <summary>
        /// Los grupos de los que es miembro: los de los perfiles de su usuario.
        /// </summary>
        public List<TRA_GrupoTrabajador> ListaGruposTrabajadores
        {
            get
            {
                if (PGT_Usuario == null)
                    return new List<TRA_GrupoTrabajador>();
                return PGT_Usuario.PGT_Usuario_Perfils.Where(up => up.PGT_Perfil != null).SelectMany(up => up.PGT_Perfil.TRA_GrupoTrabajadors).Distinct().ToList();
            }
        }

        /// <summary>
        /// Los puestos de sus grupos en los que no tiene un contrato abierto (sin fecha de baja).
        /// </summary>
        public List<TRA_PuestoTrabajo> ListaPuestoTrabajoSinContrato
        {
            get
            {
                return ListaGruposTrabajadores.SelectMany(g => g.TRA_PuestoTrabajos)
                    .Where(p => !TRA_ContratoTrabajadors.Any(c => c.FechaBaja == null && c.IDPuestoTrabajo == p.ID)).ToList();
            }
        }

        public void InsertarContratoTrabajador(TRA_ContratoTrabajador c)
        {
            TRA_ContratoTrabajadors.Add(c);
        }

        public void EliminarContratoTrabajador(TRA_ContratoTrabajador c, BDDataContext dc)
        {
            // Un contrato aún no guardado también cuelga del puesto, que lo insertaría al guardar.
            c.TRA_PuestoTrabajo = null;
            dc.Quitar(TRA_ContratoTrabajadors, c);
        }

        /// <summary>
        /// Hay filas fuera de las suyas que lo nombran: contratos, grupos, recursos o acciones auditadas.
        /// </summary>
        public bool EstaEnUso(BDDataContext dc)
        {
            return TRA_ContratoTrabajadors.Any() || PGT_Usuario.PGT_Usuario_Perfils.Any() || PAC_Persona.REC_Recursos.Any()
                || dc.ExecuteQuery<int>("SELECT COUNT(*) FROM PGT_AccionAuditoriaEntidad WHERE IDUsuario = {0}", IDUsuario).First() > 0;
        }

        /// <summary>
        /// Deja pendiente el borrado del trabajador con sus contratos, su usuario y sus grupos, y su
        /// persona con sus teléfonos de la agenda.
        /// </summary>
        public void EliminarDeBD(BDDataContext dc)
        {
            dc.BorrarTodas(TRA_ContratoTrabajadors);
            dc.BorrarTodas(PGT_Usuario.PGT_Usuario_Perfils);
            PAC_Persona.BorrarAgenda(dc);
            dc.Borrar(this);
            dc.Borrar(PGT_Usuario);
            dc.Borrar(PAC_Persona);
        }
    }
}
