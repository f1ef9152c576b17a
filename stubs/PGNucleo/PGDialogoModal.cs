// Stand-in for the host framework (PGNucleo): PGDialogoModal, the modal dialog with OK and Cancel around a control.
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace PGNucleo
{
    /// <summary>
    /// Muestra un control con los botones Aceptar y Cancelar; Aceptar cierra sólo si OnAceptar lo permite.
    /// </summary>
    public class PGDialogoModal : Form
    {
        public delegate bool Delegate_General(object sender);
        public event Delegate_General OnAceptar;

        readonly Label _titulo = new Label { Dock = DockStyle.Top, Height = 26, Padding = new Padding(8, 6, 8, 0) };
        readonly Label _descripcion = new Label { Dock = DockStyle.Top, Height = 22, Padding = new Padding(8, 2, 8, 0) };
        readonly Panel _contenido = new Panel { Dock = DockStyle.Fill, AutoScroll = true, Padding = new Padding(8) };

        public PGDialogoModal()
        {
            _titulo.Font = new Font(Font, FontStyle.Bold);
            var cancelar = new Button { Name = "Cancelar", Text = "Cancelar", DialogResult = DialogResult.Cancel };
            var aceptar = new Button { Name = "Aceptar", Text = "Aceptar" };
            aceptar.Click += Aceptar_Click;
            Controls.AddRange(new Control[] { _contenido, _descripcion, _titulo });
            PGModal.Dialogo(this, cancelar, aceptar);
            AcceptButton = aceptar;
            CancelButton = cancelar;
        }

        /// <summary>El control que muestra el diálogo.</summary>
        public Control Control { get; private set; }

        /// <summary>
        /// Muestra el control de forma modal; devuelve cierto si se cerró con Aceptar.
        /// </summary>
        public bool Mostrar(string titulo, string descripcion, Control contenido)
        {
            Text = _titulo.Text = titulo;
            _descripcion.Text = descripcion;
            _descripcion.Visible = !string.IsNullOrEmpty(descripcion);
            Control = contenido;
            if (contenido is Form f)
            {
                _tamForm = f.ClientSize;
                f.TopLevel = false;
                f.FormBorderStyle = FormBorderStyle.None;
            }
            Ajustar();
            contenido.Dock = DockStyle.Fill;
            _contenido.Controls.Add(contenido);
            contenido.Visible = true;
            DialogResult = DialogResult.None;
            return PGModal.Mostrar(this) == DialogResult.OK;
        }

        void Aceptar_Click(object sender, EventArgs e)
        {
            if (OnAceptar == null || OnAceptar.GetInvocationList().All(d => ((Delegate_General)d)(this)))
                DialogResult = DialogResult.OK;
            else
                Ajustar();
        }

        Size? _tamForm;

        /// <summary>Ajusta el tamaño de la ventana al del control (que crece al mostrar errores).</summary>
        void Ajustar()
        {
            Size tam = _tamForm ?? Control.PreferredSize;
            ClientSize = new Size(Math.Max(tam.Width + 40, 380), tam.Height + 30 + 40 + _titulo.Height + (_descripcion.Visible ? _descripcion.Height : 0));
        }
    }
}
