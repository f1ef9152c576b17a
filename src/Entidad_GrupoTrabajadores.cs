/*
 * Edits worker groups, each backed by its own PGT_Perfil record, and defines the SQL-based search
 * used to find them. NuevoBD and CargarBD both call InicializarBD first. It sets the context's
 * eager-load options and caches all reports and permission types. NuevoBD then creates a new group
 * with a new profile queued for insert, and CargarBD loads an existing group by id. GuardarBD
 * copies the group name onto its profile and checks pending user-profile links before saving. It
 * sends a workers-modified event only when such links changed. Eliminar refuses group -1 and
 * deletes only groups already stored.
 */
using BD;
using PAComun.Clases.Areas.NewSistemaCodificaciones.Eventos;
using PGNucleo;
using PGNucleo.Clases.Areas.PGBuscador;
using PGNucleo.Clases.Areas.PGTablaColumnas;
using System;
using System.Collections.Generic;
using System.Data.Linq.SqlClient;
using System.Linq;
namespace Modulo_GestionTrabajadores
{
    public class Entidad_GrupoTrabajadores : PGEntidadBD
    {
        #region Propiedades

        /// <summary>
        /// The left outer join keeps groups with no worker type. For those groups, IDTipoTrabajador
        /// and TipoTrabajador come back null.
        /// </summary>
        public static string QueryGrupoTrabajadores = @"SELECT gt.ID, gt.Nombre, gt.Descripcion, tt.iD as IDTipoTrabajador, tt.Nombre as TipoTrabajador, gt.EsSupervisorLocal, gt.EsSupervisorGlobal FROM tra_grupoTrabajador gt LEFT OUTER JOIN SBA_TipoTrabajador tt on gt.IDTipoTrabajador = tt.ID";
        private TRA_GrupoTrabajador _GrupoActual;
        private List<PGT_Informe> _ListaInformes;
        private List<PGT_TipoPermiso> _ListaPermisos;
        public TRA_GrupoTrabajador GrupoActual { get { return _GrupoActual; } set { _GrupoActual = value; } }
        public List<PGT_Informe> ListaInformes { get { return _ListaInformes; } }
        public List<PGT_TipoPermiso> ListaPermisos { get { return _ListaPermisos; } }
        /// <summary>
        /// Throws if read before NuevoBD or CargarBD has set the group. A group not yet saved has
        /// ID 0, which HayDatosModificadosBD and Eliminar use to recognise it.
        /// </summary>
        public override int? ID { get { return GrupoActual.ID; } }
        public override PGConfigBuscador ConfiguracionBuscador
        {
            get { return BuscadorGrupoTrabajadores; }
        }
        #endregion

        #region Metodos
        public override void NuevoBD()
        {
            InicializarBD();
            GrupoActual = new TRA_GrupoTrabajador();
            GrupoActual.PGT_Perfil = new PGT_Perfil();
            // Both inserts are queued on the same context, so a single SubmitChanges in GuardarBD
            // writes the profile and the group together.
            DC.PGT_Perfils.InsertOnSubmit(GrupoActual.PGT_Perfil);
            DC.TRA_GrupoTrabajadors.InsertOnSubmit(_GrupoActual);
        }
        private void InicializarBD()
        {
            // LINQ to SQL refuses a change to LoadOptions once the context has returned query
            // results. The options are therefore set before the two lists are read, and this
            // method must run before any other query on DC.
            System.Data.Linq.DataLoadOptions DLO = new System.Data.Linq.DataLoadOptions();
            DLO.LoadWith<TRA_GrupoTrabajador>(g => g.PGT_Perfil);
            DLO.LoadWith<TRA_GrupoTrabajador>(g => g.TRA_PuestoTrabajos);
            DLO.LoadWith<TRA_PuestoTrabajo>(p => p.TRA_ContratoTrabajadors);
            DLO.LoadWith<PGT_Perfil>(p => p.PGT_Permiso_Perfil_Apartados);
            DLO.LoadWith<PGT_Perfil>(p => p.PGT_Permiso_Perfil_Informes);
            DLO.LoadWith<PGT_Seccion>(s => s.PGT_Modulos);
            DLO.LoadWith<PGT_Modulo>(m => m.PGT_Apartados);

            DC.LoadOptions = DLO;
            _ListaInformes = DC.PGT_Informes.ToList();
            _ListaPermisos = DC.PGT_TipoPermisos.ToList();
        }
        public override void CargarBD(int id)
        {
            InicializarBD();
            // FirstOrDefault yields null for an unknown id, which is turned into
            // PGExcepcion_ElementoNoEncontrado.
            _GrupoActual = DC.TRA_GrupoTrabajadors.Where(t => t.ID == id).FirstOrDefault();
            if (_GrupoActual == null)
                throw new PGExcepcion_ElementoNoEncontrado();
        }
        public override bool HayDatosModificadosBD()
        {
            // Only a new, unsaved group (ID 0) reports pending changes. Edits to a loaded group
            // return false here.
            if (_GrupoActual == null)
                return false;
            if (_GrupoActual.ID == 0)
                return true;
            return false;
        }
        public override void GuardarBD()
        {
            // The change set is read before SubmitChanges, because after a successful submit it no
            // longer lists the saved changes.
            bool huboCambios = HayCambiosEnAsignacionDeTrabajadores();
            // The profile name is overwritten with the group name on every save, keeping the two
            // equal.
            _GrupoActual.PGT_Perfil.Nombre = _GrupoActual.Nombre;
            DC.SubmitChanges();
            if (huboCambios == true)
            {
                PAEvento_TrabajadoresModificados eventoTrabMod = new PAEvento_TrabajadoresModificados();
                PGNucleo.PGFContenedorCliente.IContenedorCliente.EnviarEventoAlServidor(eventoTrabMod);
            }
        }
        public override bool Eliminar(int id)
        {
            // Group -1 can never be deleted. The method acts on the loaded GrupoActual rather than
            // on its id argument.
            if (GrupoActual.ID == -1)
                throw new PGExcepcion_EliminarElemento(Properties.Resources.ErrorEliminarGrupoAdministradores);
            // An unsaved group (ID 0) returns false without touching the database.
            if (GrupoActual.ID != 0)
            {
                _GrupoActual.EliminarDeBD(DC);
                DC.SubmitChanges();
                return true;
            }
            return false;
        }
        public override string NombreElemento
        {
            // The name is passed as an argument, so braces in a group name are kept as they are.
            get { return String.Format("{0}", _GrupoActual.Nombre); }
        }
        public override void Validar()
        {
            // Throws when any other stored group has the same name. Excluding the current group
            // lets a loaded group be saved under its own name.
            if (DC.TRA_GrupoTrabajadors.Where(x => x != GrupoActual).Select(x => x.Nombre).Contains(GrupoActual.Nombre))
            {
                throw new Exception(Properties.Resources.ErrorNombreGrupoRepetido);
            }
        }
        public override string NombreTipo
        {
            get { return Properties.Resources.ApartadoGrupoTrabajadores_TituloApartado; }
        }
        private bool HayCambiosEnAsignacionDeTrabajadores()
        {
            // Any insert, delete or update of a PGT_Usuario_Perfil link counts as a change in
            // worker assignment, whichever group it belongs to.
            return (DC.GetChangeSet().Inserts.Any(x => x is PGT_Usuario_Perfil) || DC.GetChangeSet().Deletes.Any(x => x is PGT_Usuario_Perfil) || DC.GetChangeSet().Updates.Any(x => x is PGT_Usuario_Perfil));
        }
        #endregion
        #region Buscador
        public static PGConfigBuscador BuscadorGrupoTrabajadores
        {
            get
            {
                // Each search field filters one column of QueryGrupoTrabajadores by name. Nombre
                // and Descripcion are text fields, the supervisor flags are yes/no fields, and
                // IDTipoTrabajador is matched by equality through a combo over SBA_TipoTrabajador.
                var Retorno = new PGConfigBuscadorSQL(QueryGrupoTrabajadores)
                {
                    Titulo = Properties.Resources.ApartadoGrupoTrabajadores_BuscadorTitulo,
                    Descripcion = Properties.Resources.Buscador_Descripcion,
                };
                Retorno.CamposBusqueda.Add(PGCampoBusqueda.InsertarDescripcion(new PGCampoBusqueda_Cadena("Nombre", Properties.Resources.Buscador_CampoNombre), Properties.Resources.Entidad_GrupoTrabajador_IntroduzcaElNombreDelGrupoDeTrabajadoresOUnaParte));
                Retorno.CamposBusqueda.Add(PGCampoBusqueda.InsertarDescripcion(new PGCampoBusqueda_Cadena("Descripcion", Properties.Resources.Buscador_CampoDescripcion), Properties.Resources.Entidad_GrupoTrabajador_IntroduzcaLaDescripcionDelGrupoDeTrabajadoresOUnaParte));
                Retorno.CamposBusqueda.Add(PGCampoBusqueda.InsertarDescripcion(new PGCampoBusqueda_SiNo("EsSupervisorLocal", Properties.Resources.SupervisorLocal)));
                Retorno.CamposBusqueda.Add(PGCampoBusqueda.InsertarDescripcion(new PGCampoBusqueda_SiNo("EsSupervisorGlobal", Properties.Resources.SupervisorGlobal)));
                Retorno.CamposBusqueda.Add(PGCampoBusqueda.InsertarDescripcion(new PGCampoBusqueda_ComboBox("IDTipoTrabajador", Properties.Resources.TipoTrabajador, null, PGCampoBusqueda.TipoOperadorCampoBusqueda.Igual, typeof(SBA_TipoTrabajador), "ID", "Nombre")));
                Retorno.CampoID = "ID";
                Retorno.CamposResultado.Add(new PGCampoResultado("ID", "ID", false));
                Retorno.CamposResultado.Add(new PGCampoResultado("Nombre", Properties.Resources.Buscador_CampoNombre));
                Retorno.CamposResultado.Add(new PGCampoResultado("Descripcion", Properties.Resources.Buscador_CampoDescripcion));
                Retorno.CamposResultado.Add(new PGCampoResultado("IDTipoTrabajador", "IDTipoTrabajador", false));
                Retorno.CamposResultado.Add(new PGCampoResultado("TipoTrabajador", Properties.Resources.TipoTrabajador));
                Retorno.CamposResultado.Add(new PGCampoResultado("EsSupervisorLocal", Properties.Resources.SupervisorLocal));
                Retorno.CamposResultado.Add(new PGCampoResultado("EsSupervisorGlobal", Properties.Resources.SupervisorGlobal));
                // These lookups depend on the result columns added above. If a field name changed
                // in only one place, FirstOrDefault would return null and the assignment would
                // throw.
                Retorno.CamposResultado.FirstOrDefault(x => x.Campo == "Descripcion").FillEnDGV = true;
                Retorno.CamposResultado.FirstOrDefault(x => x.Campo == "Nombre").Longitud = 15;
                Retorno.CamposResultado.FirstOrDefault(x => x.Campo == "TipoTrabajador").Longitud = 15;
                return Retorno;
            }
        }
        #endregion

    }
}
