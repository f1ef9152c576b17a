/*
 * Shows a list of elements in a grid: one name column plus one checkbox column per name in
 * ListaPermisosAValidar. EscribirDatosEnControles rebuilds the columns and rows from ListaItems.
 * It adds each root element and then, recursively, its children right below it, so the rows follow
 * the hierarchy. Each row's Tag holds its ElementoConPermisos. The click handler uses that Tag to
 * flip the permission on that same object, write the new value into the read-only grid and raise
 * CambioEnPermiso. A column's index maps straight to ListaPermisosAValidar, so that list must stay
 * the same between filling the grid and clicks.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;

namespace PAComun.Controles.ControlPermisos
{
    /// <summary>Estado de un permiso con nombre de un elemento.</summary>
    public class Permiso
    {
        /// <summary>
        /// Matched against the checkbox column names by exact, case-sensitive string equality.
        /// </summary>
        public string NombrePermiso { get; set; }
        public bool Permitido { get; set; }
    }

    /// <summary>Aspecto de la fila de un elemento: negrita y sangría.</summary>
    public class EstiloElementoPermiso
    {
        public bool EnNegrita { get; set; }
        /// <summary>
        /// Number of 16-pixel indentation steps used as the name cell's left padding; for example,
        /// 2 gives 32 px.
        /// </summary>
        public int NumeroIndexaciones { get; set; }
    }

    /// <summary>Una fila de la lista de permisos.</summary>
    public class ElementoConPermisos
    {
        public int IDElemento { get; set; }
        /// <summary>
        /// Null, or an ID that matches no item in ListaItems, makes the element a root row.
        /// </summary>
        public int? IDElementoPadre { get; set; }
        public string Nombre { get; set; }
        public string Descripcion { get; set; }
        public Image Icono { get; set; }
        public EstiloElementoPermiso Estilo { get; set; }
        /// <summary>
        /// A permission missing from this list shows as unchecked; the first click on it adds the
        /// entry.
        /// </summary>
        public List<Permiso> ListaPermisos { get; } = new List<Permiso>();
    }

    /// <summary>
    /// Lista de elementos con una casilla por cada permiso de ListaPermisosAValidar. Sólo un clic del usuario cambia un
    /// permiso y avisa con CambioEnPermiso; rellenar la lista no avisa.
    /// </summary>
    public class ControlListaPermisos : UserControl
    {
        /// <summary>
        /// The sender passed is the inner grid, not this control.
        /// </summary>
        public delegate void Delegate_CambioEnPermiso(object sender, int IDElementoConPermiso, bool permisoActivado);
        public event Delegate_CambioEnPermiso CambioEnPermiso;

        /// <summary>
        /// ReadOnly stops the checkbox cells from toggling by themselves, so Grid_CellContentClick
        /// sets their value.
        /// </summary>
        readonly KryptonDataGridView _Grid = new KryptonDataGridView
        {
            Name = "_Grid", Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false, AllowUserToDeleteRows = false,
            AllowUserToResizeRows = false, RowHeadersVisible = false, SelectionMode = DataGridViewSelectionMode.FullRowSelect,
            AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill, BackgroundColor = SystemColors.Window
        };

        public List<ElementoConPermisos> ListaItems { get; } = new List<ElementoConPermisos>();
        /// <summary>
        /// Column i+1 shows permission ListaPermisosAValidar[i]. If this list is changed without
        /// calling EscribirDatosEnControles again, clicks map to the wrong name or to an index
        /// outside the list.
        /// </summary>
        public List<string> ListaPermisosAValidar { get; set; } = new List<string>();
        /// <summary>
        /// Only blocks changes made by clicks; the grid looks the same.
        /// </summary>
        public bool SoloLectura { get; set; }
        public bool MostrarBotonExpandirItemArbol { get; set; }

        public ControlListaPermisos()
        {
            Controls.Add(_Grid);
            _Grid.CellContentClick += Grid_CellContentClick;
        }

        public void EscribirDatosEnControles()
        {
            _Grid.Rows.Clear();
            _Grid.Columns.Clear();
            _Grid.Columns.Add(new DataGridViewTextBoxColumn { Name = "Nombre", HeaderText = "" });
            foreach (string nombre in ListaPermisosAValidar)
                _Grid.Columns.Add(new DataGridViewCheckBoxColumn { Name = nombre, HeaderText = nombre, AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells });
            // The roots are the elements whose IDElementoPadre matches no IDElemento in the list,
            // null included. Elements whose parents point to each other in a loop all have a
            // parent present, so none of them is listed.
            foreach (ElementoConPermisos e in ListaItems.Where(x => !ListaItems.Any(p => p.IDElemento == x.IDElementoPadre)))
                AñadirFila(e);
        }

        void AñadirFila(ElementoConPermisos e)
        {
            // Rows.Add() returns the index of the new empty row.
            DataGridViewRow fila = _Grid.Rows[_Grid.Rows.Add()];
            fila.Tag = e;
            EstiloElementoPermiso estilo = e.Estilo ?? new EstiloElementoPermiso();
            fila.Cells[0].Value = e.Nombre;
            fila.Cells[0].ToolTipText = e.Descripcion;
            // Indentation comes only from Estilo, not from depth in the tree; for example,
            // NumeroIndexaciones 3 gives 48 px.
            fila.Cells[0].Style.Padding = new Padding(16 * estilo.NumeroIndexaciones, 0, 0, 0);
            if (estilo.EnNegrita)
                fila.Cells[0].Style.Font = new Font(_Grid.Font, FontStyle.Bold);
            for (int i = 0; i < ListaPermisosAValidar.Count; i++)
                fila.Cells[i + 1].Value = e.ListaPermisos.Any(p => p.NombrePermiso == ListaPermisosAValidar[i] && p.Permitido);
            // Children are added depth-first, in ListaItems order, right after their parent. The x
            // != e test stops an element that is its own parent from recursing on itself.
            foreach (ElementoConPermisos hijo in ListaItems.Where(x => x.IDElementoPadre == e.IDElemento && x != e))
                AñadirFila(hijo);
        }

        void Grid_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // Ignores the header row (index -1), the name column (0) and every click while
            // SoloLectura is set.
            if (SoloLectura || e.RowIndex < 0 || e.ColumnIndex < 1)
                return;
            ElementoConPermisos elemento = (ElementoConPermisos)_Grid.Rows[e.RowIndex].Tag;
            string nombre = ListaPermisosAValidar[e.ColumnIndex - 1];
            Permiso permiso = elemento.ListaPermisos.FirstOrDefault(p => p.NombrePermiso == nombre);
            // A new entry starts as Permitido false, so the toggle below makes it true.
            if (permiso == null)
                elemento.ListaPermisos.Add(permiso = new Permiso { NombrePermiso = nombre });
            permiso.Permitido = !permiso.Permitido;
            // The grid is read-only, so the cell is updated here by hand.
            _Grid.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = permiso.Permitido;
            // Raised only from this handler, so filling the grid never fires it.
            CambioEnPermiso?.Invoke(_Grid, elemento.IDElemento, permiso.Permitido);
        }
    }
}
