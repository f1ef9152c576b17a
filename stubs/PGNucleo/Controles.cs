// Stand-in for the host framework (PGNucleo.Controles): the grid with a context menu and the image picker.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;

namespace PGNucleo.Controles
{
    /// <summary>
    /// Rejilla con un menú contextual; cada elemento se activa al abrir el menú según su función activar.
    /// </summary>
    public class PGDataGridEnPanel : KryptonDataGridView
    {
        public delegate bool Delegate_ActivarMenuItem();

        readonly Dictionary<ToolStripItem, Delegate_ActivarMenuItem> _activar = new Dictionary<ToolStripItem, Delegate_ActivarMenuItem>();
        bool _suspendido;

        public PGDataGridEnPanel()
        {
            ContextMenuStrip = new ContextMenuStrip();
            ContextMenuStrip.Opening += (s, e) =>
            {
                foreach (var a in _activar)
                    a.Key.Enabled = a.Value == null || a.Value();
            };
        }

        public bool SuspenderRepintado
        {
            get => _suspendido;
            set
            {
                if (value == _suspendido)
                    return;
                _suspendido = value;
                if (value)
                    SuspendLayout();
                else
                {
                    ResumeLayout();
                    Invalidate();
                }
            }
        }

        public void InsertarItem(KryptonContextMenuHeading titulo)
        {
            var l = new ToolStripLabel(titulo.Text);
            l.Font = new Font(l.Font, FontStyle.Bold);
            ContextMenuStrip.Items.Add(l);
        }

        public void InsertarItem(string texto, string descripcion, Image imagen, object padre, EventHandler click, Delegate_ActivarMenuItem activar)
        {
            var i = new ToolStripMenuItem(texto, imagen, click) { ToolTipText = descripcion };
            ContextMenuStrip.Items.Add(i);
            _activar[i] = activar;
        }

        protected override void OnCellMouseDown(DataGridViewCellMouseEventArgs e)
        {
            // El botón derecho selecciona la fila sobre la que se abre el menú
            if (e.Button == MouseButtons.Right && e.RowIndex >= 0 && e.ColumnIndex >= 0 && Columns[e.ColumnIndex].Visible)
                CurrentCell = this[e.ColumnIndex, e.RowIndex];
            base.OnCellMouseDown(e);
        }
    }

    /// <summary>
    /// Muestra una imagen; al pulsarla (si no es de sólo lectura) carga otra de un fichero.
    /// </summary>
    public class PGImportarImagen : UserControl
    {
        readonly PictureBox _caja = new PictureBox { Dock = DockStyle.Fill, SizeMode = PictureBoxSizeMode.Zoom, Cursor = Cursors.Hand };
        Image _imagen, _sinSeleccion;

        public PGImportarImagen()
        {
            Controls.Add(_caja);
            _caja.Click += (s, e) =>
            {
                if (SoloLectura)
                    return;
                using (var d = new OpenFileDialog { Filter = "Imágenes|*.jpg;*.jpeg;*.png;*.bmp;*.gif" })
                    if (d.ShowDialog(this) == DialogResult.OK)
                        Cargar(d.FileName);
            };
        }

        public bool ConvertirAJpeg { get; set; }
        public bool SoloLectura { get; set; }
        public Size TamañoMax { get; set; }
        public Image Imagen { get => _imagen; set { _imagen = value; _caja.Image = value ?? _sinSeleccion; } }
        public Image ImagenSinSeleccion { get => _sinSeleccion; set { _sinSeleccion = value; Imagen = _imagen; } }

        /// <summary>
        /// Carga la imagen del fichero, reducida a TamañoMax y en JPEG si se pide.
        /// </summary>
        public void Cargar(string fichero)
        {
            using (Image original = Image.FromFile(fichero))
            {
                double f = TamañoMax.IsEmpty ? 1 : Math.Min(1, Math.Min((double)TamañoMax.Width / original.Width, (double)TamañoMax.Height / original.Height));
                Image img = new Bitmap(original, Math.Max(1, (int)(original.Width * f)), Math.Max(1, (int)(original.Height * f)));
                if (ConvertirAJpeg)
                {
                    var ms = new MemoryStream();
                    img.Save(ms, ImageFormat.Jpeg);
                    img.Dispose();
                    img = Image.FromStream(ms);
                }
                Imagen = img;
            }
        }
    }
}
