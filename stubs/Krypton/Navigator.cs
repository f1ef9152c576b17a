// Sustituye al kit de controles Krypton (ComponentFactory.Krypton.Navigator): un contenedor de páginas con una barra de botones.
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;

namespace ComponentFactory.Krypton.Navigator
{
    public enum MapKryptonPageText { None, Text, TextTitle }
    /// <summary>
    /// This stub keeps only some members of Krypton's enums, which have more values.
    /// </summary>
    public enum MapKryptonPageImage { None }
    public enum NavigatorMode { BarRibbonTabGroup, BarCheckButtonGroupOutside }
    public enum BarItemSizing { SameWidthAndHeight }
    public enum ButtonDisplayLogic { None }
    public enum ButtonDisplay { Hide }

    #region Opciones del navegador

    public class NavigatorBar
    {
        private readonly KryptonNavigator _Navegador;
        private VisualOrientation _BarOrientation = VisualOrientation.Top;
        private Size _ItemMinimumSize;

        internal NavigatorBar(KryptonNavigator navegador)
        {
            _Navegador = navegador;
        }

        public MapKryptonPageText BarMapExtraText { get; set; }
        public MapKryptonPageImage BarMapImage { get; set; }
        public MapKryptonPageText BarMapText { get; set; }
        public ButtonStyle CheckButtonStyle { get; set; }
        public ButtonOrientation ItemOrientation { get; set; }
        public BarItemSizing ItemSizing { get; set; }
        public TabBorderStyle TabBorderStyle { get; set; }

        public VisualOrientation BarOrientation
        {
            get { return _BarOrientation; }
            set { _BarOrientation = value; _Navegador.CrearBarra(); }
        }

        public Size ItemMinimumSize
        {
            get { return _ItemMinimumSize; }
            set { _ItemMinimumSize = value; _Navegador.CrearBarra(); }
        }
    }

    public class NavigatorButton
    {
        public ButtonDisplayLogic ButtonDisplayLogic { get; set; }
        /// <summary>
        /// Stored but never read here: this stub draws no close or context button at all, while
        /// Krypton shows them according to these settings.
        /// </summary>
        public ButtonDisplay CloseButtonDisplay { get; set; }
        public ButtonDisplay ContextButtonDisplay { get; set; }
    }

    public class NavigatorGroup
    {
        public PaletteBackStyle GroupBackStyle { get; set; }
        public PaletteBorderStyle GroupBorderStyle { get; set; }
    }

    public class NavigatorOutlook
    {
        public PaletteBorderStyle BorderEdgeStyle { get; set; }
    }

    public class NavigatorToolTips
    {
        public bool AllowPageToolTips { get; set; }
        public MapKryptonPageText MapExtraText { get; set; }
        public MapKryptonPageText MapText { get; set; }
    }

    /// <summary>Zona donde se muestra la página seleccionada.</summary>
    public class NavigatorPanel : Panel
    {
        public PaletteBackStyle PanelBackStyle { get; set; }
    }

    public class KryptonPageCollection : Collection<KryptonPage>
    {
        private readonly KryptonNavigator _Navegador;

        internal KryptonPageCollection(KryptonNavigator navegador)
        {
            _Navegador = navegador;
        }

        public void AddRange(KryptonPage[] paginas)
        {
            foreach (KryptonPage pagina in paginas)
                Add(pagina);
        }

        protected override void InsertItem(int index, KryptonPage item)
        {
            base.InsertItem(index, item);
            item.Navegador = _Navegador;
            _Navegador.Panel.Controls.Add(item);
            _Navegador.CrearBarra();
        }

        protected override void RemoveItem(int index)
        {
            KryptonPage pagina = this[index];
            base.RemoveItem(index);
            pagina.Navegador = null;
            _Navegador.Panel.Controls.Remove(pagina);
            _Navegador.CrearBarra();
        }
    }

    #endregion

    public class KryptonPage : Panel, ISupportInitialize
    {
        internal KryptonNavigator Navegador;

        public Size AutoHiddenSlideSize { get; set; }
        public int Flags { get; set; }
        public bool LastVisibleSet { get; set; }
        public PaletteTab StateCommon { get; } = new PaletteTab();
        public string ToolTipTitle { get; set; }
        public string UniqueName { get; set; }
        public void BeginInit() { }
        public void EndInit() { }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            Navegador?.CrearBarra();
        }
    }

    /// <summary>Muestra una barra con un botón por página; pulsar un botón muestra su página.</summary>
    public class KryptonNavigator : Control, ISupportInitialize
    {
        private readonly FlowLayoutPanel _Barra = new FlowLayoutPanel { WrapContents = false };
        private int _SelectedIndex = -1;

        public KryptonNavigator()
        {
            Bar = new NavigatorBar(this);
            Pages = new KryptonPageCollection(this);
            Controls.Add(Panel);
            Controls.Add(_Barra);
            CrearBarra();
        }

        public NavigatorBar Bar { get; }
        public KryptonPageCollection Pages { get; }
        public NavigatorPanel Panel { get; } = new NavigatorPanel();
        public NavigatorButton Button { get; } = new NavigatorButton();
        public NavigatorGroup Group { get; } = new NavigatorGroup();
        public NavigatorOutlook Outlook { get; } = new NavigatorOutlook();
        public NavigatorToolTips ToolTips { get; } = new NavigatorToolTips();
        /// <summary>
        /// Stored but never applied here; in Krypton the palette state sets the navigator's colours
        /// and fonts.
        /// </summary>
        public PaletteTab StateCommon { get; } = new PaletteTab();
        /// <summary>
        /// Stored but never read, so every mode shows the same row of radio-style buttons, while in
        /// Krypton the mode chooses how the navigator is drawn.
        /// </summary>
        public NavigatorMode NavigatorMode { get; set; }
        public bool AllowPageReorder { get; set; }

        public int SelectedIndex
        {
            get { return _SelectedIndex; }
            set { _SelectedIndex = value; MostrarSeleccion(); }
        }

        public void BeginInit() { }

        public void EndInit()
        {
            CrearBarra();
        }

        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            Colocar();
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            Colocar();
        }

        bool Vertical => Bar.BarOrientation == VisualOrientation.Left;

        /// <summary>Coloca al momento la barra, el panel y las páginas, aunque la distribución esté suspendida.</summary>
        private void Colocar()
        {
            Size t = ClientSize;
            int g = Vertical ? _Barra.Width : _Barra.Height;
            _Barra.Bounds = Vertical ? new Rectangle(0, 0, g, t.Height) : new Rectangle(0, 0, t.Width, g);
            Panel.Bounds = Vertical ? new Rectangle(g, 0, t.Width - g, t.Height) : new Rectangle(0, g, t.Width, t.Height - g);
            foreach (KryptonPage pagina in Pages)
                pagina.Bounds = Panel.ClientRectangle;
        }

        internal void CrearBarra()
        {
            Size tamaño = new Size(Math.Max(Bar.ItemMinimumSize.Width, 120), Math.Max(Bar.ItemMinimumSize.Height, 24));
            _Barra.FlowDirection = Vertical ? FlowDirection.TopDown : FlowDirection.LeftToRight;
            if (Vertical)
                _Barra.Width = tamaño.Width + 8;
            else
                _Barra.Height = tamaño.Height + 8;
            Control[] anteriores = new Control[_Barra.Controls.Count];
            _Barra.Controls.CopyTo(anteriores, 0);
            _Barra.Controls.Clear();
            foreach (Control anterior in anteriores)
                anterior.Dispose();
            for (int i = 0; i < Pages.Count; i++)
            {
                int indice = i;
                RadioButton boton = new RadioButton { Appearance = Appearance.Button, Text = Pages[i].Text, TextAlign = ContentAlignment.MiddleCenter, Size = tamaño };
                boton.CheckedChanged += (s, e) =>
                {
                    if (((RadioButton)s).Checked && _SelectedIndex != indice)
                        SelectedIndex = indice;
                };
                _Barra.Controls.Add(boton);
            }
            Colocar();
            MostrarSeleccion();
        }

        private void MostrarSeleccion()
        {
            if (_SelectedIndex < 0 || _SelectedIndex >= Pages.Count)
                _SelectedIndex = Pages.Count > 0 ? 0 : -1;
            for (int i = 0; i < Pages.Count; i++)
            {
                Pages[i].Visible = i == _SelectedIndex;
                if (i < _Barra.Controls.Count)
                    ((RadioButton)_Barra.Controls[i]).Checked = i == _SelectedIndex;
            }
        }
    }
}
