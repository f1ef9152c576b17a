namespace Modulo_GestionTrabajadores
{
    partial class FGrupoTrabajadores
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Código generado por el Diseñador de Windows Forms

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FGrupoTrabajadores));
            PGNucleo.GestorClase.CampoNumero campoNumero1 = new PGNucleo.GestorClase.CampoNumero();
            PGNucleo.GestorClase.CampoTexto campoTexto1 = new PGNucleo.GestorClase.CampoTexto();
            PGNucleo.GestorClase.CampoTexto campoTexto2 = new PGNucleo.GestorClase.CampoTexto();
            PGNucleo.GestorClase.CampoNumero campoNumero2 = new PGNucleo.GestorClase.CampoNumero();
            PGNucleo.GestorClase.OrigenDatos_Objeto origenDatos_Objeto1 = new PGNucleo.GestorClase.OrigenDatos_Objeto();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            PGNucleo.PGVentana.PGCategoriaVentana pgCategoriaVentana1 = new PGNucleo.PGVentana.PGCategoriaVentana();
            PGNucleo.PGVentana.PGCategoriaVentana pgCategoriaVentana2 = new PGNucleo.PGVentana.PGCategoriaVentana();
            PGNucleo.PGVentana.PGCategoriaVentana pgCategoriaVentana3 = new PGNucleo.PGVentana.PGCategoriaVentana();
            PGNucleo.PGVentana.PGCategoriaVentana pgCategoriaVentana4 = new PGNucleo.PGVentana.PGCategoriaVentana();
            PGNucleo.PGVentana.PGCategoriaVentana pgCategoriaVentana5 = new PGNucleo.PGVentana.PGCategoriaVentana();
            PGNucleo.PGVentana.PGCategoriaVentana pgCategoriaVentana6 = new PGNucleo.PGVentana.PGCategoriaVentana();
            PGNucleo.PGVentana.PGCategoriaVentana pgCategoriaVentana7 = new PGNucleo.PGVentana.PGCategoriaVentana();
            this._GCGrupoTrab = new PGNucleo.GestorClase();
            this._DGVPermisosAplicacion = new ComponentFactory.Krypton.Toolkit.KryptonDataGridView();
            this.Boton = new System.Windows.Forms.DataGridViewImageColumn();
            this.im = new System.Windows.Forms.DataGridViewImageColumn();
            this.Nombre = new ComponentFactory.Krypton.Toolkit.KryptonDataGridViewTextBoxColumn();
            this.dataGridViewImageColumn1 = new System.Windows.Forms.DataGridViewImageColumn();
            this.dataGridViewImageColumn2 = new System.Windows.Forms.DataGridViewImageColumn();
            this.kryptonDataGridViewTextBoxColumn1 = new ComponentFactory.Krypton.Toolkit.KryptonDataGridViewTextBoxColumn();
            this.kryptonDataGridViewCheckBoxColumn1 = new ComponentFactory.Krypton.Toolkit.KryptonDataGridViewCheckBoxColumn();
            this.kryptonHeader2 = new ComponentFactory.Krypton.Toolkit.KryptonHeader();
            this.dataGridViewImageColumn3 = new System.Windows.Forms.DataGridViewImageColumn();
            this.dataGridViewImageColumn4 = new System.Windows.Forms.DataGridViewImageColumn();
            this.kryptonDataGridViewTextBoxColumn2 = new ComponentFactory.Krypton.Toolkit.KryptonDataGridViewTextBoxColumn();
            this.kryptonDataGridViewCheckBoxColumn2 = new ComponentFactory.Krypton.Toolkit.KryptonDataGridViewCheckBoxColumn();
            this.kryptonDataGridViewCheckBoxColumn3 = new ComponentFactory.Krypton.Toolkit.KryptonDataGridViewCheckBoxColumn();
            this.kryptonDataGridViewCheckBoxColumn4 = new ComponentFactory.Krypton.Toolkit.KryptonDataGridViewCheckBoxColumn();
            this.kryptonHeader3 = new ComponentFactory.Krypton.Toolkit.KryptonHeader();
            this._DGVPermisosInforme = new ComponentFactory.Krypton.Toolkit.KryptonDataGridView();
            this.dataGridViewImageColumn5 = new System.Windows.Forms.DataGridViewImageColumn();
            this.dataGridViewImageColumn6 = new System.Windows.Forms.DataGridViewImageColumn();
            this.kryptonDataGridViewTextBoxColumn3 = new ComponentFactory.Krypton.Toolkit.KryptonDataGridViewTextBoxColumn();
            this._HGPermisosAplicacion = new ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup();
            this.buttonSpecHeaderGroup1 = new ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup();
            this._HGPermisosInforme = new ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup();
            this.buttonSpecHeaderGroup2 = new ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup();
            this._PanelTrabajadores = new PGNucleo.PGControlPanelGestion();
            this._DGVTrabajadores = new PGNucleo.Controles.PGDataGridEnPanel();
            this.Col_Imagen = new System.Windows.Forms.DataGridViewImageColumn();
            this.Col_Nombre = new ComponentFactory.Krypton.Toolkit.KryptonDataGridViewTextBoxColumn();
            this.Col_Apellidos = new ComponentFactory.Krypton.Toolkit.KryptonDataGridViewTextBoxColumn();
            this.Col_Usuario = new ComponentFactory.Krypton.Toolkit.KryptonDataGridViewTextBoxColumn();
            this._PGControlPanelGestion = new PGNucleo.PGControlPanelGestion();
            this._DGVPuestos = new PGNucleo.Controles.PGDataGridEnPanel();
            this.NombrePuesto = new ComponentFactory.Krypton.Toolkit.KryptonDataGridViewTextBoxColumn();
            this.DescripcionPuesto = new ComponentFactory.Krypton.Toolkit.KryptonDataGridViewTextBoxColumn();
            this._HGPermisosPantallaTactil = new ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup();
            this._ListaPermisos = new PAComun.Controles.ControlPermisos.ControlListaPermisos();
            this._DGCentrosPermitidos = new ComponentFactory.Krypton.Toolkit.KryptonDataGridView();
            this._ColumnaPermitir = new ComponentFactory.Krypton.Toolkit.KryptonDataGridViewCheckBoxColumn();
            this._ColumnaCampo = new ComponentFactory.Krypton.Toolkit.KryptonDataGridViewTextBoxColumn();
            this.kryptonHeaderGroup1 = new ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup();
            this._HGPermisosEspeciales = new ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup();
            this.buttonSpecHeaderGroup3 = new ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup();
            this._DGVPermisosEspeciales = new ComponentFactory.Krypton.Toolkit.KryptonDataGridView();
            this.dgvPermisosEspecialesViewImageCol1 = new System.Windows.Forms.DataGridViewImageColumn();
            this.dgvPermisosEspecialesViewImageCol2 = new System.Windows.Forms.DataGridViewImageColumn();
            this.dgvPermisosEspecialesTextBoxCol3 = new ComponentFactory.Krypton.Toolkit.KryptonDataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.PanelCategoria1)).BeginInit();
            this.PanelCategoria1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PanelCategoria2)).BeginInit();
            this.PanelCategoria2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PanelCategoria3)).BeginInit();
            this.PanelCategoria3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PanelCategoria4)).BeginInit();
            this.PanelCategoria4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PanelCategoria5)).BeginInit();
            this.PanelCategoria5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PanelCategoria6)).BeginInit();
            this.PanelCategoria6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PanelCategoria7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PanelCategoria8)).BeginInit();
            this.PanelCategoria8.SuspendLayout();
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
            ((System.ComponentModel.ISupportInitialize)(this._GCGrupoTrab)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._DGVPermisosAplicacion)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._DGVPermisosInforme)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._HGPermisosAplicacion)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._HGPermisosAplicacion.Panel)).BeginInit();
            this._HGPermisosAplicacion.Panel.SuspendLayout();
            this._HGPermisosAplicacion.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._HGPermisosInforme)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._HGPermisosInforme.Panel)).BeginInit();
            this._HGPermisosInforme.Panel.SuspendLayout();
            this._HGPermisosInforme.SuspendLayout();
            this._PanelTrabajadores.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._DGVTrabajadores)).BeginInit();
            this._PGControlPanelGestion.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._DGVPuestos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._HGPermisosPantallaTactil)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._HGPermisosPantallaTactil.Panel)).BeginInit();
            this._HGPermisosPantallaTactil.Panel.SuspendLayout();
            this._HGPermisosPantallaTactil.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._DGCentrosPermitidos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup1.Panel)).BeginInit();
            this.kryptonHeaderGroup1.Panel.SuspendLayout();
            this.kryptonHeaderGroup1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._HGPermisosEspeciales)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._HGPermisosEspeciales.Panel)).BeginInit();
            this._HGPermisosEspeciales.Panel.SuspendLayout();
            this._HGPermisosEspeciales.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._DGVPermisosEspeciales)).BeginInit();
            this.SuspendLayout();
            // 
            // PanelCategoria1
            // 
            this.PanelCategoria1.Controls.Add(this._GCGrupoTrab);
            // 
            // PanelCategoria2
            // 
            this.PanelCategoria2.Controls.Add(this._PanelTrabajadores);
            // 
            // PanelCategoria3
            // 
            this.PanelCategoria3.Controls.Add(this._HGPermisosAplicacion);
            // 
            // PanelCategoria4
            // 
            this.PanelCategoria4.Controls.Add(this._HGPermisosInforme);
            // 
            // PanelCategoria5
            // 
            this.PanelCategoria5.Controls.Add(this._PGControlPanelGestion);
            // 
            // PanelCategoria6
            // 
            this.PanelCategoria6.Controls.Add(this.kryptonHeaderGroup1);
            // 
            // PanelCategoria8
            // 
            this.PanelCategoria8.Controls.Add(this._HGPermisosEspeciales);
            // 
            // _GCGrupoTrab
            // 
            resources.ApplyResources(this._GCGrupoTrab, "_GCGrupoTrab");
            this._GCGrupoTrab.AutoValidate = System.Windows.Forms.AutoValidate.Disable;
            this._GCGrupoTrab.BackColor = System.Drawing.Color.Transparent;
            campoNumero1.EnOrigenDatos = true;
            resources.ApplyResources(campoNumero1, "campoNumero1");
            campoNumero1.Maximo = null;
            campoNumero1.Minimo = null;
            campoNumero1.Nombre = "ID";
            campoNumero1.SeparacionVertical = 3;
            campoNumero1.SeparadorMAC = ':';
            campoNumero1.Tag = null;
            campoNumero1.ValorFueraRango = null;
            campoNumero1.ValorInicial = null;
            campoNumero1.Visible = false;
            campoTexto1.EnOrigenDatos = true;
            resources.ApplyResources(campoTexto1, "campoTexto1");
            campoTexto1.Nombre = "Nombre";
            campoTexto1.Obligatorio = true;
            campoTexto1.SeparacionVertical = 3;
            campoTexto1.SeparadorMAC = ':';
            campoTexto1.Tag = null;
            campoTexto1.Tamano = 50;
            campoTexto1.ValorInicial = null;
            campoTexto2.Altura = 150;
            campoTexto2.EnOrigenDatos = true;
            resources.ApplyResources(campoTexto2, "campoTexto2");
            campoTexto2.MultiLinea = true;
            campoTexto2.Nombre = "Descripcion";
            campoTexto2.SeparacionVertical = 3;
            campoTexto2.SeparadorMAC = ':';
            campoTexto2.Tag = null;
            campoTexto2.ValorInicial = null;
            campoNumero2.EnOrigenDatos = true;
            resources.ApplyResources(campoNumero2, "campoNumero2");
            campoNumero2.Maximo = null;
            campoNumero2.Minimo = null;
            campoNumero2.Nombre = "IDPerfil";
            campoNumero2.SeparacionVertical = 3;
            campoNumero2.SeparadorMAC = ':';
            campoNumero2.Tag = null;
            campoNumero2.ValorFueraRango = null;
            campoNumero2.ValorInicial = null;
            campoNumero2.Visible = false;
            this._GCGrupoTrab.Configuracion.Add(campoNumero1);
            this._GCGrupoTrab.Configuracion.Add(campoTexto1);
            this._GCGrupoTrab.Configuracion.Add(campoTexto2);
            this._GCGrupoTrab.Configuracion.Add(campoNumero2);
            this._GCGrupoTrab.ImagenCabecera = null;
            this._GCGrupoTrab.MostrarCabecera = true;
            this._GCGrupoTrab.MostrarColumnaChecks = false;
            this._GCGrupoTrab.Name = "_GCGrupoTrab";
            origenDatos_Objeto1.ClaseOrigenString = "BD.TRA_GrupoTrabajador,BD";
            origenDatos_Objeto1.Objeto = null;
            this._GCGrupoTrab.OrigenDatos = origenDatos_Objeto1;
            this._GCGrupoTrab.SeparacionCabecera = 13;
            this._GCGrupoTrab.SeparacionVertical = 3;
            this._GCGrupoTrab.SoloLectura = false;
            // 
            // _DGVPermisosAplicacion
            // 
            this._DGVPermisosAplicacion.AllowUserToAddRows = false;
            this._DGVPermisosAplicacion.AllowUserToDeleteRows = false;
            this._DGVPermisosAplicacion.AllowUserToResizeRows = false;
            this._DGVPermisosAplicacion.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Boton,
            this.im,
            this.Nombre});
            resources.ApplyResources(this._DGVPermisosAplicacion, "_DGVPermisosAplicacion");
            this._DGVPermisosAplicacion.GridStyles.Style = ComponentFactory.Krypton.Toolkit.DataGridViewStyle.Custom1;
            this._DGVPermisosAplicacion.GridStyles.StyleBackground = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.GridBackgroundCustom1;
            this._DGVPermisosAplicacion.GridStyles.StyleColumn = ComponentFactory.Krypton.Toolkit.GridStyle.Custom1;
            this._DGVPermisosAplicacion.GridStyles.StyleDataCells = ComponentFactory.Krypton.Toolkit.GridStyle.Custom1;
            this._DGVPermisosAplicacion.GridStyles.StyleRow = ComponentFactory.Krypton.Toolkit.GridStyle.Custom1;
            this._DGVPermisosAplicacion.MultiSelect = false;
            this._DGVPermisosAplicacion.Name = "_DGVPermisosAplicacion";
            this._DGVPermisosAplicacion.RowHeadersVisible = false;
            this._DGVPermisosAplicacion.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this._DGVPermisosAplicacion.ShowCellErrors = false;
            this._DGVPermisosAplicacion.ShowCellToolTips = false;
            this._DGVPermisosAplicacion.ShowEditingIcon = false;
            this._DGVPermisosAplicacion.ShowRowErrors = false;
            this._DGVPermisosAplicacion.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this._DGVPermisosAplicacion_CellMouseClick);
            this._DGVPermisosAplicacion.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this._DGVPermisosAplicacion_CellMouseDoubleClick);
            // 
            // Boton
            // 
            resources.ApplyResources(this.Boton, "Boton");
            this.Boton.Name = "Boton";
            // 
            // im
            // 
            resources.ApplyResources(this.im, "im");
            this.im.Name = "im";
            // 
            // Nombre
            // 
            this.Nombre.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            resources.ApplyResources(this.Nombre, "Nombre");
            this.Nombre.Name = "Nombre";
            this.Nombre.ReadOnly = true;
            this.Nombre.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Nombre.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dataGridViewImageColumn1
            // 
            resources.ApplyResources(this.dataGridViewImageColumn1, "dataGridViewImageColumn1");
            this.dataGridViewImageColumn1.Name = "dataGridViewImageColumn1";
            this.dataGridViewImageColumn1.ReadOnly = true;
            // 
            // dataGridViewImageColumn2
            // 
            resources.ApplyResources(this.dataGridViewImageColumn2, "dataGridViewImageColumn2");
            this.dataGridViewImageColumn2.Name = "dataGridViewImageColumn2";
            this.dataGridViewImageColumn2.ReadOnly = true;
            // 
            // kryptonDataGridViewTextBoxColumn1
            // 
            this.kryptonDataGridViewTextBoxColumn1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            resources.ApplyResources(this.kryptonDataGridViewTextBoxColumn1, "kryptonDataGridViewTextBoxColumn1");
            this.kryptonDataGridViewTextBoxColumn1.Name = "kryptonDataGridViewTextBoxColumn1";
            this.kryptonDataGridViewTextBoxColumn1.ReadOnly = true;
            this.kryptonDataGridViewTextBoxColumn1.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.kryptonDataGridViewTextBoxColumn1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // kryptonDataGridViewCheckBoxColumn1
            // 
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.NullValue = System.Windows.Forms.CheckState.Indeterminate;
            this.kryptonDataGridViewCheckBoxColumn1.DefaultCellStyle = dataGridViewCellStyle1;
            this.kryptonDataGridViewCheckBoxColumn1.FalseValue = null;
            resources.ApplyResources(this.kryptonDataGridViewCheckBoxColumn1, "kryptonDataGridViewCheckBoxColumn1");
            this.kryptonDataGridViewCheckBoxColumn1.IndeterminateValue = null;
            this.kryptonDataGridViewCheckBoxColumn1.Name = "kryptonDataGridViewCheckBoxColumn1";
            this.kryptonDataGridViewCheckBoxColumn1.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.kryptonDataGridViewCheckBoxColumn1.ThreeState = true;
            this.kryptonDataGridViewCheckBoxColumn1.TrueValue = null;
            // 
            // kryptonHeader2
            // 
            resources.ApplyResources(this.kryptonHeader2, "kryptonHeader2");
            this.kryptonHeader2.HeaderStyle = ComponentFactory.Krypton.Toolkit.HeaderStyle.Custom2;
            this.kryptonHeader2.Name = "kryptonHeader2";
            this.kryptonHeader2.Values.Description = resources.GetString("kryptonHeader2.Values.Description");
            this.kryptonHeader2.Values.Heading = resources.GetString("kryptonHeader2.Values.Heading");
            this.kryptonHeader2.Values.Image = ((System.Drawing.Image)(resources.GetObject("kryptonHeader2.Values.Image")));
            // 
            // dataGridViewImageColumn3
            // 
            resources.ApplyResources(this.dataGridViewImageColumn3, "dataGridViewImageColumn3");
            this.dataGridViewImageColumn3.Name = "dataGridViewImageColumn3";
            this.dataGridViewImageColumn3.ReadOnly = true;
            // 
            // dataGridViewImageColumn4
            // 
            resources.ApplyResources(this.dataGridViewImageColumn4, "dataGridViewImageColumn4");
            this.dataGridViewImageColumn4.Name = "dataGridViewImageColumn4";
            this.dataGridViewImageColumn4.ReadOnly = true;
            // 
            // kryptonDataGridViewTextBoxColumn2
            // 
            this.kryptonDataGridViewTextBoxColumn2.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            resources.ApplyResources(this.kryptonDataGridViewTextBoxColumn2, "kryptonDataGridViewTextBoxColumn2");
            this.kryptonDataGridViewTextBoxColumn2.Name = "kryptonDataGridViewTextBoxColumn2";
            this.kryptonDataGridViewTextBoxColumn2.ReadOnly = true;
            this.kryptonDataGridViewTextBoxColumn2.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.kryptonDataGridViewTextBoxColumn2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // kryptonDataGridViewCheckBoxColumn2
            // 
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.NullValue = System.Windows.Forms.CheckState.Indeterminate;
            this.kryptonDataGridViewCheckBoxColumn2.DefaultCellStyle = dataGridViewCellStyle2;
            this.kryptonDataGridViewCheckBoxColumn2.FalseValue = null;
            resources.ApplyResources(this.kryptonDataGridViewCheckBoxColumn2, "kryptonDataGridViewCheckBoxColumn2");
            this.kryptonDataGridViewCheckBoxColumn2.IndeterminateValue = null;
            this.kryptonDataGridViewCheckBoxColumn2.Name = "kryptonDataGridViewCheckBoxColumn2";
            this.kryptonDataGridViewCheckBoxColumn2.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.kryptonDataGridViewCheckBoxColumn2.ThreeState = true;
            this.kryptonDataGridViewCheckBoxColumn2.TrueValue = null;
            // 
            // kryptonDataGridViewCheckBoxColumn3
            // 
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle3.NullValue = System.Windows.Forms.CheckState.Indeterminate;
            this.kryptonDataGridViewCheckBoxColumn3.DefaultCellStyle = dataGridViewCellStyle3;
            this.kryptonDataGridViewCheckBoxColumn3.FalseValue = null;
            resources.ApplyResources(this.kryptonDataGridViewCheckBoxColumn3, "kryptonDataGridViewCheckBoxColumn3");
            this.kryptonDataGridViewCheckBoxColumn3.IndeterminateValue = null;
            this.kryptonDataGridViewCheckBoxColumn3.Name = "kryptonDataGridViewCheckBoxColumn3";
            this.kryptonDataGridViewCheckBoxColumn3.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.kryptonDataGridViewCheckBoxColumn3.ThreeState = true;
            this.kryptonDataGridViewCheckBoxColumn3.TrueValue = null;
            // 
            // kryptonDataGridViewCheckBoxColumn4
            // 
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle4.NullValue = System.Windows.Forms.CheckState.Indeterminate;
            this.kryptonDataGridViewCheckBoxColumn4.DefaultCellStyle = dataGridViewCellStyle4;
            this.kryptonDataGridViewCheckBoxColumn4.FalseValue = null;
            resources.ApplyResources(this.kryptonDataGridViewCheckBoxColumn4, "kryptonDataGridViewCheckBoxColumn4");
            this.kryptonDataGridViewCheckBoxColumn4.IndeterminateValue = null;
            this.kryptonDataGridViewCheckBoxColumn4.Name = "kryptonDataGridViewCheckBoxColumn4";
            this.kryptonDataGridViewCheckBoxColumn4.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.kryptonDataGridViewCheckBoxColumn4.ThreeState = true;
            this.kryptonDataGridViewCheckBoxColumn4.TrueValue = null;
            // 
            // kryptonHeader3
            // 
            resources.ApplyResources(this.kryptonHeader3, "kryptonHeader3");
            this.kryptonHeader3.HeaderStyle = ComponentFactory.Krypton.Toolkit.HeaderStyle.Custom2;
            this.kryptonHeader3.Name = "kryptonHeader3";
            this.kryptonHeader3.Values.Description = resources.GetString("kryptonHeader3.Values.Description");
            this.kryptonHeader3.Values.Heading = resources.GetString("kryptonHeader3.Values.Heading");
            this.kryptonHeader3.Values.Image = ((System.Drawing.Image)(resources.GetObject("kryptonHeader3.Values.Image")));
            // 
            // _DGVPermisosInforme
            // 
            this._DGVPermisosInforme.AllowUserToAddRows = false;
            this._DGVPermisosInforme.AllowUserToDeleteRows = false;
            this._DGVPermisosInforme.AllowUserToResizeRows = false;
            this._DGVPermisosInforme.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewImageColumn5,
            this.dataGridViewImageColumn6,
            this.kryptonDataGridViewTextBoxColumn3});
            resources.ApplyResources(this._DGVPermisosInforme, "_DGVPermisosInforme");
            this._DGVPermisosInforme.GridStyles.Style = ComponentFactory.Krypton.Toolkit.DataGridViewStyle.Custom1;
            this._DGVPermisosInforme.GridStyles.StyleBackground = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.GridBackgroundCustom1;
            this._DGVPermisosInforme.GridStyles.StyleColumn = ComponentFactory.Krypton.Toolkit.GridStyle.Custom1;
            this._DGVPermisosInforme.GridStyles.StyleDataCells = ComponentFactory.Krypton.Toolkit.GridStyle.Custom1;
            this._DGVPermisosInforme.GridStyles.StyleRow = ComponentFactory.Krypton.Toolkit.GridStyle.Custom1;
            this._DGVPermisosInforme.MultiSelect = false;
            this._DGVPermisosInforme.Name = "_DGVPermisosInforme";
            this._DGVPermisosInforme.RowHeadersVisible = false;
            this._DGVPermisosInforme.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this._DGVPermisosInforme.ShowCellErrors = false;
            this._DGVPermisosInforme.ShowCellToolTips = false;
            this._DGVPermisosInforme.ShowEditingIcon = false;
            this._DGVPermisosInforme.ShowRowErrors = false;
            this._DGVPermisosInforme.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this._DGVPermisosInforme_CellMouseClick);
            this._DGVPermisosInforme.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this._DGVPermisosInforme_CellMouseDoubleClick);
            // 
            // dataGridViewImageColumn5
            // 
            resources.ApplyResources(this.dataGridViewImageColumn5, "dataGridViewImageColumn5");
            this.dataGridViewImageColumn5.Name = "dataGridViewImageColumn5";
            // 
            // dataGridViewImageColumn6
            // 
            resources.ApplyResources(this.dataGridViewImageColumn6, "dataGridViewImageColumn6");
            this.dataGridViewImageColumn6.Name = "dataGridViewImageColumn6";
            // 
            // kryptonDataGridViewTextBoxColumn3
            // 
            this.kryptonDataGridViewTextBoxColumn3.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            resources.ApplyResources(this.kryptonDataGridViewTextBoxColumn3, "kryptonDataGridViewTextBoxColumn3");
            this.kryptonDataGridViewTextBoxColumn3.Name = "kryptonDataGridViewTextBoxColumn3";
            this.kryptonDataGridViewTextBoxColumn3.ReadOnly = true;
            this.kryptonDataGridViewTextBoxColumn3.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.kryptonDataGridViewTextBoxColumn3.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // _HGPermisosAplicacion
            // 
            this._HGPermisosAplicacion.AllowButtonSpecToolTips = true;
            resources.ApplyResources(this._HGPermisosAplicacion, "_HGPermisosAplicacion");
            this._HGPermisosAplicacion.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowOnly;
            this._HGPermisosAplicacion.ButtonSpecs.AddRange(new ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup[] {
            this.buttonSpecHeaderGroup1});
            this._HGPermisosAplicacion.GroupBorderStyle = ComponentFactory.Krypton.Toolkit.PaletteBorderStyle.ButtonLowProfile;
            this._HGPermisosAplicacion.HeaderStylePrimary = ComponentFactory.Krypton.Toolkit.HeaderStyle.Custom2;
            this._HGPermisosAplicacion.HeaderVisibleSecondary = false;
            this._HGPermisosAplicacion.Name = "_HGPermisosAplicacion";
            this._HGPermisosAplicacion.Panel.Controls.Add(this._DGVPermisosAplicacion);
            this._HGPermisosAplicacion.ValuesPrimary.Heading = global::Modulo_GestionTrabajadores.Properties.Resources.CategGrupoTrabajadoresPermisosAplic_Desc;
            this._HGPermisosAplicacion.ValuesPrimary.Image = ((System.Drawing.Image)(resources.GetObject("_HGPermisosAplicacion.ValuesPrimary.Image")));
            // 
            // buttonSpecHeaderGroup1
            // 
            this.buttonSpecHeaderGroup1.UniqueName = "7DC181EFB1C241237DC181EFB1C24123";
            // 
            // _HGPermisosInforme
            // 
            resources.ApplyResources(this._HGPermisosInforme, "_HGPermisosInforme");
            this._HGPermisosInforme.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowOnly;
            this._HGPermisosInforme.ButtonSpecs.AddRange(new ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup[] {
            this.buttonSpecHeaderGroup2});
            this._HGPermisosInforme.GroupBorderStyle = ComponentFactory.Krypton.Toolkit.PaletteBorderStyle.ButtonLowProfile;
            this._HGPermisosInforme.HeaderStylePrimary = ComponentFactory.Krypton.Toolkit.HeaderStyle.Custom2;
            this._HGPermisosInforme.HeaderVisibleSecondary = false;
            this._HGPermisosInforme.Name = "_HGPermisosInforme";
            this._HGPermisosInforme.Panel.Controls.Add(this._DGVPermisosInforme);
            this._HGPermisosInforme.ValuesPrimary.Heading = global::Modulo_GestionTrabajadores.Properties.Resources.CategGrupoTrabajadoresPermisosInf_Desc;
            this._HGPermisosInforme.ValuesPrimary.Image = ((System.Drawing.Image)(resources.GetObject("_HGPermisosInforme.ValuesPrimary.Image")));
            // 
            // buttonSpecHeaderGroup2
            // 
            this.buttonSpecHeaderGroup2.UniqueName = "68311DC6AC8F4AF268311DC6AC8F4AF2";
            // 
            // _PanelTrabajadores
            // 
            resources.ApplyResources(this._PanelTrabajadores, "_PanelTrabajadores");
            this._PanelTrabajadores.BackColor = System.Drawing.Color.Transparent;
            this._PanelTrabajadores.BotonBajarEnabled = true;
            this._PanelTrabajadores.BotonBajarVisible = false;
            this._PanelTrabajadores.BotonEditarEnabled = true;
            this._PanelTrabajadores.BotonEditarVisible = true;
            this._PanelTrabajadores.BotonEliminarEnabled = true;
            this._PanelTrabajadores.BotonEliminarVisible = true;
            this._PanelTrabajadores.BotonExtra1Enabled = true;
            this._PanelTrabajadores.BotonExtra1Imagen = ((System.Drawing.Image)(resources.GetObject("_PanelTrabajadores.BotonExtra1Imagen")));
            this._PanelTrabajadores.BotonExtra1Visible = false;
            this._PanelTrabajadores.BotonExtra2Enabled = true;
            this._PanelTrabajadores.BotonExtra2Imagen = ((System.Drawing.Image)(resources.GetObject("_PanelTrabajadores.BotonExtra2Imagen")));
            this._PanelTrabajadores.BotonExtra2Visible = false;
            this._PanelTrabajadores.BotonNuevoEnabled = true;
            this._PanelTrabajadores.BotonNuevoVisible = true;
            this._PanelTrabajadores.BotonSubirEnabled = true;
            this._PanelTrabajadores.BotonSubirVisible = false;
            this._PanelTrabajadores.Controls.Add(this._DGVTrabajadores);
            this._PanelTrabajadores.Imagen = null;
            this._PanelTrabajadores.Name = "_PanelTrabajadores";
            this._PanelTrabajadores.SoloLectura = false;
            this.ToolTipVentana.SetTitulo(this._PanelTrabajadores, resources.GetString("_PanelTrabajadores.Titulo"));
            this._PanelTrabajadores.BotonNuevoPulsado += new PGNucleo.PGControlPanelGestion.Delegate_BotonPulsado(this._PanelTrabajadores_BotonNuevoPulsado);
            this._PanelTrabajadores.BotonEliminarPulsado += new PGNucleo.PGControlPanelGestion.Delegate_BotonPulsado(this._PanelTrabajadores_BotonEliminarPulsado);
            this._PanelTrabajadores.BotonEditarPulsado += new PGNucleo.PGControlPanelGestion.Delegate_BotonPulsado(this._PanelTrabajadores_BotonEditarPulsado);
            // 
            // _DGVTrabajadores
            // 
            this._DGVTrabajadores.AllowUserToAddRows = false;
            this._DGVTrabajadores.AllowUserToDeleteRows = false;
            this._DGVTrabajadores.AllowUserToResizeRows = false;
            this._DGVTrabajadores.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this._DGVTrabajadores.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Col_Imagen,
            this.Col_Nombre,
            this.Col_Apellidos,
            this.Col_Usuario});
            resources.ApplyResources(this._DGVTrabajadores, "_DGVTrabajadores");
            this._DGVTrabajadores.GridStyles.Style = ComponentFactory.Krypton.Toolkit.DataGridViewStyle.Custom1;
            this._DGVTrabajadores.GridStyles.StyleBackground = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.GridBackgroundCustom1;
            this._DGVTrabajadores.GridStyles.StyleColumn = ComponentFactory.Krypton.Toolkit.GridStyle.Custom1;
            this._DGVTrabajadores.GridStyles.StyleDataCells = ComponentFactory.Krypton.Toolkit.GridStyle.Custom1;
            this._DGVTrabajadores.GridStyles.StyleRow = ComponentFactory.Krypton.Toolkit.GridStyle.Custom1;
            this._DGVTrabajadores.MultiSelect = false;
            this._DGVTrabajadores.Name = "_DGVTrabajadores";
            this._DGVTrabajadores.ReadOnly = true;
            this._DGVTrabajadores.RowHeadersVisible = false;
            this._DGVTrabajadores.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this._DGVTrabajadores.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this._DGVTrabajadores.ShowEditingIcon = false;
            this._DGVTrabajadores.SuspenderRepintado = false;
            // 
            // Col_Imagen
            // 
            resources.ApplyResources(this.Col_Imagen, "Col_Imagen");
            this.Col_Imagen.Name = "Col_Imagen";
            this.Col_Imagen.ReadOnly = true;
            // 
            // Col_Nombre
            // 
            resources.ApplyResources(this.Col_Nombre, "Col_Nombre");
            this.Col_Nombre.Name = "Col_Nombre";
            this.Col_Nombre.ReadOnly = true;
            // 
            // Col_Apellidos
            // 
            resources.ApplyResources(this.Col_Apellidos, "Col_Apellidos");
            this.Col_Apellidos.Name = "Col_Apellidos";
            this.Col_Apellidos.ReadOnly = true;
            // 
            // Col_Usuario
            // 
            this.Col_Usuario.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            resources.ApplyResources(this.Col_Usuario, "Col_Usuario");
            this.Col_Usuario.Name = "Col_Usuario";
            this.Col_Usuario.ReadOnly = true;
            // 
            // _PGControlPanelGestion
            // 
            resources.ApplyResources(this._PGControlPanelGestion, "_PGControlPanelGestion");
            this._PGControlPanelGestion.BackColor = System.Drawing.Color.Transparent;
            this._PGControlPanelGestion.BotonBajarEnabled = true;
            this._PGControlPanelGestion.BotonBajarVisible = false;
            this._PGControlPanelGestion.BotonEditarEnabled = true;
            this._PGControlPanelGestion.BotonEditarVisible = true;
            this._PGControlPanelGestion.BotonEliminarEnabled = true;
            this._PGControlPanelGestion.BotonEliminarVisible = true;
            this._PGControlPanelGestion.BotonExtra1Enabled = true;
            this._PGControlPanelGestion.BotonExtra1Imagen = ((System.Drawing.Image)(resources.GetObject("_PGControlPanelGestion.BotonExtra1Imagen")));
            this._PGControlPanelGestion.BotonExtra1Visible = false;
            this._PGControlPanelGestion.BotonExtra2Enabled = true;
            this._PGControlPanelGestion.BotonExtra2Imagen = ((System.Drawing.Image)(resources.GetObject("_PGControlPanelGestion.BotonExtra2Imagen")));
            this._PGControlPanelGestion.BotonExtra2Visible = false;
            this._PGControlPanelGestion.BotonNuevoEnabled = true;
            this._PGControlPanelGestion.BotonNuevoVisible = true;
            this._PGControlPanelGestion.BotonSubirEnabled = true;
            this._PGControlPanelGestion.BotonSubirVisible = false;
            this._PGControlPanelGestion.Controls.Add(this._DGVPuestos);
            this._PGControlPanelGestion.Imagen = null;
            this._PGControlPanelGestion.Name = "_PGControlPanelGestion";
            this._PGControlPanelGestion.SoloLectura = false;
            this.ToolTipVentana.SetTitulo(this._PGControlPanelGestion, resources.GetString("_PGControlPanelGestion.Titulo"));
            this._PGControlPanelGestion.BotonNuevoPulsado += new PGNucleo.PGControlPanelGestion.Delegate_BotonPulsado(this.pgControlPanelGestion1_BotonNuevoPulsado);
            this._PGControlPanelGestion.BotonEliminarPulsado += new PGNucleo.PGControlPanelGestion.Delegate_BotonPulsado(this.pgControlPanelGestion1_BotonEliminarPulsado);
            this._PGControlPanelGestion.BotonEditarPulsado += new PGNucleo.PGControlPanelGestion.Delegate_BotonPulsado(this.pgControlPanelGestion1_BotonEditarPulsado);
            // 
            // _DGVPuestos
            // 
            this._DGVPuestos.AllowUserToAddRows = false;
            this._DGVPuestos.AllowUserToDeleteRows = false;
            this._DGVPuestos.AllowUserToResizeRows = false;
            this._DGVPuestos.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this._DGVPuestos.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.NombrePuesto,
            this.DescripcionPuesto});
            resources.ApplyResources(this._DGVPuestos, "_DGVPuestos");
            this._DGVPuestos.GridStyles.Style = ComponentFactory.Krypton.Toolkit.DataGridViewStyle.Custom1;
            this._DGVPuestos.GridStyles.StyleBackground = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.GridBackgroundCustom1;
            this._DGVPuestos.GridStyles.StyleColumn = ComponentFactory.Krypton.Toolkit.GridStyle.Custom1;
            this._DGVPuestos.GridStyles.StyleDataCells = ComponentFactory.Krypton.Toolkit.GridStyle.Custom1;
            this._DGVPuestos.GridStyles.StyleRow = ComponentFactory.Krypton.Toolkit.GridStyle.Custom1;
            this._DGVPuestos.MultiSelect = false;
            this._DGVPuestos.Name = "_DGVPuestos";
            this._DGVPuestos.ReadOnly = true;
            this._DGVPuestos.RowHeadersVisible = false;
            this._DGVPuestos.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this._DGVPuestos.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this._DGVPuestos.ShowEditingIcon = false;
            this._DGVPuestos.SuspenderRepintado = false;
            // 
            // NombrePuesto
            // 
            resources.ApplyResources(this.NombrePuesto, "NombrePuesto");
            this.NombrePuesto.Name = "NombrePuesto";
            this.NombrePuesto.ReadOnly = true;
            // 
            // DescripcionPuesto
            // 
            this.DescripcionPuesto.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            resources.ApplyResources(this.DescripcionPuesto, "DescripcionPuesto");
            this.DescripcionPuesto.Name = "DescripcionPuesto";
            this.DescripcionPuesto.ReadOnly = true;
            // 
            // _HGPermisosPantallaTactil
            // 
            resources.ApplyResources(this._HGPermisosPantallaTactil, "_HGPermisosPantallaTactil");
            this._HGPermisosPantallaTactil.GroupBorderStyle = ComponentFactory.Krypton.Toolkit.PaletteBorderStyle.ButtonLowProfile;
            this._HGPermisosPantallaTactil.HeaderStylePrimary = ComponentFactory.Krypton.Toolkit.HeaderStyle.Custom2;
            this._HGPermisosPantallaTactil.HeaderVisibleSecondary = false;
            this._HGPermisosPantallaTactil.Name = "_HGPermisosPantallaTactil";
            this._HGPermisosPantallaTactil.Panel.Controls.Add(this._ListaPermisos);
            this._HGPermisosPantallaTactil.ValuesPrimary.Heading = resources.GetString("_HGPermisosPantallaTactil.ValuesPrimary.Heading");
            this._HGPermisosPantallaTactil.ValuesPrimary.Image = ((System.Drawing.Image)(resources.GetObject("_HGPermisosPantallaTactil.ValuesPrimary.Image")));
            // 
            // _ListaPermisos
            // 
            resources.ApplyResources(this._ListaPermisos, "_ListaPermisos");
            this._ListaPermisos.MostrarBotonExpandirItemArbol = true;
            this._ListaPermisos.Name = "_ListaPermisos";
            this._ListaPermisos.SoloLectura = true;
            // 
            // _DGCentrosPermitidos
            // 
            this._DGCentrosPermitidos.AllowUserToAddRows = false;
            this._DGCentrosPermitidos.AllowUserToDeleteRows = false;
            this._DGCentrosPermitidos.AllowUserToResizeColumns = false;
            this._DGCentrosPermitidos.AllowUserToResizeRows = false;
            this._DGCentrosPermitidos.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this._ColumnaPermitir,
            this._ColumnaCampo});
            resources.ApplyResources(this._DGCentrosPermitidos, "_DGCentrosPermitidos");
            this._DGCentrosPermitidos.GridStyles.Style = ComponentFactory.Krypton.Toolkit.DataGridViewStyle.Custom1;
            this._DGCentrosPermitidos.GridStyles.StyleBackground = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.GridBackgroundCustom1;
            this._DGCentrosPermitidos.GridStyles.StyleColumn = ComponentFactory.Krypton.Toolkit.GridStyle.Custom1;
            this._DGCentrosPermitidos.GridStyles.StyleDataCells = ComponentFactory.Krypton.Toolkit.GridStyle.Custom1;
            this._DGCentrosPermitidos.GridStyles.StyleRow = ComponentFactory.Krypton.Toolkit.GridStyle.Custom1;
            this._DGCentrosPermitidos.MultiSelect = false;
            this._DGCentrosPermitidos.Name = "_DGCentrosPermitidos";
            this._DGCentrosPermitidos.RowHeadersVisible = false;
            this._DGCentrosPermitidos.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this._DGCentrosPermitidos.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this._DGCentrosPermitidos.ShowCellErrors = false;
            this._DGCentrosPermitidos.ShowCellToolTips = false;
            this._DGCentrosPermitidos.ShowEditingIcon = false;
            this._DGCentrosPermitidos.ShowRowErrors = false;
            this._DGCentrosPermitidos.StateCommon.BackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.GridBackgroundCustom1;
            this._DGCentrosPermitidos.StateCommon.DataCell.Border.DrawBorders = ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.All;
            this._DGCentrosPermitidos.StateCommon.HeaderColumn.Content.TextH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
            this._DGCentrosPermitidos.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this._DGCentrosPermitidos_CellMouseClick);
            // 
            // _ColumnaPermitir
            // 
            this._ColumnaPermitir.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle5.NullValue = false;
            this._ColumnaPermitir.DefaultCellStyle = dataGridViewCellStyle5;
            this._ColumnaPermitir.FalseValue = null;
            resources.ApplyResources(this._ColumnaPermitir, "_ColumnaPermitir");
            this._ColumnaPermitir.IndeterminateValue = null;
            this._ColumnaPermitir.Name = "_ColumnaPermitir";
            this._ColumnaPermitir.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this._ColumnaPermitir.TrueValue = null;
            // 
            // _ColumnaCampo
            // 
            this._ColumnaCampo.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            resources.ApplyResources(this._ColumnaCampo, "_ColumnaCampo");
            this._ColumnaCampo.Name = "_ColumnaCampo";
            this._ColumnaCampo.ReadOnly = true;
            this._ColumnaCampo.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // kryptonHeaderGroup1
            // 
            resources.ApplyResources(this.kryptonHeaderGroup1, "kryptonHeaderGroup1");
            this.kryptonHeaderGroup1.GroupBorderStyle = ComponentFactory.Krypton.Toolkit.PaletteBorderStyle.ButtonLowProfile;
            this.kryptonHeaderGroup1.HeaderStylePrimary = ComponentFactory.Krypton.Toolkit.HeaderStyle.Custom2;
            this.kryptonHeaderGroup1.HeaderVisibleSecondary = false;
            this.kryptonHeaderGroup1.Name = "kryptonHeaderGroup1";
            this.kryptonHeaderGroup1.Panel.Controls.Add(this._DGCentrosPermitidos);
            this.kryptonHeaderGroup1.ValuesPrimary.Heading = resources.GetString("kryptonHeaderGroup1.ValuesPrimary.Heading");
            this.kryptonHeaderGroup1.ValuesPrimary.Image = ((System.Drawing.Image)(resources.GetObject("kryptonHeaderGroup1.ValuesPrimary.Image")));
            // 
            // _HGPermisosEspeciales
            // 
            resources.ApplyResources(this._HGPermisosEspeciales, "_HGPermisosEspeciales");
            this._HGPermisosEspeciales.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowOnly;
            this._HGPermisosEspeciales.ButtonSpecs.AddRange(new ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup[] {
            this.buttonSpecHeaderGroup3});
            this._HGPermisosEspeciales.GroupBorderStyle = ComponentFactory.Krypton.Toolkit.PaletteBorderStyle.ButtonLowProfile;
            this._HGPermisosEspeciales.HeaderStylePrimary = ComponentFactory.Krypton.Toolkit.HeaderStyle.Custom2;
            this._HGPermisosEspeciales.HeaderVisibleSecondary = false;
            this._HGPermisosEspeciales.Name = "_HGPermisosEspeciales";
            this._HGPermisosEspeciales.Panel.Controls.Add(this._DGVPermisosEspeciales);
            this._HGPermisosEspeciales.ValuesPrimary.Heading = resources.GetString("_HGPermisosEspeciales.ValuesPrimary.Heading");
            this._HGPermisosEspeciales.ValuesPrimary.Image = ((System.Drawing.Image)(resources.GetObject("_HGPermisosEspeciales.ValuesPrimary.Image")));
            // 
            // buttonSpecHeaderGroup3
            // 
            this.buttonSpecHeaderGroup3.UniqueName = "68311DC6AC8F4AF268311DC6AC8F4AF2";
            // 
            // _DGVPermisosEspeciales
            // 
            this._DGVPermisosEspeciales.AllowUserToAddRows = false;
            this._DGVPermisosEspeciales.AllowUserToDeleteRows = false;
            this._DGVPermisosEspeciales.AllowUserToResizeRows = false;
            this._DGVPermisosEspeciales.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dgvPermisosEspecialesViewImageCol1,
            this.dgvPermisosEspecialesViewImageCol2,
            this.dgvPermisosEspecialesTextBoxCol3});
            resources.ApplyResources(this._DGVPermisosEspeciales, "_DGVPermisosEspeciales");
            this._DGVPermisosEspeciales.GridStyles.Style = ComponentFactory.Krypton.Toolkit.DataGridViewStyle.Custom1;
            this._DGVPermisosEspeciales.GridStyles.StyleBackground = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.GridBackgroundCustom1;
            this._DGVPermisosEspeciales.GridStyles.StyleColumn = ComponentFactory.Krypton.Toolkit.GridStyle.Custom1;
            this._DGVPermisosEspeciales.GridStyles.StyleDataCells = ComponentFactory.Krypton.Toolkit.GridStyle.Custom1;
            this._DGVPermisosEspeciales.GridStyles.StyleRow = ComponentFactory.Krypton.Toolkit.GridStyle.Custom1;
            this._DGVPermisosEspeciales.MultiSelect = false;
            this._DGVPermisosEspeciales.Name = "_DGVPermisosEspeciales";
            this._DGVPermisosEspeciales.RowHeadersVisible = false;
            this._DGVPermisosEspeciales.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this._DGVPermisosEspeciales.ShowCellErrors = false;
            this._DGVPermisosEspeciales.ShowCellToolTips = false;
            this._DGVPermisosEspeciales.ShowEditingIcon = false;
            this._DGVPermisosEspeciales.ShowRowErrors = false;
            this._DGVPermisosEspeciales.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this._DGVPermisosEspeciales_CellMouseClick);
            // 
            // dgvPermisosEspecialesViewImageCol1
            // 
            resources.ApplyResources(this.dgvPermisosEspecialesViewImageCol1, "dgvPermisosEspecialesViewImageCol1");
            this.dgvPermisosEspecialesViewImageCol1.Name = "dgvPermisosEspecialesViewImageCol1";
            // 
            // dgvPermisosEspecialesViewImageCol2
            // 
            resources.ApplyResources(this.dgvPermisosEspecialesViewImageCol2, "dgvPermisosEspecialesViewImageCol2");
            this.dgvPermisosEspecialesViewImageCol2.Name = "dgvPermisosEspecialesViewImageCol2";
            // 
            // dgvPermisosEspecialesTextBoxCol3
            // 
            this.dgvPermisosEspecialesTextBoxCol3.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            resources.ApplyResources(this.dgvPermisosEspecialesTextBoxCol3, "dgvPermisosEspecialesTextBoxCol3");
            this.dgvPermisosEspecialesTextBoxCol3.Name = "dgvPermisosEspecialesTextBoxCol3";
            this.dgvPermisosEspecialesTextBoxCol3.ReadOnly = true;
            this.dgvPermisosEspecialesTextBoxCol3.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvPermisosEspecialesTextBoxCol3.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // FGrupoTrabajadores
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            resources.ApplyResources(pgCategoriaVentana1, "pgCategoriaVentana1");
            pgCategoriaVentana1.IncluirTituloEnDescripcion = true;
            pgCategoriaVentana1.NumPanel = 0;
            pgCategoriaVentana1.Panel = this.PanelCategoria1;
            pgCategoriaVentana1.SoloLectura = false;
            pgCategoriaVentana1.Visible = true;
            resources.ApplyResources(pgCategoriaVentana2, "pgCategoriaVentana2");
            pgCategoriaVentana2.IncluirTituloEnDescripcion = true;
            pgCategoriaVentana2.NumPanel = 2;
            pgCategoriaVentana2.Panel = this.PanelCategoria3;
            pgCategoriaVentana2.SoloLectura = false;
            pgCategoriaVentana2.Visible = true;
            resources.ApplyResources(pgCategoriaVentana3, "pgCategoriaVentana3");
            pgCategoriaVentana3.IncluirTituloEnDescripcion = true;
            pgCategoriaVentana3.NumPanel = 3;
            pgCategoriaVentana3.Panel = this.PanelCategoria4;
            pgCategoriaVentana3.SoloLectura = false;
            pgCategoriaVentana3.Visible = true;
            resources.ApplyResources(pgCategoriaVentana4, "pgCategoriaVentana4");
            pgCategoriaVentana4.IncluirTituloEnDescripcion = true;
            pgCategoriaVentana4.NumPanel = 1;
            pgCategoriaVentana4.Panel = this.PanelCategoria2;
            pgCategoriaVentana4.SoloLectura = false;
            pgCategoriaVentana4.Visible = true;
            resources.ApplyResources(pgCategoriaVentana5, "pgCategoriaVentana5");
            pgCategoriaVentana5.IncluirTituloEnDescripcion = true;
            pgCategoriaVentana5.NumPanel = 4;
            pgCategoriaVentana5.Panel = this.PanelCategoria5;
            pgCategoriaVentana5.SoloLectura = false;
            pgCategoriaVentana5.Visible = true;
            resources.ApplyResources(pgCategoriaVentana6, "pgCategoriaVentana6");
            pgCategoriaVentana6.IncluirTituloEnDescripcion = true;
            pgCategoriaVentana6.NumPanel = 5;
            pgCategoriaVentana6.Panel = this.PanelCategoria6;
            pgCategoriaVentana6.SoloLectura = false;
            pgCategoriaVentana6.Visible = true;
            resources.ApplyResources(pgCategoriaVentana7, "pgCategoriaVentana7");
            pgCategoriaVentana7.IncluirTituloEnDescripcion = true;
            pgCategoriaVentana7.NumPanel = 7;
            pgCategoriaVentana7.Panel = this.PanelCategoria8;
            pgCategoriaVentana7.SoloLectura = false;
            pgCategoriaVentana7.Visible = true;
            this.Categorias.Add(pgCategoriaVentana1);
            this.Categorias.Add(pgCategoriaVentana2);
            this.Categorias.Add(pgCategoriaVentana3);
            this.Categorias.Add(pgCategoriaVentana4);
            this.Categorias.Add(pgCategoriaVentana5);
            this.Categorias.Add(pgCategoriaVentana6);
            this.Categorias.Add(pgCategoriaVentana7);
            this.Name = "FGrupoTrabajadores";
            this.Load += new System.EventHandler(this.FGrupoTrabajadores_Load);
            ((System.ComponentModel.ISupportInitialize)(this.PanelCategoria1)).EndInit();
            this.PanelCategoria1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.PanelCategoria2)).EndInit();
            this.PanelCategoria2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.PanelCategoria3)).EndInit();
            this.PanelCategoria3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.PanelCategoria4)).EndInit();
            this.PanelCategoria4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.PanelCategoria5)).EndInit();
            this.PanelCategoria5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.PanelCategoria6)).EndInit();
            this.PanelCategoria6.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.PanelCategoria7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PanelCategoria8)).EndInit();
            this.PanelCategoria8.ResumeLayout(false);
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
            ((System.ComponentModel.ISupportInitialize)(this._GCGrupoTrab)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._DGVPermisosAplicacion)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._DGVPermisosInforme)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._HGPermisosAplicacion.Panel)).EndInit();
            this._HGPermisosAplicacion.Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._HGPermisosAplicacion)).EndInit();
            this._HGPermisosAplicacion.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._HGPermisosInforme.Panel)).EndInit();
            this._HGPermisosInforme.Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._HGPermisosInforme)).EndInit();
            this._HGPermisosInforme.ResumeLayout(false);
            this._PanelTrabajadores.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._DGVTrabajadores)).EndInit();
            this._PGControlPanelGestion.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._DGVPuestos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._HGPermisosPantallaTactil.Panel)).EndInit();
            this._HGPermisosPantallaTactil.Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._HGPermisosPantallaTactil)).EndInit();
            this._HGPermisosPantallaTactil.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._DGCentrosPermitidos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup1.Panel)).EndInit();
            this.kryptonHeaderGroup1.Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonHeaderGroup1)).EndInit();
            this.kryptonHeaderGroup1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._HGPermisosEspeciales.Panel)).EndInit();
            this._HGPermisosEspeciales.Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._HGPermisosEspeciales)).EndInit();
            this._HGPermisosEspeciales.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._DGVPermisosEspeciales)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private PGNucleo.GestorClase _GCGrupoTrab;
        private ComponentFactory.Krypton.Toolkit.KryptonDataGridView _DGVPermisosAplicacion;
        private ComponentFactory.Krypton.Toolkit.KryptonHeader kryptonHeader2;
        private System.Windows.Forms.DataGridViewImageColumn dataGridViewImageColumn1;
        private System.Windows.Forms.DataGridViewImageColumn dataGridViewImageColumn2;
        private ComponentFactory.Krypton.Toolkit.KryptonDataGridViewTextBoxColumn kryptonDataGridViewTextBoxColumn1;
        private ComponentFactory.Krypton.Toolkit.KryptonDataGridViewCheckBoxColumn kryptonDataGridViewCheckBoxColumn1;
        private System.Windows.Forms.DataGridViewImageColumn dataGridViewImageColumn3;
        private System.Windows.Forms.DataGridViewImageColumn dataGridViewImageColumn4;
        private ComponentFactory.Krypton.Toolkit.KryptonDataGridViewTextBoxColumn kryptonDataGridViewTextBoxColumn2;
        private ComponentFactory.Krypton.Toolkit.KryptonDataGridViewCheckBoxColumn kryptonDataGridViewCheckBoxColumn2;
        private ComponentFactory.Krypton.Toolkit.KryptonDataGridViewCheckBoxColumn kryptonDataGridViewCheckBoxColumn3;
        private ComponentFactory.Krypton.Toolkit.KryptonDataGridViewCheckBoxColumn kryptonDataGridViewCheckBoxColumn4;
        private ComponentFactory.Krypton.Toolkit.KryptonHeader kryptonHeader3;
        private ComponentFactory.Krypton.Toolkit.KryptonDataGridView _DGVPermisosInforme;
        private ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup _HGPermisosAplicacion;
        private ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup _HGPermisosInforme;
        private ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup buttonSpecHeaderGroup1;
        private ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup buttonSpecHeaderGroup2;
        private PGNucleo.PGControlPanelGestion _PanelTrabajadores;
        private PGNucleo.Controles.PGDataGridEnPanel _DGVTrabajadores;
        private PGNucleo.PGControlPanelGestion _PGControlPanelGestion;
        private PGNucleo.Controles.PGDataGridEnPanel _DGVPuestos;
        private ComponentFactory.Krypton.Toolkit.KryptonDataGridViewTextBoxColumn NombrePuesto;
        private ComponentFactory.Krypton.Toolkit.KryptonDataGridViewTextBoxColumn DescripcionPuesto;
        private System.Windows.Forms.DataGridViewImageColumn Boton;
        private System.Windows.Forms.DataGridViewImageColumn im;
        private ComponentFactory.Krypton.Toolkit.KryptonDataGridViewTextBoxColumn Nombre;
        private System.Windows.Forms.DataGridViewImageColumn dataGridViewImageColumn5;
        private System.Windows.Forms.DataGridViewImageColumn dataGridViewImageColumn6;
        private ComponentFactory.Krypton.Toolkit.KryptonDataGridViewTextBoxColumn kryptonDataGridViewTextBoxColumn3;
        private System.Windows.Forms.DataGridViewImageColumn Col_Imagen;
        private ComponentFactory.Krypton.Toolkit.KryptonDataGridViewTextBoxColumn Col_Nombre;
        private ComponentFactory.Krypton.Toolkit.KryptonDataGridViewTextBoxColumn Col_Apellidos;
        private ComponentFactory.Krypton.Toolkit.KryptonDataGridViewTextBoxColumn Col_Usuario;
        private ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup _HGPermisosPantallaTactil;
        private PAComun.Controles.ControlPermisos.ControlListaPermisos _ListaPermisos;
        private ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup kryptonHeaderGroup1;
        private ComponentFactory.Krypton.Toolkit.KryptonDataGridView _DGCentrosPermitidos;
        private ComponentFactory.Krypton.Toolkit.KryptonDataGridViewCheckBoxColumn _ColumnaPermitir;
        private ComponentFactory.Krypton.Toolkit.KryptonDataGridViewTextBoxColumn _ColumnaCampo;
        private ComponentFactory.Krypton.Toolkit.KryptonHeaderGroup _HGPermisosEspeciales;
        private ComponentFactory.Krypton.Toolkit.ButtonSpecHeaderGroup buttonSpecHeaderGroup3;
        private ComponentFactory.Krypton.Toolkit.KryptonDataGridView _DGVPermisosEspeciales;
        private System.Windows.Forms.DataGridViewImageColumn dgvPermisosEspecialesViewImageCol1;
        private System.Windows.Forms.DataGridViewImageColumn dgvPermisosEspecialesViewImageCol2;
        private ComponentFactory.Krypton.Toolkit.KryptonDataGridViewTextBoxColumn dgvPermisosEspecialesTextBoxCol3;
    }
}
