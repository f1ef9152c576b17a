// Stand-in for the host framework (PGNucleo): the host's windows (categories at the side, each showing its panel).
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;

namespace PGNucleo
{
    /// <summary>Ventana del cliente: la que abre el contenedor y desde la que se lanzan las acciones.</summary>
    public class PGVentanaCliente : KryptonForm
    {
        public PGFContenedorCliente ContenedorCliente { get { return PGFContenedorCliente.IContenedorCliente; } }
    }

    public class PGVentana : PGVentanaCliente
    {
        /// <summary>A false las ventanas se construyen sin sus controles (el contenedor lo usa para leer su clase de entidad).</summary>
        public static bool InicializarComponentes { get; set; } = true;

        public class PGCategoriaVentana
        {
            public string Titulo { get; set; }
            public string Descripcion { get; set; }
            public bool IncluirTituloEnDescripcion { get; set; }
            public int NumPanel { get; set; }
            public KryptonPanel Panel { get; set; }
            public bool SoloLectura { get; set; }
            public bool Visible { get; set; } = true;
            public override string ToString() { return Titulo; }
        }

        protected KryptonPanel PanelCategoria1 = new KryptonPanel(), PanelCategoria2 = new KryptonPanel(), PanelCategoria3 = new KryptonPanel(),
            PanelCategoria4 = new KryptonPanel(), PanelCategoria5 = new KryptonPanel(), PanelCategoria6 = new KryptonPanel(),
            PanelCategoria7 = new KryptonPanel(), PanelCategoria8 = new KryptonPanel(), PanelCategoria9 = new KryptonPanel(),
            PanelCategoria10 = new KryptonPanel(), PanelCategoria11 = new KryptonPanel(), PanelCategoria12 = new KryptonPanel(),
            PanelCategoria13 = new KryptonPanel(), PanelCategoria14 = new KryptonPanel(), PanelCategoria15 = new KryptonPanel(),
            PanelCategoria16 = new KryptonPanel(), PanelCategoria17 = new KryptonPanel(), PanelCategoria18 = new KryptonPanel(),
            PanelCategoria19 = new KryptonPanel(), PanelCategoria20 = new KryptonPanel(), _PanelFondo = new KryptonPanel();

        public List<PGCategoriaVentana> Categorias { get; } = new List<PGCategoriaVentana>();
        public PGToolTipVentana ToolTipVentana { get; } = new PGToolTipVentana();
        public ToolStrip BarraHerramientas { get; } = new ToolStrip { Dock = DockStyle.Top };
        readonly ListBox _ListaCategorias = new ListBox { Dock = DockStyle.Left, Width = 220, IntegralHeight = false };
        readonly Label _LTitulo = Etiqueta(true), _LDescripcion = Etiqueta(false), _LCategoria = Etiqueta(false), _LTextoEspecial = Etiqueta(true);
        PGCategoriaVentana _Seleccionada;
        bool _SoloLectura, _Refrescando;

        public PGVentana()
        {
            _LTextoEspecial.ForeColor = Color.DarkRed;
            var cabecera = new Panel { Dock = DockStyle.Top, Height = 84 };
            cabecera.Controls.AddRange(new Control[] { _LTextoEspecial, _LCategoria, _LDescripcion, _LTitulo });
            _PanelFondo.Dock = DockStyle.Fill;
            Controls.AddRange(new Control[] { _PanelFondo, _ListaCategorias, cabecera, BarraHerramientas });
            _ListaCategorias.SelectedIndexChanged += (s, e) => { if (!_Refrescando && _ListaCategorias.SelectedItem != null) CategoriaSeleccionada = (PGCategoriaVentana)_ListaCategorias.SelectedItem; };
            Size = new Size(1000, 700);
        }

        static Label Etiqueta(bool negrita)
        {
            return new Label { Dock = DockStyle.Top, Height = 20, Font = new Font(SystemFonts.DefaultFont, negrita ? FontStyle.Bold : FontStyle.Regular) };
        }

        public string Titulo { get { return _LTitulo.Text; } set { _LTitulo.Text = Text = value; } }
        public string Descripcion { get { return _LDescripcion.Text; } set { _LDescripcion.Text = value; } }
        public string TextoEspecial { get { return _LTextoEspecial.Text; } set { _LTextoEspecial.Text = value; } }
        public bool SoloLectura { get { return _SoloLectura; } set { _SoloLectura = value; RefrescarCategorias(); } }
        public PGCategoriaVentana CategoriaSeleccionada { get { return _Seleccionada; } set { _Seleccionada = value; RefrescarCategorias(); } }

        protected ToolStripButton Boton(string texto, Action accion)
        {
            var b = new ToolStripButton(texto);
            b.Click += (s, e) => accion();
            BarraHerramientas.Items.Add(b);
            return b;
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            foreach (var c in Categorias)
            {
                c.Panel.Dock = DockStyle.Fill;
                _PanelFondo.Controls.Add(c.Panel);
            }
            RefrescarCategorias();
        }

        /// <summary>Lista las categorías visibles y muestra el panel de la seleccionada (deshabilitado si es de solo lectura).</summary>
        public void RefrescarCategorias()
        {
            var visibles = Categorias.Where(c => c.Visible).ToList();
            if (_Seleccionada == null || !visibles.Contains(_Seleccionada))
                _Seleccionada = visibles.FirstOrDefault();
            _Refrescando = true;
            _ListaCategorias.Items.Clear();
            _ListaCategorias.Items.AddRange(visibles.ToArray());
            _ListaCategorias.SelectedItem = _Seleccionada;
            _Refrescando = false;
            foreach (var c in Categorias.Where(c => c.Panel != null))
            {
                c.Panel.Visible = c == _Seleccionada;
                c.Panel.Enabled = !_SoloLectura && !c.SoloLectura;
            }
            _LCategoria.Text = _Seleccionada == null ? "" : _Seleccionada.IncluirTituloEnDescripcion ? (_Seleccionada.Titulo + ": " + _Seleccionada.Descripcion).TrimEnd(' ', ':') : _Seleccionada.Descripcion;
        }
    }

    /// <summary>Extensor de la ventana: el título de cada control se muestra como ayuda emergente; la imagen no se muestra.</summary>
    public class PGToolTipVentana : ToolTip
    {
        public void SetTitulo(Control control, string titulo) { SetToolTip(control, titulo); }
        public void SetImagen(Control control, Image imagen) { }
    }

    public interface PGIFormularioConfiguracion
    {
        void CargarTrasDescartarCambiosOActualizar();
        void Cargar();
        bool HayDatosModificados();
        void Guardar();
        void EscribirDatosEnControles();
        void LeerDatosDeControles();
        bool ValidarControles();
        void Validar();
    }

    /// <summary>Ventana de configuración: se carga al abrirse; Guardar y Descartar cambios.</summary>
    public class PGVentanaConfiguracion : PGVentana
    {
        PGIFormularioConfiguracion Formulario { get { return (PGIFormularioConfiguracion)this; } }

        public PGVentanaConfiguracion()
        {
            Boton("Guardar", () => OnBotonGuardar());
            Boton("Descartar cambios", OnBotonDescartar);
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            Formulario.Cargar();
            Formulario.EscribirDatosEnControles();
            RefrescarCategorias();
        }

        public bool OnBotonGuardar()
        {
            if (!Formulario.ValidarControles())
                return false;
            try
            {
                // Como el host, cada Guardar aceptado llama a Guardar del formulario, que mira qué cambió.
                Formulario.LeerDatosDeControles();
                Formulario.Validar();
                Formulario.Guardar();
                return true;
            }
            catch (Exception ex)
            {
                PGMessageBox.Error(ex.Message);
                return false;
            }
        }

        public void OnBotonDescartar()
        {
            Formulario.CargarTrasDescartarCambiosOActualizar();
            Formulario.Cargar();
            Formulario.EscribirDatosEnControles();
            RefrescarCategorias();
        }
    }
}
