/*
 * Edits one worker group, which the window reaches as Entidad_GrupoTrabajadores: its basic fields,
 * the workers linked to its profile, its job posts, and four permission lists (application
 * sections, reports, special permissions and allowed centres). EscribirDatosEnControles fills
 * every grid from GrupoTrabajadores.GrupoActual and the shared data context DC.
 * LeerDatosDeControles writes the checked states back, and ValidarControles only checks the
 * basic-data fields. The application and report grids show a tree of section, module and leaf rows
 * that share a column layout, row tags and the CheckState propagation in ModificarPermiso. The
 * check columns these grids read are created in FGrupoTrabajadores_Load. Worker, job-post and
 * centre changes go straight to the entity or to DC as each button or click is handled, not at
 * read time.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using BD;
using PGNucleo;
using PAComun.Controles.ControlPermisos;
using PAComun;

namespace Modulo_GestionTrabajadores
{
    public partial class FGrupoTrabajadores : PGVentanaEntidad, PGIFormularioEntidad
    {
        #region VARIABLES
        /// <summary>
        /// Index of the expand/collapse image column in the application, report and
        /// special-permission grids, which share the same three leading columns.
        /// </summary>
        private int _ColumnaBoton = 0;
        /// <summary>
        /// Index of the icon column, the second leading column of every permission grid.
        /// </summary>
        private int _ColumnaImagen = 1;
        /// <summary>
        /// Index of the name column; its cell Tag holds the PGSeccion, PGModulo, PGApartado,
        /// PGT_Informe or PAC_TiposPermisoEspecial object that every tree and permission method
        /// switches on.
        /// </summary>
        private int _ColumnaNombre = 2;
        /// <summary>
        /// The report grid has one check column, added in the Load handler right after the three
        /// leading columns, so it sits at index 3.
        /// </summary>
        private int _ColumnaPermisoInforme = 3;
        /// <summary>
        /// First of the per-PGT_TipoPermiso check columns appended to the application grid at load;
        /// every column from here to the end is read as a permission type.
        /// </summary>
        private int _ColumnaInicioPermisosAplicacion = 3;
        /// <summary>
        /// The special-permission grid also gets a single check column after the leading three, so
        /// it is at index 3 as well.
        /// </summary>
        private int _ColumnaPermisoEspecial = 3; 
        /// <summary>
        /// Holds the values a dialog must treat as already taken: upper-cased logins for the worker
        /// dialog, or the job-post names checked by _GCPuesto_ValidarCampo. It is rebuilt before
        /// each dialog.
        /// </summary>
        private List<string> _ListaCadenas;
        #endregion

        #region PROPIEDADES

        /// <summary>
        /// Typed view of the window's entity; the as cast yields null when Entidad is null or of
        /// another type.
        /// </summary>
        private Entidad_GrupoTrabajadores GrupoTrabajadores
        {
            get
            {
                if (Entidad == null)
                {
                    return null;
                }
                else
                {
                    return Entidad as Entidad_GrupoTrabajadores;
                }
            }
        }
        #endregion

        #region MÉTODOS

        /// <summary>
        /// Reloads the session's report information only after the base save succeeds, so report
        /// permissions saved for this group are picked up; a failed save leaves the session
        /// unchanged.
        /// </summary>
        public override bool Guardar()
        {
            bool AuxOK=base.Guardar();
            if(AuxOK)
            {
                ContenedorCliente.ActualizarInformesSesion();
            }
            return AuxOK;
        }

        #region INTERFAZ PGIFORMULARIOENTIDAD

        /// <summary>
        /// Tells the host which entity class this form edits.
        /// </summary>
        public Type ClaseEntidad
        {
            get { return typeof(Entidad_GrupoTrabajadores); }
        }

        /// <summary>
        /// Fills every control from the entity, in order: clear grids, bind basic data, build the
        /// application and report trees, prune the report tree, load posts and special permissions,
        /// decide read-only state, then workers and centres.
        /// </summary>
        public void EscribirDatosEnControles()
        {
            //Limpia:
            _DGVTrabajadores.Rows.Clear();
            // All grids are cleared first because this can run again on the same form and rows are
            // only ever appended below.
            _DGVPermisosAplicacion.Rows.Clear();
            _DGVPermisosInforme.Rows.Clear();
            _DGVPuestos.Rows.Clear();
            _DGVPermisosEspeciales.Rows.Clear();

            //Preparación del Gestor
            _GCGrupoTrab.OrigenDatos = new PGNucleo.GestorClase.OrigenDatos_Objeto(typeof(TRA_GrupoTrabajador),GrupoTrabajadores.GrupoActual);
            // Pushes the group's fields (Nombre, Descripcion and the hidden ID columns configured
            // in the designer) into the basic-data editor.
            _GCGrupoTrab.EscribirDatosEnControles();
            //Primera Pantalla Seleccionada:
            if (GrupoTrabajadores.GrupoActual.ID == 0)
            {
                // A group with ID 0 has not been stored yet, so the window opens on the basic-data
                // page.
                CategoriaSeleccionada = Categorias[0];
            }
            //Lista de Permisos de interfaz Tablet/Móvil
            foreach (PGSeccion secc in ContenedorCliente.Sesion.SeccionesConApartados)
            {
                //Insertar sección
                InsertarFila(_DGVPermisosAplicacion, secc);
                //Insertar módulos
                foreach (PGModulo mod in ContenedorCliente.Sesion.ModulosConApartados.Where(m => m.IDSeccion == secc.ID))
                {
                    // Rows go in as section, then its modules, each followed by its apartados;
                    // DaListaHijos, DaFilaPadre and the collapse methods rely on this contiguous
                    // order.
                    InsertarFila(_DGVPermisosAplicacion, mod);
                    //Insertar apartados
                    foreach (PGApartado apa in mod.Apartados)
                    {
                        // Each apartado row sets its checks and recomputes its module and section,
                        // so by the last apartado the parent rows show the combined state.
                        InsertarFila(_DGVPermisosAplicacion, apa);
                    }
                }
            }
            //Lista de Permisos de interfaz escritorio:
            foreach (PGSeccion secc in ContenedorCliente.Sesion.Secciones)
            {
                // Before starting a new section, a section row that was left last (none of its
                // modules had any reports) is dropped.
                if (_DGVPermisosInforme.Rows.Count > 0 && _DGVPermisosInforme.Rows[_DGVPermisosInforme.Rows.GetLastRow(DataGridViewElementStates.None)].Cells[_ColumnaNombre].Tag is PGSeccion)
                {
                    _DGVPermisosInforme.Rows.RemoveAt(_DGVPermisosInforme.Rows.GetLastRow(DataGridViewElementStates.None));
                }
                //Insertar Sección:
                InsertarFila(_DGVPermisosInforme, secc);
                //Insertar módulos
                foreach (PGModulo mod in ContenedorCliente.Sesion.Modulos.Where(m => m.IDSeccion == secc.ID))
                {
                    // The module row is added first; if it turns out to have no reports it is
                    // removed again just below.
                    InsertarFila(_DGVPermisosInforme, mod);
                    //Insertar Informe
                    IEnumerable<PGT_Informe> ListaInformes = GrupoTrabajadores.ListaInformes
                                                                .Where(i => ContenedorCliente.Sesion.Informes.Contains(i.ID))
                                                                .Where(i => mod.VistasInforme.Select(v => v.ID).Contains(i.PGT_Vista.ID));
                    // Keeps only the group's reports that the session allows and whose view
                    // belongs to this module; for example, a module whose views hold no such
                    // report gets no rows.
                    if (ListaInformes.Count() == 0)
                    {
                        // The last row is the module just inserted, so removing it leaves no empty
                        // module in the tree.
                        _DGVPermisosInforme.Rows.RemoveAt(_DGVPermisosInforme.Rows.GetLastRow(DataGridViewElementStates.None));
                    }
                    else
                    {
                        // Report rows follow their module directly, which is what DaListaHijos and
                        // DaFilaPadre expect for PGT_Informe leaves.
                        foreach (PGT_Informe inf in ListaInformes)
                        {
                            InsertarFila(_DGVPermisosInforme, inf);
                        }
                    }
                }
            }
            // Pruning pass that reads row-level tags: it ends when the grid is empty or a scan
            // reaches the last row without removing anything.
            bool Fin = false;
            while (!Fin)
            {
                if (_DGVPermisosInforme.Rows.Count == 0)
                {
                    break;
                }
                // Fewer than three rows cannot hold a section, a module and a report, so the whole
                // grid is cleared.
                if (_DGVPermisosInforme.Rows.Count < 3)
                {
                    _DGVPermisosInforme.Rows.Clear();
                }
                // Each removal breaks out of the foreach, because the collection has changed, and
                // the while loop starts a fresh scan.
                foreach (DataGridViewRow fila in _DGVPermisosInforme.Rows)
                {
                    if (fila.Index == _DGVPermisosInforme.Rows.GetLastRow(DataGridViewElementStates.None))
                    {
                        if (fila.Tag is PGSeccion)
                        {
                            _DGVPermisosInforme.Rows.Remove(fila);
                            break;

                        }
                        else
                        {
                            Fin = true;
                        }
                    }
                    else if (fila.Tag is PGSeccion && _DGVPermisosInforme.Rows[(fila.Index) + 1].Tag is PGSeccion)
                    {
                        // A section row directly followed by another section row has no children,
                        // so it is removed.
                        _DGVPermisosInforme.Rows.Remove(fila);
                        break;
                    }
                }
            }
            // Final guard: a section row left at the very end, checked through the name-cell tag,
            // has nothing under it and is removed.
            if (_DGVPermisosInforme.Rows.Count > 0 && _DGVPermisosInforme.Rows[_DGVPermisosInforme.Rows.GetLastRow(DataGridViewElementStates.None)].Cells[_ColumnaNombre].Tag is PGSeccion)
            {
                _DGVPermisosInforme.Rows.RemoveAt(_DGVPermisosInforme.Rows.GetLastRow(DataGridViewElementStates.None));
            }


            //Carga de puestos de trabajador:
            foreach (TRA_PuestoTrabajo p in GrupoTrabajadores.GrupoActual.TRA_PuestoTrabajos)
            {
                // Rows.Add(1) returns the new row index, which the helper fills and tags with the
                // post.
                InsertarFilaPuestoTrabajador(p, _DGVPuestos.Rows.Add(1));
            }

            //Lista de Permisos de permiso de Trabajador:
            foreach (PAC_TiposPermisoEspecial p in GrupoTrabajadores.DC.PAC_TiposPermisoEspecials)
            {
                    // Every special-permission type in the data context gets a row, checked when
                    // the group already holds it.
                    InsertarFila(_DGVPermisosEspeciales, p);
            }
            //Lista de Usuarios:
            bool admin = false;
            // A session user ID of -1 means no user is linked, and that case is treated as
            // administrator.
            if (ContenedorCliente.Sesion.IDUsuario == -1)
            {
                //Si no hay ningún usuario asociado, entonces deja modificar.
                admin = true;
            }
            else
            {
                // Otherwise the session user counts as administrator only if its worker record
                // belongs to the group with ID -1.
                TRA_Trabajador trabajador = GrupoTrabajadores.DC.TRA_Trabajadors.FirstOrDefault(x => x.IDUsuario == ContenedorCliente.Sesion.IDUsuario);
                if (trabajador != null)
                {
                    // Membership is tested by group ID, so a user with no worker record, or in
                    // other groups only, is not administrator.
                    if (trabajador.ListaGruposTrabajadores.Select(x => x.ID).Contains(-1))
                    {
                        admin = true;
                    }
                }
            }
            //Limitar lo que se puede hacer con los permisos:
            if (GrupoTrabajadores.ID == -1)
            {
                // The -1 group can be opened for editing only by an administrator, and even then
                // its application and report permission pages stay locked.
                if (admin)
                {
                    TextoEspecial = Modulo_GestionTrabajadores.Properties.Resources.PermisosAdministradorReadOnly;
                    SoloLectura = false;
                    // Categorias[1] and Categorias[2] are the application and report permission
                    // pages in the designer's category order; LeerDatosDeControles skips saving
                    // any page flagged here.
                    Categorias[1].SoloLectura = true;
                    Categorias[2].SoloLectura = true;
                }
                else
                {
                    // A non-administrator sees the -1 group entirely read-only, with an
                    // explanatory notice.
                    SoloLectura = true;
                    TextoEspecial = Modulo_GestionTrabajadores.Properties.Resources.FEntidad_GrupoTrabajadores_GrupoAdministradoresSoloPuedeSerModificadoPorAdministradores;
                }
            }
            else
            {
                // Any other group is fully editable and the notice is cleared.
                SoloLectura = false;
                TextoEspecial = "";
            }

            //Carga la lista de Trabajadores del grupo
            foreach (PGT_Usuario_Perfil upp in GrupoTrabajadores.GrupoActual.PGT_Perfil.PGT_Usuario_Perfils)
            {
                // A profile user with no worker record is skipped; only the first worker of each
                // user is listed.
                TRA_Trabajador pt = upp.PGT_Usuario.TRA_Trabajadors.FirstOrDefault();
                if (pt != null)
                {
                    InsertarTrabajadorLista(pt, _DGVTrabajadores.Rows.Add(1));
                }
            }

            // The centres grid is filled last; it reads DC directly and not the permission trees
            // above.
            CargarDatosPermisosCentrosEnControles();
        }

        /// <summary>
        /// Writes grid state back to the entity; it returns before touching anything when the whole
        /// window is read-only.
        /// </summary>
        public void LeerDatosDeControles()
        {
            if (SoloLectura)
            {
                return;
            }
            // Basic fields are read first; each permission page is then written only if it is not
            // locked.
            _GCGrupoTrab.LeerDatosDeControles();
            //Lee los datos de los grids:
            //De aplicación:
            if (!Categorias[1].SoloLectura)
            {
                // Only apartado rows are stored; section and module checks are derived from their
                // children and never saved.
                foreach (DataGridViewRow fila in _DGVPermisosAplicacion.Rows)
                {
                    if (fila.Cells[_ColumnaNombre].Tag is PGApartado)
                    {
                        for (int col = _ColumnaInicioPermisosAplicacion; col < _DGVPermisosAplicacion.Columns.Count; col++)
                        {
                            int ApartadoID = (fila.Cells[_ColumnaNombre].Tag as PGApartado).ID;
                            // The column Tag is the PGT_TipoPermiso set when the column was
                            // created in FGrupoTrabajadores_Load.
                            int TipoPermisoID = ((_DGVPermisosAplicacion.Columns[col].Tag as PGT_TipoPermiso).ID);
                            //Leer la fila
                            if (DaPermisoCelda(_DGVPermisosAplicacion, fila.Index, col) == CheckState.Checked)
                            {
                                // Checked inserts the apartado-permission pair and anything else
                                // deletes it, so an Indeterminate leaf would be treated as not
                                // granted.
                                GrupoTrabajadores.GrupoActual.NuevoPermisoApartado(ApartadoID, TipoPermisoID);
                            }
                            else
                            {
                                GrupoTrabajadores.GrupoActual.EliminarPermisoApartado(ApartadoID, TipoPermisoID,GrupoTrabajadores.DC);
                            }
                        }
                    }
                }
            }
            // Report permissions: one check per PGT_Informe row, in the single report column.
            if (!Categorias[2].SoloLectura)
            {
                //De Informes:
                foreach (DataGridViewRow fila in _DGVPermisosInforme.Rows)
                {
                    // Section and module rows of the report tree are skipped; only report leaves
                    // map to stored permissions.
                    if (fila.Cells[_ColumnaNombre].Tag is PGT_Informe)
                    {
                        int InformeID = (fila.Cells[_ColumnaNombre].Tag as PGT_Informe).ID;
                        if (DaPermisoCelda(_DGVPermisosInforme, fila.Index, _ColumnaPermisoInforme) == CheckState.Checked)
                        {
                            GrupoTrabajadores.GrupoActual.InsertarPermisoInforme(InformeID);
                        }
                        else
                        {
                            GrupoTrabajadores.GrupoActual.EliminarPermisoInforme(InformeID, GrupoTrabajadores.DC);
                        }
                    }
                }
            }
            // Categorias[6] is the special-permissions page; it is not locked anywhere in this
            // file.
            if (!Categorias[6].SoloLectura)
            {
                //De PermisosEspeciales:
                foreach (DataGridViewRow fila in _DGVPermisosEspeciales.Rows)
                {
                    // Each special-permission row maps its check directly to insert or delete for
                    // that type ID.
                    if (fila.Cells[_ColumnaNombre].Tag is PAC_TiposPermisoEspecial)
                    {
                        int TipoPermisoEspecialID = (fila.Cells[_ColumnaNombre].Tag as PAC_TiposPermisoEspecial).ID;
                        if (DaPermisoCelda(_DGVPermisosEspeciales, fila.Index, _ColumnaPermisoEspecial) == CheckState.Checked)
                        {
                            GrupoTrabajadores.GrupoActual.InsertarPermisoEspecial(TipoPermisoEspecialID);
                        }
                        else
                        {
                            GrupoTrabajadores.GrupoActual.EliminarPermisoEspecial(TipoPermisoEspecialID, GrupoTrabajadores.DC);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Only the basic-data fields are validated; permission grids and lists have nothing to
        /// validate.
        /// </summary>
        public bool ValidarControles()
        {
            return _GCGrupoTrab.ValidarCampos();
        }
        #endregion

        #region INTERFAZ
        /// <summary>
        /// Appends one row for elem and styles it by its type: sections bold dark blue, modules
        /// bold and indented by two tabs, leaves indented by four. Leaf rows also set their check
        /// cells.
        /// </summary>
        private void InsertarFila(KryptonDataGridView dgv, object elem)
        {
            // Every row's name cell carries elem as its Tag, which is how all other methods tell
            // the row's level.
            int fila = dgv.Rows.Add(1);
            //Ponemos el objeto a la fila.
            dgv.Rows[fila].Cells[_ColumnaNombre].Tag = elem;
            // Section and module rows get the full-size expanded arrow and the "expanded" tag that
            // ClickGridPermisos reads to toggle them.
            if (elem is PGSeccion)
            {
                dgv.Rows[fila].Cells[_ColumnaBoton].Value = PAComun.Properties.Resources.expanded;
                dgv.Rows[fila].Cells[_ColumnaBoton].Tag = "expanded";
                dgv.Rows[fila].Cells[_ColumnaNombre].Value = ((elem as PGSeccion).Nombre);
                dgv.Rows[fila].Cells[_ColumnaNombre].ToolTipText = (elem as PGSeccion).Descripcion ?? "";
                dgv.Rows[fila].Cells[_ColumnaImagen].Value = PGUtilidades.GenerarBitmapDeImagen((elem as PGSeccion).Imagen, new Size(20, 20));
                dgv.Rows[fila].Cells[_ColumnaNombre].Style.Font = new Font(dgv.Font, FontStyle.Bold);
                dgv.Rows[fila].DefaultCellStyle.ForeColor = Color.DarkBlue;
                dgv.Rows[fila].DefaultCellStyle.SelectionForeColor = Color.DarkBlue;
            }
            else if (elem is PGModulo)
            {
                dgv.Rows[fila].Cells[_ColumnaBoton].Value = PAComun.Properties.Resources.expanded;
                dgv.Rows[fila].Cells[_ColumnaBoton].Tag = "expanded";
                dgv.Rows[fila].Cells[_ColumnaNombre].Value = ("\t\t" + ((elem as PGModulo).Nombre));
                dgv.Rows[fila].Cells[_ColumnaImagen].Value = PGUtilidades.GenerarBitmapDeImagen((elem as PGModulo).Imagen, new Size(20, 20));
                dgv.Rows[fila].Cells[_ColumnaNombre].Style.Font = new Font(dgv.Font, FontStyle.Bold);

            }
            else if (elem is PGApartado)
            {
                PGApartado apa = elem as PGApartado;
                // Leaf rows get the arrow scaled to 1x1, so the button cell looks empty while
                // still holding an image.
                dgv.Rows[fila].Cells[_ColumnaBoton].Value = PGUtilidades.GenerarBitmapDeImagen(PAComun.Properties.Resources.expanded,new Size(1,1));
                dgv.Rows[fila].Cells[_ColumnaBoton].Tag = "expanded";
                dgv.Rows[fila].Cells[_ColumnaNombre].Value =("\t\t\t\t" + apa.Nombre);
                dgv.Rows[fila].Cells[_ColumnaImagen].Value = PGUtilidades.GenerarBitmapDeImagen((elem as PGApartado).Imagen, new Size(20, 20));
                //Ponemos las columnas:
                for (int i = _ColumnaNombre + 1; i < dgv.Columns.Count; i++)
                {
                    // Walks every check column after the name column, one per permission type.
                    bool Check;
                    // The -1 group is always shown with every permission granted, without looking
                    // up stored permissions.
                    if (GrupoTrabajadores.GrupoActual.ID == -1)
                    {
                        Check = true;
                    }
                    else
                    {
                        Check = (GrupoTrabajadores.GrupoActual.BuscarPermisoApartado(apa.ID, (dgv.Columns[i].Tag as PGT_TipoPermiso).ID) != null);
                    }
                    // actualizar is true so the module and section above are recomputed after
                    // every leaf added.
                    ModificarPermiso(dgv, fila, i, Check ? CheckState.Checked : CheckState.Unchecked, true);
                }
            }
            else if (elem is PGT_Informe)
            {
                // Report leaves have a tooltip with the description, and a 1x1 image in both the
                // button and icon columns.
                PGT_Informe inf = elem as PGT_Informe;
                dgv.Rows[fila].Cells[_ColumnaBoton].Value = PGUtilidades.GenerarBitmapDeImagen(PAComun.Properties.Resources.expanded, new Size(1, 1));
                dgv.Rows[fila].Cells[_ColumnaBoton].Tag = "expanded";
                dgv.Rows[fila].Cells[_ColumnaNombre].Value = ("\t\t\t\t" + inf.Nombre);
                dgv.Rows[fila].Cells[_ColumnaImagen].Value = PGUtilidades.GenerarBitmapDeImagen(PAComun.Properties.Resources.expanded, new Size(1, 1));
                dgv.Rows[fila].Cells[_ColumnaNombre].ToolTipText = inf.Descripcion ?? "";
                //Ponemos las columnas:
                if (GrupoTrabajadores.GrupoActual.ID == -1)
                {
                    // As with apartados, the -1 group shows every report as granted.
                    ModificarPermiso(dgv, fila, _ColumnaPermisoInforme, CheckState.Checked, true);
                }
                else
                {
                    bool Check = (GrupoTrabajadores.GrupoActual.BuscarPermisoInforme(inf.ID) != null);
                    if (Check)
                    {
                        ModificarPermiso(dgv, fila, _ColumnaPermisoInforme, CheckState.Checked, true);
                    }
                    else
                    {
                        ModificarPermiso(dgv, fila, _ColumnaPermisoInforme, CheckState.Unchecked, true);
                    }
                }
            }
            else if (elem is PAC_TiposPermisoEspecial)
            {
                // Special permissions have no tree: no expand tag is set and the name is not
                // indented.
                PAC_TiposPermisoEspecial perm = elem as PAC_TiposPermisoEspecial;
                dgv.Rows[fila].Cells[_ColumnaBoton].Value = PGUtilidades.GenerarBitmapDeImagen(PAComun.Properties.Resources.expanded, new Size(1, 1));
                dgv.Rows[fila].Cells[_ColumnaImagen].Value = PGUtilidades.GenerarBitmapDeImagen(PAComun.Properties.Resources.expanded, new Size(1, 1));
                dgv.Rows[fila].Cells[_ColumnaNombre].Value = (perm.Nombre);
                dgv.Rows[fila].Cells[_ColumnaNombre].ToolTipText = perm.Descripcion ?? "";
                //Ponemos las columnas:
                bool Check = GrupoTrabajadores.GrupoActual.BuscarPermisoEspecial(perm.ID) != null;
                // Propagation requested here finds no children and no parent for these rows, so
                // only this cell changes.
                if (Check)
                {
                    ModificarPermiso(dgv, fila, _ColumnaPermisoEspecial, CheckState.Checked, true);
                }
                else
                {
                    ModificarPermiso(dgv, fila, _ColumnaPermisoEspecial, CheckState.Unchecked, true);
                }
            }
        }

        /// <summary>
        /// Expands a section or module row; leaf rows return at once.
        /// </summary>
        private void DesplegarLista(KryptonDataGridView dgv, int fila)
        {
            //Apartados y Informes tienen el Flecha.
            if ((dgv.Rows[fila].Cells[_ColumnaNombre].Tag is PGApartado))
            {
                return;
            }
            if ((dgv.Rows[fila].Cells[_ColumnaNombre].Tag is PGT_Informe))
            {
                return;
            }
            // Scanning starts on the row just below the one clicked.
            int f = fila + 1;
            if (dgv.Rows[fila].Cells[_ColumnaNombre].Tag is PGSeccion)
            {
                // Sets the arrow back to expanded so the next click collapses.
                dgv.Rows[fila].Cells[_ColumnaBoton].Value = PAComun.Properties.Resources.expanded;
                dgv.Rows[fila].Cells[_ColumnaBoton].Tag = "expanded";
                while (f <= dgv.Rows.GetLastRow(DataGridViewElementStates.None) && !(dgv.Rows[f].Cells[_ColumnaNombre].Tag is PGSeccion))
                {
                    if ((dgv.Rows[f].Cells[_ColumnaNombre].Tag is PGApartado) || (dgv.Rows[f].Cells[_ColumnaNombre].Tag is PGT_Informe))
                    {
                        f++;
                        continue;
                    }
                    // Expanding a section shows its modules but collapses each right away, so
                    // their leaves stay hidden until the module is opened.
                    dgv.Rows[f].Visible = true;
                    EncogerLista(dgv, f);
                    f++;
                }
            }
            else if (dgv.Rows[fila].Cells[_ColumnaNombre].Tag is PGModulo)
            {
                dgv.Rows[fila].Cells[_ColumnaBoton].Value = PAComun.Properties.Resources.expanded;
                dgv.Rows[fila].Cells[_ColumnaBoton].Tag = "expanded";
                // Expanding a module shows only the contiguous leaf rows directly under it.
                while (f <= dgv.Rows.GetLastRow(DataGridViewElementStates.None) && ((dgv.Rows[f].Cells[_ColumnaNombre].Tag is PGApartado) || (dgv.Rows[f].Cells[_ColumnaNombre].Tag is PGT_Informe)))
                {
                    dgv.Rows[f].Visible = true;
                    f++;
                }
            }
        }

        /// <summary>
        /// Collapses a section or module row by hiding its descendants; leaf rows return at once.
        /// </summary>
        private void EncogerLista(KryptonDataGridView dgv, int fila)
        {
            //Apartados y Informes tienen el Flecha.
            if ((dgv.Rows[fila].Cells[_ColumnaNombre].Tag is PGApartado))
            {
                return;
            }
            if ((dgv.Rows[fila].Cells[_ColumnaNombre].Tag is PGT_Informe))
            {
                return;
            }
            // The "collapsed" tag makes the next click on the arrow expand the row again.
            dgv.Rows[fila].Cells[_ColumnaBoton].Value = PAComun.Properties.Resources.collapsed;
            dgv.Rows[fila].Cells[_ColumnaBoton].Tag = "collapsed";
            int f = fila + 1;
            if (dgv.Rows[fila].Cells[_ColumnaNombre].Tag is PGSeccion)
            {
                // A section hides every row up to the next section, which covers both modules and
                // leaves.
                while (f <= dgv.Rows.GetLastRow(DataGridViewElementStates.None) && !(dgv.Rows[f].Cells[_ColumnaNombre].Tag is PGSeccion))
                {
                    dgv.Rows[f].Visible = false;
                    f++;
                }
            }
            else if (dgv.Rows[fila].Cells[_ColumnaNombre].Tag is PGModulo)
            {
                // A module hides only its contiguous leaf rows.
                while (f <= dgv.Rows.GetLastRow(DataGridViewElementStates.None) && ((dgv.Rows[f].Cells[_ColumnaNombre].Tag is PGApartado) || (dgv.Rows[f].Cells[_ColumnaNombre].Tag is PGT_Informe)))
                {
                    dgv.Rows[f].Visible = false;
                    f++;
                }
            }

        }

        /// <summary>
        /// Sets a parent cell from its children: the shared state if all agree, otherwise
        /// Indeterminate. For example, Checked, Checked, Unchecked gives Indeterminate.
        /// </summary>
        private void ModificaConPermisoDeHijos(KryptonDataGridView dgv, int fila, int columna)
        {
            List<int> Hijos = DaListaHijos(dgv, fila);
            // With no children the parent stays Unchecked.
            CheckState Permiso = CheckState.Unchecked;
            bool primero = true;
            foreach (int f in Hijos)
            {
                if (primero)
                {
                    // The first child's state is the reference the others are compared against.
                    Permiso = DaPermisoCelda(dgv, f, columna);
                    primero = false;
                }
                else if (Permiso != DaPermisoCelda(dgv, f, columna))
                {
                    // One mismatch is enough, so the loop stops right after.
                    Permiso = CheckState.Indeterminate;
                }
                if (Permiso == CheckState.Indeterminate)
                {
                    break;
                }
            }
            // actualizar is false so this recomputed value is not pushed back down onto the
            // children.
            ModificarPermiso(dgv, fila, columna, Permiso, false);
        }

        /// <summary>
        /// Sets one check cell. With actualizar it also copies the value to every child and
        /// recomputes the parent and section above; recursive calls pass false, so changes spread
        /// only one step in each direction.
        /// </summary>
        private void ModificarPermiso(KryptonDataGridView dgv, int fila, int columna, CheckState check, bool actualizar)
        {
            //Marca los hijos en su caso:
            dgv.CommitEdit(DataGridViewDataErrorContexts.CurrentCellChange);
            // The pending edit is committed first so an open editor on the current cell cannot
            // overwrite the value set here.
            dgv.Rows[fila].Cells[columna].Value = check;
            dgv.EndEdit();
            if (actualizar)
            {
                foreach (int fHijo in DaListaHijos(dgv, fila))
                {
                    // Children are set without propagation; the parent is recomputed once
                    // afterwards.
                    ModificarPermiso(dgv, fHijo, columna, check, false);
                }
                //Marca los ascendientes
                //Busca un ascendiente (Módulo o sección)
                int fPadre = DaFilaPadre(dgv, fila);
                // DaFilaPadre returns the row itself for sections and special permissions, so
                // those stop here.
                if (fPadre == fila)
                {
                    return;
                }
                ModificaConPermisoDeHijos(dgv, fPadre, columna);
                // For a module the section equals the parent and the method returns. For an
                // apartado the module is recomputed first and then the section, which sees the
                // module's new value.
                int fSeccion = DaFilaSeccionPadre(dgv, fila);
                if (fSeccion == fPadre)
                {
                    return;
                }
                ModificaConPermisoDeHijos(dgv, fSeccion, columna);
            }
        }
    
        /// <summary>
        /// Returns the indices of a row's descendants: a section owns every row up to the next
        /// section, a module owns its contiguous leaf rows, and any other row has none.
        /// </summary>
        private List<int> DaListaHijos(KryptonDataGridView dgv, int fila)
        {
            //Devuelve la lista si es el grid de apartados:
            int f;
            List<int> ListaHijos = new List<int>();
            if (dgv.Rows[fila].Cells[_ColumnaNombre].Tag is PGSeccion)
            {
                f = fila + 1;
                while (f <= dgv.Rows.GetLastRow(DataGridViewElementStates.None))
                {
                    if (dgv.Rows[f].Cells[_ColumnaNombre].Tag is PGSeccion)
                    {
                        break;
                    }
                    ListaHijos.Add(f);
                    f++;
                }
                return ListaHijos;
            }
            if (dgv.Rows[fila].Cells[_ColumnaNombre].Tag is PGModulo)
            {
                f = fila + 1;
                while (f <= dgv.Rows.GetLastRow(DataGridViewElementStates.None))
                {
                    if ((!(dgv.Rows[f].Cells[_ColumnaNombre].Tag is PGApartado)) && (!(dgv.Rows[f].Cells[_ColumnaNombre].Tag is PGT_Informe)))
                    {
                        break;
                    }
                    ListaHijos.Add(f);
                    f++;
                }
                return ListaHijos;
            }
            // Leaves and special-permission rows have no children, so the list is empty.
            return ListaHijos;
        }

        /// <summary>
        /// Unboxes the cell value as CheckState, so it relies on the cell having been set through
        /// ModificarPermiso.
        /// </summary>
        private CheckState DaPermisoCelda(KryptonDataGridView dgv, int fila, int ColumnaPermiso)
        {
            return (CheckState)dgv.Rows[fila].Cells[ColumnaPermiso].Value;
        }

        /// <summary>
        /// Finds the row one level up by scanning backwards; it returns the row itself when the row
        /// has no parent level.
        /// </summary>
        private int DaFilaPadre(KryptonDataGridView dgv, int fila)
        {
            int f = 0;
            // An apartado's parent is the nearest earlier row that is not an apartado, which by
            // insertion order is its module.
            if (dgv.Rows[fila].Cells[_ColumnaNombre].Tag is PGApartado)
            {
                f = fila - 1;
                while (f >= 0)
                {
                    if (!(dgv.Rows[f].Cells[_ColumnaNombre].Tag is PGApartado))
                    {
                        return f;
                    }
                    f--;
                }
                // Reached only if no earlier row qualifies; f is -1 at this point.
                return f;
            }
            else if (dgv.Rows[fila].Cells[_ColumnaNombre].Tag is PGT_Informe)
            {
                f = fila - 1;
                while (f >= 0)
                {
                    if (!(dgv.Rows[f].Cells[_ColumnaNombre].Tag is PGT_Informe))
                    {
                        return f;
                    }
                    f--;
                }
                return f;
            }
            else if (dgv.Rows[fila].Cells[_ColumnaNombre].Tag is PGModulo)
            {
                // A module's parent is the nearest earlier section row.
                f = fila - 1;
                while (f >= 0)
                {
                    if (dgv.Rows[f].Cells[_ColumnaNombre].Tag is PGSeccion)
                    {
                        return f;
                    }
                    f--;
                }
                // With no section above, row 0 is used.
                return 0;
            }
            else
            {
                // Sections and special permissions are their own parent, which ModificarPermiso
                // uses as its stop signal.
                return fila;
            }
        }

        /// <summary>
        /// The scan includes fila itself, so a section row returns its own index.
        /// </summary>
        private int DaFilaSeccionPadre(KryptonDataGridView dgv, int fila)
        {
            for (int f = fila; f >= 0; f--)
            {
                if (dgv.Rows[f].Cells[_ColumnaNombre].Tag is PGSeccion)
                {
                    return f;
                }
            }
            return 0;
        }
        
        /// <summary>
        /// Shared click handler for the permission grids: header and text or icon clicks do
        /// nothing, an arrow click toggles expansion, and a check-column click cycles the
        /// permission.
        /// </summary>
        private void ClickGridPermisos(KryptonDataGridView dgv, DataGridViewCellMouseEventArgs e)
        {
            //Hacemos click en el check:
            if (e.RowIndex == -1)
            {
                return;
            }
            //Click en texto:
            else if (e.ColumnIndex == dgv.Columns[_ColumnaNombre].Index)
            {
                // Name and icon clicks are ignored so only the arrow and the check columns react.
                return;
            }
            else if (e.ColumnIndex == dgv.Columns[_ColumnaImagen].Index)
            {
                return;
            }
            //Click en el botón de colapsar o ocultar
            else if (e.ColumnIndex == dgv.Columns[_ColumnaBoton].Index)
            {
                //Apartado e Informe no tiene nada que ver:
                if (dgv.Rows[e.RowIndex].Cells[_ColumnaNombre].Tag is PGApartado)
                {
                    return;
                }
                // Leaf rows have no expansion state to toggle.
                if (dgv.Rows[e.RowIndex].Cells[_ColumnaNombre].Tag is PGT_Informe)
                {
                    return;
                }
                //Despliega:
                if (dgv.Rows[e.RowIndex].Cells[_ColumnaBoton].Tag.ToString() == "collapsed")
                {
                    // The arrow cell's tag, set by InsertarFila and the collapse methods, decides
                    // the direction.
                    DesplegarLista(dgv, e.RowIndex);
                }
                else
                {
                    EncogerLista(dgv, e.RowIndex);
                }
                return;
            }
            else
            {
                // A read-only grid keeps its checks unchanged.
                if (dgv.ReadOnly)
                {
                    return;
                }
                //Modificar el permiso:
                //Si el grupo es UsuarioAdmin no hace falta leer de la base de datos.
                if (GrupoTrabajadores.GrupoActual.ID == -1)
                {
                    // For the -1 group the cell's current value is written back without
                    // propagation, so its permissions do not change.
                    ModificarPermiso(dgv, e.RowIndex, e.ColumnIndex, ((CheckState)(dgv.Rows[e.RowIndex].Cells[e.ColumnIndex].Value)), false);
                    return;
                }
                CheckState Check;
                // Checked and Indeterminate both become Unchecked and Unchecked becomes Checked;
                // for example, clicking a mixed module clears the whole module.
                if (((CheckState)dgv.Rows[e.RowIndex].Cells[e.ColumnIndex].Value == CheckState.Indeterminate) || ((CheckState)dgv.Rows[e.RowIndex].Cells[e.ColumnIndex].Value == CheckState.Checked))
                {
                    Check = CheckState.Unchecked;
                }
                else
                {
                    Check = CheckState.Checked;
                }
                // Propagation makes a section or module click apply to every descendant and
                // refreshes the parents.
                ModificarPermiso(dgv, e.RowIndex, e.ColumnIndex, Check, true);
            }
        }

        private void ClickGridPermisosEspeciales(KryptonDataGridView dgv, DataGridViewCellMouseEventArgs e)
        {
            //Hacemos click en el check:
            if (e.RowIndex == -1)
            {
                return;
            }
            if (dgv.ReadOnly)
            {
                return;
            }
            //Modificar el permiso:
            //Si el grupo es UsuarioAdmin no hace falta leer de la base de datos.
            if (GrupoTrabajadores.GrupoActual.ID == -1)
            {
                return;
            }
            CheckState Check;
            if (((CheckState)dgv.Rows[e.RowIndex].Cells[e.ColumnIndex].Value == CheckState.Checked) || ((CheckState)dgv.Rows[e.RowIndex].Cells[e.ColumnIndex].Value == CheckState.Indeterminate))
            {
                Check = CheckState.Unchecked;
            }
            else
            {
                Check = CheckState.Checked;
            }
            ModificarPermiso(dgv, e.RowIndex, e.ColumnIndex, Check, false);
        }
                

        /// <summary>
        /// Single clicks on the application grid go through the shared permission logic.
        /// </summary>
        private void _DGVPermisosAplicacion_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            ClickGridPermisos(sender as KryptonDataGridView, e);
        }

        /// <summary>
        /// Double clicks are routed to the same handler as single clicks.
        /// </summary>
        private void _DGVPermisosAplicacion_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            ClickGridPermisos(sender  as KryptonDataGridView, e);

        }

        private void _DGVPermisosInforme_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            ClickGridPermisos(sender as KryptonDataGridView, e);
        }

        private void _DGVPermisosInforme_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            ClickGridPermisos(sender as KryptonDataGridView, e);
        }
        /// <summary>
        /// The special-permission grid reuses the tree click logic; its rows have no children or
        /// parents, so only the clicked cell changes.
        /// </summary>
        private void _DGVPermisosEspeciales_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            ClickGridPermisos(sender as KryptonDataGridView, e);
        }

        private void _DGVPermisosEspeciales_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            ClickGridPermisos(sender as KryptonDataGridView, e);
        }
        #endregion INTERFAZ 
        #endregion

        /// <summary>
        /// When PGVentana.InicializarComponentes is false the designer controls are not created,
        /// and the form is left empty.
        /// </summary>
        public FGrupoTrabajadores()
        {
            if (!PGVentana.InicializarComponentes)
            {
                return;
            }
            InitializeComponent();
        }

        #region EVENTOS

        /// <summary>
        /// Sets localized texts, adds the worker context-menu items and creates the check columns
        /// that InsertarFila and LeerDatosDeControles index into.
        /// </summary>
        private void FGrupoTrabajadores_Load(object sender, EventArgs e)
        {
            #region INTERFAZ
            #region TEXTOS CATEGORIAS
            //Textos:
            Categorias[0].Titulo = Modulo_GestionTrabajadores.Properties.Resources.CategGrupoTrabajadoresInfoBasica;
            Categorias[0].Descripcion = Modulo_GestionTrabajadores.Properties.Resources.CategGrupoTrabajadoresInfoBasica_Desc;
            Categorias[1].Titulo = Modulo_GestionTrabajadores.Properties.Resources.CategGrupoTrabajadoresPermisosAplic;
            Categorias[1].Descripcion = Modulo_GestionTrabajadores.Properties.Resources.CategGrupoTrabajadoresPermisosAplic_Desc;
            Categorias[2].Titulo = Modulo_GestionTrabajadores.Properties.Resources.CategGrupoTrabajadoresPermisosInf;
            Categorias[2].Descripcion = Modulo_GestionTrabajadores.Properties.Resources.CategGrupoTrabajadoresPermisosInf_Desc;
            Categorias[3].Titulo = Modulo_GestionTrabajadores.Properties.Resources.ApartadoTrabajador_TituloApartado;
            Categorias[3].Descripcion = Modulo_GestionTrabajadores.Properties.Resources.ApartadoTrabajador_TituloApartado_Desc;
            Categorias[4].Titulo = Modulo_GestionTrabajadores.Properties.Resources.CategGrupoTrabajadoresPuestosTrabajo;
            Categorias[4].Descripcion = Modulo_GestionTrabajadores.Properties.Resources.CategGrupoTrabajadoresPuestosTrabajo_Desc;

            #endregion
            #region TEXTO CAMPOS
            // Repainting is suspended while labels change and resumed once all of them are set.
            _GCGrupoTrab.SuspenderRepintado = true;

            _GCGrupoTrab.TextoCabecera = Modulo_GestionTrabajadores.Properties.Resources.InformacionGrupo;
            _GCGrupoTrab["Nombre"].Etiqueta = Modulo_GestionTrabajadores.Properties.Resources.Buscador_CampoNombre;
            _GCGrupoTrab["Nombre"].TextoAyuda = Modulo_GestionTrabajadores.Properties.Resources.ApartadoGrupoTrabajadores_Nombre_Desc;
            _GCGrupoTrab["Descripcion"].Etiqueta = Modulo_GestionTrabajadores.Properties.Resources.Buscador_CampoDescripcion;
            _GCGrupoTrab["Descripcion"].TextoAyuda = Modulo_GestionTrabajadores.Properties.Resources.ApartadoGrupoTrabajadores_Descripcion_Desc;
            _GCGrupoTrab.SuspenderRepintado = false;
            #endregion

            #region Permisos de Aplicación
            _HGPermisosAplicacion.ValuesPrimary.Heading = Modulo_GestionTrabajadores.Properties.Resources.CategGrupoTrabajadoresPermisosAplic;
            #endregion
            #region Permisos de Informe
            _HGPermisosInforme.ValuesPrimary.Heading = Modulo_GestionTrabajadores.Properties.Resources.CategGrupoTrabajadoresPermisosInf;
            #endregion
            #region Panel Trabajadores;

            _PanelTrabajadores.Titulo = Modulo_GestionTrabajadores.Properties.Resources.ListaTrabajadores;
            #endregion
            #region Puestos de Trabajo
            Categorias[4].Titulo = Modulo_GestionTrabajadores.Properties.Resources.CategGrupoTrabajadoresPuestosTrabajo;
            _PGControlPanelGestion.Titulo = Modulo_GestionTrabajadores.Properties.Resources.PuestosTrabajoAsociadosGrupo;
            _DGVPuestos.Columns["NombrePuesto"].HeaderText = Modulo_GestionTrabajadores.Properties.Resources.Buscador_CampoNombre;
            _DGVPuestos.Columns["DescripcionPuesto"].HeaderText = Modulo_GestionTrabajadores.Properties.Resources.Buscador_CampoDescripcion;
            #endregion
            #region MENU CONTEXTUAL
            KryptonDataGridViewCheckBoxColumn col;
            // The heading is added to the worker grid's context menu as its title.
            using (KryptonContextMenuHeading menuTitulo = new KryptonContextMenuHeading(Modulo_GestionTrabajadores.Properties.Resources.ModuloTrabajadores_TituloModulo))
            {
                this._DGVTrabajadores.InsertarItem(menuTitulo);
            }
            // The open-worker item is enabled through ActivarBoton, so it only works when a worker
            // row is selected.
            _DGVTrabajadores.InsertarItem(
                Modulo_GestionTrabajadores.Properties.Resources.FEntidad_GrupoTrabajadores_AbrirTrabajador,
                Modulo_GestionTrabajadores.Properties.Resources.FEntidad_GrupoTrabajadores_AbreLaFichaDelTrabajadorSeleccionado,
                ContenedorCliente.CrearIconoCompuesto(ContenedorCliente.ClaseDeEntidad("Entidad_Trabajador"), PGTipoIcono.Editar, new Size(24, 24)),
                null,
                new EventHandler(itemAbrirTrabajador_Click),
                new PGNucleo.Controles.PGDataGridEnPanel.Delegate_ActivarMenuItem(ActivarBoton));

            #endregion
            #endregion

            #region CREACIÓN INTERFAZ LISTAS

            #region LISTA PERMISOS
            // One three-state column per permission type, in list order, starting at
            // _ColumnaInicioPermisosAplicacion.
            foreach(PGT_TipoPermiso p in GrupoTrabajadores.ListaPermisos)
            {
                col = new KryptonDataGridViewCheckBoxColumn();
                // The column Tag carries the permission type whose ID is read when rows are built
                // and when permissions are saved.
                col.Tag = p;
                col.Name = p.Nombre;
                col.HeaderText = p.Nombre;
                col.ValueType = typeof(System.Windows.Forms.CheckState);
                col.TrueValue = CheckState.Checked;
                col.FalseValue = CheckState.Unchecked;
                col.IndeterminateValue = CheckState.Indeterminate;
                col.ThreeState = true;
                _DGVPermisosAplicacion.Columns.Add(col);
                // The width is set after the column has been added to the grid.
                col.Width = 70;
            }
            // The report grid gets a single three-state column titled after the permission type
            // with ID 1; it has no Tag, since reports use only _ColumnaPermisoInforme.
            col = new KryptonDataGridViewCheckBoxColumn();
            col.ValueType = typeof(System.Windows.Forms.CheckState);
            col.TrueValue = CheckState.Checked;
            col.FalseValue = CheckState.Unchecked;
            col.IndeterminateValue = CheckState.Indeterminate;
            col.HeaderText = GrupoTrabajadores.ListaPermisos.Where(p => p.ID == 1).Select(p => p.Nombre).FirstOrDefault();
            col.Width = 70;
            col.ThreeState = true;
            _DGVPermisosInforme.Columns.Add(col);
            #endregion
            #region LISTA PERMISOS ESPECIALES
            // The special-permission column is two-state because its rows never get a mixed value
            // from children.
            col = new KryptonDataGridViewCheckBoxColumn();
            col.ValueType = typeof(System.Windows.Forms.CheckState);
            col.TrueValue = CheckState.Checked;
            col.FalseValue = CheckState.Unchecked;
            col.IndeterminateValue = CheckState.Indeterminate;
            col.HeaderText = Modulo_GestionTrabajadores.Properties.Resources.FEntidad_GrupoTrabajadores_ColumnHeaderChecksPermisosEspeciales;
            col.Width = 70;
            col.ThreeState = false;
            _DGVPermisosEspeciales.Columns.Add(col);
            
            #endregion
            #endregion
            // The centres page is shown only when the licence is multi-centre.
            Categorias[5].Visible=ContenedorCliente.Licencia.Multicentro;
        }        

        /// <summary>
        /// Enables the context-menu item only when a worker row is selected, so the open handler
        /// always has a row.
        /// </summary>
        private bool ActivarBoton()
        {
            return (_DGVTrabajadores.CurrentRow != null);
        }
        #region PANELTRABAJADORES
        /// <summary>
        /// Fills an existing worker row and tags it with the worker, which the delete, edit and
        /// open handlers read back.
        /// </summary>
        private void InsertarTrabajadorLista(TRA_Trabajador t, int fila)
        {
            DataGridViewRow f = _DGVTrabajadores.Rows[fila];
            f.Tag = t;
            Image imagen;
            Size TamañoImagen;
            // Without a stored photo a placeholder shrunk to 1x1 is used; a real photo is scaled
            // to 60x60 and the rows grow to fit it.
            if (t.PAC_Persona.PAC_Imagen == null)
            {
                imagen = PAComun.Properties.Resources.Alarma;
                TamañoImagen = new Size(1, 1);
            }
            else
            {
                imagen = t.PAC_Persona.PAC_Imagen.LeerImagen();
                TamañoImagen = new Size(60, 60);
            }
            f.Cells["Col_Imagen"].Value = PGUtilidades.GenerarBitmapDeImagen(imagen, TamañoImagen);
            f.Cells["Col_Nombre"].Value = t.PAC_Persona.Nombre;
            f.Cells["Col_Apellidos"].Value = t.PAC_Persona.Apellidos;
            f.Cells["Col_Usuario"].Value = t.PGT_Usuario.Login;
        }

        /// <summary>
        /// Removes the selected worker from the group after confirmation; it does nothing without a
        /// selection.
        /// </summary>
        private void _PanelTrabajadores_BotonEliminarPulsado(object sender)
        {
            if (_DGVTrabajadores.CurrentRow == null)
            {
                return;
            }
            if (PGMessageBox.Preguntar(Modulo_GestionTrabajadores.Properties.Resources.FEntidad_GrupoTrabajadores_PreguntaEliminarTrabajadorGrupo, Modulo_GestionTrabajadores.Properties.Resources.ApartadoGrupoTrabajadores_TituloApartado))
            {
                // The worker is removed by person ID through the shared context, then its row is
                // dropped.
                GrupoTrabajadores.GrupoActual.EliminarTrabajadorDeGrupo((_DGVTrabajadores.CurrentRow.Tag as TRA_Trabajador).IDPersona,GrupoTrabajadores.DC);
                _DGVTrabajadores.Rows.Remove(_DGVTrabajadores.CurrentRow);
            }
        }

        /// <summary>
        /// Lets the user pick workers in a modal search and adds each one the group accepts.
        /// </summary>
        private void _PanelTrabajadores_BotonNuevoPulsado(object sender)
        {
            using (Entidad_Trabajador et = new Entidad_Trabajador())
            {
                // A cancelled or empty search returns before anything changes.
                List<int> codigos = ContenedorCliente.BuscarElementosModal(et.ConfiguracionBuscador);
                if (codigos == null || codigos.Count == 0)
                {
                    return;
                }
                foreach (int idPersona in codigos)
                {
                    // Each picked ID is resolved separately; one that does not resolve shows a
                    // warning and the loop goes on with the rest.
                    TRA_Trabajador t = TRA_GrupoTrabajador.BuscarTrabajador(idPersona,GrupoTrabajadores.DC);
                    if (t != null)
                    {
                        // A row is added only when the assignment reports success; otherwise that
                        // worker is skipped without a message.
                        if (GrupoTrabajadores.GrupoActual.AsignarTrabajadorAGrupo(idPersona,GrupoTrabajadores.DC))
                        {
                            InsertarTrabajadorLista(t, _DGVTrabajadores.Rows.Add(1));
                        }
                    }
                    else
                    {
                        PGMessageBox.Avisar(Modulo_GestionTrabajadores.Properties.Resources.ErrorInsertandoTrabajador, Modulo_GestionTrabajadores.Properties.Resources.TituloTrabajadoresGrupo);
                    }
                }
            }
        }

        /// <summary>
        /// Opens the access-data dialog for the selected worker, if there is one.
        /// </summary>
        private void _PanelTrabajadores_BotonEditarPulsado(object sender)
        {
            if (_DGVTrabajadores.CurrentRow == null)
            {
                return;
            }
            EditarTrabajador();
        }

        /// <summary>
        /// Edits the login and password of the selected worker's user, then refreshes its row.
        /// </summary>
        private void EditarTrabajador()
        {
            TRA_Trabajador t=_DGVTrabajadores.CurrentRow.Tag as TRA_Trabajador;
            // Every login in the context, upper-cased, is passed to the dialog as taken, so logins
            // are compared without case.
            _ListaCadenas = GrupoTrabajadores.DC.PGT_Usuarios.Select(u => u.Login.ToUpper()).ToList();
            // The worker's own login is removed so keeping it unchanged does not count as a clash.
            _ListaCadenas.Remove(t.PGT_Usuario.Login?.ToUpper());
            if (VentanaPassword.MostrarDialogoUsuario(Modulo_GestionTrabajadores.Properties.Resources.InformacionAccesoDe,t.PGT_Usuario, _ListaCadenas, true))
            {
                // On OK a non-null password is stored encrypted; the dialog is expected to have
                // placed the plain text there.
                if (t.PGT_Usuario.Password != null)
                {
                    t.PGT_Usuario.Password = PGContraseña.Encriptar(t.PGT_Usuario.Password);
                }
            }
            // The row is rewritten even when the dialog was cancelled.
            InsertarTrabajadorLista(t, _DGVTrabajadores.CurrentRow.Index);
        }

        /// <summary>
        /// Opens the full worker window for the selected row's person ID.
        /// </summary>
        private void itemAbrirTrabajador_Click(object sender, EventArgs e)
        {
            ContenedorCliente.AbrirVentanaEntidad(ContenedorCliente.ClaseDeEntidad("Entidad_Trabajador"), (_DGVTrabajadores.CurrentRow.Tag as TRA_Trabajador).IDPersona);
        }
        #endregion

        #region PUESTODETRABAJO
        /// <summary>
        /// Fills an existing post row, tags it with the post and flattens the description.
        /// </summary>
        private void InsertarFilaPuestoTrabajador(TRA_PuestoTrabajo puesto, int pos)
        {
            DataGridViewRow f = _DGVPuestos.Rows[pos];
            
            f.Tag=puesto;
            f.Cells["NombrePuesto"].Value = puesto.Nombre;
            // Line breaks become spaces so the description shows on one line; a null description
            // is shown empty.
            if (puesto.Descripcion != null)
            {
                f.Cells["DescripcionPuesto"].Value = puesto.Descripcion.Replace(Environment.NewLine, " ");
            }
            else
            {
                f.Cells["DescripcionPuesto"].Value ="";
            }
            _DGVPuestos.Update();
        }

        /// <summary>
        /// Builds a field editor over the post, shows it in a modal dialog and returns whether the
        /// user accepted. The post object is updated only on accept, in VentanaPuesto_OnAceptar.
        /// </summary>
        private bool MostrarDialogoPuestoTrabajo(string titulo,TRA_PuestoTrabajo puesto)
        {
            PGDialogoModal pgVentanaPuesto = new PGDialogoModal();
            GestorClase GCPuesto=new GestorClase();
            GestorClase.OrigenDatos_Objeto origen = new GestorClase.OrigenDatos_Objeto();
            origen.ClaseOrigen = typeof(TRA_PuestoTrabajo);
            origen.Objeto = puesto;
            GCPuesto.SuspenderRepintado = true;
            GCPuesto.OrigenDatos = origen;
            // Default fields are generated from the post class and then adjusted by name.
            GCPuesto.RegenerarConfiguracionDefecto();
            foreach (GestorClase.Campo c in GCPuesto.Configuracion)
            {
                // The key and group-link fields are hidden and not edited by the user.
                if ((c.Nombre == "ID") || (c.Nombre == "IDGrupoTrabajador"))
                {
                    c.Visible = false;
                    continue;
                }
                if (c.Nombre == "Nombre")
                {
                    c.Etiqueta = Modulo_GestionTrabajadores.Properties.Resources.Buscador_CampoNombre;
                    c.TextoAyuda = Modulo_GestionTrabajadores.Properties.Resources.ApartadoTrabajador_NombrePuesto_Desc;
                    c.Obligatorio = true;
                    continue;
                }
                if (c.Nombre == "Descripcion")
                {
                    // Descripcion is assumed to be a text field here, since it is cast to
                    // CampoTexto to make it multi-line.
                    c.Etiqueta = Modulo_GestionTrabajadores.Properties.Resources.Buscador_CampoDescripcion;
                    c.TextoAyuda = Modulo_GestionTrabajadores.Properties.Resources.ApartadoTrabajador_DescripcionPuesto_Desc;
                    (c as GestorClase.CampoTexto).MultiLinea = true;
                    c.Altura = 80;
                    continue;
                }
            }

            // Positions are recalculated after the visibility and height changes, before the
            // values are written.
            GCPuesto.ActualizarPosicionCampos();
            GCPuesto.EscribirDatosEnControles();
            // Name validation is hooked here and checks against _ListaCadenas.
            GCPuesto.ValidarCampo +=new GestorClase.Delegate_ValidarCampo(_GCPuesto_ValidarCampo);
            GCPuesto.SuspenderRepintado = false;
            // Names of the group's posts, minus this post's own name, so renaming onto a sibling's
            // name fails while keeping the name passes.
            _ListaCadenas = GrupoTrabajadores.GrupoActual.TRA_PuestoTrabajos.Select(p => p.Nombre).ToList();
            _ListaCadenas.Remove(puesto.Nombre);
            //Creamos la ventana:
            pgVentanaPuesto.OnAceptar += new PGDialogoModal.Delegate_General(VentanaPuesto_OnAceptar);
            pgVentanaPuesto.BackColor = Color.White;
            // The dialog is disposed right after it closes; the result is kept to return.
            bool res= pgVentanaPuesto.Mostrar(titulo, "", GCPuesto);
            pgVentanaPuesto.Dispose();
            return res;
        }

        /// <summary>
        /// Deletes the selected post after confirmation unless it has contracts.
        /// </summary>
        private void pgControlPanelGestion1_BotonEliminarPulsado(object sender)
        {
            if (_DGVPuestos.CurrentRow == null)
            {
                return;
            }
            TRA_PuestoTrabajo puesto = _DGVPuestos.CurrentRow.Tag as TRA_PuestoTrabajo;
            if (PGMessageBox.Preguntar(Modulo_GestionTrabajadores.Properties.Resources.FEntidad_GrupoTrabajadores_PreguntarEliminarPuestoDeTrabajo, Modulo_GestionTrabajadores.Properties.Resources.ApartadoGrupoTrabajadores_TituloApartado))
            {
                // A post with contracts is kept, and the user is warned instead.
                if (puesto.HayContratosAsociados())
                {
                    //Error, hay contratos asociados:
                    PGMessageBox.Avisar(Modulo_GestionTrabajadores.Properties.Resources.ApartadoGrupoTrab_AvisoContratosAsociados, Modulo_GestionTrabajadores.Properties.Resources.CategGrupoTrabajadoresPuestosTrabajo);
                    return;
                }
                // The post is removed through the shared context, then its row is dropped.
                GrupoTrabajadores.GrupoActual.EliminarPuestoTrabajo(_DGVPuestos.CurrentRow.Tag as TRA_PuestoTrabajo,GrupoTrabajadores.DC);
                _DGVPuestos.Rows.Remove(_DGVPuestos.CurrentRow);
            }
        }

        /// <summary>
        /// Creates a blank post, lets the user fill it and adds it to the group and the grid.
        /// </summary>
        private void pgControlPanelGestion1_BotonNuevoPulsado(object sender)
        {
            //Crear un nuevo Puesto de trabajo
            TRA_PuestoTrabajo puesto = new TRA_PuestoTrabajo();
            if (MostrarDialogoPuestoTrabajo(Modulo_GestionTrabajadores.Properties.Resources.FEntidad_GrupoTrabajadores_NuevoPuestoDeTrabajo, puesto))
            {
                // A refused insert shows an error and leaves no row.
                if (GrupoTrabajadores.GrupoActual.InsertarPuestoTrabajo(puesto))
                {
                    InsertarFilaPuestoTrabajador(puesto, _DGVPuestos.Rows.Add(1));
                }
                else
                {
                    PGMessageBox.Error(Modulo_GestionTrabajadores.Properties.Resources.ErrorInsertandoPuestoTrabajador, Modulo_GestionTrabajadores.Properties.Resources.Buscador_CampoPuestoTrabajo);
                }
            }
        }

        /// <summary>
        /// Edits the selected post, if there is one.
        /// </summary>
        private void pgControlPanelGestion1_BotonEditarPulsado(object sender)
        {
            if (_DGVPuestos.CurrentRow == null)
            {
                return;
            }
            EditarPuesto();
        }

        private void EditarPuesto()
        {
            //Editar un nuevo Puesto de trabajo
            TRA_PuestoTrabajo puesto =(_DGVPuestos.CurrentRow.Tag as TRA_PuestoTrabajo);
            if (MostrarDialogoPuestoTrabajo(Modulo_GestionTrabajadores.Properties.Resources.FEntidad_GrupoTrabajadores_EditarPuestoDeTrabajo, puesto))
            {
                // The same row is refreshed in place after an accepted edit.
                InsertarFilaPuestoTrabajador(puesto,_DGVPuestos.CurrentRow.Index);
            }
        }

        #region VENTANABUSCARPUESTO
        /// <summary>
        /// Accept handler for the post dialog: values reach the post only when every field
        /// validates, and returning false keeps the dialog open.
        /// </summary>
        private bool VentanaPuesto_OnAceptar(object sender)
        {
            if (((sender as PGDialogoModal).Control as GestorClase).ValidarCampos())
            {
                ((sender as PGDialogoModal).Control as GestorClase).LeerDatosDeControles();
                return true;
            }
            return false;
        }

        /// <summary>
        /// Rejects a post name already in _ListaCadenas; the comparison is exact, so names
        /// differing only in case pass.
        /// </summary>
        private void _GCPuesto_ValidarCampo(object sender, GestorClase.Campo campo, CancelEventArgs e)
        {
            if (campo.Nombre == "Nombre")
            {
                // Setting Cancel marks the field invalid so ValidarCampos fails and the dialog
                // stays open.
                if (_ListaCadenas.Contains(campo.Valor.ToString()))
                {
                    campo.Error = Modulo_GestionTrabajadores.Properties.Resources.ErrorPuestoNombreExiste;
                    e.Cancel = true;
                }
            }
        }
        #endregion

        #endregion

        #region PERMISOSMULTICENTRO

        /// <summary>
        /// Lists each distinct non-null centre found on persons, ticked when a multi-centre
        /// permission row exists for it under this group's ID.
        /// </summary>
        private void CargarDatosPermisosCentrosEnControles()
        {
            // Rebuilt from scratch on each load.
            _DGCentrosPermitidos.Rows.Clear();
            bool Visualizar = false;
            // Centres come from the persons' CentroId values, so a centre with no persons is not
            // listed.
            foreach (string s in GrupoTrabajadores.DC.PAC_Personas.Where(x=>x.CentroId != null).Select(x => x.CentroId).Distinct())
            {
                // The group's ID is compared with PerfilId, so the permission is keyed by group
                // ID.
                Visualizar = GrupoTrabajadores.DC.PGT_PermisosMulticentro_Perfils.Any(x => x.CentroId == s && x.PerfilId ==GrupoTrabajadores.GrupoActual.ID);
                _DGCentrosPermitidos.Rows.Add(new Object[]{Visualizar,s});
            }
        }

        /// <summary>
        /// Toggles a centre permission when its tick cell is clicked, by queuing an insert or a
        /// delete on the shared context.
        /// </summary>
        private void ClickGridPermisosMulticentro(KryptonDataGridView dgv, DataGridViewCellMouseEventArgs e)
        {
            if (e.RowIndex < 0)
            {
                return;
            }
            // Only the tick column (index 0) changes permissions; the centre-name column is
            // ignored.
            if (e.ColumnIndex != 0)
            {
                return;
            }
            // Column 1 holds the centre ID and column 0 the tick, as added in
            // CargarDatosPermisosCentrosEnControles.
            string centroId = (string)dgv.Rows[e.RowIndex].Cells[1].Value;
            // A ticked cell, as read when the click is handled, queues a delete; an unticked one
            // queues an insert.
            if ((bool)dgv.Rows[e.RowIndex].Cells[0].Value)
            {
                EliminarPermiso(centroId);
            }
            else
            {
                OtorgarPermiso(centroId);
            }
        }

        private void EliminarPermiso(string centroId)
        {
            // A centre ticked since the last save is still a pending insert, which the delete cancels.
            PGT_PermisosMulticentro_Perfil permiso = GrupoTrabajadores.DC.GetChangeSet().Inserts.OfType<PGT_PermisosMulticentro_Perfil>().FirstOrDefault(x => x.CentroId == centroId)
                ?? GrupoTrabajadores.DC.PGT_PermisosMulticentro_Perfils.FirstOrDefault(x => x.CentroId == centroId && x.PerfilId ==GrupoTrabajadores.GrupoActual.ID);
            // The delete is queued on DC and reaches the database only when the context's changes
            // are submitted.
            GrupoTrabajadores.DC.PGT_PermisosMulticentro_Perfils.DeleteOnSubmit(permiso);
        }

        /// <summary>
        /// Queues a new permission row for this centre and group on DC; nothing is written until
        /// the context's changes are submitted.
        /// </summary>
        private void OtorgarPermiso(string centroId)
        {
            // PerfilId takes the group ID, the same key used when the grid is loaded.
            PGT_PermisosMulticentro_Perfil permiso = new PGT_PermisosMulticentro_Perfil() { CentroId = centroId,PerfilId =GrupoTrabajadores.GrupoActual.ID};
            GrupoTrabajadores.DC.PGT_PermisosMulticentro_Perfils.InsertOnSubmit(permiso);
        }

        private void _DGCentrosPermitidos_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
        }

        private void _DGCentrosPermitidos_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
        }

        /// <summary>
        /// Forwards grid clicks to the centre toggle logic.
        /// </summary>
        private void _DGCentrosPermitidos_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            ClickGridPermisosMulticentro(sender as KryptonDataGridView, e);
        }
        #endregion

        #endregion

    }
}
