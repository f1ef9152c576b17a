/*
 * Edits the configuration of one worker type across four tabs: touch-terminal permissions and menu
 * positions, console menu permissions, parameters shared by consoles and touch terminals, and the
 * phone agenda. DC and TipoTrabajador must be set before CargarDatos loads the data and
 * EscribirDatosEnControles fills the controls; ValidarDatos and LeerDatosDeControles later check
 * the menu positions and push the edits into the data context's pending changes.
 * _PermisosConcedidosEnTerminal is the shared in-memory set of granted terminal permission IDs; it
 * feeds the position combos and the checkboxes on the terminal and common tabs. Each read step
 * compares the change-set size before and after its writes to set its modified flag, which the
 * public properties expose.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using PGNucleo;
using System.Data.Linq;
using PAComun.Controles.ControlPermisos;
using Modulo_GestionTrabajadores.Clases;
using Modulo_GestionTrabajadores.Excepciones;
using ComponentFactory.Krypton.Toolkit;
using ComponentFactory.Krypton.Navigator;

namespace Modulo_GestionTrabajadores.Ventanas
{
    public partial class FTipoTrabajador : KryptonForm
    {
        #region Propiedades

        /// <summary>
        /// Data context whose change set receives every edit read from the controls;
        /// GetContadorCambios counts its pending entries to detect modifications.
        /// </summary>
        public BD.BDDataContext DC { get; set; }
        /// <summary>
        /// Worker type being edited; its ID selects the presence light and filters permission rows,
        /// and its child collections supply the stored permissions and menu positions.
        /// </summary>
        public BD.SBA_TipoTrabajador TipoTrabajador { get; set; }
        /// <summary>
        /// True when the terminal tab or the common tab changed something, because the common
        /// checkboxes are stored in the same touch-screen permission rows as the terminal ones.
        /// Only meaningful after LeerDatosDeControles.
        /// </summary>
        public bool HayDatosModificadosEnPermisosDeTerminal 
        { 
            get
            {
                return (_HayDatosModificadosEnPermisosDeTerminal || _HayDatosModificadosEnPermisosComunes);
            }
        }
        /// <summary>
        /// Also includes the common flag, since those parameters apply to consoles and terminals
        /// alike.
        /// </summary>
        public bool HayDatosModificadosEnPermisosDeConsola
        {
            get
            {
                return (_HayDatosModificadosEnPermisosDeConsola || _HayDatosModificadosEnPermisosComunes);
            }
        }
        /// <summary>
        /// Set by LeerDatosAgendaDeControles from the change-set count difference around saving the
        /// agenda.
        /// </summary>
        public bool HayDatosModificadosEnAgenda 
        { 
            get
            {
                return _HayDatosModificadosEnAgenda;
            }
        }

        #endregion

        #region Atributos

        //Listas
        List<string> _ListaCodigosTelefonicos = new List<string>();
        /// <summary>
        /// Every touch-screen permission type as a name/ID pair, loaded in CargarPermisosTerminal;
        /// most lookups by ID here use First, so they need the ID to be present in this list.
        /// </summary>
        private List<ParCombo> _ListaPermisosIDConNombre = new List<ParCombo>();
        /// <summary>
        /// Permission IDs currently granted to this worker type, rebuilt from the database by
        /// EscribirPermisosConcedidosEnControl and then kept in step with the checkboxes and the
        /// permission list. CrearPermisoConcedido keeps IDs from repeating.
        /// </summary>
        private List<ParCombo> _PermisosConcedidosEnTerminal = new List<ParCombo>();
        private List<MenuConsolaConPermisos> _PermisosConsola = new List<MenuConsolaConPermisos>();
        /// <summary>
        /// Only these seven permission IDs may be placed in the ten menu positions and shown in the
        /// permission list control.
        /// </summary>
        private List<int> _ListaPermisosOrdenablesEnTerminal = new List<int> { -1, -7, -6, -3, -2, -4, -5 };

        //Variables
        bool _HayDatosModificadosEnPermisosDeConsola;
        /// <summary>
        /// Modified flags, each reset in CargarDatos and set by its matching read step.
        /// </summary>
        bool _HayDatosModificadosEnPermisosDeTerminal;
        bool _HayDatosModificadosEnPermisosComunes;
        bool _HayDatosModificadosEnAgenda;
        /// <summary>
        /// Presence-light options, built from three permission IDs in CargarLucesPresencia.
        /// </summary>
        List<ParCombo> _ListaLucesPresencia = new List<ParCombo>();
        /// <summary>
        /// ID of the light that LeerParametrosDeControl marks active; it is chosen from the worker
        /// type, not from the combo, which is read-only.
        /// </summary>
        private int _PermisoLuzPresencia = -15;

        //Datos cacheados
        readonly DataGridViewCellStyle _CeldaBotonOculta = new DataGridViewCellStyle { Padding = new Padding(100, 0, 0, 0) };
        /// <summary>
        /// The hidden style's 100-pixel left padding is wider than the 80-pixel Avanzados column,
        /// so the Abrir button is pushed out of sight; the shown style restores zero padding.
        /// </summary>
        readonly DataGridViewCellStyle _CeldaBotonMostrada = new DataGridViewCellStyle { Padding = new Padding(0, 0, 0, 0) };
        /// <summary>
        /// Agenda for this worker type, loaded in CargarAgenda; its ListaTelefonos fills the agenda
        /// grid and GuardarEnBD writes it back.
        /// </summary>
        PAComun.Clases.Areas.NewSistemaCodificaciones.AgendaTelefonica.PAAgenda.PAAgendaTipoTrabajador _Agenda;

        #endregion

        #region Constructor y carga de datos

        public FTipoTrabajador()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Resets all modified flags and loads the three data sources. DC and TipoTrabajador must
        /// already be set, since every loader reads both.
        /// </summary>
        public void CargarDatos()
        {
            _HayDatosModificadosEnAgenda = false;
            _HayDatosModificadosEnPermisosDeTerminal = false;
            _HayDatosModificadosEnPermisosDeConsola = false;
            _HayDatosModificadosEnPermisosComunes = false;
            CargarPermisosTerminal();
            CargarPermisosConsola();
            CargarAgenda();
        }

        #endregion

        #region Lectura y escritura de datos en controles

        /// <summary>
        /// Terminal data must be written before the common parameters, because
        /// EscribirPermisosConcedidosEnControl rebuilds the granted list that
        /// EscribirDatosPermisosComunesEnControles reads.
        /// </summary>
        public void EscribirDatosEnControles()
        {
            EscribirDatosAgendaEnControles();
            EscribirDatosPermisosTerminalEnControles();
            EscribirDatosPermisosConsolaEnControles();
            EscribirDatosPermisosComunesEnControles();
        }
        /// <summary>
        /// Each step records its own change-count difference, so the order decides which flag a new
        /// pending change is attributed to; the terminal step runs before the common one even
        /// though both write the same permission rows.
        /// </summary>
        public void LeerDatosDeControles()
        {
            LeerDatosPermisosTerminalDeControles();
            LeerDatosPermisosConsolaDeControles();
            LeerParametrosComunesDeControl();
            LeerDatosAgendaDeControles();
        }
        /// <summary>
        /// Throws Excepcion_PermisoRepetido when the menu positions repeat a permission; see
        /// ValidarOrdenPermisos.
        /// </summary>
        public void ValidarDatos()
        {
            ValidarOrdenPermisos();
        }

        #endregion

        #region Lógica de permisos terminal

        private void CargarPermisosTerminal()
        {
            // Loads every permission type from the database as (name, ID) pairs.
            _ListaPermisosIDConNombre = DC.SBA_PantallaTactilTipoPermisos.Select(x => new ParCombo(x.Nombre, x.ID)).ToList();
            CargarLucesPresencia();
        }
        /// <summary>
        /// Fills the three light options and picks the active light from the worker type ID:
        /// Auxiliar gives -15, Celador -17, Medico and Enfermera -16. Other types keep the current
        /// value, which is -15 on a fresh form.
        /// </summary>
        private void CargarLucesPresencia()
        {
            _ListaLucesPresencia.Clear();
            _ListaLucesPresencia.Add(_ListaPermisosIDConNombre.FirstOrDefault(x => (int)x.Valor == -15));
            _ListaLucesPresencia.Add(_ListaPermisosIDConNombre.FirstOrDefault(x => (int)x.Valor == -16));
            _ListaLucesPresencia.Add(_ListaPermisosIDConNombre.FirstOrDefault(x => (int)x.Valor == -17));

            switch ((BD.SBA_TipoTrabajador.EnumTipoSistema)TipoTrabajador.ID)
            {
                case BD.SBA_TipoTrabajador.EnumTipoSistema.Auxiliar:
                    _PermisoLuzPresencia = -15;
                    break;
                case BD.SBA_TipoTrabajador.EnumTipoSistema.Celador:
                    _PermisoLuzPresencia = -17;
                    break;
                case BD.SBA_TipoTrabajador.EnumTipoSistema.Medico:
                    _PermisoLuzPresencia = -16;
                    break;
                case BD.SBA_TipoTrabajador.EnumTipoSistema.Enfermera:
                    _PermisoLuzPresencia = -16;
                    break;
                default:
                    break;
            }
        }
        /// <summary>
        /// Granted permissions must be rebuilt first, since both the position combos and the
        /// checkbox parameters read _PermisosConcedidosEnTerminal.
        /// </summary>
        private void EscribirDatosPermisosTerminalEnControles()
        {
            EscribirPermisosConcedidosEnControl();
            EscribirOrdenPermisosPantallaTactilEnControl();
            EscribirParametrosEnControl();
        }
        /// <summary>
        /// Each checkbox is ticked when its permission ID (-8, -9, -11, -10) is in the granted
        /// list. The light combo gets the three options as its data source before its value is set,
        /// so the value has an item to match.
        /// </summary>
        private void EscribirParametrosEnControl()
        {
            _GCInfo["TimeoutPresenciaTerminal"].Valor = TipoTrabajador.TiempoTimeoutEnTerminal;
            _GCInfo["AceptarAlarmas"].Valor = (_PermisosConcedidosEnTerminal.FirstOrDefault(x => (int)x.Valor == -8) != null);
            _GCInfo["AtenderAlarmas"].Valor = (_PermisosConcedidosEnTerminal.FirstOrDefault(x => (int)x.Valor == -9) != null);
            _GCInfo["CodificarAlarmas"].Valor = (_PermisosConcedidosEnTerminal.FirstOrDefault(x => (int)x.Valor == -11) != null);
            _GCInfo["AtenderAlarmasMedico"].Valor = (_PermisosConcedidosEnTerminal.FirstOrDefault(x => (int)x.Valor == -10) != null);
            ((GestorClase.CampoCombo)_GCInfo["LuzPresencia"]).SetDataSource(_ListaLucesPresencia, "Nombre", "Valor");
            _GCInfo["LuzPresencia"].Valor = _PermisoLuzPresencia;
        }
        /// <summary>
        /// Rebuilds the granted list from the active database rows and refills the permission list
        /// control with one item per orderable permission, active or not. Top-level permissions are
        /// shown bold at indent 0, child ones plain at indent 1 under their parent.
        /// </summary>
        private void EscribirPermisosConcedidosEnControl()
        {
            _PermisosConcedidosEnTerminal.Clear();
            _ControlPermisosEnTerminal.ListaItems.Clear();
            _ControlPermisosEnTerminal.ListaPermisosAValidar.Clear();

            //En este control sólo validamos los permisos que se pueden conceder
            _ControlPermisosEnTerminal.ListaPermisosAValidar = new List<string> { "Permitido" };

            foreach (BD.SBA_PantallaTactilPermiso_TipoTrabajador permisoBD in TipoTrabajador.SBA_PantallaTactilPermiso_TipoTrabajadors)
            {
                // Only active rows count as granted; inactive orderable ones still appear in the
                // list control below with Permitido unticked.
                if (permisoBD.Activo)
                {
                    CrearPermisoConcedido(_ListaPermisosIDConNombre.First(x => (int)x.Valor == permisoBD.IDTipoPermisoPantallaTactil));
                }

                //En este control sólo mostramos los permisos que se pueden ordenar en el menú
                if (_ListaPermisosOrdenablesEnTerminal.Contains(permisoBD.IDTipoPermisoPantallaTactil))
                {
                    ElementoConPermisos elementoConPermisos = new ElementoConPermisos();
                    elementoConPermisos.IDElemento = permisoBD.IDTipoPermisoPantallaTactil;
                    elementoConPermisos.Descripcion = permisoBD.SBA_PantallaTactilTipoPermiso.Descripcion;
                    elementoConPermisos.Icono = null;
                    elementoConPermisos.Nombre = permisoBD.SBA_PantallaTactilTipoPermiso.Nombre;

                    elementoConPermisos.Estilo = new EstiloElementoPermiso();
                    if (permisoBD.SBA_PantallaTactilTipoPermiso.IDPadre == null)
                    {
                        elementoConPermisos.Estilo.EnNegrita = true;
                        elementoConPermisos.Estilo.NumeroIndexaciones = 0;
                    }
                    else
                    {
                        elementoConPermisos.Estilo.EnNegrita = false;
                        elementoConPermisos.Estilo.NumeroIndexaciones = 1;
                        elementoConPermisos.IDElementoPadre = permisoBD.SBA_PantallaTactilTipoPermiso.IDPadre;
                    }

                    // Each item carries a single Permitido permission, matching the only name the
                    // control validates.
                    Permiso permiso = new Permiso();
                    permiso.NombrePermiso = "Permitido";
                    permiso.Permitido = permisoBD.Activo;
                    elementoConPermisos.ListaPermisos.Add(permiso);

                    _ControlPermisosEnTerminal.ListaItems.Add(elementoConPermisos);
                }
            }

            _ControlPermisosEnTerminal.EscribirDatosEnControles();
        }
        /// <summary>
        /// Builds the ten menu position rows. Each row's Tag holds its 1-based position and column
        /// 0 its label; column 1 is a combo of the orderable granted permissions.
        /// </summary>
        private void EscribirOrdenPermisosPantallaTactilEnControl()
        {
            _DGVMenuPermisosTerminal.Rows.Clear();

            for (int i = 1; i <= 10; i++)
            {
                int fila = _DGVMenuPermisosTerminal.Rows.Add(1);

                _DGVMenuPermisosTerminal.Rows[fila].Tag = i;

                _DGVMenuPermisosTerminal.Rows[fila].Cells[0].Value = string.Format("Posición {0}", i);

                (_DGVMenuPermisosTerminal.Rows[fila].Cells[1] as DataGridViewComboBoxCell).DataSource = _PermisosConcedidosEnTerminal
                                                                                                            .Where(x => _ListaPermisosOrdenablesEnTerminal.Contains((int)x.Valor))
                                                                                                            .OrderByDescending(x => (int)x.Valor)
                                                                                                            .ToList();
                (_DGVMenuPermisosTerminal.Rows[fila].Cells[1] as DataGridViewComboBoxCell).DisplayMember = "Texto";
                (_DGVMenuPermisosTerminal.Rows[fila].Cells[1] as DataGridViewComboBoxCell).ValueMember = "Valor";

                // Uses the first stored record for this position; extra ones are removed when the
                // grid is read back.
                BD.SBA_PantallaTactil_PosicionMenu paramPosicion = TipoTrabajador.SBA_PantallaTactil_PosicionMenus.FirstOrDefault(x => x.Posicion == i);

                // The stored choice is shown only if still granted, so a cell never holds a value
                // missing from its combo items. Example: granted -1, -3 and -6 give items ordered
                // -1, -3, -6; a stored -2 leaves the cell empty, and reading the grid back then
                // deletes that position.
                if (paramPosicion != null && _PermisosConcedidosEnTerminal.Any(x => (int)x.Valor == paramPosicion.IDPantallaTactilTipoPermiso))
                {
                    _DGVMenuPermisosTerminal.Rows[fila].Cells[1].Value = paramPosicion.IDPantallaTactilTipoPermiso;
                }
            }
        }
        private void LeerDatosPermisosTerminalDeControles()
        {
            // Changes are measured as the difference in pending change-set entries. For example, 3
            // before and 5 after means modified. An entity already pending as an update adds
            // nothing when it is changed again, so a permission ticked in the permission list
            // (written at once) counts while its update for this worker type is pending.
            int contadorCambios = GetContadorCambios();
            LeerParametrosDeControl();
            LeerOrdenPermisosPantallaTactilEnControl();
            _HayDatosModificadosEnPermisosDeTerminal = contadorCambios != (GetContadorCambios())
                || DC.GetChangeSet().Updates.OfType<BD.SBA_PantallaTactilPermiso_TipoTrabajador>().Any(x => x.IDTipoTrabajador == TipoTrabajador.ID);
        }
        /// <summary>
        /// Syncs rows 0-9 to positions 1-10: an empty cell deletes every record for that position;
        /// otherwise the first record is reused, or a new one is created and linked to the worker
        /// type, and any extra records for the same position are deleted.
        /// </summary>
        private void LeerOrdenPermisosPantallaTactilEnControl()
        {
            for (int i = 0; i < 10; i++)
            {
                List<BD.SBA_PantallaTactil_PosicionMenu> listaPosiciones = TipoTrabajador.SBA_PantallaTactil_PosicionMenus.Where(x => x.Posicion == (i + 1)).ToList();

                if (_DGVMenuPermisosTerminal.Rows[i].Cells[1].Value == null)
                {
                    DC.SBA_PantallaTactil_PosicionMenus.DeleteAllOnSubmit(listaPosiciones);
                    continue;
                }
                BD.SBA_PantallaTactil_PosicionMenu paramPosicion = null;

                if (listaPosiciones.Count == 0)
                {
                    paramPosicion = new BD.SBA_PantallaTactil_PosicionMenu();
                    paramPosicion.Posicion = i + 1;
                    paramPosicion.SBA_TipoTrabajador = TipoTrabajador;
                }
                else
                {
                    paramPosicion = listaPosiciones.First();

                    if (listaPosiciones.Count > 1)
                    {
                        DC.SBA_PantallaTactil_PosicionMenus.DeleteAllOnSubmit(listaPosiciones.Where(x => x != paramPosicion));
                    }
                }

                // Cell values are the combo ValueMember, an int permission ID.
                paramPosicion.IDPantallaTactilTipoPermiso = (int)_DGVMenuPermisosTerminal.Rows[i].Cells[1].Value;
            }
        }
        /// <summary>
        /// For each alarm checkbox, updates the in-memory granted list and the Activo flag of the
        /// matching database row. Then sets only the light row matching _PermisoLuzPresencia to
        /// active; for example Celador leaves -17 active and -15, -16 inactive.
        /// </summary>
        private void LeerParametrosDeControl()
        {
            // The timeout is parsed from the field value's text form.
            TipoTrabajador.TiempoTimeoutEnTerminal = int.Parse(_GCInfo["TimeoutPresenciaTerminal"].Valor.ToString());

            if ((bool)_GCInfo["AceptarAlarmas"].Valor)
            {
                CrearPermisoConcedido(_ListaPermisosIDConNombre.First(x => (int)x.Valor == -8));
            }
            else
            {
                EliminarPermisoConcedido(_ListaPermisosIDConNombre.First(x => (int)x.Valor == -8));
            }
            // The query looks up this worker type's row for permission -8 in the table; that row
            // must exist for Activo to be set.
            DC.SBA_PantallaTactilPermiso_TipoTrabajadors.FirstOrDefault(f => f.IDTipoPermisoPantallaTactil == -8 && f.IDTipoTrabajador == TipoTrabajador.ID).Activo = (bool)_GCInfo["AceptarAlarmas"].Valor;

            if ((bool)_GCInfo["AtenderAlarmas"].Valor)
            {
                CrearPermisoConcedido(_ListaPermisosIDConNombre.First(x => (int)x.Valor == -9));
            }
            else
            {
                EliminarPermisoConcedido(_ListaPermisosIDConNombre.First(x => (int)x.Valor == -9));
            }
            DC.SBA_PantallaTactilPermiso_TipoTrabajadors.FirstOrDefault(f => f.IDTipoPermisoPantallaTactil == -9 && f.IDTipoTrabajador == TipoTrabajador.ID).Activo = (bool)_GCInfo["AtenderAlarmas"].Valor;

            if ((bool)_GCInfo["CodificarAlarmas"].Valor)
            {
                CrearPermisoConcedido(_ListaPermisosIDConNombre.First(x => (int)x.Valor == -11));
            }
            else
            {
                EliminarPermisoConcedido(_ListaPermisosIDConNombre.First(x => (int)x.Valor == -11));
            }
            DC.SBA_PantallaTactilPermiso_TipoTrabajadors.FirstOrDefault(f => f.IDTipoPermisoPantallaTactil == -11 && f.IDTipoTrabajador == TipoTrabajador.ID).Activo = (bool)_GCInfo["CodificarAlarmas"].Valor;

            //Permisos de médico
            if ((bool)_GCInfo["AtenderAlarmasMedico"].Valor)
            {
                CrearPermisoConcedido(_ListaPermisosIDConNombre.First(x => (int)x.Valor == -10));
            }
            else
            {
                EliminarPermisoConcedido(_ListaPermisosIDConNombre.First(x => (int)x.Valor == -10));
            }
            DC.SBA_PantallaTactilPermiso_TipoTrabajadors.FirstOrDefault(f => f.IDTipoPermisoPantallaTactil == -10 && f.IDTipoTrabajador == TipoTrabajador.ID).Activo = (bool)_GCInfo["AtenderAlarmasMedico"].Valor;

            //Luces
            foreach (int idPresenciaLuz in _ListaLucesPresencia.Select(x => (int)x.Valor))
            {
                DC.SBA_PantallaTactilPermiso_TipoTrabajadors.FirstOrDefault(f => f.IDTipoPermisoPantallaTactil == idPresenciaLuz && f.IDTipoTrabajador == TipoTrabajador.ID).Activo = idPresenciaLuz == _PermisoLuzPresencia;
            }
        }
        /// <summary>
        /// Raised by the permission list when a Permitido tick changes. The Activo flag is written
        /// to the data context at once; for orderable permissions the position combos are then
        /// refreshed so no position keeps a permission that was just removed.
        /// </summary>
        private void _ControlPermisosEnTerminal_CambioEnPermiso(object sender, int IDElementoConPermiso, bool permisoActivado)
        {
            //Escribimos el permiso en memoria
            DC.SBA_PantallaTactilPermiso_TipoTrabajadors.FirstOrDefault(f => f.IDTipoPermisoPantallaTactil == IDElementoConPermiso && f.IDTipoTrabajador == TipoTrabajador.ID).Activo = permisoActivado;

            // Non-orderable permissions never appear in the combos, so nothing else needs
            // refreshing.
            if (!_ListaPermisosOrdenablesEnTerminal.Contains(IDElementoConPermiso))
            {
                return;
            }
            
            int posicion = (int)_DGVMenuPermisosTerminal.SelectedRows[0].Tag;

            ParCombo parComboSeleccionado = _ListaPermisosIDConNombre.FirstOrDefault(x => (int)x.Valor == IDElementoConPermiso);

            foreach (DataGridViewRow fila in _DGVMenuPermisosTerminal.Rows)
            {
                DataGridViewComboBoxCell celdaComboBox = (DataGridViewComboBoxCell)fila.Cells[1];

                // Empty cells compare as 0, which cannot equal the ID here because every orderable
                // ID is negative.
                if ((int)(celdaComboBox.Value ?? 0) == IDElementoConPermiso)
                {
                    //Hacemos esto porque si el valor se cambia a null el propio control inicializa el índice a 0
                    celdaComboBox.Value = null;
                }

                // Grant or removal is repeated for each row; CrearPermisoConcedido and
                // EliminarPermisoConcedido check by ID first, so repeats have no further effect.
                if (permisoActivado)
                {
                    CrearPermisoConcedido(parComboSeleccionado);
                }
                else
                {
                    EliminarPermisoConcedido(parComboSeleccionado);
                }

                // Each cell gets its own list of the orderable granted permissions, ordered by
                // descending ID as in EscribirOrdenPermisosPantallaTactilEnControl.
                celdaComboBox.DataSource = _PermisosConcedidosEnTerminal.Where(x => _ListaPermisosOrdenablesEnTerminal.Contains((int)x.Valor)).OrderByDescending(x => (int)x.Valor).ToList();
                celdaComboBox.ValueMember = "Valor";
                celdaComboBox.DisplayMember = "Texto";
            }
        }
        /// <summary>
        /// Adds the pair only if no granted entry has the same ID.
        /// </summary>
        private void CrearPermisoConcedido(ParCombo itemPermisoTerminal)
        {
            if (!_PermisosConcedidosEnTerminal.Any(x => (int)x.Valor == (int)itemPermisoTerminal.Valor))
            {
                _PermisosConcedidosEnTerminal.Add(itemPermisoTerminal);
            }
        }
        /// <summary>
        /// Removes the given pair when an entry with its ID is present.
        /// </summary>
        private void EliminarPermisoConcedido(ParCombo itemPermisoTerminal)
        {
            if (_PermisosConcedidosEnTerminal.Any(x => (int)x.Valor == (int)itemPermisoTerminal.Valor))
            {
                _PermisosConcedidosEnTerminal.Remove(itemPermisoTerminal);
            }
        }
        /// <summary>
        /// Handles Delete both on the grid and on the combo editing control hooked in
        /// _DGVMenuPermisosTerminal_EditingControlShowing: on the grid it empties the selected
        /// row's option cell, on the open combo it clears the selection. An emptied cell makes
        /// LeerOrdenPermisosPantallaTactilEnControl delete that position.
        /// </summary>
        private void _DGVMenuPermisosTerminal_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)            
            {
                if(sender is KryptonDataGridView)
                {
                    KryptonDataGridView dgv = (KryptonDataGridView)sender;

                    if (dgv.SelectedRows.Count > 0)
                    {
                        DataGridViewRow fila = dgv.SelectedRows[0];

                        if (fila.Index < 0)
                        {
                            return;
                        }

                        fila.Cells[1].Value = null;
                        return;
                    }

                }
                else
                {
                    DataGridViewComboBoxEditingControl combo = (DataGridViewComboBoxEditingControl)sender;

                    if(combo.SelectedItem != null)
                    {
                        combo.SelectedItem = null;
                    }
                }
            }
        }
        /// <summary>
        /// Checks the ten positions for repeated permissions. The grid size starts at 6, or 5 when
        /// a position beyond the sixth is filled; repeats are searched among the first grid-size
        /// rows, and in the 5 case rows five onward are also checked against all later rows.
        /// Example: rows 1, 3 and 8 filled, the last filled is 8 &gt; 6, size 5; rows 1-5 are
        /// compared with each other and rows 5-10 with the rows after them.
        /// </summary>
        private void ValidarOrdenPermisos()
        {
            int numeroPermisosEnCuadrillado = 6;
            int numeroPermisosEntreBotones = -1;

            // Leaves numeroPermisosEntreBotones at the 1-based position of the last filled row, or
            // -1 if all are empty.
            foreach (DataGridViewRow item in _DGVMenuPermisosTerminal.Rows)
            {
                if (item.Cells[1].Value != null)
                {
                    numeroPermisosEntreBotones = item.Index + 1;
                }
            }

            if (numeroPermisosEntreBotones > numeroPermisosEnCuadrillado)
            {
                numeroPermisosEnCuadrillado = 5;
            }

            //Validamos que no haya permisos repetidos

            int idPermisoSeleccionado = -1;

            foreach (DataGridViewRow fila in _DGVMenuPermisosTerminal.Rows)
            {
                // Rows come in index order, so once past the grid size no later row can be inside
                // it.
                if ((fila.Index + 1) > numeroPermisosEnCuadrillado)
                {
                    break;
                }

                if (fila.Cells[1].Value != null)
                {
                    idPermisoSeleccionado = (int)fila.Cells[1].Value;

                    foreach (DataGridViewRow filaPosterior in _DGVMenuPermisosTerminal.Rows)
                    {
                        if (filaPosterior.Index > fila.Index)
                        {
                            if ((filaPosterior.Index + 1) > numeroPermisosEnCuadrillado)
                            {
                                break;
                            }

                            if (filaPosterior.Cells[1].Value != null)
                            {
                                int idPermiso = (int)filaPosterior.Cells[1].Value;

                                if (idPermiso == idPermisoSeleccionado)
                                {
                                    string nombrePermisoSeleccionado = _ListaPermisosIDConNombre.FirstOrDefault(x => (int)x.Valor == idPermisoSeleccionado)?.Texto ?? "";

                                    throw new Excepcion_PermisoRepetido(TipoTrabajador.Nombre, nombrePermisoSeleccionado);
                                }
                            }
                        }
                    }
                }
            }

            if (numeroPermisosEnCuadrillado == 5)
            {
                //Como excepción, tenemos que validar que el botón sexto no se empareje con ninguno por encima.
                foreach (DataGridViewRow fila in _DGVMenuPermisosTerminal.Rows)
                {
                    // Starts at the fifth position (index 4) and compares with every later row,
                    // without the grid-size limit used above.
                    if ((fila.Index + 1) >= numeroPermisosEnCuadrillado)
                    {
                        if (fila.Cells[1].Value != null)
                        {
                            idPermisoSeleccionado = (int)fila.Cells[1].Value;

                            foreach (DataGridViewRow filaPosterior in _DGVMenuPermisosTerminal.Rows)
                            {
                                if (filaPosterior.Index > fila.Index)
                                {
                                    if (filaPosterior.Cells[1].Value != null)
                                    {
                                        int idPermiso = (int)filaPosterior.Cells[1].Value;

                                        if (idPermiso == idPermisoSeleccionado)
                                        {
                                            string nombrePermisoSeleccionado = _ListaPermisosIDConNombre.FirstOrDefault(x => (int)x.Valor == idPermisoSeleccionado)?.Texto ?? "";

                                            throw new Excepcion_PermisoRepetido(TipoTrabajador.Nombre, nombrePermisoSeleccionado);
                                        }
                                    }
                                }
                            }
                        }

                    }
                }
            }
        }
        /// <summary>
        /// Starts editing on click and opens the list when the click falls within one scrollbar
        /// width of the combo's right edge, where its arrow is drawn. Example: a 300-pixel combo
        /// clicked at X 290 leaves 10, which is below a scrollbar width of 17, so it drops down.
        /// </summary>
        private void _DGVMenuPermisosTerminal_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            _DGVMenuPermisosTerminal.BeginEdit(false);

            DataGridViewComboBoxEditingControl comboBox = _DGVMenuPermisosTerminal.EditingControl as DataGridViewComboBoxEditingControl;

            if (comboBox != null && comboBox.Width - e.X < SystemInformation.VerticalScrollBarWidth)
            {
                comboBox.DroppedDown = true;
            }
        }
        /// <summary>
        /// Only column 1 hosts the combo; its editing control is routed to the same Delete handler
        /// as the grid.
        /// </summary>
        private void _DGVMenuPermisosTerminal_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            if (_DGVMenuPermisosTerminal.CurrentCell.ColumnIndex == 1)
            {
                // The grid reuses its editing control, so the handler is removed before it is added.
                (e.Control as ComboBox).KeyDown -= new KeyEventHandler(_DGVMenuPermisosTerminal_KeyDown);
                (e.Control as ComboBox).KeyDown += new KeyEventHandler(_DGVMenuPermisosTerminal_KeyDown);
            }
        }

        #endregion

        #region Lógica de la agenda

        /// <summary>
        /// Loads this worker type's agenda from DC.
        /// </summary>
        private void CargarAgenda()
        {
            _Agenda = PAComun.Clases.Areas.NewSistemaCodificaciones.AgendaTelefonica.PAAgenda.PAAgendaTipoTrabajador.DeBD(DC, TipoTrabajador);
        }
        /// <summary>
        /// Writes the agenda into DC and flags a change when the change-set count moved.
        /// </summary>
        private void LeerDatosAgendaDeControles()
        {
            int contadorCambios = GetContadorCambios();
            _Agenda.GuardarEnBD(DC);
            _HayDatosModificadosEnAgenda = contadorCambios != (GetContadorCambios());
        }
        /// <summary>
        /// Refills the agenda grid with one row per phone in the loaded agenda.
        /// </summary>
        private void EscribirDatosAgendaEnControles()
        {
            //Agenda
            _DGVAgenda.Rows.Clear();

            foreach (PAComun.Clases.Areas.NewSistemaCodificaciones.AgendaTelefonica.PATelefonoAgendaTelefonica.PATelefonoAgenda item in _Agenda.ListaTelefonos)
            {
                int fila = _DGVAgenda.Rows.Add(1);
                EntradaAgendaEnDGV(fila, _DGVAgenda, item);
            }
        }
        /// <summary>
        /// Stores the entry in the row Tag so the edit handler can recover it; columns 0-3 are
        /// phone, name, visible and favourite.
        /// </summary>
        private void EntradaAgendaEnDGV(int fila, PGNucleo.Controles.PGDataGridEnPanel dgv, PAComun.Clases.Areas.NewSistemaCodificaciones.AgendaTelefonica.PATelefonoAgendaTelefonica.PATelefonoAgenda entradaAgenda)
        {
            dgv.Rows[fila].Tag = entradaAgenda;
            dgv.Rows[fila].Cells[0].Value = entradaAgenda.Telefono;
            dgv.Rows[fila].Cells[1].Value = entradaAgenda.Nombre;
            dgv.Rows[fila].Cells[2].Value = entradaAgenda.Visible;
            dgv.Rows[fila].Cells[3].Value = entradaAgenda.Favorito;
        }
        /// <summary>
        /// Edits the selected contact in a modal dialog. Phone and name are shown read-only; only
        /// Visible and Favorito can change. On accept they are written to the entry kept in the row
        /// Tag and the row is redrawn; on cancel nothing changes.
        /// </summary>
        private void _PanelAgenda_BotonEditarPulsado(object sender)
        {
            // The grid is found among the panel's child controls, so the handler returns if the
            // panel holds none.
            PGNucleo.Controles.PGDataGridEnPanel dgvAgenda = ((PGControlPanelGestion)(sender)).Controls.OfType<PGNucleo.Controles.PGDataGridEnPanel>().FirstOrDefault();

            if (dgvAgenda == null)
            {
                return;
            }

            if (dgvAgenda.CurrentRow == null)
            {
                return;
            }
            if (dgvAgenda.SelectedRows.Count == 0)
            {
                return;
            }

            int posTelefono = dgvAgenda.SelectedRows[0].Index;

            PAComun.Clases.Areas.NewSistemaCodificaciones.AgendaTelefonica.PATelefonoAgendaTelefonica.PATelefonoAgenda contacto = (PAComun.Clases.Areas.NewSistemaCodificaciones.AgendaTelefonica.PATelefonoAgendaTelefonica.PATelefonoAgenda)dgvAgenda.Rows[posTelefono].Tag;

            //Contenido
            GestorClase gc = new GestorClase();

            GestorClase.CampoTexto campo = new GestorClase.CampoTexto("Teléfono:", "Telefono", "", false);
            campo.Valor = contacto.Telefono;
            campo.SoloLectura = true;
            gc.Configuracion.Add(campo);
            campo = new GestorClase.CampoTexto("Nombre:", "Nombre", "", false);
            campo.Valor = contacto.Nombre;
            campo.SoloLectura = true;
            gc.Configuracion.Add(campo);
            GestorClase.CampoCheck check = new GestorClase.CampoCheck("Visible:", "Visible", "Indica si este teléfono aparecerá o no en la agenda de los trabajadores de este tipo", false);
            check.Valor = contacto.Visible;
            gc.Configuracion.Add(check);
            GestorClase.CampoCheck checkFavorito = new GestorClase.CampoCheck("Favorito:", "Favorito", "Este teléfono aparecerá como favorito en la agenda de los trabajadores de este tipo", false);
            checkFavorito.Valor = contacto.Favorito;
            gc.Configuracion.Add(checkFavorito);

            //Contenedor
            PGDialogoModal d = new PGDialogoModal();
            if (d.Mostrar("Editar contacto", "Marcar, o no, este teléfono como visible y/o favorito", gc))
            {
                contacto.Visible = (bool)gc["Visible"].Valor;
                contacto.Favorito = (bool)gc["Favorito"].Valor;
                EntradaAgendaEnDGV(posTelefono, dgvAgenda, contacto);
            }
            d.Dispose();
        }
        /// <summary>
        /// Makes the form fill its container once shown.
        /// </summary>
        private void FTipoTrabajador_Shown(object sender, EventArgs e)
        {
            this.Dock = DockStyle.Fill;
        }

        #endregion

        #region Lógica de consola

        /// <summary>
        /// Builds one permission model per console menu for this worker type.
        /// </summary>
        private void CargarPermisosConsola()
        {
            _PermisosConsola.Clear();

            foreach (BD.SBA_Consola_Menu item in DC.SBA_Consola_Menus)
            {
                _PermisosConsola.Add(MenuConsolaConPermisos.DeBD(DC, item, TipoTrabajador.ID));
            }
        }
        /// <summary>
        /// Rows are listed by descending menu ID; each row's Tag keeps the ID for
        /// GetMenuConsolaByFila.
        /// </summary>
        private void EscribirDatosPermisosConsolaEnControles()
        {
            _DGVMenusConsola.Rows.Clear();
            foreach (MenuConsolaConPermisos item in _PermisosConsola.OrderByDescending(x => x.IDMenu))
            {
                int fila = _DGVMenusConsola.Rows.Add(1);
                ActualizarInfoPermisosConsola(item, fila);
            }
        }
        /// <summary>
        /// Saves every menu's permissions into DC and flags a change when the change-set count
        /// moved.
        /// </summary>
        private void LeerDatosPermisosConsolaDeControles()
        {
            int contadorCambios = GetContadorCambios();
            foreach (MenuConsolaConPermisos item in _PermisosConsola)
            {
                item.GuardarPermisosConsolaEnBD(DC, TipoTrabajador.ID);
            }
            _HayDatosModificadosEnPermisosDeConsola = contadorCambios != (GetContadorCambios());
        }
        /// <summary>
        /// Fills one row and shows the Abrir button only when the menu is enabled, using the padded
        /// style to hide it otherwise.
        /// </summary>
        private void ActualizarInfoPermisosConsola(MenuConsolaConPermisos menu, int indice)
        {
            DataGridViewRow row = _DGVMenusConsola.Rows[indice];
            row.Tag = menu.IDMenu;
            row.Cells[_C_Consola_Nombre.Name].Value = menu.Nombre;
            row.Cells[_C_Consola_Permiso.Name].Value = menu.Activado;
            row.Cells[_C_Consola_AbrirAvanzado.Name].Value = "Abrir";

            if (menu.Activado)
            {
                row.Cells[_C_Consola_AbrirAvanzado.Name].Style = _CeldaBotonMostrada;
            }
            else
            {
                row.Cells[_C_Consola_AbrirAvanzado.Name].Style = _CeldaBotonOculta;
            }
        }
        /// <summary>
        /// Toggles the Activo cell. The value is cast to bool, and any exception from the cast or
        /// from the menu lookup is caught and ignored.
        /// </summary>
        private void ModificarPermisoConsola(int fila)
        {
            try
            {
                bool valorPermisoActual = (bool)_DGVMenusConsola.Rows[fila].Cells[_C_Consola_Permiso.Name].Value;
                SetPermisoMenu(fila, !valorPermisoActual);
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Finds the menu model whose ID is in the row Tag; throws if none matches.
        /// </summary>
        private MenuConsolaConPermisos GetMenuConsolaByFila(int fila)
        {
            MenuConsolaConPermisos menu = _PermisosConsola.FirstOrDefault(x => x.IDMenu == (int)_DGVMenusConsola.Rows[fila].Tag);
            if (menu == null)
            {
                throw new Exception("Menú de opciones de consola no encontrado");
            }
            return menu;
        }
        /// <summary>
        /// Keeps the model and the row in step: sets the menu's Activado, applies the same value to
        /// its advanced permissions, and updates the tick and the button visibility.
        /// </summary>
        private void SetPermisoMenu(int fila, bool valor)
        {
            DataGridViewRow row = _DGVMenusConsola.Rows[fila];
            MenuConsolaConPermisos permisoConso = GetMenuConsolaByFila(fila);
            permisoConso.Activado = valor;
            permisoConso.SetPermisosAvanzados(valor);
            row.Cells[_C_Consola_Permiso.Name].Value = valor;
            if (valor)
            {
                row.Cells[_C_Consola_AbrirAvanzado.Name].Style = _CeldaBotonMostrada;
            }
            else
            {
                row.Cells[_C_Consola_AbrirAvanzado.Name].Style = _CeldaBotonOculta;
            }
        }
        /// <summary>
        /// Header clicks (row -1) are ignored. The tick column toggles the permission; the
        /// Avanzados column opens the advanced editor for that row's menu.
        /// </summary>
        private void _DGVMenusConsola_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0)
            {
                return;
            }
            if (e.ColumnIndex == _C_Consola_Permiso.Index)
            {
                ModificarPermisoConsola(e.RowIndex);
            }
            else if (e.ColumnIndex == _C_Consola_AbrirAvanzado.Index)
            {
                MenuConsolaConPermisos menu = GetMenuConsolaByFila(e.RowIndex);
                GestionarPermisosAvanzados(menu);
            }
        }
        /// <summary>
        /// A fast second click on the tick is raised by the grid as a double click, so it toggles
        /// as well.
        /// </summary>
        private void _DGVMenusConsola_CellContentDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0)
            {
                return;
            }
            if (e.ColumnIndex == _C_Consola_Permiso.Index)
            {
                ModificarPermisoConsola(e.RowIndex);
            }
        }
        /// <summary>
        /// Shows FEditarPermisosAvanzados bound to the menu; its edits are read back into the menu
        /// only when the dialog is accepted, and the dialog is disposed either way.
        /// </summary>
        private void GestionarPermisosAvanzados(MenuConsolaConPermisos menu)
        {
            using (PGDialogoModal d = new PGDialogoModal())
            {
                FEditarPermisosAvanzados form = new FEditarPermisosAvanzados();
                form.MenuConPermisos = menu;
                form.EscribirDatosEnControles();
                if (d.Mostrar("Editar parámetros avanzados asociado al menú " + menu.Nombre, "", form))
                {
                    form.LeerDatosDeControles();
                }
            }
        }

        #endregion

        #region Lógica de parámetros comunes

        /// <summary>
        /// Ticks each common checkbox when its permission (-18, -19) is in the granted list, so it
        /// must run after EscribirPermisosConcedidosEnControl.
        /// </summary>
        private void EscribirDatosPermisosComunesEnControles()
        {
            _GCParametrosComunes["CodificarPaciente"].Valor = (_PermisosConcedidosEnTerminal.FirstOrDefault(x => (int)x.Valor == -18) != null);
            _GCParametrosComunes["CodificarHabitacion"].Valor = (_PermisosConcedidosEnTerminal.FirstOrDefault(x => (int)x.Valor == -19) != null);
        }
        /// <summary>
        /// Same pattern as the alarm checkboxes: update the granted list, set Activo on this worker
        /// type's row for that permission, then compare change-set counts to set the common flag.
        /// </summary>
        private void LeerParametrosComunesDeControl()
        {
            int contadorCambios = GetContadorCambios();
            if ((bool)_GCParametrosComunes["CodificarPaciente"].Valor)
            {
                CrearPermisoConcedido(_ListaPermisosIDConNombre.First(x => (int)x.Valor == -18));
            }
            else
            {
                EliminarPermisoConcedido(_ListaPermisosIDConNombre.First(x => (int)x.Valor == -18));
            }
            DC.SBA_PantallaTactilPermiso_TipoTrabajadors.FirstOrDefault(f => f.IDTipoPermisoPantallaTactil == -18 && f.IDTipoTrabajador == TipoTrabajador.ID).Activo = (bool)_GCParametrosComunes["CodificarPaciente"].Valor;

            if ((bool)_GCParametrosComunes["CodificarHabitacion"].Valor)
            {
                CrearPermisoConcedido(_ListaPermisosIDConNombre.First(x => (int)x.Valor == -19));
            }
            else
            {
                EliminarPermisoConcedido(_ListaPermisosIDConNombre.First(x => (int)x.Valor == -19));
            }
            DC.SBA_PantallaTactilPermiso_TipoTrabajadors.FirstOrDefault(f => f.IDTipoPermisoPantallaTactil == -19 && f.IDTipoTrabajador == TipoTrabajador.ID).Activo = (bool)_GCParametrosComunes["CodificarHabitacion"].Valor;

            _HayDatosModificadosEnPermisosComunes = contadorCambios != (GetContadorCambios());
        }

        #endregion

        #region Funciones varias

        /// <summary>
        /// Total of pending inserts, updates and deletes in DC; each read step calls it before and
        /// after its writes. Example: 2 pending before and 3 after marks that step as modified.
        /// </summary>
        private int GetContadorCambios()
        {
            return DC.GetChangeSet().Inserts.Count + DC.GetChangeSet().Updates.Count + DC.GetChangeSet().Deletes.Count();
        }

        #endregion
    }
}
