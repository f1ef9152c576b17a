// Sustituye al kit de controles Krypton (ComponentFactory.Krypton.Toolkit): subclases simples de los controles de WinForms.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ComponentFactory.Krypton.Toolkit
{
    public enum DataGridViewStyle { List, Custom1 }
    public enum PaletteBackStyle { PanelClient, GridBackgroundList, GridBackgroundCustom1, ButtonNavigatorMini }
    public enum GridStyle { List, Custom1 }
    public enum PaletteBorderStyle { ButtonLowProfile }
    public enum HeaderStyle { Custom2 }
    public enum VisualOrientation { Top, Left }
    public enum ButtonStyle { LowProfile }
    public enum ButtonOrientation { FixedTop }
    public enum TabBorderStyle { SquareEqualSmall }
    public enum LabelStyle { NormalControl }
    public enum PaletteRelativeAlign { Center }
    public enum PaletteDrawBorders { All }

    #region Objetos de estilo

    public class PaletteBack
    {
        public Color Color1 { get; set; }
    }

    public class PaletteBorder
    {
        public PaletteDrawBorders DrawBorders { get; set; }
    }

    public class PaletteContent
    {
        public PaletteRelativeAlign TextH { get; set; }
    }

    public class PaletteTriple
    {
        public PaletteBack Back { get; } = new PaletteBack();
        public PaletteBorder Border { get; } = new PaletteBorder();
        public PaletteContent Content { get; } = new PaletteContent();
    }

    public class PaletteTab
    {
        public PaletteTriple Tab { get; } = new PaletteTriple();
    }

    public class PaletteDataGridView
    {
        public PaletteBackStyle BackStyle { get; set; }
        public PaletteBack Background { get; } = new PaletteBack();
        public PaletteTriple DataCell { get; } = new PaletteTriple();
        public PaletteTriple HeaderColumn { get; } = new PaletteTriple();
    }

    public class DataGridViewStyles
    {
        public DataGridViewStyle Style { get; set; }
        public PaletteBackStyle StyleBackground { get; set; }
        public GridStyle StyleColumn { get; set; }
        public GridStyle StyleDataCells { get; set; }
        public GridStyle StyleRow { get; set; }
    }

    #endregion

    #region Botones y menús

    public class ButtonSpec : Component
    {
        public string UniqueName { get; set; }
    }

    public class ButtonSpecAny : ButtonSpec
    {
    }

    public class ButtonSpecHeaderGroup : ButtonSpec
    {
    }

    public class KryptonContextMenuItemBase : Component
    {
    }

    public class KryptonContextMenuHeading : KryptonContextMenuItemBase
    {
        public KryptonContextMenuHeading(string text)
        {
            Text = text;
        }

        public string Text { get; set; }
    }

    #endregion

    #region Controles

    public class KryptonForm : Form
    {
        /// <summary>
        /// Button specs added here are only stored, and no button appears, whereas Krypton's form
        /// draws them in its caption bar. TextExtra is likewise never shown, while Krypton displays
        /// it in the caption beside Text.
        /// </summary>
        public List<ButtonSpecAny> ButtonSpecs { get; } = new List<ButtonSpecAny>();
        public string TextExtra { get; set; }
    }

    public class KryptonDataGridView : DataGridView
    {
        public KryptonDataGridView()
        {
            BackgroundColor = SystemColors.Window;
        }

        /// <summary>
        /// GridStyles and StateCommon only hold their values and never affect painting, unlike
        /// Krypton's grid, which draws its background, cells and column headers from these styles
        /// and colors.
        /// </summary>
        public DataGridViewStyles GridStyles { get; } = new DataGridViewStyles();
        public PaletteDataGridView StateCommon { get; } = new PaletteDataGridView();
        protected override DataGridViewRowCollection CreateRowsInstance() { return new FilasKrypton(this); }
        public new FilasKrypton Rows { get { return (FilasKrypton)base.Rows; } }

        // Mono lanza CellMouseClick antes de que al soltar el botón cambie la casilla; como en Windows, aquí llega después.
        bool _EnClic;
        DataGridViewCellMouseEventArgs _Clic;
        protected override void OnMouseClick(MouseEventArgs e)
        {
            _EnClic = true;
            try { base.OnMouseClick(e); }
            finally { _EnClic = false; }
        }

        protected override void OnCellMouseClick(DataGridViewCellMouseEventArgs e)
        {
            if (_EnClic)
                _Clic = e;
            else
                base.OnCellMouseClick(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            DataGridViewCellMouseEventArgs c = _Clic;
            _Clic = null;
            if (c != null)
                base.OnCellMouseClick(c);
        }
    }

    /// <summary>Mono's GetLastRow(None) finds no row; as on Windows, None here takes every row.</summary>
    public class FilasKrypton : DataGridViewRowCollection
    {
        public FilasKrypton(DataGridView grid) : base(grid) { }
        public new int GetLastRow(DataGridViewElementStates filtro)
        {
            return filtro == DataGridViewElementStates.None ? Count - 1 : base.GetLastRow(filtro);
        }
    }

    public class KryptonDataGridViewTextBoxColumn : DataGridViewTextBoxColumn
    {
    }

    public class KryptonDataGridViewCheckBoxColumn : DataGridViewCheckBoxColumn
    {
        public KryptonDataGridViewCheckBoxColumn() { CellTemplate = new Celda(); }

        // Mono guarda el bool de una casilla de dos estados; como en Windows, aquí guarda TrueValue / FalseValue si los hay.
        class Celda : DataGridViewCheckBoxCell
        {
            public override object ParseFormattedValue(object valor, DataGridViewCellStyle estilo, TypeConverter conversorFormato, TypeConverter conversorValor)
            {
                object v = valor is bool b ? (b ? TrueValue : FalseValue) : null;
                return v ?? base.ParseFormattedValue(valor, estilo, conversorFormato, conversorValor);
            }
        }
    }

    public class KryptonDataGridViewButtonColumn : DataGridViewButtonColumn
    {
    }

    public class KryptonPanel : Panel, ISupportInitialize
    {
        /// <summary>
        /// StateCommon.Color1 is stored but never applied to BackColor, whereas Krypton's panel
        /// paints its background from it.
        /// </summary>
        public PaletteBack StateCommon { get; } = new PaletteBack();
        public void BeginInit() { }
        public void EndInit() { }
    }

    /// <summary>Textos de una cabecera: título y descripción se muestran en el propio control.</summary>
    public class HeaderValues
    {
        private readonly Control _Control;
        private string _Heading, _Description;

        internal HeaderValues(Control control)
        {
            _Control = control;
        }

        public string Heading
        {
            get { return _Heading; }
            set { _Heading = value; Mostrar(); }
        }

        public string Description
        {
            get { return _Description; }
            set { _Description = value; Mostrar(); }
        }

        /// <summary>
        /// The image is only kept here and never drawn, whereas Krypton's header shows it beside
        /// the heading.
        /// </summary>
        public Image Image { get; set; }

        private void Mostrar()
        {
            // Heading and description are joined into one Label text with a separator, whereas
            // Krypton's header draws the description as a separate text.
            _Control.Text = string.IsNullOrEmpty(_Description) ? _Heading : _Heading + "  -  " + _Description;
        }
    }

    public class KryptonHeader : Label
    {
        public KryptonHeader()
        {
            Values = new HeaderValues(this);
            AutoSize = false;
            Height = 26;
            TextAlign = ContentAlignment.MiddleLeft;
            Font = new Font(Font, FontStyle.Bold);
            BackColor = Color.FromArgb(214, 226, 240);
        }

        public HeaderStyle HeaderStyle { get; set; }
        public HeaderValues Values { get; }
    }

    public class KryptonHeaderGroup : Panel, ISupportInitialize
    {
        private readonly KryptonHeader _Cabecera = new KryptonHeader();

        public KryptonHeaderGroup()
        {
            Controls.Add(Panel);
            Controls.Add(_Cabecera);
            Colocar();
        }

        public KryptonPanel Panel { get; } = new KryptonPanel();
        public HeaderValues ValuesPrimary => _Cabecera.Values;
        /// <summary>
        /// Header button specs are only stored, and no buttons appear, unlike Krypton, which draws
        /// them in the header. HeaderVisibleSecondary and GroupBorderStyle are also ignored here,
        /// so no secondary header or border style is ever shown.
        /// </summary>
        public List<ButtonSpecHeaderGroup> ButtonSpecs { get; } = new List<ButtonSpecHeaderGroup>();
        public bool AllowButtonSpecToolTips { get; set; }
        public PaletteBorderStyle GroupBorderStyle { get; set; }
        public HeaderStyle HeaderStylePrimary { get; set; }
        public bool HeaderVisibleSecondary { get; set; }
        public void BeginInit() { }
        public void EndInit() { }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            Colocar();
        }

        /// <summary>Coloca al momento la cabecera y el panel, aunque la distribución esté suspendida, como el diseñador espera.</summary>
        private void Colocar()
        {
            _Cabecera.SetBounds(0, 0, ClientSize.Width, _Cabecera.Height);
            Panel.SetBounds(0, _Cabecera.Height, ClientSize.Width, Math.Max(0, ClientSize.Height - _Cabecera.Height));
        }
    }

    /// <summary>Texto de un control de etiqueta: es el texto del propio control.</summary>
    public class LabelValues
    {
        private readonly Control _Control;

        internal LabelValues(Control control)
        {
            _Control = control;
        }

        public string Text
        {
            get { return _Control.Text; }
            set { _Control.Text = value; }
        }
    }

    public class KryptonCheckBox : CheckBox
    {
        public KryptonCheckBox()
        {
            Values = new LabelValues(this);
        }

        public LabelStyle LabelStyle { get; set; }
        public LabelValues Values { get; }
    }

    #endregion
}
