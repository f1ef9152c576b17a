using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BD;
using PGNucleo;

// The container, the session, the database setting and PGModal.Responder are shared: tests run one at a time.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace Modulo_GestionTrabajadores.Tests
{
    /// <summary>
    /// Fixture compartido: una base de datos nueva por clase de pruebas (Esquema.sql), el contenedor con el
    /// módulo y la sesión del usuario 1 (administrador), y las respuestas a las ventanas modales.
    /// </summary>
    public class Entorno : IDisposable
    {
        public string Fichero { get; } = Path.Combine(Path.GetTempPath(), "trabajadores_" + Guid.NewGuid().ToString("N") + ".db");
        public PGFContenedorCliente Contenedor { get; }
        /// <summary>Mensajes de PGMessageBox mostrados (su texto en Mensaje, su clase en Tipo).</summary>
        public List<PGFMensaje> Mensajes { get; } = new List<PGFMensaje>();
        /// <summary>Respuesta a cada ventana modal; sin ella se acepta (Sí en las preguntas). Puede rellenar la ventana antes.</summary>
        public Func<Form, DialogResult> Responder;

        public Entorno()
        {
            BDDataContext.CadenaConexion = "Data Source=" + Fichero;
            BDDataContext.CrearBaseDeDatos(BDDataContext.CadenaConexion);
            Contenedor = new PGFContenedorCliente(1, new Modulo_GestionTrabajadores());
            PGModal.Responder = f =>
            {
                var m = f as PGFMensaje;
                if (m != null)
                    Mensajes.Add(m);
                f.DialogResult = Responder != null ? Responder(f) : m != null && m.Tipo == PGFMensaje.TipoMensaje.Pregunta ? DialogResult.Yes : DialogResult.OK;
            };
        }

        /// <summary>Vuelve a empezar la sesión con ese usuario y deja las respuestas por defecto.</summary>
        public void Sesion(int idUsuario)
        {
            Contenedor.IniciarSesion(idUsuario);
            Mensajes.Clear();
            Responder = null;
        }

        public PGVentana AbrirApartado(int idApartado, int? idEntidad = null) { return Contenedor.AbrirApartado(idApartado, idEntidad); }
        public void EjecutarAccion<T>(int? idEntidad) where T : PGAccionApartado { Contenedor.EjecutarAccion(Contenedor.Acciones.OfType<T>().Single(), idEntidad); }
        public void MostrarVista(int idVista) { Contenedor.MostrarVista(idVista); }

        /// <summary>Las líneas de evento que escribe la acción en la salida estándar.</summary>
        public static List<string> Eventos(Action accion)
        {
            TextWriter salida = Console.Out;
            var sw = new StringWriter();
            Console.SetOut(sw);
            try { accion(); }
            finally { Console.SetOut(salida); }
            return sw.ToString().Split('\n').Select(l => l.Trim()).Where(l => l.StartsWith("Evento ")).ToList();
        }

        /// <summary>Un texto de los recursos del módulo.</summary>
        public static string Texto(string nombre)
        {
            return (string)typeof(Modulo_GestionTrabajadores).Assembly.GetType("Modulo_GestionTrabajadores.Properties.Resources")
                .GetProperty(nombre, BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic).GetValue(null);
        }

        public void Dispose()
        {
            PGModal.Responder = null;
            Contenedor.Dispose();
            File.Delete(Fichero);
        }
    }
}
