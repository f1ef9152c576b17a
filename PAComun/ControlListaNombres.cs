/*
 * A grid editor for named rows of one table; subclasses supply the query, the construction of new
 * rows and which rows may be edited. The expected order starts with LeerDatosDeBD, which opens a
 * new context and stores the sorted rows in the grid's Tag, followed by EscribirDatosEnControles.
 * After editing, LeerDatosDeControles moves the names into the tracked rows, and
 * HayDatosModificados or GuardarDatosEnBD then read that context's change set.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BD;

namespace PAComun
{
    /// <summary>
    /// Lista editable de elementos con nombre de una tabla propia: nuevo, renombrar y eliminar. Los cambios quedan en su
    /// propio contexto de datos hasta Guardar.
    /// </summary>
    public abstract class ControlListaNombres : UserControl
    {
        internal BDDataContext _DC;
        readonly DataGridView _Grid = new DataGridView
        {
            Name = "_Grid", Dock = DockStyle.Fill, AllowUserToAddRows = false, AllowUserToDeleteRows = false, RowHeadersVisible = false,
            AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill, SelectionMode = DataGridViewSelectionMode.FullRowSelect,
            MultiSelect = false, BackgroundColor = SystemColors.Window
        };
        readonly Button _BotonNuevo = new Button { Name = "_BotonNuevo", Text = "Nuevo", AutoSize = true };
        readonly Button _BotonEliminar = new Button { Name = "_BotonEliminar", Text = "Eliminar", AutoSize = true, Enabled = false };

        bool _PermiteEliminar;

        public bool PermiteEliminar
        {
            get { return _PermiteEliminar; }
            // The delete button starts disabled and follows this flag; Eliminar also checks the
            // flag.
            set { _PermiteEliminar = _BotonEliminar.Enabled = value; }
        }

        protected ControlListaNombres()
        {
            _Grid.Columns.Add(new DataGridViewTextBoxColumn { Name = "Nombre", HeaderText = "Nombre" });
            FlowLayoutPanel botones = new FlowLayoutPanel { Dock = DockStyle.Top, AutoSize = true };
            botones.Controls.AddRange(new Control[] { _BotonNuevo, _BotonEliminar });
            Controls.Add(_Grid);
            Controls.Add(botones);
            // Adds an empty row with no element in its Tag. It becomes a row to insert only if it
            // has a name when LeerDatosDeControles runs.
            _BotonNuevo.Click += (s, e) => _Grid.CurrentCell = _Grid.Rows[_Grid.Rows.Add()].Cells[0];
            _BotonEliminar.Click += (s, e) => Eliminar();
        }

        internal abstract IQueryable<IElementoConNombre> Consulta();
        internal abstract IElementoConNombre Nuevo(string nombre);
        internal virtual void Borrar(IElementoConNombre e) { _DC.GetTable(e.GetType()).DeleteOnSubmit(e); }
        internal virtual bool Editable(IElementoConNombre e) { return true; }

        public void LeerDatosDeBD()
        {
            // Disposing of the old context also discards any changes not yet saved.
            _DC?.Dispose();
            _DC = new BDDataContext();
            // The query runs first, and the sort by ID is then done in memory.
            _Grid.Tag = Consulta().ToList().OrderBy(e => e.ID).ToList();
        }

        public virtual void EscribirDatosEnControles()
        {
            _Grid.Rows.Clear();
            // Needs the list that LeerDatosDeBD left in Tag.
            foreach (IElementoConNombre e in (List<IElementoConNombre>)_Grid.Tag)
            {
                DataGridViewRow fila = _Grid.Rows[_Grid.Rows.Add(e.Nombre)];
                fila.Tag = e;
                fila.ReadOnly = !Editable(e);
            }
        }

        internal IEnumerable<string> Nombres()
        {
            _Grid.EndEdit();
            // EndEdit first commits the cell being edited. Names are trimmed, and a blank cell
            // reads as an empty string.
            return _Grid.Rows.Cast<DataGridViewRow>().Select(f => ((f.Cells[0].Value as string) ?? "").Trim());
        }

        public void LeerDatosDeControles()
        {
            _Grid.EndEdit();
            foreach (DataGridViewRow fila in _Grid.Rows)
            {
                string nombre = ((fila.Cells[0].Value as string) ?? "").Trim();
                IElementoConNombre e = (IElementoConNombre)fila.Tag;
                // A new row left blank inserts nothing, while an existing editable row cleared by
                // the user gets an empty Nombre.
                if (e == null && nombre.Length > 0)
                {
                    fila.Tag = e = Nuevo(nombre);
                    _DC.GetTable(e.GetType()).InsertOnSubmit(e);
                }
                else if (e != null && e.Nombre != nombre && Editable(e))
                    e.Nombre = nombre;
            }
        }

        public bool HayDatosModificados()
        {
            if (_DC == null)
                return false;
            var cambios = _DC.GetChangeSet();
            return cambios.Inserts.Count + cambios.Updates.Count + cambios.Deletes.Count > 0;
        }

        public void GuardarDatosEnBD()
        {
            if (_DC == null)
                return;
            _DC.SubmitChanges();
            // Tag is rebuilt from the rows so that inserted elements are included from now on.
            // Blank new rows have no Tag and are dropped by OfType.
            _Grid.Tag = _Grid.Rows.Cast<DataGridViewRow>().Select(f => f.Tag).OfType<IElementoConNombre>().ToList();
        }

        void Eliminar()
        {
            DataGridViewRow fila = _Grid.CurrentRow;
            IElementoConNombre e = (IElementoConNombre)fila?.Tag;
            // Rows whose elements are not editable are never removed.
            if (fila == null || !PermiteEliminar || (e != null && !Editable(e)))
                return;
            // A new row that was never inserted has no element, so it only leaves the grid.
            if (e != null)
                Borrar(e);
            _Grid.Rows.Remove(fila);
        }
    }
}
