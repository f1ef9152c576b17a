/*
 * Lists a menu's advanced permissions in a read-only grid, one row per permission, and lets the
 * user toggle each one by clicking its check cell. The caller sets MenuConPermisos, calls
 * EscribirDatosEnControles to fill the rows, and later calls LeerDatosDeControles to copy the
 * check values back into the matching permission objects.
 */
using ComponentFactory.Krypton.Toolkit;
using Modulo_GestionTrabajadores.Clases;
using System;
using System.Linq;
using System.Windows.Forms;

namespace Modulo_GestionTrabajadores.Ventanas
{
    public partial class FEditarPermisosAvanzados : KryptonForm
    {
        /// <summary>
        /// Becomes true on the first toggle and is never reset, so two toggles of the same row
        /// still count as a modification.
        /// </summary>
        bool _HayDatosModificados = false;
        public bool HayDatosModificados { get { return _HayDatosModificados; } }
        public MenuConsolaConPermisos MenuConPermisos { get; set; }

        public FEditarPermisosAvanzados()
        {
            InitializeComponent();
        }

        private void FEditarPermisosAvanzados_Load(object sender, EventArgs e)
        {
        }

        public void EscribirDatosEnControles()
        {
            foreach (PermisoConsola item in MenuConPermisos.PermisosAvanzados)
            {
                int RowIndex = _DGVPermisosAvanzados.Rows.Add(1);
                DataGridViewRow row = _DGVPermisosAvanzados.Rows[RowIndex];
                // The identifier in Tag lets LeerDatosDeControles find the matching permission by
                // identifier rather than by row position.
                row.Tag = item.Identificador;
                row.Cells[_C_Consola_Avanzados_Nombre.Name].Value = item.Nombre;
                row.Cells[_C_Consola_Avanzados_Permiso.Name].Value = item.Permiso;
            }
        }

        public void LeerDatosDeControles()
        {
            foreach (DataGridViewRow row in _DGVPermisosAvanzados.Rows)
            {
                int idPermiso = (int)row.Tag;
                // Rows whose identifier has no matching permission are skipped.
                PermisoConsola permiso = MenuConPermisos.PermisosAvanzados.FirstOrDefault(x => x.Identificador == idPermiso);
                if (permiso != null)
                {
                    permiso.Permiso = (bool)row.Cells[_C_Consola_Avanzados_Permiso.Name].Value;
                }
            }
        }

        /// <summary>
        /// The grid and column are read-only, so the click does not change the cell; this handler
        /// flips the value itself.
        /// </summary>
        private void _DGVPermisosAvanzados_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // A negative row index means the header was clicked.
            if (e.RowIndex < 0)
            {
                return;
            }

            // Si es la celda de selección, cambiamos el valor.
            if (e.ColumnIndex == _C_Consola_Avanzados_Permiso.Index)
            {
                bool Valor = (bool)_DGVPermisosAvanzados.Rows[e.RowIndex].Cells[_C_Consola_Avanzados_Permiso.Name].Value;
                _DGVPermisosAvanzados.Rows[e.RowIndex].Cells[_C_Consola_Avanzados_Permiso.Name].Value = !Valor;
                _HayDatosModificados = true;
            }
        }
    }
}
