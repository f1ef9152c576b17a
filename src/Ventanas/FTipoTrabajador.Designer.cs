namespace Modulo_GestionTrabajadores.Ventanas
{
    partial class FTipoTrabajador
    {
        /// <summary>
        /// Variable del diseñador necesaria.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Limpiar los recursos que se estén utilizando.
        /// </summary>
        /// <param name="disposing">true si los recursos administrados se deben eliminar; false en caso contrario.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Código generado por el Diseñador de Windows Forms

        /// <summary>
        /// Método necesario para admitir el Diseñador. No se puede modificar
        /// el contenido de este método con el editor de código.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            PGNucleo.GestorClase.CampoRotulo campoRotulo1 = new PGNucleo.GestorClase.CampoRotulo();
            PGNucleo.GestorClase.CampoNumero campoNumero1 = new PGNucleo.GestorClase.CampoNumero();
            PGNucleo.GestorClase.CampoRotulo campoRotulo2 = new PGNucleo.GestorClase.CampoRotulo();
            PGNucleo.GestorClase.CampoCombo campoCombo1 = new PGNucleo.GestorClase.CampoCombo();
            PGNucleo.GestorClase.CampoSaltoColumna campoSaltoColumna1 = new PGNucleo.GestorClase.CampoSaltoColumna();
            PGNucleo.GestorClase.CampoRotulo campoRotulo3 = new PGNucleo.GestorClase.CampoRotulo();
            PGNucleo.GestorClase.CampoCheck campoCheck1 = new PGNucleo.GestorClase.CampoCheck();
            PGNucleo.GestorClase.CampoCheck campoCheck2 = new PGNucleo.GestorClase.CampoCheck();
            PGNucleo.GestorClase.CampoCheck campoCheck3 = new PGNucleo.GestorClase.CampoCheck();
            PGNucleo.GestorClase.CampoCheck campoCheck4 = new PGNucleo.GestorClase.CampoCheck();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            PGNucleo.GestorClase.CampoRotulo campoRotulo4 = new PGNucleo.GestorClase.CampoRotulo();
            PGNucleo.GestorClase.CampoCheck campoCheck5 = new PGNucleo.GestorClase.CampoCheck();
            PGNucleo.GestorClase.CampoCheck campoCheck6 = new PGNucleo.GestorClase.CampoCheck();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FTipoTrabajador));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this._KNavigator = new ComponentFactory.Krypton.Navigator.KryptonNavigator();
            this._KPagePermisosTerminal = new ComponentFactory.Krypton.Navigator.KryptonPage();
            this.kryptonPanel1 = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this._GCInfo = new PGNucleo.GestorClase();
            this.kryptonHeaderGroup4 = new ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup();
            this._DGVMenuPermisosTerminal = new ComponentFactory.Krypton.Toolkit.KryptonDataGridView();
            this.kryptonDataGridViewTextBoxColumn12 = new ComponentFactory.Krypton.Toolkit.KryptonDataGridViewTextBoxColumn();
            this.dataGridViewComboBoxColumn3 = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this._ControlPermisosEnTerminal = new PAComun.Controles.ControlPermisos.ControlListaPermisos();
            this._KNPagePermisosConsola = new ComponentFactory.Krypton.Navigator.KryptonPage();
            this._DGVMenusConsola = new PGNucleo.Controles.PGDataGridEnPanel();
            this._C_Consola_Nombre = new ComponentFactory.Krypton.Toolkit.KryptonDataGridViewTextBoxColumn();
            this._C_Consola_Permiso = new ComponentFactory.Krypton.Toolkit.KryptonDataGridViewCheckBoxColumn();
            this._C_Consola_AbrirAvanzado = new ComponentFactory.Krypton.Toolkit.KryptonDataGridViewButtonColumn();
            this._KPageCompartido = new ComponentFactory.Krypton.Navigator.KryptonPage();
            this._GCParametrosComunes = new PGNucleo.GestorClase();
            this._KPageAgenda = new ComponentFactory.Krypton.Navigator.KryptonPage();
            this.kryptonPanel3 = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this._PanelAgenda = new PGNucleo.PGControlPanelGestion();
            this._DGVAgenda = new PGNucleo.Controles.PGDataGridEnPanel();
            this.kryptonDataGridViewTextBoxColumn9 = new ComponentFactory.Krypton.Toolkit.KryptonDataGridViewTextBoxColumn();
            this.kryptonDataGridViewTextBoxColumn10 = new ComponentFactory.Krypton.Toolkit.KryptonDataGridViewTextBoxColumn();
            this.kryptonDataGridViewCheckBoxColumn13 = new ComponentFactory.Krypton.Toolkit.KryptonDataGridViewCheckBoxColumn();
            this.kryptonDataGridViewCheckBoxColumn14 = new ComponentFactory.Krypton.Toolkit.KryptonDataGridViewCheckBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this._KNavigator)).BeginInit();
            this._KNavigator.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._KPagePermisosTerminal)).BeginInit();
            this._KPagePermisosTerminal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanel1)).BeginInit();
            this.kryptonPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._GCInfo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup4.Panel)).BeginInit();
            this.kryptonHeaderGroup4.Panel.SuspendLayout();
            this.kryptonHeaderGroup4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._DGVMenuPermisosTerminal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._KNPagePermisosConsola)).BeginInit();
            this._KNPagePermisosConsola.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._DGVMenusConsola)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._KPageCompartido)).BeginInit();
            this._KPageCompartido.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._GCParametrosComunes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._KPageAgenda)).BeginInit();
            this._KPageAgenda.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanel3)).BeginInit();
            this.kryptonPanel3.SuspendLayout();
            this._PanelAgenda.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._DGVAgenda)).BeginInit();
            this.SuspendLayout();
            // 
            // _KNavigator
            // 
            this._KNavigator.AllowPageReorder = false;
            this._KNavigator.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._KNavigator.Bar.BarMapText = ComponentFactory.Krypton.Navigator.MapKryptonPageText.Text;
            this._KNavigator.Bar.BarOrientation = ComponentFactory.Krypton.Toolkit.VisualOrientation.Left;
            this._KNavigator.Bar.CheckButtonStyle = ((ComponentFactory.Krypton.Toolkit.ButtonStyle)(12));
            this._KNavigator.Bar.ItemMinimumSize = new System.Drawing.Size(150, 20);
            this._KNavigator.Bar.ItemOrientation = ComponentFactory.Krypton.Toolkit.ButtonOrientation.FixedTop;
            this._KNavigator.Bar.ItemSizing = ComponentFactory.Krypton.Navigator.BarItemSizing.SameWidthAndHeight;
            this._KNavigator.Button.ButtonDisplayLogic = ComponentFactory.Krypton.Navigator.ButtonDisplayLogic.None;
            this._KNavigator.Button.CloseButtonDisplay = ComponentFactory.Krypton.Navigator.ButtonDisplay.Hide;
            this._KNavigator.Button.ContextButtonDisplay = ComponentFactory.Krypton.Navigator.ButtonDisplay.Hide;
            this._KNavigator.Group.GroupBackStyle = ((ComponentFactory.Krypton.Toolkit.PaletteBackStyle)(2));
            this._KNavigator.Group.GroupBorderStyle = ((ComponentFactory.Krypton.Toolkit.PaletteBorderStyle)(6));
            this._KNavigator.Location = new System.Drawing.Point(12, 21);
            this._KNavigator.Name = "_KNavigator";
            this._KNavigator.NavigatorMode = ComponentFactory.Krypton.Navigator.NavigatorMode.BarCheckButtonGroupOutside;
            this._KNavigator.Pages.AddRange(new ComponentFactory.Krypton.Navigator.KryptonPage[] {
            this._KPagePermisosTerminal,
            this._KNPagePermisosConsola,
            this._KPageCompartido,
            this._KPageAgenda});
            this._KNavigator.Panel.PanelBackStyle = ((ComponentFactory.Krypton.Toolkit.PaletteBackStyle)(2));
            this._KNavigator.SelectedIndex = 3;
            this._KNavigator.Size = new System.Drawing.Size(1264, 649);
            this._KNavigator.TabIndex = 5;
            this._KNavigator.Text = "kryptonNavigator1";
            this._KNavigator.ToolTips.AllowPageToolTips = true;
            this._KNavigator.ToolTips.MapExtraText = ComponentFactory.Krypton.Navigator.MapKryptonPageText.None;
            this._KNavigator.ToolTips.MapText = ((ComponentFactory.Krypton.Navigator.MapKryptonPageText)(13));
            // 
            // _KPagePermisosTerminal
            // 
            this._KPagePermisosTerminal.AutoHiddenSlideSize = new System.Drawing.Size(200, 200);
            this._KPagePermisosTerminal.Controls.Add(this.kryptonPanel1);
            this._KPagePermisosTerminal.Flags = 65534;
            this._KPagePermisosTerminal.LastVisibleSet = true;
            this._KPagePermisosTerminal.MinimumSize = new System.Drawing.Size(50, 50);
            this._KPagePermisosTerminal.Name = "_KPagePermisosTerminal";
            this._KPagePermisosTerminal.Size = new System.Drawing.Size(1107, 645);
            this._KPagePermisosTerminal.Text = "Configuración en terminal";
            this._KPagePermisosTerminal.ToolTipTitle = "Page ToolTip";
            this._KPagePermisosTerminal.UniqueName = "FD9800AAEDB44B59FD9800AAEDB44B59";
            // 
            // kryptonPanel1
            // 
            this.kryptonPanel1.Controls.Add(this._GCInfo);
            this.kryptonPanel1.Controls.Add(this.kryptonHeaderGroup4);
            this.kryptonPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kryptonPanel1.Location = new System.Drawing.Point(0, 0);
            this.kryptonPanel1.Name = "kryptonPanel1";
            this.kryptonPanel1.Padding = new System.Windows.Forms.Padding(10);
            this.kryptonPanel1.Size = new System.Drawing.Size(1107, 645);
            this.kryptonPanel1.StateCommon.Color1 = System.Drawing.Color.White;
            this.kryptonPanel1.TabIndex = 7;
            // 
            // _GCInfo
            // 
            this._GCInfo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._GCInfo.AutoValidate = System.Windows.Forms.AutoValidate.Disable;
            this._GCInfo.BackColor = System.Drawing.Color.Transparent;
            campoRotulo1.Etiqueta = "Presencia en terminal";
            campoRotulo1.Nombre = null;
            campoRotulo1.SeparacionVertical = 3;
            campoRotulo1.Tag = null;
            campoRotulo1.TextoAyuda = "";
            campoNumero1.Etiqueta = "Tiempo máximo de presencia (minutos)";
            campoNumero1.Maximo = null;
            campoNumero1.Minimo = null;
            campoNumero1.Nombre = "TimeoutPresenciaTerminal";
            campoNumero1.Obligatorio = true;
            campoNumero1.PermitirNegativos = false;
            campoNumero1.SeparacionVertical = 3;
            campoNumero1.SeparadorMAC = ':';
            campoNumero1.Tag = null;
            campoNumero1.TextoAyuda = "Tiempo máximo de inactividad (en minutos) en el terminal para que se cierre la ses" +
    "ión automáticamente";
            campoNumero1.ValorFueraRango = null;
            campoNumero1.ValorInicial = null;
            campoRotulo2.Etiqueta = "Luz de presencia";
            campoRotulo2.Nombre = null;
            campoRotulo2.SeparacionVertical = 3;
            campoRotulo2.Tag = null;
            campoRotulo2.TextoAyuda = "";
            campoCombo1.DisplayMember = "";
            campoCombo1.Etiqueta = "Color de la luz de presencia";
            campoCombo1.Nombre = "LuzPresencia";
            campoCombo1.SeparacionVertical = 3;
            campoCombo1.SoloLectura = true;
            campoCombo1.Tag = null;
            campoCombo1.TextoAyuda = "Indica el color de la luza de presencia que se encenderá en el terminal cuando uno" +
    " de los trabajadores de este tipo se identifique";
            campoCombo1.ValueMember = "";
            campoSaltoColumna1.Etiqueta = "(Nuevo Campo)";
            campoSaltoColumna1.Nombre = null;
            campoSaltoColumna1.PorcentajeAncho = null;
            campoSaltoColumna1.SeparacionVertical = 3;
            campoSaltoColumna1.Tag = null;
            campoSaltoColumna1.TextoAyuda = "";
            campoRotulo3.Etiqueta = "Acciones de alarma";
            campoRotulo3.Nombre = null;
            campoRotulo3.SeparacionVertical = 3;
            campoRotulo3.Tag = null;
            campoRotulo3.TextoAyuda = "";
            campoCheck1.Etiqueta = "";
            campoCheck1.MostrarEtiqueta = false;
            campoCheck1.Nombre = "AceptarAlarmas";
            campoCheck1.SeparacionVertical = 3;
            campoCheck1.Tag = null;
            campoCheck1.TextoAyuda = "Indica si los trabajadores de este tipo pueden aceptar alarmas";
            campoCheck1.TextoCheck = "Puede Aceptar alarmas";
            campoCheck1.ValorInicial = false;
            campoCheck2.Etiqueta = "";
            campoCheck2.MostrarEtiqueta = false;
            campoCheck2.Nombre = "AtenderAlarmas";
            campoCheck2.SeparacionVertical = 3;
            campoCheck2.Tag = null;
            campoCheck2.TextoAyuda = "Indica si los trabajadores de este tipo pueden atender alarmas";
            campoCheck2.TextoCheck = "Puede Atender alarmas";
            campoCheck2.ValorInicial = false;
            campoCheck3.Etiqueta = "";
            campoCheck3.MostrarEtiqueta = false;
            campoCheck3.Nombre = "CodificarAlarmas";
            campoCheck3.SeparacionVertical = 3;
            campoCheck3.Tag = null;
            campoCheck3.TextoAyuda = "Indica si los trabajadores de este tipo pueden codificar alarmas";
            campoCheck3.TextoCheck = "Puede Codificar alarmas";
            campoCheck3.ValorInicial = false;
            campoCheck4.Etiqueta = "";
            campoCheck4.MostrarEtiqueta = false;
            campoCheck4.Nombre = "AtenderAlarmasMedico";
            campoCheck4.SeparacionVertical = 3;
            campoCheck4.Tag = null;
            campoCheck4.TextoAyuda = "Indica si los trabajadores de este tipo pueden atender alarmas de médico";
            campoCheck4.TextoCheck = "Puede Atender alarmas de médico";
            campoCheck4.ValorInicial = false;
            this._GCInfo.Configuracion.Add(campoRotulo1);
            this._GCInfo.Configuracion.Add(campoNumero1);
            this._GCInfo.Configuracion.Add(campoRotulo2);
            this._GCInfo.Configuracion.Add(campoCombo1);
            this._GCInfo.Configuracion.Add(campoSaltoColumna1);
            this._GCInfo.Configuracion.Add(campoRotulo3);
            this._GCInfo.Configuracion.Add(campoCheck1);
            this._GCInfo.Configuracion.Add(campoCheck2);
            this._GCInfo.Configuracion.Add(campoCheck3);
            this._GCInfo.Configuracion.Add(campoCheck4);
            this._GCInfo.ImagenCabecera = null;
            this._GCInfo.Location = new System.Drawing.Point(13, 13);
            this._GCInfo.MostrarCabecera = true;
            this._GCInfo.MostrarColumnaChecks = false;
            this._GCInfo.Name = "_GCInfo";
            this._GCInfo.OrigenDatos = null;
            this._GCInfo.SeparacionCabecera = 13;
            this._GCInfo.SeparacionVertical = 3;
            this._GCInfo.Size = new System.Drawing.Size(1083, 241);
            this._GCInfo.SoloLectura = false;
            this._GCInfo.TabIndex = 5;
            this._GCInfo.TextoCabecera = "Parámetros de configuración";
            // 
            // kryptonHeaderGroup4
            // 
            this.kryptonHeaderGroup4.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.kryptonHeaderGroup4.HeaderStylePrimary = ((ComponentFactory.Krypton.Toolkit.HeaderStyle)(6));
            this.kryptonHeaderGroup4.HeaderVisibleSecondary = false;
            this.kryptonHeaderGroup4.Location = new System.Drawing.Point(13, 264);
            this.kryptonHeaderGroup4.Name = "kryptonHeaderGroup4";
            // 
            // kryptonHeaderGroup4.Panel
            // 
            this.kryptonHeaderGroup4.Panel.Controls.Add(this._DGVMenuPermisosTerminal);
            this.kryptonHeaderGroup4.Panel.Controls.Add(this._ControlPermisosEnTerminal);
            this.kryptonHeaderGroup4.Size = new System.Drawing.Size(1084, 368);
            this.kryptonHeaderGroup4.TabIndex = 6;
            this.kryptonHeaderGroup4.ValuesPrimary.Heading = "Opciones en el terminal";
            this.kryptonHeaderGroup4.ValuesPrimary.Image = null;
            // 
            // _DGVMenuPermisosTerminal
            // 
            this._DGVMenuPermisosTerminal.AllowUserToAddRows = false;
            this._DGVMenuPermisosTerminal.AllowUserToDeleteRows = false;
            this._DGVMenuPermisosTerminal.AllowUserToResizeRows = false;
            this._DGVMenuPermisosTerminal.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._DGVMenuPermisosTerminal.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this._DGVMenuPermisosTerminal.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.kryptonDataGridViewTextBoxColumn12,
            this.dataGridViewComboBoxColumn3});
            this._DGVMenuPermisosTerminal.GridStyles.Style = ComponentFactory.Krypton.Toolkit.DataGridViewStyle.Custom1;
            this._DGVMenuPermisosTerminal.GridStyles.StyleBackground = ((ComponentFactory.Krypton.Toolkit.PaletteBackStyle)(47));
            this._DGVMenuPermisosTerminal.GridStyles.StyleColumn = ComponentFactory.Krypton.Toolkit.GridStyle.Custom1;
            this._DGVMenuPermisosTerminal.GridStyles.StyleDataCells = ComponentFactory.Krypton.Toolkit.GridStyle.Custom1;
            this._DGVMenuPermisosTerminal.GridStyles.StyleRow = ComponentFactory.Krypton.Toolkit.GridStyle.Custom1;
            this._DGVMenuPermisosTerminal.Location = new System.Drawing.Point(534, 4);
            this._DGVMenuPermisosTerminal.MultiSelect = false;
            this._DGVMenuPermisosTerminal.Name = "_DGVMenuPermisosTerminal";
            this._DGVMenuPermisosTerminal.RowHeadersVisible = false;
            this._DGVMenuPermisosTerminal.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this._DGVMenuPermisosTerminal.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this._DGVMenuPermisosTerminal.Size = new System.Drawing.Size(545, 349);
            this._DGVMenuPermisosTerminal.TabIndex = 1;
            this._DGVMenuPermisosTerminal.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this._DGVMenuPermisosTerminal_EditingControlShowing);
            this._DGVMenuPermisosTerminal.KeyDown += new System.Windows.Forms.KeyEventHandler(this._DGVMenuPermisosTerminal_KeyDown);
            // 
            // kryptonDataGridViewTextBoxColumn12
            // 
            this.kryptonDataGridViewTextBoxColumn12.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.kryptonDataGridViewTextBoxColumn12.HeaderText = "Posición";
            this.kryptonDataGridViewTextBoxColumn12.Name = "kryptonDataGridViewTextBoxColumn12";
            this.kryptonDataGridViewTextBoxColumn12.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.kryptonDataGridViewTextBoxColumn12.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.kryptonDataGridViewTextBoxColumn12.Width = 62;
            // 
            // dataGridViewComboBoxColumn3
            // 
            this.dataGridViewComboBoxColumn3.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dataGridViewComboBoxColumn3.DropDownWidth = 100;
            this.dataGridViewComboBoxColumn3.HeaderText = "Opción";
            this.dataGridViewComboBoxColumn3.MaxDropDownItems = 15;
            this.dataGridViewComboBoxColumn3.Name = "dataGridViewComboBoxColumn3";
            this.dataGridViewComboBoxColumn3.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // _ControlPermisosEnTerminal
            // 
            this._ControlPermisosEnTerminal.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this._ControlPermisosEnTerminal.Location = new System.Drawing.Point(3, 3);
            this._ControlPermisosEnTerminal.MostrarBotonExpandirItemArbol = false;
            this._ControlPermisosEnTerminal.Name = "_ControlPermisosEnTerminal";
            this._ControlPermisosEnTerminal.Size = new System.Drawing.Size(509, 350);
            this._ControlPermisosEnTerminal.SoloLectura = false;
            this._ControlPermisosEnTerminal.TabIndex = 0;
            this._ControlPermisosEnTerminal.CambioEnPermiso += new PAComun.Controles.ControlPermisos.ControlListaPermisos.Delegate_CambioEnPermiso(this._ControlPermisosEnTerminal_CambioEnPermiso);
            // 
            // _KNPagePermisosConsola
            // 
            this._KNPagePermisosConsola.AutoHiddenSlideSize = new System.Drawing.Size(200, 200);
            this._KNPagePermisosConsola.Controls.Add(this._DGVMenusConsola);
            this._KNPagePermisosConsola.Flags = 65534;
            this._KNPagePermisosConsola.LastVisibleSet = true;
            this._KNPagePermisosConsola.MinimumSize = new System.Drawing.Size(50, 50);
            this._KNPagePermisosConsola.Name = "_KNPagePermisosConsola";
            this._KNPagePermisosConsola.Size = new System.Drawing.Size(1107, 645);
            this._KNPagePermisosConsola.Text = "Configuración en consola";
            this._KNPagePermisosConsola.ToolTipTitle = "Page ToolTip";
            this._KNPagePermisosConsola.UniqueName = "775417659E7E488553914A575EA5F973";
            // 
            // _DGVMenusConsola
            // 
            this._DGVMenusConsola.AllowUserToAddRows = false;
            this._DGVMenusConsola.AllowUserToDeleteRows = false;
            this._DGVMenusConsola.AllowUserToResizeRows = false;
            this._DGVMenusConsola.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._DGVMenusConsola.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this._DGVMenusConsola.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this._C_Consola_Nombre,
            this._C_Consola_Permiso,
            this._C_Consola_AbrirAvanzado});
            this._DGVMenusConsola.GridStyles.Style = ComponentFactory.Krypton.Toolkit.DataGridViewStyle.Custom1;
            this._DGVMenusConsola.GridStyles.StyleBackground = ((ComponentFactory.Krypton.Toolkit.PaletteBackStyle)(47));
            this._DGVMenusConsola.GridStyles.StyleColumn = ComponentFactory.Krypton.Toolkit.GridStyle.Custom1;
            this._DGVMenusConsola.GridStyles.StyleDataCells = ComponentFactory.Krypton.Toolkit.GridStyle.Custom1;
            this._DGVMenusConsola.GridStyles.StyleRow = ComponentFactory.Krypton.Toolkit.GridStyle.Custom1;
            this._DGVMenusConsola.Location = new System.Drawing.Point(17, 13);
            this._DGVMenusConsola.MultiSelect = false;
            this._DGVMenusConsola.Name = "_DGVMenusConsola";
            this._DGVMenusConsola.ReadOnly = true;
            this._DGVMenusConsola.RowHeadersVisible = false;
            this._DGVMenusConsola.RowHeadersWidth = 70;
            this._DGVMenusConsola.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this._DGVMenusConsola.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this._DGVMenusConsola.Size = new System.Drawing.Size(1076, 374);
            this._DGVMenusConsola.StateCommon.Background.Color1 = System.Drawing.Color.Transparent;
            this._DGVMenusConsola.StateCommon.BackStyle = ((ComponentFactory.Krypton.Toolkit.PaletteBackStyle)(47));
            this._DGVMenusConsola.SuspenderRepintado = false;
            this._DGVMenusConsola.TabIndex = 0;
            this._DGVMenusConsola.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this._DGVMenusConsola_CellContentClick);
            this._DGVMenusConsola.CellContentDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this._DGVMenusConsola_CellContentDoubleClick);
            // 
            // _C_Consola_Nombre
            // 
            this._C_Consola_Nombre.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this._C_Consola_Nombre.HeaderText = "Opciones de configuración en la consola";
            this._C_Consola_Nombre.Name = "_C_Consola_Nombre";
            this._C_Consola_Nombre.ReadOnly = true;
            // 
            // _C_Consola_Permiso
            // 
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.NullValue = false;
            this._C_Consola_Permiso.DefaultCellStyle = dataGridViewCellStyle1;
            this._C_Consola_Permiso.FalseValue = null;
            this._C_Consola_Permiso.HeaderText = "Activo";
            this._C_Consola_Permiso.IndeterminateValue = null;
            this._C_Consola_Permiso.Name = "_C_Consola_Permiso";
            this._C_Consola_Permiso.ReadOnly = true;
            this._C_Consola_Permiso.TrueValue = null;
            this._C_Consola_Permiso.Width = 55;
            // 
            // _C_Consola_AbrirAvanzado
            // 
            this._C_Consola_AbrirAvanzado.HeaderText = "Avanzados";
            this._C_Consola_AbrirAvanzado.Name = "_C_Consola_AbrirAvanzado";
            this._C_Consola_AbrirAvanzado.ReadOnly = true;
            this._C_Consola_AbrirAvanzado.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this._C_Consola_AbrirAvanzado.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this._C_Consola_AbrirAvanzado.Width = 80;
            // 
            // _KPageCompartido
            // 
            this._KPageCompartido.AutoHiddenSlideSize = new System.Drawing.Size(200, 200);
            this._KPageCompartido.Controls.Add(this._GCParametrosComunes);
            this._KPageCompartido.Flags = 65534;
            this._KPageCompartido.LastVisibleSet = true;
            this._KPageCompartido.MinimumSize = new System.Drawing.Size(50, 50);
            this._KPageCompartido.Name = "_KPageCompartido";
            this._KPageCompartido.Size = new System.Drawing.Size(1107, 645);
            this._KPageCompartido.Text = "Configuración común";
            this._KPageCompartido.ToolTipTitle = "Page ToolTip";
            this._KPageCompartido.UniqueName = "21BEC77D7FD84881F09199EAA9DEBA12";
            // 
            // _GCParametrosComunes
            // 
            this._GCParametrosComunes.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._GCParametrosComunes.AutoValidate = System.Windows.Forms.AutoValidate.Disable;
            this._GCParametrosComunes.BackColor = System.Drawing.Color.Transparent;
            campoRotulo4.Etiqueta = "Configuración de codificaciones";
            campoRotulo4.Nombre = null;
            campoRotulo4.SeparacionVertical = 3;
            campoRotulo4.Tag = null;
            campoRotulo4.TextoAyuda = "";
            campoCheck5.Etiqueta = "(Nuevo Campo)";
            campoCheck5.MostrarEtiqueta = false;
            campoCheck5.Nombre = "CodificarPaciente";
            campoCheck5.SeparacionVertical = 3;
            campoCheck5.Tag = null;
            campoCheck5.TextoAyuda = "";
            campoCheck5.TextoCheck = "Pantalla - Seleccionar paciente para codificar";
            campoCheck5.ValorInicial = false;
            campoCheck6.Etiqueta = "(Nuevo Campo)";
            campoCheck6.MostrarEtiqueta = false;
            campoCheck6.Nombre = "CodificarHabitacion";
            campoCheck6.SeparacionVertical = 3;
            campoCheck6.Tag = null;
            campoCheck6.TextoAyuda = "";
            campoCheck6.TextoCheck = "Pantalla - Añadir opción ‘Habitación’ a la selección de paciente para codificar";
            campoCheck6.ValorInicial = false;
            this._GCParametrosComunes.Configuracion.Add(campoRotulo4);
            this._GCParametrosComunes.Configuracion.Add(campoCheck5);
            this._GCParametrosComunes.Configuracion.Add(campoCheck6);
            this._GCParametrosComunes.ImagenCabecera = null;
            this._GCParametrosComunes.Location = new System.Drawing.Point(17, 13);
            this._GCParametrosComunes.MostrarCabecera = true;
            this._GCParametrosComunes.MostrarColumnaChecks = false;
            this._GCParametrosComunes.Name = "_GCParametrosComunes";
            this._GCParametrosComunes.OrigenDatos = null;
            this._GCParametrosComunes.SeparacionCabecera = 13;
            this._GCParametrosComunes.SeparacionVertical = 3;
            this._GCParametrosComunes.Size = new System.Drawing.Size(1077, 241);
            this._GCParametrosComunes.SoloLectura = false;
            this._GCParametrosComunes.TabIndex = 0;
            this._GCParametrosComunes.TextoCabecera = "Configuración común para consolas y terminales con pantalla";
            // 
            // _KPageAgenda
            // 
            this._KPageAgenda.AutoHiddenSlideSize = new System.Drawing.Size(200, 200);
            this._KPageAgenda.Controls.Add(this.kryptonPanel3);
            this._KPageAgenda.Flags = 65534;
            this._KPageAgenda.LastVisibleSet = true;
            this._KPageAgenda.MinimumSize = new System.Drawing.Size(50, 50);
            this._KPageAgenda.Name = "_KPageAgenda";
            this._KPageAgenda.Size = new System.Drawing.Size(1107, 645);
            this._KPageAgenda.Text = "Agenda telefónica";
            this._KPageAgenda.ToolTipTitle = "Page ToolTip";
            this._KPageAgenda.UniqueName = "14498D2665F8404419B80F4A535DA321";
            // 
            // kryptonPanel3
            // 
            this.kryptonPanel3.Controls.Add(this._PanelAgenda);
            this.kryptonPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kryptonPanel3.Location = new System.Drawing.Point(0, 0);
            this.kryptonPanel3.Name = "kryptonPanel3";
            this.kryptonPanel3.Padding = new System.Windows.Forms.Padding(10);
            this.kryptonPanel3.Size = new System.Drawing.Size(1107, 645);
            this.kryptonPanel3.StateCommon.Color1 = System.Drawing.Color.White;
            this.kryptonPanel3.TabIndex = 5;
            // 
            // _PanelAgenda
            // 
            this._PanelAgenda.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._PanelAgenda.BackColor = System.Drawing.Color.Transparent;
            this._PanelAgenda.BotonBajarEnabled = false;
            this._PanelAgenda.BotonBajarTexto = "";
            this._PanelAgenda.BotonBajarTooltip = "Baja una posición al elemento \r\nseleccionado.";
            this._PanelAgenda.BotonBajarVisible = false;
            this._PanelAgenda.BotonEditarEnabled = false;
            this._PanelAgenda.BotonEditarTexto = "Editar";
            this._PanelAgenda.BotonEditarTooltip = "Edita el elemento\r\nseleccionado.";
            this._PanelAgenda.BotonEditarVisible = true;
            this._PanelAgenda.BotonEliminarEnabled = false;
            this._PanelAgenda.BotonEliminarTexto = "Eliminar";
            this._PanelAgenda.BotonEliminarTooltip = "Eliminar el elemento\r\nseleccionado.";
            this._PanelAgenda.BotonEliminarVisible = false;
            this._PanelAgenda.BotonExtra1Enabled = true;
            this._PanelAgenda.BotonExtra1Imagen = ((System.Drawing.Image)(resources.GetObject("_PanelAgenda.BotonExtra1Imagen")));
            this._PanelAgenda.BotonExtra1Texto = "(Extra1)";
            this._PanelAgenda.BotonExtra1Tooltip = "";
            this._PanelAgenda.BotonExtra1Visible = false;
            this._PanelAgenda.BotonExtra2Enabled = true;
            this._PanelAgenda.BotonExtra2Imagen = ((System.Drawing.Image)(resources.GetObject("_PanelAgenda.BotonExtra2Imagen")));
            this._PanelAgenda.BotonExtra2Texto = "(Extra2)";
            this._PanelAgenda.BotonExtra2Tooltip = "";
            this._PanelAgenda.BotonExtra2Visible = false;
            this._PanelAgenda.BotonNuevoEnabled = true;
            this._PanelAgenda.BotonNuevoTexto = "Nuevo";
            this._PanelAgenda.BotonNuevoTooltip = "Crea un elemento nuevo.";
            this._PanelAgenda.BotonNuevoVisible = false;
            this._PanelAgenda.BotonSubirEnabled = false;
            this._PanelAgenda.BotonSubirTexto = "";
            this._PanelAgenda.BotonSubirTooltip = "Sube una posición al elemento seleccionado";
            this._PanelAgenda.BotonSubirVisible = false;
            this._PanelAgenda.Controls.Add(this._DGVAgenda);
            this._PanelAgenda.Descripcion = "";
            this._PanelAgenda.Imagen = null;
            this._PanelAgenda.Location = new System.Drawing.Point(10, 10);
            this._PanelAgenda.Name = "_PanelAgenda";
            this._PanelAgenda.Padding = new System.Windows.Forms.Padding(0, 32, 0, 0);
            this._PanelAgenda.Size = new System.Drawing.Size(1087, 625);
            this._PanelAgenda.SoloLectura = false;
            this._PanelAgenda.TabIndex = 4;
            this._PanelAgenda.Titulo = "Gestión de la agenda telefónica";
            this._PanelAgenda.BotonEditarPulsado += new PGNucleo.PGControlPanelGestion.Delegate_BotonPulsado(this._PanelAgenda_BotonEditarPulsado);
            // 
            // _DGVAgenda
            // 
            this._DGVAgenda.AllowUserToAddRows = false;
            this._DGVAgenda.AllowUserToDeleteRows = false;
            this._DGVAgenda.AllowUserToResizeRows = false;
            this._DGVAgenda.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this._DGVAgenda.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.kryptonDataGridViewTextBoxColumn9,
            this.kryptonDataGridViewTextBoxColumn10,
            this.kryptonDataGridViewCheckBoxColumn13,
            this.kryptonDataGridViewCheckBoxColumn14});
            this._DGVAgenda.Dock = System.Windows.Forms.DockStyle.Fill;
            this._DGVAgenda.GridStyles.Style = ComponentFactory.Krypton.Toolkit.DataGridViewStyle.Custom1;
            this._DGVAgenda.GridStyles.StyleBackground = ((ComponentFactory.Krypton.Toolkit.PaletteBackStyle)(47));
            this._DGVAgenda.GridStyles.StyleColumn = ComponentFactory.Krypton.Toolkit.GridStyle.Custom1;
            this._DGVAgenda.GridStyles.StyleDataCells = ComponentFactory.Krypton.Toolkit.GridStyle.Custom1;
            this._DGVAgenda.GridStyles.StyleRow = ComponentFactory.Krypton.Toolkit.GridStyle.Custom1;
            this._DGVAgenda.Location = new System.Drawing.Point(0, 32);
            this._DGVAgenda.MultiSelect = false;
            this._DGVAgenda.Name = "_DGVAgenda";
            this._DGVAgenda.ReadOnly = true;
            this._DGVAgenda.RowHeadersVisible = false;
            this._DGVAgenda.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this._DGVAgenda.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this._DGVAgenda.Size = new System.Drawing.Size(1087, 593);
            this._DGVAgenda.SuspenderRepintado = false;
            this._DGVAgenda.TabIndex = 1;
            // 
            // kryptonDataGridViewTextBoxColumn9
            // 
            this.kryptonDataGridViewTextBoxColumn9.HeaderText = "Teléfono";
            this.kryptonDataGridViewTextBoxColumn9.Name = "kryptonDataGridViewTextBoxColumn9";
            this.kryptonDataGridViewTextBoxColumn9.ReadOnly = true;
            this.kryptonDataGridViewTextBoxColumn9.Width = 150;
            // 
            // kryptonDataGridViewTextBoxColumn10
            // 
            this.kryptonDataGridViewTextBoxColumn10.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.kryptonDataGridViewTextBoxColumn10.HeaderText = "Nombre";
            this.kryptonDataGridViewTextBoxColumn10.Name = "kryptonDataGridViewTextBoxColumn10";
            this.kryptonDataGridViewTextBoxColumn10.ReadOnly = true;
            // 
            // kryptonDataGridViewCheckBoxColumn13
            // 
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.NullValue = false;
            this.kryptonDataGridViewCheckBoxColumn13.DefaultCellStyle = dataGridViewCellStyle2;
            this.kryptonDataGridViewCheckBoxColumn13.FalseValue = null;
            this.kryptonDataGridViewCheckBoxColumn13.HeaderText = "Visible";
            this.kryptonDataGridViewCheckBoxColumn13.IndeterminateValue = null;
            this.kryptonDataGridViewCheckBoxColumn13.Name = "kryptonDataGridViewCheckBoxColumn13";
            this.kryptonDataGridViewCheckBoxColumn13.ReadOnly = true;
            this.kryptonDataGridViewCheckBoxColumn13.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.kryptonDataGridViewCheckBoxColumn13.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.kryptonDataGridViewCheckBoxColumn13.TrueValue = null;
            // 
            // kryptonDataGridViewCheckBoxColumn14
            // 
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle3.NullValue = false;
            this.kryptonDataGridViewCheckBoxColumn14.DefaultCellStyle = dataGridViewCellStyle3;
            this.kryptonDataGridViewCheckBoxColumn14.FalseValue = null;
            this.kryptonDataGridViewCheckBoxColumn14.HeaderText = "Favorito";
            this.kryptonDataGridViewCheckBoxColumn14.IndeterminateValue = null;
            this.kryptonDataGridViewCheckBoxColumn14.Name = "kryptonDataGridViewCheckBoxColumn14";
            this.kryptonDataGridViewCheckBoxColumn14.ReadOnly = true;
            this.kryptonDataGridViewCheckBoxColumn14.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.kryptonDataGridViewCheckBoxColumn14.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.kryptonDataGridViewCheckBoxColumn14.TrueValue = null;
            // 
            // FTipoTrabajador
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1288, 682);
            this.Controls.Add(this._KNavigator);
            this.Name = "FTipoTrabajador";
            this.Text = "FConfigTipoTrabajador";
            ((System.ComponentModel.ISupportInitialize)(this._KNavigator)).EndInit();
            this._KNavigator.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._KPagePermisosTerminal)).EndInit();
            this._KPagePermisosTerminal.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanel1)).EndInit();
            this.kryptonPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._GCInfo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup4.Panel)).EndInit();
            this.kryptonHeaderGroup4.Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup4)).EndInit();
            this.kryptonHeaderGroup4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._DGVMenuPermisosTerminal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._KNPagePermisosConsola)).EndInit();
            this._KNPagePermisosConsola.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._DGVMenusConsola)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._KPageCompartido)).EndInit();
            this._KPageCompartido.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._GCParametrosComunes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._KPageAgenda)).EndInit();
            this._KPageAgenda.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanel3)).EndInit();
            this.kryptonPanel3.ResumeLayout(false);
            this._PanelAgenda.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._DGVAgenda)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private ComponentFactory.Krypton.Navigator.KryptonNavigator _KNavigator;
        private ComponentFactory.Krypton.Navigator.KryptonPage _KPagePermisosTerminal;
        private ComponentFactory.Krypton.Navigator.KryptonPage _KPageAgenda;
        private ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup kryptonHeaderGroup4;
        private ComponentFactory.Krypton.Toolkit.KryptonDataGridView _DGVMenuPermisosTerminal;
        private ComponentFactory.Krypton.Toolkit.KryptonDataGridViewTextBoxColumn kryptonDataGridViewTextBoxColumn12;
        private System.Windows.Forms.DataGridViewComboBoxColumn dataGridViewComboBoxColumn3;
        private PAComun.Controles.ControlPermisos.ControlListaPermisos _ControlPermisosEnTerminal;
        private PGNucleo.GestorClase _GCInfo;
        private PGNucleo.PGControlPanelGestion _PanelAgenda;
        private PGNucleo.Controles.PGDataGridEnPanel _DGVAgenda;
        private ComponentFactory.Krypton.Toolkit.KryptonDataGridViewTextBoxColumn kryptonDataGridViewTextBoxColumn9;
        private ComponentFactory.Krypton.Toolkit.KryptonDataGridViewTextBoxColumn kryptonDataGridViewTextBoxColumn10;
        private ComponentFactory.Krypton.Toolkit.KryptonDataGridViewCheckBoxColumn kryptonDataGridViewCheckBoxColumn13;
        private ComponentFactory.Krypton.Toolkit.KryptonDataGridViewCheckBoxColumn kryptonDataGridViewCheckBoxColumn14;
        private ComponentFactory.Krypton.Toolkit.KryptonPanel kryptonPanel1;
        private ComponentFactory.Krypton.Toolkit.KryptonPanel kryptonPanel3;
        private ComponentFactory.Krypton.Navigator.KryptonPage _KNPagePermisosConsola;
        private PGNucleo.Controles.PGDataGridEnPanel _DGVMenusConsola;
        private ComponentFactory.Krypton.Toolkit.KryptonDataGridViewTextBoxColumn _C_Consola_Nombre;
        private ComponentFactory.Krypton.Toolkit.KryptonDataGridViewCheckBoxColumn _C_Consola_Permiso;
        private ComponentFactory.Krypton.Toolkit.KryptonDataGridViewButtonColumn _C_Consola_AbrirAvanzado;
        private ComponentFactory.Krypton.Navigator.KryptonPage _KPageCompartido;
        private PGNucleo.GestorClase _GCParametrosComunes;
    }
}
