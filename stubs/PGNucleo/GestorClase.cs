// Stand-in for the host framework (PGNucleo): GestorClase, the form generated from an object's properties, and ParCombo.
using System;
using System.Collections;
using System.Collections.ObjectModel;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace PGNucleo
{
    /// <summary>
    /// Una etiqueta y un editor por cada campo de Configuracion, en su orden; copia los valores entre
    /// las propiedades del objeto de OrigenDatos y los editores.
    /// </summary>
    public class GestorClase : UserControl, ISupportInitialize
    {
        public delegate void Delegate_ValidarCampo(object sender, Campo campo, CancelEventArgs e);
        public event Delegate_ValidarCampo ValidarCampo;

        const int AnchoEtiqueta = 150, AnchoEditor = 260;
        readonly ToolTip _ayuda = new ToolTip();
        readonly List<Control> _rotulos = new List<Control>();
        bool _suspendido, _soloLectura;
        string _cabecera;

        public GestorClase()
        {
            Configuracion = new ListaCampos(this);
            AutoScroll = true;
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public ListaCampos Configuracion { get; }
        public OrigenDatos_Objeto OrigenDatos { get; set; }
        public object Objeto => OrigenDatos?.Objeto;
        public string TextoCabecera { get => _cabecera; set { _cabecera = value; Repintar(); } }
        public Image ImagenCabecera { get; set; }
        public bool MostrarCabecera { get; set; } = true;
        public bool MostrarColumnaChecks { get; set; }
        public int SeparacionCabecera { get; set; } = 13;
        public int SeparacionVertical { get; set; } = 3;
        public bool SoloLectura { get => _soloLectura; set { _soloLectura = value; Repintar(); } }
        public bool SuspenderRepintado { get => _suspendido; set { _suspendido = value; Repintar(); } }

        public Campo this[string nombre] => Configuracion.FirstOrDefault(c => c.Nombre == nombre);

        public void BeginInit() => _suspendido = true;
        public void EndInit() => SuspenderRepintado = false;

        internal void Repintar()
        {
            if (!_suspendido)
                ActualizarPosicionCampos();
        }

        /// <summary>
        /// Vuelve a colocar las etiquetas y los editores de los campos visibles.
        /// </summary>
        public void ActualizarPosicionCampos()
        {
            SuspendLayout();
            Controls.Clear();
            _rotulos.ForEach(r => r.Dispose());
            _rotulos.Clear();
            int x = 3, y = 3;
            if (MostrarCabecera && !string.IsNullOrEmpty(TextoCabecera))
                y = Rotulo(TextoCabecera, x, y, AnchoEtiqueta + AnchoEditor, FontStyle.Bold, null).Bottom + SeparacionCabecera;
            int arriba = y;
            foreach (Campo c in Configuracion.Where(k => k.Visible))
            {
                if (c is CampoSaltoColumna)
                {
                    x += AnchoEtiqueta + AnchoEditor + 20;
                    y = arriba;
                    continue;
                }
                Control ed = c.Editor;
                if (ed == null)
                {
                    y = Rotulo(c.Etiqueta, x, y, AnchoEtiqueta + AnchoEditor, FontStyle.Bold, c.TextoAyuda).Bottom + c.SeparacionVertical;
                    continue;
                }
                if (!(c is CampoCheck k2) || k2.MostrarEtiqueta)
                    Rotulo(c.Etiqueta ?? c.Nombre, x, y + 3, AnchoEtiqueta - 5, c.Obligatorio ? FontStyle.Bold : FontStyle.Regular, c.TextoAyuda);
                ed.SetBounds(x + AnchoEtiqueta, y, AnchoEditor, c.Altura > 0 ? c.Altura : ed.Height);
                Controls.Add(ed);
                _ayuda.SetToolTip(ed, c.TextoAyuda);
                y = ed.Bottom;
                if (!string.IsNullOrEmpty(c.Error))
                    y = Rotulo(c.Error, x + AnchoEtiqueta, y, AnchoEditor, FontStyle.Regular, null, Color.Red).Bottom;
                y += Math.Max(c.SeparacionVertical, SeparacionVertical);
            }
            ResumeLayout();
        }

        Label Rotulo(string texto, int x, int y, int ancho, FontStyle estilo, string ayuda, Color? color = null)
        {
            var r = new Label { Text = texto, AutoSize = false, BackColor = Color.Transparent, ForeColor = color ?? ForeColor };
            if (estilo != FontStyle.Regular)
                r.Font = new Font(Font, estilo);
            r.SetBounds(x, y, ancho, r.GetPreferredSize(new Size(ancho, 0)).Height);
            _ayuda.SetToolTip(r, ayuda);
            _rotulos.Add(r);
            Controls.Add(r);
            return r;
        }

        public override Size GetPreferredSize(Size proposedSize)
        {
            Repintar();
            var cs = Controls.Cast<Control>().ToList();
            return cs.Count == 0 ? new Size(100, 30) : new Size(cs.Max(c => c.Right) + 6, cs.Max(c => c.Bottom) + 6);
        }

        /// <summary>
        /// Una campo por cada propiedad pública del tipo de origen, según su tipo.
        /// </summary>
        public void RegenerarConfiguracionDefecto()
        {
            Configuracion.Clear();
            foreach (PropertyInfo p in OrigenDatos?.ClaseOrigen?.GetProperties(BindingFlags.Public | BindingFlags.Instance) ?? new PropertyInfo[0])
            {
                Type t = Nullable.GetUnderlyingType(p.PropertyType) ?? p.PropertyType;
                Campo c = t == typeof(string) ? new CampoTexto()
                    : t == typeof(bool) ? new CampoCheck()
                    : t == typeof(DateTime) ? new CampoFecha { MostrarCheck = t != p.PropertyType }
                    : t.IsPrimitive || t == typeof(decimal) ? (Campo)new CampoNumero() : null;
                if (c == null || !p.CanRead || !p.CanWrite || p.GetIndexParameters().Length > 0)
                    continue;
                c.Nombre = c.Etiqueta = p.Name;
                c.EnOrigenDatos = true;
                Configuracion.Add(c);
            }
        }

        PropertyInfo Propiedad(Campo c) =>
            Objeto == null || !c.EnOrigenDatos || c.Nombre == null ? null : (OrigenDatos.ClaseOrigen ?? Objeto.GetType()).GetProperty(c.Nombre);

        public void EscribirDatosEnControles()
        {
            foreach (Campo c in Configuracion)
            {
                PropertyInfo p = Propiedad(c);
                if (p != null)
                    c.Valor = p.GetValue(Objeto, null);
            }
        }

        public void LeerDatosDeControles()
        {
            foreach (Campo c in Configuracion)
            {
                PropertyInfo p = Propiedad(c);
                if (p == null || !p.CanWrite)
                    continue;
                object v = c.Valor is string s && s.Length == 0 ? null : c.Valor;
                Type t = Nullable.GetUnderlyingType(p.PropertyType) ?? p.PropertyType;
                v = v == null ? (t == p.PropertyType && t.IsValueType ? Activator.CreateInstance(t) : null)
                    : t.IsInstanceOfType(v) ? v : Convert.ChangeType(v, t);
                if (!Equals(v, p.GetValue(Objeto, null)))
                    p.SetValue(Objeto, v, null);
            }
        }

        /// <summary>
        /// Comprueba los obligatorios y lanza ValidarCampo por cada campo; muestra los errores junto a cada campo.
        /// </summary>
        public bool ValidarCampos()
        {
            bool ok = true, susp = _suspendido;
            _suspendido = true;
            foreach (Campo c in Configuracion.ToList())
            {
                var e = new CancelEventArgs();
                c.Error = c.Comprobar();
                if (c.Error != null)
                    e.Cancel = true;
                else
                    ValidarCampo?.Invoke(this, c, e);
                ok &= !e.Cancel;
            }
            _suspendido = susp;
            Repintar();
            return ok;
        }

        public class ListaCampos : Collection<Campo>
        {
            readonly GestorClase _gestor;
            internal ListaCampos(GestorClase gestor) { _gestor = gestor; }

            public void Replace(Campo viejo, Campo nuevo) => this[IndexOf(viejo)] = nuevo;
            protected override void InsertItem(int index, Campo item) { item.Gestor = _gestor; base.InsertItem(index, item); _gestor.Repintar(); }
            protected override void SetItem(int index, Campo item) { item.Gestor = _gestor; base.SetItem(index, item); _gestor.Repintar(); }
            protected override void RemoveItem(int index) { base.RemoveItem(index); _gestor.Repintar(); }
            protected override void ClearItems() { base.ClearItems(); _gestor.Repintar(); }
        }

        public class OrigenDatos_Objeto
        {
            public OrigenDatos_Objeto() { }
            public OrigenDatos_Objeto(Type claseOrigen) { ClaseOrigen = claseOrigen; }
            public OrigenDatos_Objeto(Type claseOrigen, object objeto) { ClaseOrigen = claseOrigen; Objeto = objeto; }

            public Type ClaseOrigen { get; set; }
            public string ClaseOrigenString { get => ClaseOrigen?.AssemblyQualifiedName; set => ClaseOrigen = Type.GetType(value); }
            public object Objeto { get; set; }
        }

        /// <summary>
        /// Base de los campos: sus propiedades y el editor que muestra su valor.
        /// </summary>
        public abstract class Campo
        {
            string _etiqueta, _error;
            bool _visible = true, _soloLectura, _obligatorio;
            Control _editor;
            internal GestorClase Gestor;

            public string Nombre { get; set; }
            public string Etiqueta { get => _etiqueta; set { _etiqueta = value; Gestor?.Repintar(); } }
            public string TextoAyuda { get; set; }
            public bool Visible { get => _visible; set { _visible = value; Gestor?.Repintar(); } }
            public bool SoloLectura { get => _soloLectura; set { _soloLectura = value; Gestor?.Repintar(); } }
            public bool Obligatorio { get => _obligatorio; set { _obligatorio = value; Gestor?.Repintar(); } }
            public int Altura { get; set; }
            public bool EnOrigenDatos { get; set; }
            public int SeparacionVertical { get; set; } = 3;
            public object Tag { get; set; }
            public object ValorInicial { get; set; }
            public string Error { get => _error; set { _error = value; Gestor?.Repintar(); } }

            /// <summary>
            /// El valor que muestra ahora el editor.
            /// </summary>
            public abstract object Valor { get; set; }

            protected bool EsSoloLectura => SoloLectura || (Gestor?.SoloLectura ?? false);
            protected virtual Control CrearEditor() => null;
            protected virtual void Configurar(Control editor) => editor.Enabled = !EsSoloLectura;

            internal Control Editor
            {
                get
                {
                    if (_editor == null && (_editor = CrearEditor()) != null && ValorInicial != null)
                        Valor = ValorInicial;
                    if (_editor != null)
                        Configurar(_editor);
                    return _editor;
                }
            }

            protected T Ed<T>() where T : Control => (T)Editor;

            internal virtual string Comprobar() =>
                Obligatorio && Visible && (Valor == null || Valor is string s && s.Trim().Length == 0) ? "Este campo es obligatorio." : null;
        }

        public class CampoTexto : Campo
        {
            public CampoTexto() { }
            public CampoTexto(string etiqueta, string nombre, string textoAyuda, bool obligatorio)
            {
                Etiqueta = etiqueta; Nombre = nombre; TextoAyuda = textoAyuda; Obligatorio = obligatorio;
            }

            public bool Password { get; set; }
            public bool MultiLinea { get; set; }
            public int Tamano { get; set; }
            public char SeparadorMAC { get; set; }

            protected override Control CrearEditor() => new TextBox();
            protected override void Configurar(Control editor)
            {
                var t = (TextBox)editor;
                t.ReadOnly = EsSoloLectura;
                t.PasswordChar = Password ? '*' : '\0';
                t.Multiline = MultiLinea;
                t.ScrollBars = MultiLinea ? ScrollBars.Vertical : ScrollBars.None;
                t.MaxLength = Tamano > 0 ? Tamano : 32767;
            }

            public override object Valor { get => Ed<TextBox>().Text; set => Ed<TextBox>().Text = value?.ToString() ?? ""; }
        }

        public class CampoNumero : Campo
        {
            public decimal? Maximo { get; set; }
            public decimal? Minimo { get; set; }
            public object ValorFueraRango { get; set; }
            public bool PermitirNegativos { get; set; } = true;
            public char SeparadorMAC { get; set; }

            protected override Control CrearEditor() => new TextBox { TextAlign = HorizontalAlignment.Right };
            protected override void Configurar(Control editor) => ((TextBox)editor).ReadOnly = EsSoloLectura;

            public override object Valor
            {
                get
                {
                    string t = Ed<TextBox>().Text.Trim();
                    if (t.Length == 0)
                        return null;
                    if (!decimal.TryParse(t, NumberStyles.Number, CultureInfo.CurrentCulture, out decimal d))
                        return t;
                    return d == decimal.Truncate(d) && d >= int.MinValue && d <= int.MaxValue ? (object)(int)d : d;
                }
                set => Ed<TextBox>().Text = value == null ? "" : Convert.ToString(value, CultureInfo.CurrentCulture);
            }

            internal override string Comprobar()
            {
                object v = Valor;
                if (v is string)
                    return "Debe introducir un número.";
                decimal? d = v == null ? (decimal?)null : Convert.ToDecimal(v);
                if (d < Minimo || d > Maximo || d < 0 && !PermitirNegativos)
                    return "El valor está fuera del rango permitido.";
                return base.Comprobar();
            }
        }

        public class CampoFecha : Campo
        {
            public bool MostrarCheck { get; set; }
            public PGFormatoFecha FormatoDateTime { get; set; }

            protected override Control CrearEditor() => new DateTimePicker();
            protected override void Configurar(Control editor)
            {
                var f = (DateTimePicker)editor;
                f.Enabled = !EsSoloLectura;
                f.ShowCheckBox = MostrarCheck;
                f.Format = FormatoDateTime == PGFormatoFecha.DateLarga ? DateTimePickerFormat.Long : DateTimePickerFormat.Short;
            }

            public override object Valor
            {
                get { var f = Ed<DateTimePicker>(); return MostrarCheck && !f.Checked ? null : (object)f.Value.Date; }
                set
                {
                    var f = Ed<DateTimePicker>();
                    if (value is DateTime d && d >= DateTimePicker.MinimumDateTime && d <= DateTimePicker.MaximumDateTime)
                    {
                        f.Value = d;
                        f.Checked = true;
                    }
                    else
                        f.Checked = false;
                }
            }
        }

        public class CampoCombo : Campo
        {
            object _datos;

            /// <summary>Un elemento de la lista con el texto y el valor leídos de sus miembros.</summary>
            class Elemento
            {
                public object Valor;
                public string Texto;
                public override string ToString() => Texto;
            }

            public string DisplayMember { get; set; }
            public string ValueMember { get; set; }
            public object DataSource { get => _datos; set { _datos = value; Rellenar(); } }

            public void SetDataSource(object lista, string displayMember, string valueMember)
            {
                DisplayMember = displayMember;
                ValueMember = valueMember;
                DataSource = lista;
            }

            static object Miembro(object o, string miembro)
            {
                PropertyInfo p = o == null || string.IsNullOrEmpty(miembro) ? null : o.GetType().GetProperty(miembro);
                return p == null ? o : p.GetValue(o, null);
            }

            void Rellenar()
            {
                var cb = Ed<ComboBox>();
                object v = Valor;
                cb.Items.Clear();
                foreach (object o in (_datos as IEnumerable) ?? new object[0])
                    cb.Items.Add(new Elemento { Valor = Miembro(o, ValueMember), Texto = Miembro(o, DisplayMember)?.ToString() ?? "" });
                Valor = v;
            }

            protected override Control CrearEditor() => new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };

            public override object Valor
            {
                get => (Ed<ComboBox>().SelectedItem as Elemento)?.Valor;
                set
                {
                    var cb = Ed<ComboBox>();
                    cb.SelectedItem = cb.Items.Cast<Elemento>().FirstOrDefault(e => Equals(e.Valor, value));
                }
            }
        }

        public class CampoCheck : Campo
        {
            public CampoCheck() { }
            public CampoCheck(string etiqueta, string nombre, string textoAyuda, bool obligatorio)
            {
                Etiqueta = etiqueta; Nombre = nombre; TextoAyuda = textoAyuda; Obligatorio = obligatorio;
            }

            public bool MostrarEtiqueta { get; set; } = true;
            public string TextoCheck { get; set; }

            protected override Control CrearEditor() => new CheckBox { BackColor = Color.Transparent };
            protected override void Configurar(Control editor)
            {
                editor.Enabled = !EsSoloLectura;
                editor.Text = TextoCheck ?? "";
            }

            public override object Valor { get => Ed<CheckBox>().Checked; set => Ed<CheckBox>().Checked = value is bool b && b; }
            internal override string Comprobar() => null;
        }

        /// <summary>Un rótulo sin valor.</summary>
        public class CampoRotulo : Campo
        {
            public override object Valor { get => null; set { } }
            internal override string Comprobar() => null;
        }

        /// <summary>Los campos siguientes empiezan una columna nueva.</summary>
        public class CampoSaltoColumna : CampoRotulo
        {
            public int? PorcentajeAncho { get; set; }
        }
    }

    /// <summary>
    /// Un texto y su valor, para las listas de los combos.
    /// </summary>
    public class ParCombo
    {
        public ParCombo(string texto, object valor)
        {
            Texto = texto;
            Valor = valor;
        }

        public string Texto { get; }
        public object Valor { get; }
        public override string ToString() => Texto;
    }
}
