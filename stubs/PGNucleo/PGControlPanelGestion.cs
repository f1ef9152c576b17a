// Stand-in for the host framework (PGNucleo): the management panel (New/Edit/Delete...) around a grid, and the composite-text grid column.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace PGNucleo
{
    /// <summary>
    /// Un panel con título, una barra de botones y la rejilla que se le añade.
    /// Editar y Eliminar se activan también cuando la rejilla tiene una fila seleccionada.
    /// </summary>
    public class PGControlPanelGestion : UserControl
    {
        public delegate void Delegate_BotonPulsado(object sender);
        public event Delegate_BotonPulsado BotonNuevoPulsado, BotonEditarPulsado, BotonEliminarPulsado;

        // Nuevo, Editar, Eliminar, Subir, Bajar, Extra1, Extra2
        readonly ToolStripButton[] _b;
        readonly bool[] _activo = new bool[7], _visible = new bool[7];
        readonly Label _cabecera = new Label { Dock = DockStyle.Top, Height = 24, TextAlign = ContentAlignment.MiddleLeft, ImageAlign = ContentAlignment.MiddleLeft };
        readonly ToolTip _ayuda = new ToolTip();
        DataGridView _rejilla;
        bool _soloLectura;

        public PGControlPanelGestion()
        {
            _b = new[] { "Nuevo", "Editar", "Eliminar", "Subir", "Bajar", "", "" }
                .Select(t => new ToolStripButton(t) { Name = "Boton" + t, DisplayStyle = ToolStripItemDisplayStyle.ImageAndText }).ToArray();
            _b[0].Click += (s, e) => BotonNuevoPulsado?.Invoke(this);
            _b[1].Click += (s, e) => BotonEditarPulsado?.Invoke(this);
            _b[2].Click += (s, e) => BotonEliminarPulsado?.Invoke(this);
            for (int i = 0; i < 7; i++)
                _activo[i] = _visible[i] = i < 3;
            _cabecera.Font = new Font(Font, FontStyle.Bold);
            var barra = new ToolStrip { Dock = DockStyle.Top, GripStyle = ToolStripGripStyle.Hidden };
            barra.Items.AddRange(_b);
            Controls.Add(barra);
            Controls.Add(_cabecera);
            Actualizar();
        }

        void Poner(int i, bool? activo = null, bool? visible = null)
        {
            _activo[i] = activo ?? _activo[i];
            _visible[i] = visible ?? _visible[i];
            Actualizar();
        }

        void Actualizar()
        {
            bool fila = _rejilla?.CurrentRow != null;
            for (int i = 0; i < 7; i++)
            {
                _b[i].Available = _visible[i] && !(_soloLectura && i < 5);
                _b[i].Enabled = _activo[i] || fila && (i == 1 || i == 2);
            }
        }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            if (e.Control is DataGridView g)
            {
                _rejilla = g;
                g.Dock = DockStyle.Fill;
                g.BringToFront();
                g.CurrentCellChanged += (s, a) => Actualizar();
            }
        }

        public string Titulo { get => _cabecera.Text; set => _cabecera.Text = value; }
        public string Descripcion { get => _ayuda.GetToolTip(_cabecera); set => _ayuda.SetToolTip(_cabecera, value); }
        public Image Imagen { get => _cabecera.Image; set { _cabecera.Image = value; _cabecera.Padding = new Padding(value == null ? 0 : value.Width + 4, 0, 0, 0); } }
        public bool SoloLectura { get => _soloLectura; set { _soloLectura = value; Actualizar(); } }

        public bool BotonNuevoEnabled { set => Poner(0, activo: value); }
        public bool BotonNuevoVisible { set => Poner(0, visible: value); }
        public string BotonNuevoTexto { set => _b[0].Text = value; }
        public string BotonNuevoTooltip { set => _b[0].ToolTipText = value; }
        public bool BotonEditarEnabled { set => Poner(1, activo: value); }
        public bool BotonEditarVisible { set => Poner(1, visible: value); }
        public string BotonEditarTexto { set => _b[1].Text = value; }
        public string BotonEditarTooltip { set => _b[1].ToolTipText = value; }
        public bool BotonEliminarEnabled { set => Poner(2, activo: value); }
        public bool BotonEliminarVisible { set => Poner(2, visible: value); }
        public string BotonEliminarTexto { set => _b[2].Text = value; }
        public string BotonEliminarTooltip { set => _b[2].ToolTipText = value; }
        public bool BotonSubirEnabled { set => Poner(3, activo: value); }
        public bool BotonSubirVisible { set => Poner(3, visible: value); }
        public string BotonSubirTexto { set => _b[3].Text = value; }
        public string BotonSubirTooltip { set => _b[3].ToolTipText = value; }
        public bool BotonBajarEnabled { set => Poner(4, activo: value); }
        public bool BotonBajarVisible { set => Poner(4, visible: value); }
        public string BotonBajarTexto { set => _b[4].Text = value; }
        public string BotonBajarTooltip { set => _b[4].ToolTipText = value; }
        public bool BotonExtra1Enabled { set => Poner(5, activo: value); }
        public bool BotonExtra1Visible { set => Poner(5, visible: value); }
        public string BotonExtra1Texto { set => _b[5].Text = value; }
        public string BotonExtra1Tooltip { set => _b[5].ToolTipText = value; }
        public Image BotonExtra1Imagen { set => _b[5].Image = value; }
        public bool BotonExtra2Enabled { set => Poner(6, activo: value); }
        public bool BotonExtra2Visible { set => Poner(6, visible: value); }
        public string BotonExtra2Texto { set => _b[6].Text = value; }
        public string BotonExtra2Tooltip { set => _b[6].ToolTipText = value; }
        public Image BotonExtra2Imagen { set => _b[6].Image = value; }
    }

    /// <summary>
    /// Columna cuyas celdas muestran un PGTextoCompuesto en varias líneas.
    /// </summary>
    public class PGDataGridViewColumn_Extra : DataGridViewColumn
    {
        public PGDataGridViewColumn_Extra() : base(new Celda())
        {
            DefaultCellStyle.WrapMode = DataGridViewTriState.True;
        }

        protected override void OnDataGridViewChanged()
        {
            base.OnDataGridViewChanged();
            if (DataGridView != null)
                DataGridView.CellValueChanged += (s, e) =>
                {
                    if (s == DataGridView && e.ColumnIndex == Index && e.RowIndex >= 0)
                        DataGridView.AutoResizeRow(e.RowIndex);
                };
        }

        public class Celda : DataGridViewTextBoxCell
        {
            protected override object GetFormattedValue(object value, int rowIndex, ref DataGridViewCellStyle cellStyle,
                TypeConverter valueTypeConverter, TypeConverter formattedValueTypeConverter, DataGridViewDataErrorContexts context)
                => value?.ToString() ?? "";
        }
    }

    /// <summary>
    /// Un título, una descripción y apartados "etiqueta: valor".
    /// </summary>
    public class PGTextoCompuesto
    {
        readonly List<string> _apartados = new List<string>();

        public string Titulo { get; set; }
        public string Descripcion { get; set; }

        public void AñadirApartado(string clave, string etiqueta, string valor) => _apartados.Add(etiqueta + ": " + valor);

        public override string ToString() =>
            string.Join(Environment.NewLine, new[] { Titulo, Descripcion }.Where(s => !string.IsNullOrEmpty(s)).Concat(_apartados));
    }
}
