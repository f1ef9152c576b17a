// Stand-in for the host framework (PGNucleo): how every modal window of the host is shown.
using System;
using System.Windows.Forms;

namespace PGNucleo
{
    /// <summary>
    /// Shows the host's modal windows (message boxes, dialogs, the search picker). A test may set
    /// <see cref="Responder"/> to act as the user: the window is then shown without blocking, the
    /// hook fills and clicks it, and the window's DialogResult is the answer.
    /// </summary>
    public static class PGModal
    {
        public static Action<Form> Responder;

        public static DialogResult Mostrar(Form ventana)
        {
            if (Responder == null)
                return ventana.ShowDialog();
            ventana.Show();
            try { Responder(ventana); }
            finally { ventana.Hide(); }
            return ventana.DialogResult;
        }

        /// <summary>Da a la ventana el aspecto de diálogo y le añade abajo la barra con los botones.</summary>
        internal static void Dialogo(Form ventana, params Button[] botones)
        {
            ventana.FormBorderStyle = FormBorderStyle.FixedDialog;
            ventana.StartPosition = FormStartPosition.CenterScreen;
            ventana.MinimizeBox = ventana.MaximizeBox = ventana.ShowInTaskbar = false;
            var barra = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 40, FlowDirection = FlowDirection.RightToLeft };
            barra.Controls.AddRange(botones);
            ventana.Controls.Add(barra);
        }
    }
}
