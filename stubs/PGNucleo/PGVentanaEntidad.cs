// Stand-in for the host framework (PGNucleo): the entity window (New, Open, Save, Delete, actions menu, audit of saves and deletes) and the database entity base.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using PGNucleo.Clases.Areas.PGBuscador;

namespace PGNucleo
{
    public interface PGIFormularioEntidad
    {
        Type ClaseEntidad { get; }
        void EscribirDatosEnControles();
        void LeerDatosDeControles();
        bool ValidarControles();
    }

    public class PGVentanaEntidad : PGVentana
    {
        public PGEntidadBD Entidad { get; private set; }
        /// <summary>Apartado al que pertenece la ventana (sus acciones salen en el menú Acciones).</summary>
        public PGApartado Apartado { get; set; }
        /// <summary>Elemento a cargar al abrirse; sin valor se empieza uno nuevo.</summary>
        public int? IDInicial { get; set; }
        public ToolStripDropDownButton MenuAcciones { get; } = new ToolStripDropDownButton("Acciones");
        readonly ToolStripButton _BGuardar, _BEliminar;
        PGIFormularioEntidad Formulario { get { return (PGIFormularioEntidad)this; } }

        public PGVentanaEntidad()
        {
            Boton("Nuevo", Nuevo);
            Boton("Abrir", Abrir);
            _BGuardar = Boton("Guardar", OnBotonGuardar);
            _BEliminar = Boton("Eliminar", Eliminar);
            BarraHerramientas.Items.Add(MenuAcciones);
        }

        /// <summary>La entidad se crea antes de Load (la ventana la lee al cargarse) y se escribe en los controles después.</summary>
        protected override void OnLoad(EventArgs e)
        {
            Entidad = (IDInicial.HasValue ? Crear(x => x.CargarBD(IDInicial.Value)) : null) ?? Crear(x => x.NuevoBD());
            base.OnLoad(e);
            if (Apartado != null)
            {
                if (string.IsNullOrEmpty(Titulo))
                    Titulo = Apartado.Nombre;
                foreach (PGAccionApartado a in ContenedorCliente.Acciones.Where(x => x.IDApartado == Apartado.ID))
                    MenuAcciones.DropDownItems.Add(new ToolStripMenuItem(a.Grupo + ": " + a.Nombre, a.Imagen, (s, ev) => EjecutarAccion(a)) { Tag = a, ToolTipText = a.Descripcion });
            }
            Formulario.EscribirDatosEnControles();
            RefrescarEstado();
        }

        public void Nuevo() { Poner(Crear(x => x.NuevoBD())); }
        public void Cargar(int id) { Poner(Crear(x => x.CargarBD(id))); }

        PGEntidadBD Crear(Action<PGEntidadBD> carga)
        {
            var nueva = (PGEntidadBD)Activator.CreateInstance(Formulario.ClaseEntidad);
            try
            {
                carga(nueva);
                return nueva;
            }
            catch (Exception ex)
            {
                nueva.Dispose();
                PGMessageBox.Error(ex.Message);
                return null;
            }
        }

        void Poner(PGEntidadBD entidad)
        {
            if (entidad == null)
                return;
            Entidad?.Dispose();
            Entidad = entidad;
            Formulario.EscribirDatosEnControles();
            RefrescarEstado();
        }

        /// <summary>Elige el elemento con la búsqueda de la entidad y lo carga.</summary>
        public void Abrir()
        {
            List<int> ids;
            using (var e = (PGEntidadBD)Activator.CreateInstance(Formulario.ClaseEntidad))
                ids = ContenedorCliente.BuscarElementosModal(e.ConfiguracionBuscador);
            if (ids != null && ids.Count > 0)
                Cargar(ids[0]);
        }

        public virtual bool Guardar()
        {
            if (!Formulario.ValidarControles())
                return false;
            bool nuevo = !(Entidad.ID > 0);
            try
            {
                Formulario.LeerDatosDeControles();
                Entidad.Validar();
                Entidad.GuardarBD();
            }
            catch (Exception ex)
            {
                PGMessageBox.Error(ex.Message);
                return false;
            }
            Auditar(nuevo ? 1 : 2, Entidad.NombreElemento);
            // Como el host, vuelve a leer de la base de datos lo guardado.
            Cargar(Entidad.ID.Value);
            return true;
        }

        public virtual void OnBotonGuardar() { Guardar(); }

        public virtual void Eliminar()
        {
            if (!PGMessageBox.Preguntar("¿Desea eliminar " + Entidad.NombreTipo + " \"" + Entidad.NombreElemento + "\"?", "Eliminar"))
                return;
            string nombre = Entidad.NombreElemento;
            try
            {
                if (Entidad.Eliminar(Entidad.ID ?? 0))
                {
                    Auditar(3, nombre);
                    Nuevo();
                }
            }
            catch (Exception ex)
            {
                PGMessageBox.Error(ex.Message);
            }
        }

        /// <summary>Auditoría del host: una fila por acción (1 Alta, 2 Modificación, 3 Baja) con el apartado, el usuario y el elemento.</summary>
        void Auditar(int idTipoAccion, string elemento)
        {
            if (Apartado == null)
                return;
            using (var dc = new BD.BDDataContext())
                dc.ExecuteCommand("INSERT INTO PGT_AccionAuditoriaEntidad (IDApartado, IDTipoAccionEntidad, Fecha, IDUsuario, Entidad) VALUES ({0}, {1}, {2}, {3}, {4})",
                    Apartado.ID, idTipoAccion, DateTime.Now, ContenedorCliente.Sesion.IDUsuario, elemento);
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            Entidad?.Dispose();
            base.OnFormClosed(e);
        }

        void EjecutarAccion(PGAccionApartado accion)
        {
            int? id = Entidad?.ID;
            ContenedorCliente.EjecutarAccion(accion, id, this);
            if (accion.ModificaDatos && id > 0)
                Cargar(id.Value);
        }

        void RefrescarEstado()
        {
            bool guardado = Entidad?.ID > 0;
            _BGuardar.Enabled = !SoloLectura;
            _BEliminar.Enabled = guardado && !SoloLectura;
            foreach (ToolStripItem i in MenuAcciones.DropDownItems)
                i.Enabled = guardado || !((PGAccionApartado)i.Tag).RequiereIDEntidad;
            Text = Titulo + (guardado ? " - " + Entidad.NombreElemento : " - Nuevo");
            RefrescarCategorias();
        }
    }

    /// <summary>Entidad de base de datos: cada una con su propio contexto de datos.</summary>
    public abstract class PGEntidadBD : IDisposable
    {
        protected BD.BDDataContext _DC = new BD.BDDataContext();
        public BD.BDDataContext DC { get { return _DC; } }
        public abstract int? ID { get; }
        public abstract PGConfigBuscador ConfiguracionBuscador { get; }
        public abstract string NombreElemento { get; }
        public abstract string NombreTipo { get; }
        public abstract void NuevoBD();
        public abstract void CargarBD(int id);
        public abstract bool HayDatosModificadosBD();
        public abstract void GuardarBD();
        public abstract bool Eliminar(int id);
        public abstract void Validar();

        /// <summary>Hay cambios pendientes en el contexto o en lo que la entidad guarda por su cuenta.</summary>
        public bool HayDatosModificados()
        {
            var c = _DC.GetChangeSet();
            return c.Inserts.Count + c.Updates.Count + c.Deletes.Count > 0 || HayDatosModificadosBD();
        }

        public void Dispose() { _DC.Dispose(); }
    }
}
