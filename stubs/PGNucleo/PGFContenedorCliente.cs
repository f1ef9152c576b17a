// Stand-in for the host framework (PGNucleo): the client container that hosts the modules, holds the session and the licence, and talks to the server.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using PGNucleo.Clases.Areas.PGBuscador;

namespace PGNucleo
{
    public class PGFContenedorCliente : KryptonForm
    {
        public static PGFContenedorCliente IContenedorCliente { get; private set; }

        readonly List<PGModulo> _Modulos;
        readonly Dictionary<Type, Type> _EntidadDeFormulario = new Dictionary<Type, Type>();
        /// <summary>Acciones de los módulos alojados (las clases PGAccionApartado de sus ensamblados).</summary>
        public List<PGAccionApartado> Acciones { get; }
        public PGSesion Sesion { get; private set; }
        public PGLicencia Licencia { get; } = new PGLicencia();
        public IEnumerable<PGModulo> ModulosLicenciados { get { return _Modulos.Where(Licencia.EstaLicenciado); } }
        public TreeView Arbol { get; } = new TreeView { Dock = DockStyle.Fill };

        public PGFContenedorCliente(int idUsuario, params PGModulo[] modulos)
        {
            IContenedorCliente = this;
            _Modulos = modulos.OrderBy(m => m.IDSeccion).ThenBy(m => m.Posicion).ToList();
            Acciones = Tipos<PGAccionApartado>().Select(t => (PGAccionApartado)Activator.CreateInstance(t)).ToList();
            IniciarSesion(idUsuario);
            Text = "Contenedor cliente";
            Size = new Size(600, 500);
            Controls.Add(Arbol);
            Controls.Add(new Label { Dock = DockStyle.Top, Text = "Usuario " + idUsuario + ". Doble clic para abrir." });
            foreach (PGModulo m in _Modulos)
            {
                TreeNode n = Arbol.Nodes.Add(m.Nombre + (Licencia.EstaLicenciado(m) ? "" : " (no licenciado)"));
                n.Tag = m;
                Rama(n, "Apartados", m.Apartados.OrderBy(a => a.Posicion).Select(a => Tuple.Create((object)a, a.Nombre)));
                Rama(n, "Vistas", m.VistasInforme.Select(v => Tuple.Create((object)v, v.Nombre)));
                List<int> ids = m.Apartados.Select(a => a.ID).ToList();
                Rama(n, "Acciones", Acciones.Where(a => ids.Contains(a.IDApartado)).Select(a => Tuple.Create((object)a, a.Grupo + ": " + a.Nombre)));
            }
            Arbol.ExpandAll();
            Arbol.NodeMouseDoubleClick += (s, e) => Abrir(e.Node);
        }

        static void Rama(TreeNode padre, string texto, IEnumerable<Tuple<object, string>> hijos)
        {
            TreeNode r = padre.Nodes.Add(texto);
            foreach (var h in hijos)
                r.Nodes.Add(h.Item2).Tag = h.Item1;
        }

        IEnumerable<Type> Tipos<T>()
        {
            return _Modulos.Select(m => m.GetType().Assembly).Distinct().SelectMany(a => a.GetTypes())
                .Where(t => typeof(T).IsAssignableFrom(t) && !t.IsAbstract);
        }

        /// <summary>Abre lo que indica el nodo, solo si su módulo está licenciado.</summary>
        public void Abrir(TreeNode nodo)
        {
            TreeNode raiz = nodo;
            while (raiz.Parent != null)
                raiz = raiz.Parent;
            var modulo = (PGModulo)raiz.Tag;
            if (!ModulosLicenciados.Contains(modulo))
            {
                PGMessageBox.Avisar("El módulo \"" + modulo.Nombre + "\" no está licenciado.", "Licencia");
                return;
            }
            if (nodo.Tag is PGApartado apartado)
                AbrirApartado(apartado.ID);
            else if (nodo.Tag is PGVistaInforme vista)
                MostrarVista(vista.ID);
            else if (nodo.Tag is PGAccionApartado accion)
            {
                if (accion.RequiereIDEntidad)
                    PGMessageBox.Informar("Esta acción se ejecuta desde el menú Acciones de la ventana de su apartado.");
                else
                    EjecutarAccion(accion, null);
            }
        }

        public void IniciarSesion(int idUsuario) { Sesion = new PGSesion(idUsuario, _Modulos); }
        public void ActualizarInformesSesion() { IniciarSesion(Sesion.IDUsuario); }

        /// <summary>Abre la ventana de un apartado; una ventana de entidad carga el elemento indicado o empieza uno nuevo.</summary>
        public PGVentana AbrirApartado(int idApartado, int? idEntidad = null)
        {
            PGApartado apartado = _Modulos.SelectMany(m => m.Apartados).First(a => a.ID == idApartado);
            var ventana = (PGVentana)Activator.CreateInstance(apartado.ClaseFormulario);
            ventana.Titulo = apartado.Nombre;
            if (ventana is PGVentanaEntidad ve)
            {
                ve.Apartado = apartado;
                ve.IDInicial = idEntidad;
            }
            ventana.Show();
            return ventana;
        }

        public void EjecutarAccion(PGAccionApartado accion, int? idEntidad, PGVentanaCliente ventana = null)
        {
            accion.EjecutarAccion(idEntidad, ventana);
        }

        public void MostrarVista(int idVista)
        {
            PGFBuscador.MostrarVista(_Modulos.SelectMany(m => m.VistasInforme).First(v => v.ID == idVista));
        }

        public List<int> BuscarElementosModal(PGConfigBuscador config) { return PGFBuscador.Elegir(config); }

        public Type ClaseDeEntidad(string nombreClase)
        {
            return Tipos<PGEntidadBD>().FirstOrDefault(t => t.Name == nombreClase);
        }

        public void AbrirVentanaEntidad(Type claseEntidad, int id) { AbrirApartado(ApartadoDeEntidad(claseEntidad).ID, id); }

        /// <summary>Apartado cuya ventana edita esa clase de entidad (la ventana se construye sin controles para leerla).</summary>
        PGApartado ApartadoDeEntidad(Type claseEntidad)
        {
            return _Modulos.SelectMany(m => m.Apartados).FirstOrDefault(a => EntidadDeFormulario(a.ClaseFormulario) == claseEntidad);
        }

        Type EntidadDeFormulario(Type formulario)
        {
            if (!typeof(PGIFormularioEntidad).IsAssignableFrom(formulario))
                return null;
            if (!_EntidadDeFormulario.ContainsKey(formulario))
            {
                PGVentana.InicializarComponentes = false;
                try { _EntidadDeFormulario[formulario] = ((PGIFormularioEntidad)Activator.CreateInstance(formulario)).ClaseEntidad; }
                finally { PGVentana.InicializarComponentes = true; }
            }
            return _EntidadDeFormulario[formulario];
        }

        static readonly Color[] _ColoresIcono = { Color.Goldenrod, Color.Red, Color.Green, Color.SteelBlue, Color.Orange };

        /// <summary>La imagen al tamaño pedido con la marca del icono en la esquina inferior derecha.</summary>
        public Image CrearIconoCompuesto(Image imagen, PGTipoIcono icono, Size tamaño)
        {
            Bitmap bmp = PGUtilidades.GenerarBitmapDeImagen(imagen, tamaño);
            int d = Math.Max(1, tamaño.Width / 2);
            using (Graphics g = Graphics.FromImage(bmp))
            using (var b = new SolidBrush(_ColoresIcono[(int)icono]))
                g.FillEllipse(b, tamaño.Width - d, tamaño.Height - d, d - 1, d - 1);
            return bmp;
        }

        public Image CrearIconoCompuesto(Type claseEntidad, PGTipoIcono icono, Size tamaño)
        {
            return CrearIconoCompuesto(ApartadoDeEntidad(claseEntidad)?.Imagen, icono, tamaño);
        }

        /// <summary>Envío al servidor: una línea por evento en la salida estándar, con su tipo y sus campos públicos.</summary>
        public void EnviarEventoAlServidor(object evento)
        {
            Type t = evento.GetType();
            Console.WriteLine(("Evento " + t.Name + ": " + string.Join("; ", t.GetFields().Select(f => f.Name + "=" + f.GetValue(evento)))).TrimEnd(' ', ':'));
        }
    }
}
