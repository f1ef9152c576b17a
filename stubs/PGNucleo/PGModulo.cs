// Stand-in for the host framework (PGNucleo): what a module declares to the host (module, screens, views, sections, actions).
using System;
using System.Collections.Generic;
using System.Drawing;
using PGNucleo.Clases.Areas.PGBuscador;

namespace PGNucleo
{
    public abstract class PGModulo
    {
        public abstract int ID { get; }
        public abstract string NombreFicheroManual { get; }
        public abstract string Nombre { get; }
        public abstract string Descripcion { get; }
        public abstract Image Imagen { get; }
        public abstract int Posicion { get; }
        public abstract int IDSeccion { get; }
        protected abstract List<PGApartado> ListaApartados { get; }
        protected abstract List<PGVistaInforme> ListaVistasInforme { get; }
        public virtual bool RequiereLicencia { get { return false; } }
        public IEnumerable<PGApartado> Apartados { get { return ListaApartados; } }
        public IEnumerable<PGVistaInforme> VistasInforme { get { return ListaVistasInforme; } }
    }

    public class PGApartado
    {
        public int ID { get; set; }
        public string Nombre { get; set; }
        public string Descripcion { get; set; }
        public Image Imagen { get; set; }
        public Type ClaseFormulario { get; set; }
        public int Posicion { get; set; }
    }

    public class PGVistaInforme
    {
        public int ID { get; set; }
        public string Nombre { get; set; }
        public string Descripcion { get; set; }
        public PGConfigBuscador ConfigBuscador { get; set; }
    }

    public class PGSeccion
    {
        public int ID { get; set; }
        public string Nombre { get; set; }
        public string Descripcion { get; set; }
        public Image Imagen { get; set; }
    }

    public abstract class PGAccionApartado
    {
        public abstract int IDApartado { get; }
        public abstract string Grupo { get; }
        public abstract string Nombre { get; }
        public abstract string Descripcion { get; }
        public abstract Image Imagen { get; }
        public virtual bool RequiereIDEntidad { get { return false; } }
        public virtual bool ModificaDatos { get { return false; } }
        public abstract void EjecutarAccion(int? idEntidad, PGVentanaCliente ventana);
        public PGFContenedorCliente ContenedorCliente { get { return PGFContenedorCliente.IContenedorCliente; } }
        public static Size TamañoImagenPorDefecto { get { return new Size(32, 32); } }
    }

    public enum PGTipoIcono { Password, LinkBreak, Unlocked, Previsualizacion, Editar }

    public enum PGFormatoFecha { DiaMesYAño, DateLarga }

    public class PGExcepcion_ElementoNoEncontrado : Exception
    {
        public PGExcepcion_ElementoNoEncontrado() : base("No se ha encontrado el elemento.") { }
    }

    public class PGExcepcion_EliminarElemento : Exception
    {
        public PGExcepcion_EliminarElemento(string mensaje) : base(mensaje) { }
    }

    /// <summary>Evento para el servidor: ha cambiado el PIN de un trabajador.</summary>
    public class PGEvento_PinModificado
    {
        public string AntiguoPIN, NuevoPIN;
        public int IDTrabajador;
        public string NombreTrabajador;
    }
}
