/*
 * Shows and edits one worker in a categorised entity window. EscribirDatosEnControles fills four
 * panels from Trabajador: personal data, custom information, the linked login with its groups, and
 * the contracts grid. LeerDatosDeControles reads back only the personal data and custom
 * information. Contracts are changed directly on the worker through a modal GestorClase dialog
 * built by MostrarDialogoContrato, whose field validator and accept handler run before values
 * reach the contract object. FTrabajadores_Load must run before EscribirDatosEnControles, because
 * it creates _ObjetoUsuario and labels the four categories by index.
 */
#region Using_directives
using BD;
using ComponentFactory.Krypton.Navigator;
using ComponentFactory.Krypton.Toolkit;
using PAComun;
using PGNucleo;
using PGNucleo.Controles;
using static PGNucleo.GestorClase;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
#endregion

namespace Modulo_GestionTrabajadores
{
    /// <summary>
    /// Besides filling and reading the panels, overrides Eliminar and OnBotonGuardar to add checks
    /// before the base window acts.
    /// </summary>
    public class FEntidad_Trabajadores : PGVentanaEntidad, PGIFormularioEntidad
    {
        /// <summary>
        /// Wraps the worker's PGT_Usuario for _GCUsuario. It is created in FTrabajadores_Load, so
        /// it is null until the form has loaded.
        /// </summary>
        OrigenDatos_Objeto _ObjetoUsuario;
        private IContainer components;
        private ButtonSpecAny buttonSpecAny1;
        private KryptonHeaderGroup _HGPerfiles;
        private ButtonSpecHeaderGroup buttonSpecHeaderGroup3;
        private PGDataGridEnPanel _DGVGrupos;
        private DataGridViewTextBoxColumn nombre;
        private KryptonDataGridViewTextBoxColumn DescripcionGrupo;
        private GestorClase _GCUsuario;
        private GestorClase gestorClase1;
        private PGImportarImagen pgImportarImagen1;
        private ControlInfoPersonalizada _CIPTrabajador;
        private PGControlPanelGestion _PGControlPanelGestion;
        private PGDataGridEnPanel _DGVContratos;
        private KryptonNavigator kryptonNavigator1;
        private KryptonPage kryptonPage1;
        private KryptonPage kryptonPage2;
        private KryptonCheckBox kryptonCheckBox1;
        private KryptonDataGridViewTextBoxColumn FechaAlta;
        private KryptonDataGridViewTextBoxColumn FechaBaja;
        private PGDataGridViewColumn_Extra Info;
        private PAComun.Controles.ControlDatosPersonales _DatosPersonales;

        #region Propiedades
        /// <summary>
        /// Devuelve el trabajador que se está editando.
        /// </summary>
        private Entidad_Trabajador Trabajador
        {
            // Casts the base Entidad with as, so any entity that is not an Entidad_Trabajador also
            // yields null.
            get
            {
                if (Entidad == null)
                    return null;

                return Entidad as Entidad_Trabajador;
            }
        }
        #endregion

        #region PGEntidadFormulario

        public Type ClaseEntidad
        {
            get { return typeof(Entidad_Trabajador); }
        }

        /// <summary>
        /// Escribimos los datos en el formulario.
        /// </summary>
        public void EscribirDatosEnControles()
        {
            // datos personales
            _DatosPersonales.OrigenDatos = Trabajador.TrabajadorActual.PAC_Persona;
            // The personal-data control gets the worker's data context as well as the person,
            // presumably to resolve lookups. It must be set before EscribirDatosEnControles below.
            _DatosPersonales.DC = Trabajador.DC;
            _DatosPersonales.EscribirDatosEnControles();                        


            // The login panel is rebound to the current user on every write, so _ObjetoUsuario is
            // reused rather than recreated.
            _ObjetoUsuario.Objeto = Trabajador.TrabajadorActual.PGT_Usuario;
            _GCUsuario.OrigenDatos = _ObjetoUsuario;
            _GCUsuario.EscribirDatosEnControles();

            // Clearing first keeps repeated writes from duplicating rows.
            _DGVGrupos.Rows.Clear();
            foreach (TRA_GrupoTrabajador wGrupo in Trabajador.TrabajadorActual.ListaGruposTrabajadores)
            {
                // Rows.Add(1) returns the index of the single new row, which is used to fetch that
                // row.
                DataGridViewRow wRow = _DGVGrupos.Rows[_DGVGrupos.Rows.Add(1)];
                wRow.Cells["nombre"].Value = wGrupo.Nombre;
                wRow.Cells["DescripcionGrupo"].Value = wGrupo.Descripcion;
                // The group object kept in Tag is what itemAbrirGrupoTrabajador_Click reads to get
                // the ID to open.
                wRow.Tag = wGrupo;
            }
            // The custom-information control is bound to the Trabajador wrapper, not to
            // TrabajadorActual.
            _CIPTrabajador.OrigenDatos = Trabajador.InformacionPersonalizada;
            _CIPTrabajador.EscribirDatosEnControles();

            // Cleared for the same reason as the groups grid. Each contract row is then built by
            // InsertarFilaContrato, the same routine used after new and edit.
            _DGVContratos.Rows.Clear();
            foreach (TRA_ContratoTrabajador wContrato in Trabajador.TrabajadorActual.TRA_ContratoTrabajadors)
            {
                // Rows.Add(1) hands InsertarFilaContrato the index of an empty row to fill.
                InsertarFilaContrato(_DGVContratos.Rows.Add(1), wContrato);
            }

            // Si es un nuevo formulario, ponemos el foco en la primera categoria, que es donde está el
            // campo Nombre que es obligatorio.
            if (Trabajador.TrabajadorActual.IDPersona == 0)
            {
                // IDPersona 0 is taken as a person not yet stored. The window then opens on the
                // first category, Categorias[0].
                CategoriaSeleccionada = Categorias[0];
            }

        }

        /// <summary>
        /// Leemos los datos de los controles.
        /// </summary>
        public void LeerDatosDeControles()
        {
            // In read-only mode the entity keeps its values untouched. Login, groups and contracts
            // are never read here; contracts are written directly by the dialog handlers.
            if (SoloLectura)
                return;

            // datos personales
            _DatosPersonales.LeerDatosDeControles();

            _CIPTrabajador.LeerDatosDeControles();
        }

        /// <summary>
        /// Validamos los campos de entrada.
        /// </summary>
        public bool ValidarControles()
        {
            // datos personales

            return _DatosPersonales.Validar();

        }

        /// <summary>
        /// Sobreescribimos la función Eliminar, para comprobar que el usuario actual
        /// no va a eliminar al usuario que está en el login.
        /// </summary>
        public override void Eliminar()
        {
            // Compares the worker's user ID with the session user. For example, if both are 5, a
            // warning is shown and the base delete is never reached.
            if (Trabajador.TrabajadorActual.IDUsuario == ContenedorCliente.Sesion.IDUsuario)
            {
                PGMessageBox.Avisar(Properties.Resources.ApartadoTrabajador_ErrorEliminarUsuarioLogin,
                    Properties.Resources.ModuloTrabajadores_TituloModulo);
                return;
            }

            // Only workers other than the session user reach the base deletion.
            base.Eliminar();
        }

        public override void OnBotonGuardar()
        {
            // The worker limit applies only when the licence reports ModoDesarrollo. Otherwise
            // saving goes straight to the base class.
            if (ContenedorCliente.Licencia.ModoDesarrollo)
            {
                // ID 0 marks a worker being created. Editing an existing worker is never limited.
                if (Trabajador.ID == 0)
                {
                    // Estamos creando un nuevo trabajador, comprobamos si el sistema permite insertar otro trabajador más
                    if (Trabajador.DC.TRA_Trabajadors.Count() > 9)
                    {
                        // Count() > 9 blocks saving once ten or more workers exist. With 9 stored
                        // the tenth can still be saved; with 10 the eleventh is refused.
                        PGMessageBox.Avisar(Properties.Resources.FEntidad_Trabajadores_ElTrabajadorNoSePuedeGuardarPorqueElSistemaEst_Etc,
                            Properties.Resources.FEntidad_Trabajadores_ErrorGuardandoAlTrabajador);
                        return;
                    }
                }
            }

            // Reached when no limit applies or the count is under ten.
            base.OnBotonGuardar();
        }
        #endregion

        #region Constructor / Destructor
        /// <summary>
        /// When PGVentana.InicializarComponentes is false, InitializeComponent is skipped, so none
        /// of the designer-created fields are assigned.
        /// </summary>
        public FEntidad_Trabajadores()
        {
            if (PGVentana.InicializarComponentes == false)
                return;

            this.InitializeComponent();
        }
        #endregion
        
        #region Eventos
        /// <summary>
        /// Runs after InitializeComponent. It sets resource texts, creates _ObjetoUsuario and
        /// builds the groups context menu.
        /// </summary>
        private void FTrabajadores_Load(object sender, EventArgs e)
        {

            // The texts below override designer values with Properties.Resources strings.
            Descripcion = Properties.Resources.ApartadoTrabajador_TituloDescripcion;

            // pestaña 1
            _DatosPersonales.MostrarPIN = true;

            //Creamos el objeto que nos mostrará la información del usuario
            _ObjetoUsuario = new OrigenDatos_Objeto(typeof(PGT_Usuario));

            // Pestaña 3
            _HGPerfiles.ValuesPrimary.Heading = Properties.Resources.InformacionAcceso;

            // Pestaña 2
            _CIPTrabajador.TextoCabecera = Properties.Resources.TituloInfoExtra;

            // Pestaña 3
            _DGVGrupos.Columns["nombre"].HeaderText = Properties.Resources.Buscador_CampoGruposPertenece;
            // Column lookups by name depend on the Name values set in InitializeComponent, here
            // "nombre", "DescripcionGrupo", "FechaAlta", "FechaBaja" and "Info".
            _DGVGrupos.Columns["DescripcionGrupo"].HeaderText = Properties.Resources.DescripcionGrupo;

            // Pestaña 4
            _PGControlPanelGestion.Titulo = Properties.Resources.ContratosTrabajador;
            _DGVContratos.Columns["FechaAlta"].HeaderText = Properties.Resources.Alta;
            _DGVContratos.Columns["FechaBaja"].HeaderText = Properties.Resources.Baja;
            _DGVContratos.Columns["Info"].HeaderText = Properties.Resources.ApartadoTrabajador_informacionContrato;

            // Configuramos categorias
            Categorias[0].Titulo = Properties.Resources.ApartadoTrabajador_InformacionPersonal;
            // Categorias[0] to [3] are the four categories added in InitializeComponent, bound to
            // PanelCategoria1 to 4 through NumPanel 0 to 3. Changing that order changes which
            // panel each title describes.
            Categorias[0].Descripcion = Properties.Resources.ApartadoTrabajador_InformacionPersonal_Desc;
            Categorias[1].Titulo = Properties.Resources.InformacionAdicional;
            Categorias[1].Descripcion = Properties.Resources.ApartadoTrabajador_InformacionAdicional_Desc;
            Categorias[2].Titulo = Properties.Resources.InformacionGrupos;
            Categorias[2].Descripcion = Properties.Resources.ApartadoTrabajador_InformacionAcceso_Desc;
            Categorias[3].Titulo = Properties.Resources.Contratos;
            Categorias[3].Descripcion = Properties.Resources.ApartadoTrabajador_Contratos_Desc;

            // configuramos la información del login.
            _GCUsuario.SuspenderRepintado = true;
            // Indexing _GCUsuario by "Login" needs the field of that name declared in the designer
            // configuration. Repainting is suspended around the two edits.
            _GCUsuario["Login"].Etiqueta = Properties.Resources.ApartadoTrabajador_Login;
            _GCUsuario["Login"].TextoAyuda = Properties.Resources.ApartadoTrabajador_Login_Desc;
            _GCUsuario.SuspenderRepintado = false;

            // Creamos los mensajes del contextual de grupos 

            KryptonContextMenuHeading wTitulo = new KryptonContextMenuHeading(Properties.Resources.TituloGrupoTrabajadores);
            // The heading item goes in first, so it appears above the action item.
            _DGVGrupos.InsertarItem(wTitulo);

            // The icon comes from the entity class resolved by the name
            // "Entidad_GrupoTrabajadores". ActivarBoton is passed with the click handler to
            // control whether the item can be used.
            _DGVGrupos.InsertarItem(Properties.Resources.ApartadoTrabajador_AbrirGrupo,
                Properties.Resources.ApartadoTrabajador_AbrirGrupo_Desc,
                ContenedorCliente.CrearIconoCompuesto(ContenedorCliente.ClaseDeEntidad("Entidad_GrupoTrabajadores"), PGTipoIcono.Previsualizacion, new Size(24, 24)), null,
                itemAbrirGrupoTrabajador_Click, ActivarBoton);
        }

        /// <summary>
        /// Eventos
        /// </summary>
        bool ActivarBoton()
        {
            // The click handler dereferences CurrentRow, so this reports false when no group row
            // is selected.
            return _DGVGrupos.CurrentRow != null;
        }


        /// <summary>
        /// Abrimos el grupo de trabajador
        /// </summary>
        private void itemAbrirGrupoTrabajador_Click(object sender, EventArgs e)
        {
            // The group window is opened for the ID taken from the TRA_GrupoTrabajador stored in
            // the selected row's Tag.
            ContenedorCliente.AbrirVentanaEntidad(ContenedorCliente.ClaseDeEntidad("Entidad_GrupoTrabajadores"),
                (_DGVGrupos.CurrentRow.Tag as TRA_GrupoTrabajador).ID);
        }

        /// <summary>
        /// Inserta el contrato en la tabla de contratos.
        /// </summary>
        private void InsertarFilaContrato(int fila, TRA_ContratoTrabajador contrato)
        {
            // fila must be an existing row index. Both a freshly added row and the current row of
            // an edit are accepted, and the row is fully overwritten.
            DataGridViewRow wRow = _DGVContratos.Rows[fila];
            
            // Tag holds the contract object itself, which the delete and edit handlers read back.
            wRow.Tag = contrato;
            wRow.Cells["FechaAlta"].Value = contrato.FechaAlta.ToShortDateString();
            // A null FechaBaja marks a contract still open and shows an empty cell.
            wRow.Cells["FechaBaja"].Value = contrato.FechaBaja == null ? "" : ((DateTime)contrato.FechaBaja).ToShortDateString();

            PGTextoCompuesto wInfo = new PGTextoCompuesto();
            // Reads through contrato.TRA_PuestoTrabajo and its TRA_GrupoTrabajador, so both must
            // be set before calling. That is why the new-contract path assigns the post first.
            wInfo.Titulo = contrato.TRA_PuestoTrabajo.Nombre;
            wInfo.Descripcion = contrato.TRA_PuestoTrabajo.Descripcion;
            wInfo.AñadirApartado("", Properties.Resources.ApartadoGrupoTrabajadores_TituloApartado, contrato.TRA_PuestoTrabajo.TRA_GrupoTrabajador.Nombre);
            // Null observations are shown as an empty string.
            wInfo.AñadirApartado("", Properties.Resources.ApartadoTrabajador_Observaciones, contrato.Observaciones == null ? "" : contrato.Observaciones);

            // The Info column is a PGDataGridViewColumn_Extra and takes the composite text object
            // as its cell value.
            wRow.Cells["Info"].Value = wInfo;
        }

        /// <summary>
        /// Muestra la ventana de contratos.
        /// </summary>
        private bool MostrarDialogoContrato(string titulo, TRA_ContratoTrabajador contrato, List<TRA_PuestoTrabajo> lista)
        {
            // Creamos el dialogo modal
            PGDialogoModal wDialog = new PGDialogoModal();

            // Creammos nuestro control
            GestorClase wControl = new GestorClase();
            // The dialog edits the passed contract object directly through this data source.
            OrigenDatos_Objeto wData = new OrigenDatos_Objeto();
            wData.ClaseOrigen = typeof(TRA_ContratoTrabajador);
            wData.Objeto = contrato;
            wControl.SuspenderRepintado = true;
            wControl.OrigenDatos = wData;

            // Builds one field per property of TRA_ContratoTrabajador. The loop below then adjusts
            // them by name.
            wControl.RegenerarConfiguracionDefecto();

            // configuramos los campos de la ventana
            foreach (Campo wCampo in wControl.Configuracion)
            {
                // ID and IDTrabajador are hidden, not removed, so _GCContrato_ValidarCampo can
                // still read the "ID" field.
                if (wCampo.Nombre == "ID" || wCampo.Nombre == "IDTrabajador")
                    wCampo.Visible = false;
                else if (wCampo.Nombre == "FechaAlta")
                {
                    wCampo.Etiqueta = Properties.Resources.Buscador_CampoFechaAlta;
                    wCampo.TextoAyuda = Properties.Resources.ApartadoTrabajador_FechaAlta_Desc;
                    // FechaAlta is required, while FechaBaja below is optional with a check box,
                    // so null can be chosen.
                    wCampo.Obligatorio = true;
                }
                
                else if (wCampo.Nombre == "FechaBaja")
                {
                    wCampo.Etiqueta = Properties.Resources.Buscador_CampoFechaBaja;
                    wCampo.TextoAyuda = Properties.Resources.ApartadoTrabajador_FechaBaja_Desc;
                    wCampo.Obligatorio = false;
                    (wCampo as GestorClase.CampoFecha).MostrarCheck = true;
                }
                else if (wCampo.Nombre == "Observaciones")
                {
                    wCampo.Etiqueta = Properties.Resources.ApartadoTrabajador_Observaciones;
                    wCampo.TextoAyuda = Properties.Resources.ApartadoTrabajador_ObservacionesPuesto_Desc;
                    (wCampo as GestorClase.CampoTexto).MultiLinea = true;
                    // The multiline observations field is given a height of 80.
                    wCampo.Altura = 80;
                }
            }

            // Añadimos el campo combo del puesto de trabajo
            CampoCombo wCampoPuesto = new CampoCombo();
            // The name must match the generated field that Replace swaps out below.
            wCampoPuesto.Nombre = "IDPuestoTrabajo";
            wCampoPuesto.Etiqueta = Properties.Resources.Buscador_CampoPuestoTrabajo;
            wCampoPuesto.TextoAyuda = Properties.Resources.ApartadoTrabajador_Puesto_Desc;
            wCampoPuesto.EnOrigenDatos = true;
            wCampoPuesto.Visible = true;
            wCampoPuesto.Obligatorio = true;
            wCampoPuesto.DisplayMember = "Nombre";
            wCampoPuesto.ValueMember = "ID";
            // A null list means an edit. The combo then holds only the current post and is read
            // only, so a contract's post cannot change once created.
            if (lista == null)
            {
                wCampoPuesto.DataSource = new List<TRA_PuestoTrabajo> { contrato.TRA_PuestoTrabajo };
                wCampoPuesto.SoloLectura = true;
            }
            else
            {
                // For a new contract the combo offers only the posts passed in, which the caller
                // takes from the worker's posts without a contract.
                wCampoPuesto.DataSource = lista;
            }
                
            // Swaps the generated IDPuestoTrabajo field for the combo, then recomputes field
            // layout.
            wControl.Configuracion.Replace(wControl["IDPuestoTrabajo"], wCampoPuesto);
            wControl.ActualizarPosicionCampos();

            // Repainting resumes only after every field is configured and before the values are
            // written.
            wControl.SuspenderRepintado = false;
            wControl.EscribirDatosEnControles();

            // Per-field checks run through this handler, and VentanaContrato_OnAceptar runs the
            // overall validation before values are read back.
            wControl.ValidarCampo += _GCContrato_ValidarCampo;

            // Asignamos los eventos al diálogo
            wDialog.OnAceptar += VentanaContrato_OnAceptar;
            
            // Mostramos el dialogo
            bool wComprobar = wDialog.Mostrar(titulo, "", wControl);

            // The result is captured before disposal so it can still be returned.
            wDialog.Dispose();

            // devolvemos el resultado
            return wComprobar;
        }

        /// <summary>
        /// Eliminamos el contrato.
        /// </summary>
        private void pgControlPanelGestion1_BotonEliminarPulsado(object sender)
        {
            // With no selected row there is nothing to delete and no question is asked.
            if (_DGVContratos.CurrentRow == null)
                return;

            // Only a confirmed answer removes the contract.
            if (PGMessageBox.Preguntar(Properties.Resources.FEntidad_Trabajadores_PreguntarEliminarContrato, Properties.Resources.ModuloTrabajadores_TituloModulo))
            {
                // The contract is removed from the worker first, using the data context, and then
                // its grid row is dropped.
                Trabajador.TrabajadorActual.EliminarContratoTrabajador(_DGVContratos.CurrentRow.Tag as TRA_ContratoTrabajador, Trabajador.DC);
                // CurrentRow is read again here, so the current row must not change between the
                // two calls.
                _DGVContratos.Rows.RemoveAt(_DGVContratos.CurrentRow.Index);
            }
        }

        /// <summary>
        /// Insertamos un nuevo contrato.
        /// </summary>
        private void pgControlPanelGestion1_BotonNuevoPulsado(object sender)
        {
            // Comprobamos si tenemos grupos asignados
            if (Trabajador.TrabajadorActual.ListaGruposTrabajadores.Count == 0)
            {
                // Without groups the worker has no posts to offer, so the dialog is not opened.
                PGMessageBox.Avisar(Properties.Resources.ApartadoTrabajadores_ContratosErrorNoGrupos,
                    Properties.Resources.ContratosTrabajador);
                return;
            }

            // Creamos el nuevo contrato
            TRA_ContratoTrabajador wContrato = new TRA_ContratoTrabajador();
            // A new contract starts today with no end date, that is, open.
            wContrato.FechaAlta = DateTime.Now;
            wContrato.FechaBaja = null;

            // Obtenemos la lista de puestos que no tiene contrato
            List<TRA_PuestoTrabajo> wListaLibres = Trabajador.TrabajadorActual.ListaPuestoTrabajoSinContrato;

            // The list is kept in a variable because the post chosen in the dialog is looked up in
            // it afterwards.
            if (MostrarDialogoContrato(Properties.Resources.TituloNuevoContrato, wContrato, wListaLibres))
            {
                // Buscamos el puesto, para poder mostralo bien
                wContrato.TRA_PuestoTrabajo = wListaLibres.Find(x => x.ID == wContrato.IDPuestoTrabajo);

                // En este caso hemos creado un nuevo contrato
                Trabajador.TrabajadorActual.InsertarContratoTrabajador(wContrato);
                // Insertamos la fila con el nuevo contrato
                InsertarFilaContrato(_DGVContratos.Rows.Add(1), wContrato);
            }
        }

        /// <summary>
        /// Editar el contrato.
        /// </summary>
        private void pgControlPanelGestion1_BotonEditarPulsado(object sender)
        {
            // Comprobamos si hay algún contrato seleccionado
            if (_DGVContratos.CurrentRow == null)
                return;

            // Uses the selected row's Tag and rewrites that same row in place after an accepted
            // edit.
            EditarContrato();
        }

        /// <summary>
        /// Expects a selected row, which the caller has already checked.
        /// </summary>
        private void EditarContrato()
        {
            // After acceptance the edited object is shown again in the same row index rather than
            // in a new row.
            TRA_ContratoTrabajador wContrato = _DGVContratos.CurrentRow.Tag as TRA_ContratoTrabajador;
            // Editamos el contrato
            if (MostrarDialogoContrato(Properties.Resources.TituloModificarContrato, wContrato, null))
            {
                // Insertamos la fila con el nuevo contrato
                InsertarFilaContrato(_DGVContratos.CurrentRow.Index, wContrato);
            }
        }

        /// <summary>
        /// Validamos los datos del formulario.
        /// </summary>
        private bool VentanaContrato_OnAceptar(object sender)
        {
            // Obtenemos la info de los dos objetos
            GestorClase wControl = (sender as PGDialogoModal).Control as GestorClase;

            // Values are copied from the controls into the contract only when every field
            // validates. Returning false keeps the dialog open.
            if (wControl.ValidarCampos())
            {
                // leemos los datos
                wControl.LeerDatosDeControles();

                // True lets the dialog close, and MostrarDialogoContrato then returns true.
                return true;
            }
            else
                return false;
        }

        /// <summary>
        /// Seguimos validando los datos.
        /// </summary>
        private void _GCContrato_ValidarCampo(object sender, Campo campo, System.ComponentModel.CancelEventArgs e)
        {
            // Only FechaBaja is checked. Every other field passes through this handler unchanged.
            GestorClase wGestor = sender as GestorClase;

            // A FechaBaja earlier than FechaAlta fails. For example, alta 10/05 with baja 09/05 is
            // an error, while an equal date passes.
            if (campo.Nombre == "FechaBaja")
            {
                if (campo.Valor != null)
                {
                    // Comprobamos que la fecha sea mayor a la fecha de alta
                    if ((DateTime)campo.Valor < (DateTime)wGestor["FechaAlta"].Valor)
                    {
                        // Setting Error together with e.Cancel marks the field invalid.
                        campo.Error = Properties.Resources.ErrorFechaContrato;
                        e.Cancel = true;
                    }
                }
                else
                {
                    // Pueden haber intentado asignar la misma fecha de baja, en este caso 
                    // el puesto de trabajador no debería estar en la lista
                    if (((wGestor["IDPuestoTrabajo"] as CampoCombo).Valor) != null)
                    {
                        // Creamos la expresión que se tiene que cumplir para poder buscar en la BD
                        int wIdPuesto = (int)(wGestor["IDPuestoTrabajo"] as CampoCombo).Valor;
                        // The contract's own ID is excluded below, so editing an open contract
                        // does not clash with itself.
                        int wIdContrato = int.Parse((wGestor["ID"] as CampoNumero).Valor.ToString());
                        // Another open contract (FechaBaja null) for the same post fails. For
                        // example, an open contract on post 3 blocks a second open one on post 3,
                        // but a closed one does not.
                        if (Trabajador.TrabajadorActual.TRA_ContratoTrabajadors
                            .FirstOrDefault(x => x.FechaBaja == null && x.IDPuestoTrabajo == wIdPuesto && x.ID != wIdContrato) != null)
                        {
                            // Reported on FechaBaja, the field whose empty value caused the clash.
                            campo.Error = Properties.Resources.ErrorContratoExiste;
                            e.Cancel = true;
                        }
                    }
                }
            }
        }
        #endregion

        #region Codigo generado por el Diseñador de Windows Forms

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Only managed resources registered in components are disposed here, and only on an
            // explicit Dispose.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The base window releases its own resources in every case.
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FEntidad_Trabajadores));
            PGNucleo.GestorClase.CampoNumero campoNumero1 = new PGNucleo.GestorClase.CampoNumero();
            PGNucleo.GestorClase.CampoTexto campoTexto1 = new PGNucleo.GestorClase.CampoTexto();
            PGNucleo.GestorClase.CampoTexto campoTexto2 = new PGNucleo.GestorClase.CampoTexto();
            PGNucleo.GestorClase.CampoTexto campoTexto3 = new PGNucleo.GestorClase.CampoTexto();
            PGNucleo.GestorClase.OrigenDatos_Objeto origenDatos_Objeto1 = new PGNucleo.GestorClase.OrigenDatos_Objeto();
            this.buttonSpecAny1 = new ComponentFactory.Krypton.Toolkit.ButtonSpecAny();
            this._HGPerfiles = new ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup();
            this.buttonSpecHeaderGroup3 = new ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup();
            this._DGVGrupos = new PGNucleo.Controles.PGDataGridEnPanel();
            this.nombre = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DescripcionGrupo = new ComponentFactory.Krypton.Toolkit.KryptonDataGridViewTextBoxColumn();
            this._GCUsuario = new PGNucleo.GestorClase();
            PGNucleo.GestorClase.CampoNumero campoNumero2 = new PGNucleo.GestorClase.CampoNumero();
            PGNucleo.GestorClase.CampoTexto campoTexto4 = new PGNucleo.GestorClase.CampoTexto();
            PGNucleo.GestorClase.CampoTexto campoTexto5 = new PGNucleo.GestorClase.CampoTexto();
            PGNucleo.GestorClase.CampoTexto campoTexto6 = new PGNucleo.GestorClase.CampoTexto();
            PGNucleo.GestorClase.CampoCombo campoCombo1 = new PGNucleo.GestorClase.CampoCombo();
            PGNucleo.GestorClase.CampoTexto campoTexto7 = new PGNucleo.GestorClase.CampoTexto();
            PGNucleo.GestorClase.CampoSaltoColumna campoSaltoColumna1 = new PGNucleo.GestorClase.CampoSaltoColumna();
            PGNucleo.GestorClase.CampoFecha campoFecha1 = new PGNucleo.GestorClase.CampoFecha();
            PGNucleo.GestorClase.CampoTexto campoTexto8 = new PGNucleo.GestorClase.CampoTexto();
            PGNucleo.GestorClase.CampoTexto campoTexto9 = new PGNucleo.GestorClase.CampoTexto();
            PGNucleo.GestorClase.CampoTexto campoTexto10 = new PGNucleo.GestorClase.CampoTexto();
            PGNucleo.GestorClase.CampoTexto campoTexto11 = new PGNucleo.GestorClase.CampoTexto();
            PGNucleo.GestorClase.CampoTexto campoTexto12 = new PGNucleo.GestorClase.CampoTexto();
            PGNucleo.GestorClase.OrigenDatos_Objeto origenDatos_Objeto2 = new PGNucleo.GestorClase.OrigenDatos_Objeto();
            PGNucleo.PGVentana.PGCategoriaVentana pgCategoriaVentana1 = new PGNucleo.PGVentana.PGCategoriaVentana();
            PGNucleo.PGVentana.PGCategoriaVentana pgCategoriaVentana2 = new PGNucleo.PGVentana.PGCategoriaVentana();
            PGNucleo.PGVentana.PGCategoriaVentana pgCategoriaVentana3 = new PGNucleo.PGVentana.PGCategoriaVentana();
            PGNucleo.PGVentana.PGCategoriaVentana pgCategoriaVentana4 = new PGNucleo.PGVentana.PGCategoriaVentana();
            this.gestorClase1 = new PGNucleo.GestorClase();
            this.pgImportarImagen1 = new PGNucleo.Controles.PGImportarImagen();
            this._PGControlPanelGestion = new PGNucleo.PGControlPanelGestion();
            this._DGVContratos = new PGNucleo.Controles.PGDataGridEnPanel();
            this.FechaAlta = new ComponentFactory.Krypton.Toolkit.KryptonDataGridViewTextBoxColumn();
            this.FechaBaja = new ComponentFactory.Krypton.Toolkit.KryptonDataGridViewTextBoxColumn();
            this.Info = new PGNucleo.PGDataGridViewColumn_Extra();
            this.kryptonNavigator1 = new ComponentFactory.Krypton.Navigator.KryptonNavigator();
            this.kryptonPage1 = new ComponentFactory.Krypton.Navigator.KryptonPage();
            this.kryptonPage2 = new ComponentFactory.Krypton.Navigator.KryptonPage();
            this.kryptonCheckBox1 = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this._CIPTrabajador = new PAComun.ControlInfoPersonalizada();
            this._DatosPersonales = new PAComun.Controles.ControlDatosPersonales();
            ((System.ComponentModel.ISupportInitialize)(this.PanelCategoria1)).BeginInit();
            this.PanelCategoria1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PanelCategoria2)).BeginInit();
            this.PanelCategoria2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PanelCategoria3)).BeginInit();
            this.PanelCategoria3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PanelCategoria4)).BeginInit();
            this.PanelCategoria4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PanelCategoria5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PanelCategoria6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PanelCategoria7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PanelCategoria8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PanelCategoria9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PanelCategoria10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PanelCategoria11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PanelCategoria12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PanelCategoria13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PanelCategoria14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PanelCategoria15)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PanelCategoria16)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PanelCategoria17)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PanelCategoria18)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PanelCategoria19)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PanelCategoria20)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._PanelFondo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._HGPerfiles)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._HGPerfiles.Panel)).BeginInit();
            this._HGPerfiles.Panel.SuspendLayout();
            this._HGPerfiles.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._DGVGrupos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._GCUsuario)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gestorClase1)).BeginInit();
            this._PGControlPanelGestion.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._DGVContratos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonNavigator1)).BeginInit();
            this.kryptonNavigator1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPage1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPage2)).BeginInit();
            this.kryptonPage2.SuspendLayout();
            this.SuspendLayout();
            // 
            // PanelCategoria1
            // 
            this.PanelCategoria1.Controls.Add(this._DatosPersonales);
            resources.ApplyResources(this.PanelCategoria1, "PanelCategoria1");
            // 
            // PanelCategoria2
            // 
            this.PanelCategoria2.Controls.Add(this._CIPTrabajador);
            // 
            // PanelCategoria3
            // 
            this.PanelCategoria3.Controls.Add(this._HGPerfiles);
            // 
            // PanelCategoria4
            // 
            this.PanelCategoria4.Controls.Add(this._PGControlPanelGestion);
            // 
            // buttonSpecAny1
            // 
            this.buttonSpecAny1.UniqueName = "87F7747DE24F4BCE87F7747DE24F4BCE";
            // 
            // _HGPerfiles
            // 
            resources.ApplyResources(this._HGPerfiles, "_HGPerfiles");
            this._HGPerfiles.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowOnly;
            this._HGPerfiles.ButtonSpecs.AddRange(new ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup[] {
            this.buttonSpecHeaderGroup3});
            this._HGPerfiles.GroupBorderStyle = ComponentFactory.Krypton.Toolkit.PaletteBorderStyle.ButtonLowProfile;
            this._HGPerfiles.HeaderStylePrimary = ComponentFactory.Krypton.Toolkit.HeaderStyle.Custom2;
            this._HGPerfiles.HeaderVisibleSecondary = false;
            this._HGPerfiles.Name = "_HGPerfiles";
            // 
            // _HGPerfiles.Panel
            // 
            this._HGPerfiles.Panel.Controls.Add(this._DGVGrupos);
            this._HGPerfiles.Panel.Controls.Add(this._GCUsuario);
            this._HGPerfiles.ValuesPrimary.Heading = resources.GetString("_HGPerfiles.ValuesPrimary.Heading");
            this._HGPerfiles.ValuesPrimary.Image = ((System.Drawing.Image)(resources.GetObject("_HGPerfiles.ValuesPrimary.Image")));
            // 
            // buttonSpecHeaderGroup3
            // 
            resources.ApplyResources(this.buttonSpecHeaderGroup3, "buttonSpecHeaderGroup3");
            this.buttonSpecHeaderGroup3.UniqueName = "EF5693EFB6D245A6EF5693EFB6D245A6";
            // 
            // _DGVGrupos
            // 
            this._DGVGrupos.AllowUserToAddRows = false;
            this._DGVGrupos.AllowUserToDeleteRows = false;
            this._DGVGrupos.AllowUserToResizeRows = false;
            this._DGVGrupos.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this._DGVGrupos.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.nombre,
            this.DescripcionGrupo});
            this._DGVGrupos.GridStyles.Style = ComponentFactory.Krypton.Toolkit.DataGridViewStyle.List;
            this._DGVGrupos.GridStyles.StyleBackground = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.GridBackgroundList;
            this._DGVGrupos.GridStyles.StyleColumn = ComponentFactory.Krypton.Toolkit.GridStyle.List;
            this._DGVGrupos.GridStyles.StyleDataCells = ComponentFactory.Krypton.Toolkit.GridStyle.List;
            this._DGVGrupos.GridStyles.StyleRow = ComponentFactory.Krypton.Toolkit.GridStyle.List;
            resources.ApplyResources(this._DGVGrupos, "_DGVGrupos");
            this._DGVGrupos.MultiSelect = false;
            this._DGVGrupos.Name = "_DGVGrupos";
            this._DGVGrupos.ReadOnly = true;
            this._DGVGrupos.RowHeadersVisible = false;
            this._DGVGrupos.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this._DGVGrupos.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this._DGVGrupos.ShowCellErrors = false;
            this._DGVGrupos.SuspenderRepintado = false;
            // 
            // nombre
            // 
            resources.ApplyResources(this.nombre, "nombre");
            this.nombre.Name = "nombre";
            this.nombre.ReadOnly = true;
            // 
            // DescripcionGrupo
            // 
            this.DescripcionGrupo.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            resources.ApplyResources(this.DescripcionGrupo, "DescripcionGrupo");
            this.DescripcionGrupo.Name = "DescripcionGrupo";
            this.DescripcionGrupo.ReadOnly = true;
            // 
            // _GCUsuario
            // 
            this._GCUsuario.AutoValidate = System.Windows.Forms.AutoValidate.Disable;
            this._GCUsuario.BackColor = System.Drawing.Color.Transparent;
            campoNumero1.EnOrigenDatos = true;
            resources.ApplyResources(campoNumero1, "campoNumero1");
            campoNumero1.Maximo = null;
            campoNumero1.Minimo = null;
            campoNumero1.Nombre = "ID";
            campoNumero1.SeparacionVertical = 3;
            campoNumero1.SeparadorMAC = ':';
            campoNumero1.Tag = null;
            campoNumero1.ValorInicial = null;
            campoNumero1.Visible = false;
            campoTexto1.EnOrigenDatos = true;
            resources.ApplyResources(campoTexto1, "campoTexto1");
            campoTexto1.Nombre = "Nombre";
            campoTexto1.SeparacionVertical = 3;
            campoTexto1.SeparadorMAC = ':';
            campoTexto1.Tag = null;
            campoTexto1.Tamano = 200;
            campoTexto1.ValorInicial = null;
            campoTexto1.Visible = false;
            campoTexto2.EnOrigenDatos = true;
            resources.ApplyResources(campoTexto2, "campoTexto2");
            campoTexto2.Nombre = "Login";
            campoTexto2.SeparacionVertical = 3;
            campoTexto2.SeparadorMAC = ':';
            campoTexto2.SoloLectura = true;
            campoTexto2.Tag = null;
            campoTexto2.Tamano = 20;
            campoTexto2.ValorInicial = null;
            campoTexto3.EnOrigenDatos = true;
            resources.ApplyResources(campoTexto3, "campoTexto3");
            campoTexto3.Nombre = "Password";
            campoTexto3.SeparacionVertical = 3;
            campoTexto3.SeparadorMAC = ':';
            campoTexto3.Tag = null;
            campoTexto3.Tamano = 50;
            campoTexto3.ValorInicial = null;
            campoTexto3.Visible = false;
            this._GCUsuario.Configuracion.Add(campoNumero1);
            this._GCUsuario.Configuracion.Add(campoTexto1);
            this._GCUsuario.Configuracion.Add(campoTexto2);
            this._GCUsuario.Configuracion.Add(campoTexto3);
            this._GCUsuario.ImagenCabecera = null;
            resources.ApplyResources(this._GCUsuario, "_GCUsuario");
            this._GCUsuario.MostrarCabecera = false;
            this._GCUsuario.MostrarColumnaChecks = false;
            this._GCUsuario.Name = "_GCUsuario";
            origenDatos_Objeto1.ClaseOrigenString = "BD.PGT_Usuario,BD";
            origenDatos_Objeto1.Objeto = null;
            this._GCUsuario.OrigenDatos = origenDatos_Objeto1;
            this._GCUsuario.SeparacionCabecera = 13;
            this._GCUsuario.SeparacionVertical = 3;
            this._GCUsuario.SoloLectura = false;
            // 
            // gestorClase1
            // 
            this.gestorClase1.AutoValidate = System.Windows.Forms.AutoValidate.Disable;
            this.gestorClase1.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(campoNumero2, "campoNumero2");
            campoNumero2.Maximo = null;
            campoNumero2.Minimo = null;
            campoNumero2.Nombre = "ID";
            campoNumero2.SeparacionVertical = 3;
            campoNumero2.SeparadorMAC = ':';
            campoNumero2.Tag = null;
            campoNumero2.ValorInicial = null;
            campoNumero2.Visible = false;
            campoTexto4.EnOrigenDatos = true;
            resources.ApplyResources(campoTexto4, "campoTexto4");
            campoTexto4.Nombre = "Nombre";
            campoTexto4.Obligatorio = true;
            campoTexto4.SeparacionVertical = 3;
            campoTexto4.SeparadorMAC = ':';
            campoTexto4.Tag = null;
            campoTexto4.Tamano = 50;
            campoTexto4.ValorInicial = null;
            campoTexto5.EnOrigenDatos = true;
            resources.ApplyResources(campoTexto5, "campoTexto5");
            campoTexto5.Nombre = "Apellido1";
            campoTexto5.Obligatorio = true;
            campoTexto5.SeparacionVertical = 3;
            campoTexto5.SeparadorMAC = ':';
            campoTexto5.Tag = null;
            campoTexto5.Tamano = 50;
            campoTexto5.ValorInicial = null;
            campoTexto6.EnOrigenDatos = true;
            resources.ApplyResources(campoTexto6, "campoTexto6");
            campoTexto6.Nombre = "Apellido2";
            campoTexto6.Obligatorio = true;
            campoTexto6.SeparacionVertical = 3;
            campoTexto6.SeparadorMAC = ':';
            campoTexto6.Tag = null;
            campoTexto6.Tamano = 50;
            campoTexto6.ValorInicial = null;
            campoCombo1.DisplayMember = "";
            campoCombo1.EnOrigenDatos = true;
            resources.ApplyResources(campoCombo1, "campoCombo1");
            campoCombo1.Nombre = "IDTipoDocumento";
            campoCombo1.Obligatorio = true;
            campoCombo1.SeparacionVertical = 3;
            campoCombo1.Tag = null;
            campoCombo1.ValueMember = "";
            campoTexto7.EnOrigenDatos = true;
            resources.ApplyResources(campoTexto7, "campoTexto7");
            campoTexto7.Nombre = "Documento";
            campoTexto7.Obligatorio = true;
            campoTexto7.SeparacionVertical = 3;
            campoTexto7.SeparadorMAC = ':';
            campoTexto7.Tag = null;
            campoTexto7.Tamano = 50;
            campoTexto7.ValorInicial = null;
            resources.ApplyResources(campoSaltoColumna1, "campoSaltoColumna1");
            campoSaltoColumna1.Nombre = null;
            campoSaltoColumna1.PorcentajeAncho = null;
            campoSaltoColumna1.SeparacionVertical = 3;
            campoSaltoColumna1.Tag = null;
            campoFecha1.EnOrigenDatos = true;
            resources.ApplyResources(campoFecha1, "campoFecha1");
            campoFecha1.FormatoDateTime = PGNucleo.PGFormatoFecha.DateLarga;
            campoFecha1.MostrarCheck = true;
            campoFecha1.Nombre = "FechaNacimiento";
            campoFecha1.SeparacionVertical = 3;
            campoFecha1.Tag = null;
            campoFecha1.ValorInicial = null;
            campoTexto8.EnOrigenDatos = true;
            resources.ApplyResources(campoTexto8, "campoTexto8");
            campoTexto8.Nombre = "Email";
            campoTexto8.SeparacionVertical = 3;
            campoTexto8.SeparadorMAC = ':';
            campoTexto8.Tag = null;
            campoTexto8.Tamano = 50;
            campoTexto8.ValorInicial = null;
            campoTexto9.EnOrigenDatos = true;
            resources.ApplyResources(campoTexto9, "campoTexto9");
            campoTexto9.Nombre = "TelefonoFijo";
            campoTexto9.SeparacionVertical = 3;
            campoTexto9.SeparadorMAC = ':';
            campoTexto9.Tag = null;
            campoTexto9.Tamano = 50;
            campoTexto9.ValorInicial = null;
            campoTexto10.EnOrigenDatos = true;
            resources.ApplyResources(campoTexto10, "campoTexto10");
            campoTexto10.Nombre = "TelefonoMovil";
            campoTexto10.SeparacionVertical = 3;
            campoTexto10.SeparadorMAC = ':';
            campoTexto10.Tag = null;
            campoTexto10.Tamano = 50;
            campoTexto10.ValorInicial = null;
            campoTexto11.EnOrigenDatos = true;
            resources.ApplyResources(campoTexto11, "campoTexto11");
            campoTexto11.Nombre = "TelefonoTrabajo";
            campoTexto11.SeparacionVertical = 3;
            campoTexto11.SeparadorMAC = ':';
            campoTexto11.Tag = null;
            campoTexto11.Tamano = 50;
            campoTexto11.ValorInicial = null;
            campoTexto12.EnOrigenDatos = true;
            resources.ApplyResources(campoTexto12, "campoTexto12");
            campoTexto12.Nombre = "TelefonoAdicional";
            campoTexto12.SeparacionVertical = 3;
            campoTexto12.SeparadorMAC = ':';
            campoTexto12.Tag = null;
            campoTexto12.Tamano = 50;
            campoTexto12.ValorInicial = null;
            this.gestorClase1.Configuracion.Add(campoNumero2);
            this.gestorClase1.Configuracion.Add(campoTexto4);
            this.gestorClase1.Configuracion.Add(campoTexto5);
            this.gestorClase1.Configuracion.Add(campoTexto6);
            this.gestorClase1.Configuracion.Add(campoCombo1);
            this.gestorClase1.Configuracion.Add(campoTexto7);
            this.gestorClase1.Configuracion.Add(campoSaltoColumna1);
            this.gestorClase1.Configuracion.Add(campoFecha1);
            this.gestorClase1.Configuracion.Add(campoTexto8);
            this.gestorClase1.Configuracion.Add(campoTexto9);
            this.gestorClase1.Configuracion.Add(campoTexto10);
            this.gestorClase1.Configuracion.Add(campoTexto11);
            this.gestorClase1.Configuracion.Add(campoTexto12);
            this.gestorClase1.ImagenCabecera = null;
            resources.ApplyResources(this.gestorClase1, "gestorClase1");
            this.gestorClase1.MostrarCabecera = false;
            this.gestorClase1.MostrarColumnaChecks = false;
            this.gestorClase1.Name = "gestorClase1";
            origenDatos_Objeto2.ClaseOrigenString = "BD.PAC_Persona,BD";
            origenDatos_Objeto2.Objeto = null;
            this.gestorClase1.OrigenDatos = origenDatos_Objeto2;
            this.gestorClase1.SeparacionCabecera = 13;
            this.gestorClase1.SeparacionVertical = 3;
            this.gestorClase1.SoloLectura = false;
            // 
            // pgImportarImagen1
            // 
            this.pgImportarImagen1.BackColor = System.Drawing.Color.Transparent;
            this.pgImportarImagen1.ConvertirAJpeg = false;
            this.pgImportarImagen1.Imagen = ((System.Drawing.Image)(resources.GetObject("pgImportarImagen1.Imagen")));
            this.ToolTipVentana.SetImagen(this.pgImportarImagen1, ((System.Drawing.Image)(resources.GetObject("pgImportarImagen1.Imagen1"))));
            this.pgImportarImagen1.ImagenSinSeleccion = null;
            resources.ApplyResources(this.pgImportarImagen1, "pgImportarImagen1");
            this.pgImportarImagen1.Name = "pgImportarImagen1";
            this.pgImportarImagen1.SoloLectura = false;
            this.pgImportarImagen1.TamañoMax = new System.Drawing.Size(600, 600);
            // 
            // _PGControlPanelGestion
            // 
            resources.ApplyResources(this._PGControlPanelGestion, "_PGControlPanelGestion");
            this._PGControlPanelGestion.BackColor = System.Drawing.Color.Transparent;
            this._PGControlPanelGestion.BotonBajarEnabled = false;
            this._PGControlPanelGestion.BotonBajarVisible = false;
            this._PGControlPanelGestion.BotonEditarEnabled = false;
            this._PGControlPanelGestion.BotonEditarVisible = true;
            this._PGControlPanelGestion.BotonEliminarEnabled = false;
            this._PGControlPanelGestion.BotonEliminarVisible = true;
            this._PGControlPanelGestion.BotonExtra1Enabled = true;
            this._PGControlPanelGestion.BotonExtra1Imagen = ((System.Drawing.Image)(resources.GetObject("_PGControlPanelGestion.BotonExtra1Imagen")));
            this._PGControlPanelGestion.BotonExtra1Visible = false;
            this._PGControlPanelGestion.BotonExtra2Enabled = true;
            this._PGControlPanelGestion.BotonExtra2Imagen = ((System.Drawing.Image)(resources.GetObject("_PGControlPanelGestion.BotonExtra2Imagen")));
            this._PGControlPanelGestion.BotonExtra2Visible = false;
            this._PGControlPanelGestion.BotonNuevoEnabled = true;
            this._PGControlPanelGestion.BotonNuevoVisible = true;
            this._PGControlPanelGestion.BotonSubirEnabled = false;
            this._PGControlPanelGestion.BotonSubirVisible = false;
            this._PGControlPanelGestion.Controls.Add(this._DGVContratos);
            this._PGControlPanelGestion.Imagen = null;
            this._PGControlPanelGestion.Name = "_PGControlPanelGestion";
            this._PGControlPanelGestion.SoloLectura = false;
            this.ToolTipVentana.SetTitulo(this._PGControlPanelGestion, resources.GetString("_PGControlPanelGestion.Titulo"));
            this._PGControlPanelGestion.BotonNuevoPulsado += new PGNucleo.PGControlPanelGestion.Delegate_BotonPulsado(this.pgControlPanelGestion1_BotonNuevoPulsado);
            this._PGControlPanelGestion.BotonEliminarPulsado += new PGNucleo.PGControlPanelGestion.Delegate_BotonPulsado(this.pgControlPanelGestion1_BotonEliminarPulsado);
            this._PGControlPanelGestion.BotonEditarPulsado += new PGNucleo.PGControlPanelGestion.Delegate_BotonPulsado(this.pgControlPanelGestion1_BotonEditarPulsado);
            // 
            // _DGVContratos
            // 
            this._DGVContratos.AllowUserToAddRows = false;
            this._DGVContratos.AllowUserToDeleteRows = false;
            this._DGVContratos.AllowUserToResizeRows = false;
            this._DGVContratos.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this._DGVContratos.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.FechaAlta,
            this.FechaBaja,
            this.Info});
            resources.ApplyResources(this._DGVContratos, "_DGVContratos");
            this._DGVContratos.GridStyles.Style = ComponentFactory.Krypton.Toolkit.DataGridViewStyle.List;
            this._DGVContratos.GridStyles.StyleBackground = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.GridBackgroundList;
            this._DGVContratos.GridStyles.StyleColumn = ComponentFactory.Krypton.Toolkit.GridStyle.List;
            this._DGVContratos.GridStyles.StyleDataCells = ComponentFactory.Krypton.Toolkit.GridStyle.List;
            this._DGVContratos.GridStyles.StyleRow = ComponentFactory.Krypton.Toolkit.GridStyle.List;
            this._DGVContratos.MultiSelect = false;
            this._DGVContratos.Name = "_DGVContratos";
            this._DGVContratos.ReadOnly = true;
            this._DGVContratos.RowHeadersVisible = false;
            this._DGVContratos.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this._DGVContratos.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this._DGVContratos.SuspenderRepintado = false;
            // 
            // FechaAlta
            // 
            resources.ApplyResources(this.FechaAlta, "FechaAlta");
            this.FechaAlta.Name = "FechaAlta";
            this.FechaAlta.ReadOnly = true;
            // 
            // FechaBaja
            // 
            resources.ApplyResources(this.FechaBaja, "FechaBaja");
            this.FechaBaja.Name = "FechaBaja";
            this.FechaBaja.ReadOnly = true;
            // 
            // Info
            // 
            this.Info.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            resources.ApplyResources(this.Info, "Info");
            this.Info.Name = "Info";
            this.Info.ReadOnly = true;
            // 
            // kryptonNavigator1
            // 
            this.kryptonNavigator1.Bar.BarMapExtraText = ComponentFactory.Krypton.Navigator.MapKryptonPageText.None;
            this.kryptonNavigator1.Bar.BarMapImage = ((ComponentFactory.Krypton.Navigator.MapKryptonPageImage)(resources.GetObject("kryptonNavigator1.Bar.BarMapImage")));
            this.kryptonNavigator1.Bar.BarMapText = ComponentFactory.Krypton.Navigator.MapKryptonPageText.TextTitle;
            this.kryptonNavigator1.Bar.BarOrientation = ComponentFactory.Krypton.Toolkit.VisualOrientation.Left;
            this.kryptonNavigator1.Bar.CheckButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.LowProfile;
            this.kryptonNavigator1.Bar.ItemOrientation = ComponentFactory.Krypton.Toolkit.ButtonOrientation.FixedTop;
            this.kryptonNavigator1.Bar.TabBorderStyle = ComponentFactory.Krypton.Toolkit.TabBorderStyle.SquareEqualSmall;
            this.kryptonNavigator1.Group.GroupBackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.ButtonNavigatorMini;
            resources.ApplyResources(this.kryptonNavigator1, "kryptonNavigator1");
            this.kryptonNavigator1.Name = "kryptonNavigator1";
            this.kryptonNavigator1.NavigatorMode = ComponentFactory.Krypton.Navigator.NavigatorMode.BarRibbonTabGroup;
            this.kryptonNavigator1.Outlook.BorderEdgeStyle = ComponentFactory.Krypton.Toolkit.PaletteBorderStyle.ButtonLowProfile;
            this.kryptonNavigator1.Pages.AddRange(new ComponentFactory.Krypton.Navigator.KryptonPage[] {
            this.kryptonPage1,
            this.kryptonPage2});
            this.kryptonNavigator1.SelectedIndex = 1;
            this.kryptonNavigator1.StateCommon.Tab.Back.Color1 = System.Drawing.Color.Transparent;
            // 
            // kryptonPage1
            // 
            this.kryptonPage1.AutoHiddenSlideSize = new System.Drawing.Size(200, 200);
            this.kryptonPage1.Flags = 65534;
            this.kryptonPage1.LastVisibleSet = true;
            resources.ApplyResources(this.kryptonPage1, "kryptonPage1");
            this.kryptonPage1.Name = "kryptonPage1";
            this.kryptonPage1.StateCommon.Tab.Back.Color1 = System.Drawing.Color.Transparent;
            this.kryptonPage1.UniqueName = "81FEABE1F5B94C0781FEABE1F5B94C07";
            // 
            // kryptonPage2
            // 
            this.kryptonPage2.AutoHiddenSlideSize = new System.Drawing.Size(200, 200);
            this.kryptonPage2.Controls.Add(this.kryptonCheckBox1);
            this.kryptonPage2.Flags = 65534;
            this.kryptonPage2.LastVisibleSet = true;
            resources.ApplyResources(this.kryptonPage2, "kryptonPage2");
            this.kryptonPage2.Name = "kryptonPage2";
            this.kryptonPage2.UniqueName = "A56382D358D043A0A56382D358D043A0";
            // 
            // kryptonCheckBox1
            // 
            this.kryptonCheckBox1.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalControl;
            resources.ApplyResources(this.kryptonCheckBox1, "kryptonCheckBox1");
            this.kryptonCheckBox1.Name = "kryptonCheckBox1";
            this.kryptonCheckBox1.Values.Text = resources.GetString("kryptonCheckBox1.Values.Text");
            // 
            // _CIPTrabajador
            // 
            this._CIPTrabajador.ImagenCabecera = null;
            resources.ApplyResources(this._CIPTrabajador, "_CIPTrabajador");
            this._CIPTrabajador.MostrarCabecera = true;
            this._CIPTrabajador.Name = "_CIPTrabajador";
            this._CIPTrabajador.NumeroColumnas = 2;
            this._CIPTrabajador.OrigenDatos = null;
            this._CIPTrabajador.TextoCabecera = "";
            // 
            // _DatosPersonales
            // 
            this._DatosPersonales.DocumentoObligatorio = true;
            resources.ApplyResources(this._DatosPersonales, "_DatosPersonales");
            this._DatosPersonales.MostrarPIN = false;
            this._DatosPersonales.Name = "_DatosPersonales";
            this._DatosPersonales.OrigenDatos = null;
            this._DatosPersonales.SoloLectura = false;
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ButtonSpecs.AddRange(new ComponentFactory.Krypton.Toolkit.ButtonSpecAny[] {
            this.buttonSpecAny1});
            // 
            // pgCategoriaVentana1
            // 
            resources.ApplyResources(pgCategoriaVentana1, "pgCategoriaVentana1");
            pgCategoriaVentana1.IncluirTituloEnDescripcion = true;
            pgCategoriaVentana1.NumPanel = 0;
            pgCategoriaVentana1.Panel = this.PanelCategoria1;
            pgCategoriaVentana1.SoloLectura = false;
            // 
            // pgCategoriaVentana2
            // 
            resources.ApplyResources(pgCategoriaVentana2, "pgCategoriaVentana2");
            pgCategoriaVentana2.IncluirTituloEnDescripcion = true;
            pgCategoriaVentana2.NumPanel = 1;
            pgCategoriaVentana2.Panel = this.PanelCategoria2;
            pgCategoriaVentana2.SoloLectura = false;
            // 
            // pgCategoriaVentana3
            // 
            resources.ApplyResources(pgCategoriaVentana3, "pgCategoriaVentana3");
            pgCategoriaVentana3.IncluirTituloEnDescripcion = true;
            pgCategoriaVentana3.NumPanel = 2;
            pgCategoriaVentana3.Panel = this.PanelCategoria3;
            pgCategoriaVentana3.SoloLectura = false;
            // 
            // pgCategoriaVentana4
            // 
            resources.ApplyResources(pgCategoriaVentana4, "pgCategoriaVentana4");
            pgCategoriaVentana4.IncluirTituloEnDescripcion = true;
            pgCategoriaVentana4.NumPanel = 3;
            pgCategoriaVentana4.Panel = this.PanelCategoria4;
            pgCategoriaVentana4.SoloLectura = false;
            this.Categorias.Add(pgCategoriaVentana1);
            this.Categorias.Add(pgCategoriaVentana2);
            this.Categorias.Add(pgCategoriaVentana3);
            this.Categorias.Add(pgCategoriaVentana4);
            this.Name = "FEntidad_Trabajadores";
            this.TextExtra = "";
            this.Load += new System.EventHandler(this.FTrabajadores_Load);
            ((System.ComponentModel.ISupportInitialize)(this.PanelCategoria1)).EndInit();
            this.PanelCategoria1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.PanelCategoria2)).EndInit();
            this.PanelCategoria2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.PanelCategoria3)).EndInit();
            this.PanelCategoria3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.PanelCategoria4)).EndInit();
            this.PanelCategoria4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.PanelCategoria5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PanelCategoria6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PanelCategoria7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PanelCategoria8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PanelCategoria9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PanelCategoria10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PanelCategoria11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PanelCategoria12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PanelCategoria13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PanelCategoria14)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PanelCategoria15)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PanelCategoria16)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PanelCategoria17)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PanelCategoria18)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PanelCategoria19)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PanelCategoria20)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._PanelFondo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._HGPerfiles.Panel)).EndInit();
            this._HGPerfiles.Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._HGPerfiles)).EndInit();
            this._HGPerfiles.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._DGVGrupos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._GCUsuario)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gestorClase1)).EndInit();
            this._PGControlPanelGestion.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._DGVContratos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonNavigator1)).EndInit();
            this.kryptonNavigator1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPage1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPage2)).EndInit();
            this.kryptonPage2.ResumeLayout(false);
            this.kryptonPage2.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion
        #endregion
    }
}
