// Stand-in for the host framework (PGNucleo): the fields of a search (filters) and its result columns.
using System;
using System.Data;
using System.Windows.Forms;

namespace PGNucleo.Clases.Areas.PGBuscador
{
    public abstract class PGCampoBusqueda
    {
        public enum TipoOperadorCampoBusqueda { Igual }

        protected PGCampoBusqueda(string campo, string titulo)
        {
            Campo = campo;
            Titulo = titulo;
        }

        public string Campo { get; }
        public string Titulo { get; }
        public string Descripcion { get; set; }
        public bool Obligatorio { get; set; }
        public bool Configurable { get; set; }
        public string TextoAyuda { get; set; }
        /// <summary>Valor buscado; null (o texto vacío) si el campo no filtra.</summary>
        public object Valor { get; set; }
        /// <summary>Pasa a Valor lo que muestra el control, cuando el control no lo hace al cambiar.</summary>
        internal Action LeerControl;

        public virtual bool TieneValor { get { return Valor != null && !"".Equals(Valor); } }

        public static PGCampoBusqueda InsertarDescripcion(PGCampoBusqueda campo, string descripcion = null)
        {
            campo.Descripcion = descripcion ?? campo.Titulo;
            return campo;
        }

        /// <summary>Condición SQL sobre la columna; parametro añade un valor a la consulta y da su nombre.</summary>
        public virtual string Condicion(Func<object, string> parametro)
        {
            return "[" + Campo + "] = " + parametro(Valor);
        }

        /// <summary>Control que edita el valor del campo en la ventana de búsqueda.</summary>
        public abstract Control CrearControl();
    }

    public class PGCampoBusqueda_Cadena : PGCampoBusqueda
    {
        public PGCampoBusqueda_Cadena(string campo, string titulo) : base(campo, titulo) { }

        public override string Condicion(Func<object, string> parametro)
        {
            return "[" + Campo + "] LIKE " + parametro("%" + Valor + "%");
        }

        public override Control CrearControl()
        {
            var t = new TextBox { Text = Valor as string, Width = 160 };
            t.TextChanged += (s, e) => Valor = t.Text;
            return t;
        }
    }

    public class PGCampoBusqueda_SiNo : PGCampoBusqueda
    {
        public PGCampoBusqueda_SiNo(string campo, string titulo) : base(campo, titulo) { }

        public override Control CrearControl()
        {
            var c = new CheckBox { ThreeState = true, CheckState = Valor == null ? CheckState.Indeterminate : (bool)Valor ? CheckState.Checked : CheckState.Unchecked, AutoSize = true };
            c.CheckStateChanged += (s, e) => Valor = c.CheckState == CheckState.Indeterminate ? (object)null : c.Checked;
            return c;
        }
    }

    public class PGCampoBusqueda_ComboBox : PGCampoBusqueda
    {
        public PGCampoBusqueda_ComboBox(string campo, string titulo) : base(campo, titulo) { }

        /// <summary>Elementos de una tabla mapeada de BD (tabla), o dados en datos.</summary>
        public PGCampoBusqueda_ComboBox(string campo, string titulo, DataTable datos, TipoOperadorCampoBusqueda operador, Type tabla, string valueMember, string displayMember)
            : base(campo, titulo)
        {
            Datos = datos;
            Tabla = tabla;
            ValueMember = valueMember;
            DisplayMember = displayMember;
        }

        public DataTable Datos { get; set; }
        public Type Tabla { get; set; }
        public string DataSourceSQL { get; set; }
        public string DisplayMember { get; set; }
        public string ValueMember { get; set; }

        public override Control CrearControl()
        {
            string sql = DataSourceSQL;
            if (sql == null && Tabla != null)
                sql = "SELECT [" + ValueMember + "], [" + DisplayMember + "] FROM " + new BD.BDDataContext().Mapping.GetTable(Tabla).TableName;
            DataTable dt = Datos ?? PGConfigBuscador.Consultar(sql, null);
            DataRow vacia = dt.NewRow();
            dt.Rows.InsertAt(vacia, 0);
            var c = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 160, DisplayMember = DisplayMember, ValueMember = ValueMember, DataSource = dt };
            c.SelectedIndexChanged += (s, e) => Valor = c.SelectedValue is DBNull ? null : c.SelectedValue;
            return c;
        }
    }

    public class PGCampoResultado
    {
        public PGCampoResultado(string campo, string titulo, bool visible = true)
        {
            Campo = campo;
            Titulo = titulo;
            Visible = visible;
        }

        public string Campo { get; }
        public string Titulo { get; }
        public bool Visible { get; set; }
        public bool FillEnDGV { get; set; }
        /// <summary>Ancho de la columna en caracteres (0: automático).</summary>
        public int Longitud { get; set; }
    }
}

namespace PGNucleo.Clases.BDIntegradaADato
{
    using PGNucleo.Clases.Areas.PGBuscador;

    public class PGCampoBusqueda_Fecha : PGCampoBusqueda
    {
        public PGCampoBusqueda_Fecha(string campo, string titulo, DateTime valorPorDefecto) : base(campo, titulo)
        {
            Valor = valorPorDefecto;
        }

        public PGFormatoFecha Formato { get; set; }

        /// <summary>Filtra el día entero de la fecha.</summary>
        public override string Condicion(Func<object, string> parametro)
        {
            DateTime d = ((DateTime)Valor).Date;
            return "[" + Campo + "] >= " + parametro(d) + " AND [" + Campo + "] < " + parametro(d.AddDays(1));
        }

        public override Control CrearControl()
        {
            return PGCampoBusqueda_RangoFecha.Selector(this, (DateTime?)Valor, v => Valor = v);
        }
    }

    /// <summary>Desde (en Valor) filtra la columna Campo; hasta (en ValorFin) filtra CampoFechaFin.</summary>
    public class PGCampoBusqueda_RangoFecha : PGCampoBusqueda
    {
        public PGCampoBusqueda_RangoFecha(string campo, string titulo) : base(campo, titulo)
        {
            CampoFechaFin = campo;
        }

        public string CampoFechaFin { get; set; }
        public PGFormatoFecha Formato { get; set; }
        public DateTime? ValorFin { get; set; }

        public override bool TieneValor { get { return Valor != null || ValorFin != null; } }

        public override string Condicion(Func<object, string> parametro)
        {
            string desde = Valor == null ? null : "[" + Campo + "] >= " + parametro(((DateTime)Valor).Date);
            string hasta = ValorFin == null ? null : "[" + CampoFechaFin + "] < " + parametro(ValorFin.Value.Date.AddDays(1));
            return desde == null ? hasta : hasta == null ? desde : desde + " AND " + hasta;
        }

        public override Control CrearControl()
        {
            var p = new FlowLayoutPanel { AutoSize = true, WrapContents = false, Margin = Padding.Empty };
            p.Controls.Add(Selector(this, (DateTime?)Valor, v => Valor = v));
            p.Controls.Add(Selector(this, ValorFin, v => ValorFin = v));
            return p;
        }

        /// <summary>Selector de fecha con casilla: sin marcar, el campo no filtra.</summary>
        internal static DateTimePicker Selector(PGCampoBusqueda campo, DateTime? v, Action<DateTime?> escribir)
        {
            var d = new DateTimePicker { Format = DateTimePickerFormat.Short, ShowCheckBox = true, Width = 120, Value = v ?? DateTime.Today, Checked = v != null };
            campo.LeerControl += () => escribir(d.Checked ? d.Value : (DateTime?)null);
            return d;
        }
    }
}
