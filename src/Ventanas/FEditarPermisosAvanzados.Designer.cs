namespace Modulo_GestionTrabajadores.Ventanas
{
    partial class FEditarPermisosAvanzados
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this._DGVPermisosAvanzados = new PGNucleo.Controles.PGDataGridEnPanel();
            this._C_Consola_Avanzados_Nombre = new ComponentFactory.Krypton.Toolkit.KryptonDataGridViewTextBoxColumn();
            this._C_Consola_Avanzados_Permiso = new ComponentFactory.Krypton.Toolkit.KryptonDataGridViewCheckBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this._DGVPermisosAvanzados)).BeginInit();
            this.SuspendLayout();
            // 
            // _DGVPermisosAvanzados
            // 
            this._DGVPermisosAvanzados.AllowUserToAddRows = false;
            this._DGVPermisosAvanzados.AllowUserToDeleteRows = false;
            this._DGVPermisosAvanzados.AllowUserToResizeRows = false;
            this._DGVPermisosAvanzados.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this._DGVPermisosAvanzados.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this._C_Consola_Avanzados_Nombre,
            this._C_Consola_Avanzados_Permiso});
            this._DGVPermisosAvanzados.GridStyles.Style = ComponentFactory.Krypton.Toolkit.DataGridViewStyle.Custom1;
            this._DGVPermisosAvanzados.GridStyles.StyleBackground = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.PanelClient;
            this._DGVPermisosAvanzados.GridStyles.StyleColumn = ComponentFactory.Krypton.Toolkit.GridStyle.Custom1;
            this._DGVPermisosAvanzados.GridStyles.StyleDataCells = ComponentFactory.Krypton.Toolkit.GridStyle.Custom1;
            this._DGVPermisosAvanzados.GridStyles.StyleRow = ComponentFactory.Krypton.Toolkit.GridStyle.Custom1;
            this._DGVPermisosAvanzados.Location = new System.Drawing.Point(12, 25);
            this._DGVPermisosAvanzados.MultiSelect = false;
            this._DGVPermisosAvanzados.Name = "_DGVPermisosAvanzados";
            this._DGVPermisosAvanzados.ReadOnly = true;
            this._DGVPermisosAvanzados.RowHeadersVisible = false;
            this._DGVPermisosAvanzados.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this._DGVPermisosAvanzados.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this._DGVPermisosAvanzados.Size = new System.Drawing.Size(452, 388);
            this._DGVPermisosAvanzados.StateCommon.Background.Color1 = System.Drawing.Color.Transparent;
            this._DGVPermisosAvanzados.StateCommon.BackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.PanelClient;
            this._DGVPermisosAvanzados.SuspenderRepintado = false;
            this._DGVPermisosAvanzados.TabIndex = 0;
            this._DGVPermisosAvanzados.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this._DGVPermisosAvanzados_CellContentClick);
            // 
            // _C_Consola_Avanzados_Nombre
            // 
            this._C_Consola_Avanzados_Nombre.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this._C_Consola_Avanzados_Nombre.HeaderText = "Nombre";
            this._C_Consola_Avanzados_Nombre.Name = "_C_Consola_Avanzados_Nombre";
            this._C_Consola_Avanzados_Nombre.ReadOnly = true;
            // 
            // _C_Consola_Avanzados_Permiso
            // 
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle3.NullValue = false;
            this._C_Consola_Avanzados_Permiso.DefaultCellStyle = dataGridViewCellStyle3;
            this._C_Consola_Avanzados_Permiso.FalseValue = null;
            this._C_Consola_Avanzados_Permiso.HeaderText = "Permiso";
            this._C_Consola_Avanzados_Permiso.IndeterminateValue = null;
            this._C_Consola_Avanzados_Permiso.Name = "_C_Consola_Avanzados_Permiso";
            this._C_Consola_Avanzados_Permiso.ReadOnly = true;
            this._C_Consola_Avanzados_Permiso.TrueValue = null;
            // 
            // FEditarPermisosAvanzados
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(488, 435);
            this.Controls.Add(this._DGVPermisosAvanzados);
            this.Name = "FEditarPermisosAvanzados";
            this.Text = "FEditarPermisosAvanzados";
            this.Load += new System.EventHandler(this.FEditarPermisosAvanzados_Load);
            ((System.ComponentModel.ISupportInitialize)(this._DGVPermisosAvanzados)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private PGNucleo.Controles.PGDataGridEnPanel _DGVPermisosAvanzados;
        private ComponentFactory.Krypton.Toolkit.KryptonDataGridViewTextBoxColumn _C_Consola_Avanzados_Nombre;
        private ComponentFactory.Krypton.Toolkit.KryptonDataGridViewCheckBoxColumn _C_Consola_Avanzados_Permiso;
    }
}
