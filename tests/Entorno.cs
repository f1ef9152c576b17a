using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BD;
using PAComun.Controles;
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

        public static T Buscar<T>(Control padre, string nombre) where T : Control => (T)padre.Controls.Find(nombre, true)[0];
        public static GestorClase Gestor(Form f) => (GestorClase)((PGDialogoModal)f).Control;
        public static T[] Leer<T>(string sql, params object[] valores) { using (var dc = new BDDataContext()) return dc.ExecuteQuery<T>(sql, valores).ToArray(); }

        /// <summary>Pulsa el botón de la barra del panel de gestión.</summary>
        public static void Pulsar(Control ventana, string panel, string boton) =>
            Buscar<PGControlPanelGestion>(ventana, panel).Controls.OfType<ToolStrip>().Single().Items[boton].PerformClick();

        /// <summary>Rellena el diálogo y pulsa Aceptar; None si no lo aceptó.</summary>
        public static DialogResult Aceptar(Form f, params (string campo, object valor)[] valores)
        {
            foreach (var v in valores)
                Gestor(f)[v.campo].Valor = v.valor;
            ((Button)f.Controls.Find("Aceptar", true)[0]).PerformClick();
            return f.DialogResult;
        }

        /// <summary>Escribe los datos personales en la ventana del trabajador; sin documento no toca el tipo ni el documento.</summary>
        public static void Datos(Control v, string nombre, string apellido1, string pin, string documento)
        {
            var dp = Buscar<ControlDatosPersonales>(v, "_DatosPersonales");
            Buscar<TextBox>(dp, "_Nombre").Text = nombre;
            Buscar<TextBox>(dp, "_Apellido1").Text = apellido1;
            Buscar<TextBox>(dp, "_PIN").Text = pin;
            if (documento == null)
                return;
            Buscar<ComboBox>(dp, "_TipoDocumento").SelectedIndex = 1;
            Buscar<TextBox>(dp, "_Documento").Text = documento;
        }

        /// <summary>Un trabajador nuevo validado y guardado por Entidad_Trabajador; con documento, de tipo 1.</summary>
        public static int NuevoTrabajador(string nombre, string apellido1, string apellido2 = null, string documento = null)
        {
            using (var et = new Entidad_Trabajador())
            {
                et.NuevoBD();
                var p = et.TrabajadorActual.PAC_Persona;
                p.Nombre = nombre;
                p.Apellido1 = apellido1;
                p.Apellido2 = apellido2;
                p.Documento = documento;
                p.IDTipoDocumento = documento == null ? (int?)null : 1;
                et.Validar();
                et.GuardarBD();
                return et.ID.Value;
            }
        }

        /// <summary>Un grupo nuevo con ese trabajador y esos puestos, validado y guardado por Entidad_GrupoTrabajadores.</summary>
        public static int NuevoGrupo(string nombre, int? idTrabajador, params string[] puestos)
        {
            using (var eg = new Entidad_GrupoTrabajadores())
            {
                eg.NuevoBD();
                eg.GrupoActual.Nombre = nombre;
                foreach (string p in puestos)
                    eg.GrupoActual.InsertarPuestoTrabajo(new TRA_PuestoTrabajo { Nombre = p });
                if (idTrabajador != null)
                    eg.GrupoActual.AsignarTrabajadorAGrupo(idTrabajador.Value, eg.DC);
                eg.Validar();
                eg.GuardarBD();
                return eg.ID.Value;
            }
        }

        public void Dispose()
        {
            PGModal.Responder = null;
            Contenedor.Dispose();
            File.Delete(Fichero);
        }
    }

    /// <summary>Base de las clases de pruebas: el entorno de la clase, con la sesión del administrador (usuario 1).</summary>
    public abstract class Pruebas : Xunit.IClassFixture<Entorno>
    {
        protected readonly Entorno E;

        protected Pruebas(Entorno entorno)
        {
            E = entorno;
            E.Sesion(1);
        }
    }
}
