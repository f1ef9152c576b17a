/*
 * Shows the fields of a PAC_Persona in a two-column table of labels and controls.
 * EscribirDatosEnControles loads them and LeerDatosDeControles writes them back. It changes the
 * OrigenDatos object directly and never saves; DC is only used to fill the document-type list.
 * Validar checks the required fields and marks each missing one through the ErrorProvider.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using BD;

namespace PAComun.Controles
{
    /// <summary>Edita en el sitio los datos personales de una PAC_Persona.</summary>
    public class ControlDatosPersonales : UserControl
    {
        /// <summary>
        /// A combo item. The blank choice has a null ID, which means no document type.
        /// </summary>
        class Opcion
        {
            public int? ID;
            public string Texto;
            public override string ToString() { return Texto; }
        }

        readonly TableLayoutPanel _Tabla = new TableLayoutPanel { Dock = DockStyle.Top, ColumnCount = 2, AutoSize = true };
        readonly ErrorProvider _Errores = new ErrorProvider();
        readonly TextBox _Nombre = Texto("_Nombre"), _Apellido1 = Texto("_Apellido1"), _Apellido2 = Texto("_Apellido2"), _Documento = Texto("_Documento"),
            _Email = Texto("_Email"), _TelefonoFijo = Texto("_TelefonoFijo"), _TelefonoMovil = Texto("_TelefonoMovil"),
            _TelefonoTrabajo = Texto("_TelefonoTrabajo"), _TelefonoAdicional = Texto("_TelefonoAdicional"), _PIN = Texto("_PIN");
        readonly ComboBox _TipoDocumento = new ComboBox { Name = "_TipoDocumento", DropDownStyle = ComboBoxStyle.DropDownList, Width = 250 };
        readonly DateTimePicker _FechaNacimiento = new DateTimePicker { Name = "_FechaNacimiento", ShowCheckBox = true, Format = DateTimePickerFormat.Short, Width = 250 };
        readonly Label _EtiquetaPIN;
        bool _SoloLectura, _MostrarPIN;

        public PAC_Persona OrigenDatos { get; set; }
        public BDDataContext DC { get; set; }
        public bool DocumentoObligatorio { get; set; }

        public bool MostrarPIN
        {
            get { return _MostrarPIN; }
            // The PIN box sits in its own panel, so hiding that panel and the label hides the
            // whole row.
            set { _MostrarPIN = _PIN.Parent.Visible = _EtiquetaPIN.Visible = value; }
        }

        public bool SoloLectura
        {
            get { return _SoloLectura; }
            set
            {
                _SoloLectura = value;
                // Each field is the first control inside its cell panel: text boxes become
                // read-only and the other controls are disabled.
                foreach (Control c in _Tabla.Controls.OfType<Panel>().Select(p => p.Controls[0]))
                {
                    if (c is TextBox t) t.ReadOnly = value;
                    else if (!(c is Label)) c.Enabled = !value;
                }
            }
        }

        public ControlDatosPersonales()
        {
            Fila("Nombre:", _Nombre);
            Fila("Primer apellido:", _Apellido1);
            Fila("Segundo apellido:", _Apellido2);
            Fila("Tipo de documento:", _TipoDocumento);
            Fila("Documento:", _Documento);
            Fila("Fecha de nacimiento:", _FechaNacimiento);
            Fila("Correo electrónico:", _Email);
            Fila("Teléfono fijo:", _TelefonoFijo);
            Fila("Teléfono móvil:", _TelefonoMovil);
            Fila("Teléfono del trabajo:", _TelefonoTrabajo);
            Fila("Teléfono adicional:", _TelefonoAdicional);
            _EtiquetaPIN = Fila("PIN:", _PIN);
            MostrarPIN = false;
            Controls.Add(_Tabla);
            AutoScroll = true;
        }

        static TextBox Texto(string nombre)
        {
            return new TextBox { Name = nombre, Width = 250 };
        }

        Label Fila(string texto, Control control)
        {
            // Cada campo en su panel: Mono pone la marca del ErrorProvider en el padre del campo, así queda a su derecha.
            Label etiqueta = new Label { Text = texto, AutoSize = true, Anchor = AnchorStyles.Left };
            // The extra 20 pixels of width leave room for the error mark to the right of the
            // field.
            Panel celda = new Panel { Width = control.Width + 20, Height = control.Height };
            celda.Controls.Add(control);
            // Increasing RowCount gives each call the next free row.
            int fila = _Tabla.RowCount++;
            _Tabla.Controls.Add(etiqueta, 0, fila);
            _Tabla.Controls.Add(celda, 1, fila);
            return etiqueta;
        }

        public void EscribirDatosEnControles()
        {
            PAC_Persona p = OrigenDatos;
            _Errores.Clear();
            _TipoDocumento.Items.Clear();
            // The blank option comes first, so a person without a document type can be shown and
            // chosen.
            _TipoDocumento.Items.Add(new Opcion { Texto = "" });
            if (DC != null)
                _TipoDocumento.Items.AddRange(DC.PAC_TipoDocumentos.ToList().Select(t => new Opcion { ID = t.ID, Texto = t.Texto }).ToArray());
            // Selects the option whose ID matches, or the blank one. Without DC, only the blank
            // option exists.
            _TipoDocumento.SelectedItem = _TipoDocumento.Items.Cast<Opcion>().FirstOrDefault(o => o.ID == p.IDTipoDocumento) ?? _TipoDocumento.Items[0];
            _Nombre.Text = p.Nombre;
            _Apellido1.Text = p.Apellido1;
            _Apellido2.Text = p.Apellido2;
            _Documento.Text = p.Documento;
            _Email.Text = p.Email;
            _TelefonoFijo.Text = p.TelefonoFijo;
            _TelefonoMovil.Text = p.TelefonoMovil;
            _TelefonoTrabajo.Text = p.TelefonoTrabajo;
            _TelefonoAdicional.Text = p.TelefonoAdicional;
            _PIN.Text = p.PIN;
            // The picker cannot hold null, so it is given today's date and the unchecked box shows
            // that no date is set.
            _FechaNacimiento.Value = p.FechaNacimiento ?? DateTime.Today;
            _FechaNacimiento.Checked = p.FechaNacimiento != null;
        }

        /// <summary>Escribe los valores en OrigenDatos, cambiando sólo los que difieren.</summary>
        public void LeerDatosDeControles()
        {
            PAC_Persona p = OrigenDatos;
            // Poner assigns a value only when it differs, so untouched fields are never assigned.
            Poner(p.Nombre, Leer(_Nombre), v => p.Nombre = v);
            Poner(p.Apellido1, Leer(_Apellido1), v => p.Apellido1 = v);
            Poner(p.Apellido2, Leer(_Apellido2), v => p.Apellido2 = v);
            // The blank option gives null, which clears the person's document type.
            Poner(p.IDTipoDocumento, ((Opcion)_TipoDocumento.SelectedItem)?.ID, v => p.IDTipoDocumento = v);
            Poner(p.Documento, Leer(_Documento), v => p.Documento = v);
            Poner(p.Email, Leer(_Email), v => p.Email = v);
            Poner(p.TelefonoFijo, Leer(_TelefonoFijo), v => p.TelefonoFijo = v);
            Poner(p.TelefonoMovil, Leer(_TelefonoMovil), v => p.TelefonoMovil = v);
            Poner(p.TelefonoTrabajo, Leer(_TelefonoTrabajo), v => p.TelefonoTrabajo = v);
            Poner(p.TelefonoAdicional, Leer(_TelefonoAdicional), v => p.TelefonoAdicional = v);
            // While the PIN is hidden, the stored PIN is left as it is.
            if (MostrarPIN)
                Poner(p.PIN, Leer(_PIN), v => p.PIN = v);
            // Only the date part is kept, and an unchecked picker stores null.
            Poner(p.FechaNacimiento, _FechaNacimiento.Checked ? _FechaNacimiento.Value.Date : (DateTime?)null, v => p.FechaNacimiento = v);
        }

        static string Leer(TextBox t)
        {
            string texto = t.Text.Trim();
            // Blank text reads as null, so "  " and a null field compare equal in Poner and no
            // assignment happens.
            return texto.Length == 0 ? null : texto;
        }

        static void Poner<T>(T actual, T nuevo, Action<T> poner)
        {
            // The static Equals handles null on either side, and nullable values are compared by
            // value.
            if (!Equals(actual, nuevo))
                poner(nuevo);
        }

        /// <summary>Marca cada dato obligatorio que falta y devuelve si no falta ninguno.</summary>
        public bool Validar()
        {
            _Errores.Clear();
            // The single & evaluates every Marcar call, so all missing fields are marked at once.
            // For example, with DocumentoObligatorio set and both the name and the document empty,
            // two marks are set and the result is false.
            return Marcar(_Nombre, Leer(_Nombre) == null)
                & Marcar(_TipoDocumento, DocumentoObligatorio && ((Opcion)_TipoDocumento.SelectedItem)?.ID == null)
                & Marcar(_Documento, DocumentoObligatorio && Leer(_Documento) == null);
        }

        bool Marcar(Control control, bool falta)
        {
            // A field that is present gets no mark, because the errors were cleared above.
            if (falta)
                _Errores.SetError(control, "Este dato es obligatorio");
            return !falta;
        }
    }
}
