/*
 * Builds the search configurations for three workforce screens: audited actions, workers active on
 * a given date, and worker contracts. Each configuration sets an SQL view, filter fields named
 * after view columns or aliases, result columns with a visible flag, a sort column and an ID
 * column. The first two properties build a new PGConfigBuscadorSQL on every read. The third takes
 * the object returned by Buscadores.BuscadorBasicoTrabajadores, replaces its view, adds contract
 * filters and then removes fields that do not fit the contract query.
 */
using BD;
using PAComun;
using PGNucleo;
using PGNucleo.Clases.Areas.PGBuscador;
using PGNucleo.Clases.BDIntegradaADato;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Modulo_GestionTrabajadores
{
    /// <summary>
    /// Holds no state; each property only assembles and returns a configuration.
    /// </summary>
    internal static class BuscadoresModuloTrabajadores
    {
        /// <summary>
        /// Audited actions search; the LEFT JOINs keep audit rows whose user, section or action
        /// type has no match, and those text columns then come back null.
        /// </summary>
        public static PGConfigBuscador BuscadorAccionesAuditadas
        {
            get
            {
                PGConfigBuscadorSQL Retorno = new PGConfigBuscadorSQL()
                {
                    VistaSQL = "SELECT A.ID, A.IDApartado, A.IDTipoAccionEntidad, Fecha, U.Nombre AS [Usuario], TA.Nombre AS [Accion], AP.Nombre AS [Apartado],A.Entidad AS [Objeto] FROM PGT_AccionAuditoriaEntidad A LEFT JOIN PGT_Usuario U ON (A.IDUsuario = U.ID) LEFT JOIN PGT_Apartado AP ON (A.IDApartado = AP.ID) LEFT JOIN PGT_TipoAccionAuditoria TA ON (A.IDTipoAccionEntidad = TA.ID)",
                };

                // Start and end of the range both point at the same "Fecha" column, so one date
                // range filters a single column; the filter is optional.
                Retorno.CamposBusqueda.Add(new PGCampoBusqueda_RangoFecha("Fecha", Properties.Resources.Modulo_GestionTrabajadores_Fecha)
                {
                    CampoFechaFin = "Fecha",
                    Formato = PGFormatoFecha.DiaMesYAño,
                    Configurable = true,
                    TextoAyuda = Properties.Resources.Modulo_GestionTrabajadores_PeriodoDelInforme,
                    Obligatorio = false
                });

                // The filter name is the view alias "Usuario", not a column of the audit table, so
                // it matches the joined user name.
                Retorno.CamposBusqueda.Add(new PGCampoBusqueda_Cadena("Usuario", Properties.Resources.Usuario)
                {
                    Obligatorio = false,
                    TextoAyuda = Properties.Resources.Modulo_GestionTrabajadores_EscribaElNombreDelTrabajadorQueRealizoLaAccion,
                    Configurable = true
                });

                Retorno.CamposBusqueda.Add(new PGCampoBusqueda_Cadena("Objeto", Properties.Resources.Modulo_GestionTrabajadores_Objeto)
                {
                    Obligatorio = false,
                    TextoAyuda = Properties.Resources.Modulo_GestionTrabajadores_EscribaElNombreDelObjetoSobreElQueSeRealizoLaAccionNombreDelClienteContactoTrabajador,
                    Configurable = true
                });

                // The combo lists the same action type table the view joins, and its ID value is
                // compared with IDTipoAccionEntidad in the view.
                Retorno.CamposBusqueda.Add(new PGCampoBusqueda_ComboBox("IDTipoAccionEntidad", Properties.Resources.Modulo_GestionTrabajadores_Accion)
                {
                    DataSourceSQL = "SELECT ID, Nombre FROM PGT_TipoAccionAuditoria",
                    DisplayMember = "Nombre",
                    ValueMember = "ID",
                    Obligatorio = false,
                    TextoAyuda = Properties.Resources.Modulo_GestionTrabajadores_SeleccioneElTipoDeAccionQueSeRealizoSobreElObjetConsultarEliminar,
                    Configurable = true
                });

                // Hidden (false) but still returned, because CampoID below reads the row key from
                // it.
                Retorno.CamposResultado.Add(new PGCampoResultado("ID", "ID", false));
                Retorno.CamposResultado.Add(new PGCampoResultado("Fecha", Properties.Resources.Modulo_GestionTrabajadores_Fecha, true));
                Retorno.CamposResultado.Add(new PGCampoResultado("Usuario", Properties.Resources.Usuario, true));
                Retorno.CamposResultado.Add(new PGCampoResultado("Accion", Properties.Resources.Modulo_GestionTrabajadores_Accion, true));
                Retorno.CamposResultado.Add(new PGCampoResultado("Apartado", Properties.Resources.Modulo_GestionTrabajadores_Apartado, true));
                Retorno.CamposResultado.Add(new PGCampoResultado("Objeto", Properties.Resources.Modulo_GestionTrabajadores_Objeto, true));

                // Results are ordered by the date column, and rows are identified by the audit ID.
                Retorno.CampoOrden = "Fecha";
                Retorno.CampoID = "ID";
                return Retorno;
            }
        }

        public static PGConfigBuscador BuscadorTrabajadoresEnActivo
        {
            get
            {
                PGConfigBuscadorSQL Retorno = new PGConfigBuscadorSQL()
                {
                    VistaSQL = "SELECT ct.ID as IDContrato, p.ID as IDTrabajador, p.NombreCompleto as Trabajador, ct.FechaAlta, ct.FechaBaja, pt.ID as IDPuestoTrabajo, pt.Nombre as PuestoTrabajo, ct.Observaciones as ObservacionesContrato " +
                        " FROM tra_contratoTrabajador ct, PAC_Persona p, TRA_PuestoTrabajo pt " +
                        " WHERE FechaAlta < @Fecha AND (FechaBaja IS NULL OR @Fecha < FechaBaja) AND " +
                        " ct.IDPuestoTrabajo = pt.ID AND ct.IDTrabajador = p.ID"
                };

                Retorno.CamposBusqueda.Add(new PGCampoBusqueda_Cadena("Trabajador", Properties.Resources.Buscador_CampoNombre));

                // "@Fecha" is the query parameter, not a column; it is required because the view
                // cannot run without it, and its default is the moment the property is read.
                Retorno.CamposBusqueda.Add(new PGCampoBusqueda_Fecha(
                    "@Fecha"
                    , Properties.Resources.Modulo_GestionTrabajadores_Fecha
                    , DateTime.Now)
                {
                    Formato = PGFormatoFecha.DiaMesYAño,
                    Configurable = true,
                    TextoAyuda = Properties.Resources.Modulo_GestionTrabajadores_FechaEnLaQueSeBuscaranLosTrabajadoresActivos,
                    Obligatorio = true
                });

                // Filters on the IDPuestoTrabajo alias, using values from the same job position
                // table the view joins.
                Retorno.CamposBusqueda.Add(new PGCampoBusqueda_ComboBox("IDPuestoTrabajo", Properties.Resources.Buscador_CampoPuestoTrabajo)
                {
                    DataSourceSQL = "SELECT ID, Nombre FROM TRA_PuestoTrabajo",
                    DisplayMember = "Nombre",
                    ValueMember = "ID",
                    Obligatorio = false,
                    TextoAyuda = Properties.Resources.Modulo_GestionTrabajadores_SeleccioneLosPuestosDeTrabajoABuscar,
                    Configurable = true
                });

                // The job position ID is hidden under the caption "ID".
                Retorno.CamposResultado.Add(new PGCampoResultado("IDPuestoTrabajo", "ID", false));
                // The worker ID is hidden but must stay in the results, because CampoID and the
                // custom information below are looked up by it.
                Retorno.CamposResultado.Add(new PGCampoResultado("IDTrabajador", "IDTrabajador", false));
                Retorno.CamposResultado.Add(new PGCampoResultado("Trabajador", Properties.Resources.Buscador_CampoNombre, true));
                Retorno.CamposResultado.Add(new PGCampoResultado("FechaAlta", Properties.Resources.Buscador_CampoFechaAlta, true));
                Retorno.CamposResultado.Add(new PGCampoResultado("FechaBaja", Properties.Resources.Buscador_CampoFechaBaja, true));
                Retorno.CamposResultado.Add(new PGCampoResultado("PuestoTrabajo", Properties.Resources.Buscador_CampoPuestoTrabajo, true));
                Retorno.CamposResultado.Add(new PGCampoResultado("ObservacionesContrato", Properties.Resources.BuscadoresModuloTrabajadores_ObservacionesDelContrato, true));

                Retorno.CampoOrden = "Trabajador";
                // Rows are identified by worker, the same key as the custom information.
                Retorno.CampoID = "IDTrabajador";

                // Tells the searcher that the extra worker data is keyed by the IDTrabajador
                // result column.
                var info = new PGConfigBuscador.AccesoInfoPersonalizada();
                info.CampoID = "IDTrabajador";
                info.Entidad = PGConfigBuscador.AccesoInfoPersonalizada.EntidadInfoPersonalizada.Trabajador;

                Retorno.InformacionPersonalizada = info;

                return Retorno;
            }
        }

        /// <summary>
        /// Contract search, built on top of the basic worker searcher rather than from scratch.
        /// </summary>
        public static PGConfigBuscador BuscadorContratosTrabajador
        {
            get
            {
                // Inner joins written in WHERE, so persons without a worker record, a document
                // type or a contract are left out, and a person with several contracts appears
                // once per contract.
                string VistaSQL = "SELECT p.ID, p.NombreCompleto, p.documento, td.ID as IDTipoDocumento, td.Texto as TipoDocumento," +
                    "        c.FechaAlta, c.FechaBaja, pt.ID as IDPuesto, pt.Nombre as Puesto,c.Observaciones" +
                    " FROM PAC_persona p, PAC_TipoDocumento td, TRA_Trabajador t, TRA_ContratoTrabajador c, TRA_PuestoTrabajo pt" +
                    " WHERE p.id = t.idpersona AND p.IDTipoDocumento = td.ID AND c.idTrabajador = t.idPersona AND pt.id = c.idPuestoTrabajo";

                // The cast throws InvalidCastException unless the base searcher is a
                // PGConfigBuscadorSQL; from here on, that returned object is the one modified.
                PGConfigBuscadorSQL Retorno = (PGConfigBuscadorSQL)Buscadores.BuscadorBasicoTrabajadores;
                Retorno.VistaSQL = VistaSQL;
                Retorno.Titulo = Properties.Resources.ModuloTrabajadores_BuscadorContratos;
                Retorno.Descripcion = Properties.Resources.Buscador_Descripcion;

                // InsertarDescripcion attaches the help text, and its return value is the field
                // that gets added.
                Retorno.CamposBusqueda.Add(PGCampoBusqueda.InsertarDescripcion(new PGCampoBusqueda_RangoFecha("FechaAlta", Properties.Resources.Buscador_CampoFechaAlta)
                    , Properties.Resources.Entidad_Trabajador_SeleccioneUnRangoDeFechasParaLaFechaDeAltaDelC_Etc));

                Retorno.CamposBusqueda.Add(PGCampoBusqueda.InsertarDescripcion(new PGCampoBusqueda_RangoFecha("FechaBaja", Properties.Resources.Buscador_CampoFechaBaja)
                    , Properties.Resources.Entidad_Trabajador_SeleccioneUnRangoDeFechasParaLaFechaDeBajaDelC_Etc));

                // This combo is filled from the TRA_PuestoTrabajo type, with ID as value and
                // Nombre as text, and it filters the "IDPuesto" alias of the view.
                Retorno.CamposBusqueda.Add(PGCampoBusqueda.InsertarDescripcion(
                    new PGCampoBusqueda_ComboBox("IDPuesto", Properties.Resources.Buscador_CampoPuestoTrabajo, null, default(PGCampoBusqueda.TipoOperadorCampoBusqueda), typeof(TRA_PuestoTrabajo), "ID", "Nombre")
                    , Properties.Resources.Entidad_Trabajador_SeleccioneLosPuestosDeTrabajo));

                // First throws InvalidOperationException if no field with that name exists, so
                // these removals require the base searcher to define "Usuario" and "PIN".
                Retorno.CamposBusqueda.Remove(Retorno.CamposBusqueda.First(x => x.Campo == "Usuario"));
                Retorno.CamposBusqueda.Remove(Retorno.CamposBusqueda.First(x => x.Campo == "PIN"));

                Retorno.CamposResultado.Add(new PGCampoResultado("FechaAlta", Properties.Resources.Buscador_CampoFechaAlta));
                Retorno.CamposResultado.Add(new PGCampoResultado("FechaBaja", Properties.Resources.Buscador_CampoFechaBaja));
                Retorno.CamposResultado.Add(new PGCampoResultado("Puesto", Properties.Resources.Buscador_CampoPuestoTrabajo));
                Retorno.CamposResultado.Add(new PGCampoResultado("Observaciones", Properties.Resources.ApartadoTrabajador_Observaciones));

                // As above, each of these four result columns must exist in the base searcher, or
                // First throws.
                Retorno.CamposResultado.Remove(Retorno.CamposResultado.First(x => x.Campo == "Usuario"));
                Retorno.CamposResultado.Remove(Retorno.CamposResultado.First(x => x.Campo == "Imagen"));
                Retorno.CamposResultado.Remove(Retorno.CamposResultado.First(x => x.Campo == "Grupos"));
                Retorno.CamposResultado.Remove(Retorno.CamposResultado.First(x => x.Campo == "PIN"));

                // RemoveAll does nothing when "Alta" is absent, so unlike the removals above these
                // two lines cannot throw.
                Retorno.CamposBusqueda.RemoveAll(x => x.Campo == "Alta");
                Retorno.CamposResultado.RemoveAll(x => x.Campo == "Alta");

                return Retorno;
            }
        }
    }
}
