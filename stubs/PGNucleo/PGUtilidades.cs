// Stand-in for the host framework (PGNucleo): message boxes, error log, password hash and image helpers.
using System;
using System.Drawing;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;

namespace PGNucleo
{
    public static class PGMessageBox
    {
        public static void Avisar(string mensaje, string titulo = "Aviso") { Mostrar(mensaje, titulo, PGFMensaje.TipoMensaje.Aviso); }
        public static void Informar(string mensaje, string titulo = "Información") { Mostrar(mensaje, titulo, PGFMensaje.TipoMensaje.Informacion); }
        public static void Error(string mensaje, string titulo = "Error") { Mostrar(mensaje, titulo, PGFMensaje.TipoMensaje.Error); }
        public static bool Preguntar(string mensaje, string titulo) { return Mostrar(mensaje, titulo, PGFMensaje.TipoMensaje.Pregunta) == DialogResult.Yes; }

        static DialogResult Mostrar(string mensaje, string titulo, PGFMensaje.TipoMensaje tipo)
        {
            using (var f = new PGFMensaje(mensaje, titulo, tipo))
                return PGModal.Mostrar(f);
        }
    }

    /// <summary>Ventana de mensaje: el texto, el tipo y sus botones (Aceptar, o Sí / No en una pregunta).</summary>
    public class PGFMensaje : Form
    {
        public enum TipoMensaje { Aviso, Informacion, Error, Pregunta }
        public string Mensaje { get; }
        public TipoMensaje Tipo { get; }

        public PGFMensaje(string mensaje, string titulo, TipoMensaje tipo)
        {
            Mensaje = mensaje;
            Tipo = tipo;
            Text = titulo;
            ClientSize = new Size(420, 150);
            Controls.Add(new Label { Text = mensaje, Dock = DockStyle.Fill, Padding = new Padding(12) });
            PGModal.Dialogo(this, tipo == TipoMensaje.Pregunta ? new[] { Boton("No", DialogResult.No), Boton("Sí", DialogResult.Yes) } : new[] { Boton("Aceptar", DialogResult.OK) });
        }

        static Button Boton(string texto, DialogResult resultado)
        {
            return new Button { Text = texto, DialogResult = resultado };
        }
    }

    public static class PGLog
    {
        public static void LogError(string mensaje, Exception ex)
        {
            Console.Error.WriteLine("ERROR: " + mensaje + Environment.NewLine + ex);
        }
    }

    public static class PGContraseña
    {
        /// <summary>Resumen SHA-256 (en Base64) de la contraseña: no se puede descifrar.</summary>
        public static string Encriptar(string textoPlano)
        {
            using (var sha = SHA256.Create())
                return Convert.ToBase64String(sha.ComputeHash(Encoding.UTF8.GetBytes(textoPlano ?? "")));
        }
    }

    public static class PGUtilidades
    {
        public static Bitmap GenerarBitmapDeImagen(Image imagen, Size tamaño)
        {
            var bmp = new Bitmap(Math.Max(1, tamaño.Width), Math.Max(1, tamaño.Height));
            if (imagen != null)
                using (var g = Graphics.FromImage(bmp))
                    g.DrawImage(imagen, 0, 0, bmp.Width, bmp.Height);
            return bmp;
        }
    }
}
