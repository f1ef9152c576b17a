// Stand-in for the host framework (PGNucleo): the search window (report views and the element picker).
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using PGNucleo.Clases.Areas.PGTablaColumnas;

namespace PGNucleo.Clases.Areas.PGBuscador
{
    public class PGFBuscador : Form
    {
        readonly PGConfigBuscador Config;
        public readonly Button BotonBuscar = new Button { Text = "Buscar", AutoSize = true };
        public readonly DataGridView Resultados = new DataGridView
        {
            Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false, AllowUserToDeleteRows = false,
            SelectionMode = DataGridViewSelectionMode.FullRowSelect, RowHeadersVisible = false
        };

        public PGFBuscador(PGConfigBuscador config, string titulo, bool elegir)
        {
            Config = config;
            Text = titulo ?? config.Titulo ?? "Buscar";
            Width = 800;
            Height = 550;
            StartPosition = FormStartPosition.CenterScreen;
            var ayuda = new ToolTip();
            var campos = new FlowLayoutPanel { Dock = DockStyle.Top, AutoSize = true };
            foreach (PGCampoBusqueda c in config.CamposBusqueda)
            {
                Control control = c.CrearControl();
                control.Name = c.Campo;
                ayuda.SetToolTip(control, c.TextoAyuda ?? c.Descripcion);
                campos.Controls.Add(new Label { Text = c.Titulo + (c.Obligatorio ? " *" : ""), AutoSize = true, Padding = new Padding(0, 6, 0, 0) });
                campos.Controls.Add(control);
            }
            campos.Controls.Add(BotonBuscar);
            BotonBuscar.Click += (s, e) => Buscar(true);
            Controls.Add(Resultados);
            Controls.Add(campos);
            if (elegir)
            {
                var pie = new FlowLayoutPanel { Dock = DockStyle.Bottom, AutoSize = true, FlowDirection = FlowDirection.RightToLeft };
                var cancelar = new Button { Text = "Cancelar", DialogResult = DialogResult.Cancel };
                var aceptar = new Button { Text = "Aceptar", DialogResult = DialogResult.OK };
                pie.Controls.AddRange(new Control[] { cancelar, aceptar });
                Controls.Add(pie);
                AcceptButton = aceptar;
                CancelButton = cancelar;
                Resultados.CellDoubleClick += (s, e) => { if (e.RowIndex >= 0) DialogResult = DialogResult.OK; };
            }
            Load += (s, e) => Buscar(false);
        }

        /// <summary>Busca y muestra los resultados; con avisar, un campo obligatorio vacío se avisa con un mensaje.</summary>
        public void Buscar(bool avisar)
        {
            foreach (PGCampoBusqueda c in Config.CamposBusqueda)
                c.LeerControl?.Invoke();
            DataTable dt;
            try
            {
                dt = Config.Buscar();
            }
            catch (InvalidOperationException ex)
            {
                if (avisar)
                    PGMessageBox.Avisar(ex.Message, Text);
                return;
            }
            Resultados.DataSource = dt;
            ColumnasResultado.Aplicar(Resultados, Config);
        }

        /// <summary>Los valores de CampoID de las filas elegidas.</summary>
        public List<int> Elegidos()
        {
            return Resultados.SelectedRows.Cast<DataGridViewRow>().OrderBy(r => r.Index)
                .Select(r => Convert.ToInt32(((DataRowView)r.DataBoundItem)[Config.CampoID])).ToList();
        }

        /// <summary>Ventana de búsqueda para elegir elementos: sus IDs, o null si se cancela.</summary>
        public static List<int> Elegir(PGConfigBuscador config)
        {
            using (var f = new PGFBuscador(config, null, true))
                return PGModal.Mostrar(f) == DialogResult.OK ? f.Elegidos() : null;
        }

        public static void MostrarVista(PGVistaInforme vista)
        {
            new PGFBuscador(vista.ConfigBuscador, vista.Nombre, false).Show();
        }
    }
}

namespace PGNucleo.Clases.Areas.PGTablaColumnas
{
    using PGNucleo.Clases.Areas.PGBuscador;

    /// <summary>Columnas de la tabla de resultados según los campos de resultado de la búsqueda.</summary>
    public static class ColumnasResultado
    {
        public static void Aplicar(DataGridView dgv, PGConfigBuscador config)
        {
            foreach (DataGridViewColumn col in dgv.Columns)
            {
                PGCampoResultado c = config.CamposResultado.FirstOrDefault(r => string.Equals(r.Campo, col.DataPropertyName, StringComparison.OrdinalIgnoreCase));
                bool extra = config.InformacionPersonalizada != null && dgv.DataSource is DataTable dt
                    && dt.Columns[col.DataPropertyName].ExtendedProperties.ContainsKey("InfoPersonalizada");
                col.Visible = c != null ? c.Visible : extra;
                if (c == null)
                    continue;
                col.HeaderText = c.Titulo;
                if (c.FillEnDGV)
                    col.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                else if (c.Longitud > 0)
                    col.Width = c.Longitud * 8;
            }
        }
    }
}
