/*
 * DatosInfoPersonalizada holds, for one row of TablaGestionada, one Valor per field defined for
 * that table. Each Valor keeps its current text and the text last read or saved.
 * ControlInfoPersonalizada lays these values out as label and textbox pairs, and each textbox's
 * Tag points to its Valor so that LeerDatosDeControles writes the edits into those same objects.
 * The usual order is LeerDatosDeBD, EscribirDatosEnControles, user edits, LeerDatosDeControles,
 * then HayDatosModificados or GuardarDatosEnBD. LeerDatosDeBD replaces the Valor objects, so the
 * controls must be rebuilt after it.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BD;

namespace PAComun
{
    /// <summary>Los valores de información personalizada de una fila de TablaGestionada.</summary>
    public class DatosInfoPersonalizada
    {
        internal class Valor
        {
            public int IDCampo;
            /// <summary>
            /// Null means no value. Original is compared with Texto to detect changes.
            /// </summary>
            public string Nombre, Texto, Original;
        }

        internal readonly List<Valor> Valores = new List<Valor>();

        public string TablaGestionada { get; set; }

        /// <summary>Lee los campos de la tabla con los valores de la fila id (vacíos si id es null).</summary>
        public void LeerDatosDeBD(int? id)
        {
            Valores.Clear();
            using (BDDataContext dc = new BDDataContext())
            {
                // With id null no query runs, so every field starts with null text.
                List<ValorInfoPersonalizadaBD> guardados = id == null ? new List<ValorInfoPersonalizadaBD>()
                    : dc.GetTable<ValorInfoPersonalizadaBD>().Where(v => v.IDElemento == id.Value).ToList();
                // ToList brings the fields into memory, and OrderBy then sorts them there by
                // ascending ID, which sets their order on screen.
                foreach (CampoInfoPersonalizadaBD c in dc.GetTable<CampoInfoPersonalizadaBD>().Where(c => c.Tabla == TablaGestionada).ToList().OrderBy(c => c.ID))
                {
                    // A field with no stored value gets null.
                    string texto = guardados.FirstOrDefault(v => v.IDCampo == c.ID)?.Valor;
                    Valores.Add(new Valor { IDCampo = c.ID, Nombre = c.Nombre, Texto = texto, Original = texto });
                }
            }
        }

        public bool HayDatosModificados()
        {
            // Plain string comparison. LeerDatosDeControles turns blank text into null, so leaving
            // an empty field blank does not count as a change.
            return Valores.Any(v => v.Texto != v.Original);
        }

        /// <summary>Guarda los valores como los de la fila id.</summary>
        public void GuardarDatosEnBD(int id)
        {
            using (BDDataContext dc = new BDDataContext())
            {
                var tabla = dc.GetTable<ValorInfoPersonalizadaBD>();
                List<ValorInfoPersonalizadaBD> guardados = tabla.Where(v => v.IDElemento == id).ToList();
                foreach (Valor v in Valores)
                {
                    ValorInfoPersonalizadaBD fila = guardados.FirstOrDefault(g => g.IDCampo == v.IDCampo);
                    // There are three cases: no stored row but text is present, so insert; a
                    // stored row but null text, so delete; a stored row with different text, so
                    // update. For example, a stored "A" with Texto null is deleted; equal texts
                    // are left alone.
                    if (fila == null && v.Texto != null)
                        tabla.InsertOnSubmit(new ValorInfoPersonalizadaBD { IDCampo = v.IDCampo, IDElemento = id, Valor = v.Texto });
                    else if (fila != null && v.Texto == null)
                        tabla.DeleteOnSubmit(fila);
                    else if (fila != null && fila.Valor != v.Texto)
                        fila.Valor = v.Texto;
                }
                // Every insert, delete and update goes in this single submit.
                dc.SubmitChanges();
            }
            // Runs only after the submit succeeds, so HayDatosModificados then returns false. If
            // SubmitChanges throws, the changes stay pending.
            Valores.ForEach(v => v.Original = v.Texto);
        }
    }

    /// <summary>Muestra y edita los valores de un DatosInfoPersonalizada en NumeroColumnas columnas.</summary>
    public class ControlInfoPersonalizada : UserControl
    {
        readonly Label _Cabecera = new Label { Dock = DockStyle.Top, Height = 28, ImageAlign = ContentAlignment.MiddleLeft, TextAlign = ContentAlignment.MiddleLeft };
        readonly TableLayoutPanel _Tabla = new TableLayoutPanel { Name = "_Tabla", Dock = DockStyle.Top, AutoSize = true };

        public DatosInfoPersonalizada OrigenDatos { get; set; }
        /// <summary>
        /// Values below 1 are treated as 1.
        /// </summary>
        public int NumeroColumnas { get; set; } = 1;
        public string TextoCabecera { get { return _Cabecera.Text; } set { _Cabecera.Text = value; } }
        public Image ImagenCabecera { get { return _Cabecera.Image; } set { _Cabecera.Image = value; } }
        public bool MostrarCabecera { get; set; } = true;

        public ControlInfoPersonalizada()
        {
            _Cabecera.Font = new Font(_Cabecera.Font, FontStyle.Bold);
            Controls.Add(_Tabla);
            // Added after _Tabla so that, with both docked to the top, the header sits above the
            // table.
            Controls.Add(_Cabecera);
            AutoScroll = true;
        }

        public void EscribirDatosEnControles()
        {
            int n = Math.Max(1, NumeroColumnas);
            _Cabecera.Visible = MostrarCabecera;
            _Tabla.SuspendLayout();
            _Tabla.Controls.Clear();
            _Tabla.ColumnStyles.Clear();
            // Each logical column is a pair: an autosized label column and a textbox column.
            _Tabla.ColumnCount = 2 * n;
            for (int i = 0; i < n; i++)
            {
                _Tabla.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
                // The textbox columns share the width; for example, with n = 2 each gets 50%.
                _Tabla.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f / n));
            }
            // With no OrigenDatos the table is left empty.
            List<DatosInfoPersonalizada.Valor> valores = OrigenDatos?.Valores ?? new List<DatosInfoPersonalizada.Valor>();
            for (int i = 0; i < valores.Count; i++)
            {
                // Values fill across, then down; for example, with n = 2, value 3 goes to label
                // column 2, textbox column 3, row 1.
                _Tabla.Controls.Add(new Label { Text = valores[i].Nombre + ":", AutoSize = true, Anchor = AnchorStyles.Left }, 2 * (i % n), i / n);
                // The Tag links the textbox to its Valor for LeerDatosDeControles.
                _Tabla.Controls.Add(new TextBox { Name = valores[i].Nombre, Text = valores[i].Texto ?? "", Tag = valores[i], Dock = DockStyle.Fill }, 2 * (i % n) + 1, i / n);
            }
            _Tabla.ResumeLayout();
        }

        public void LeerDatosDeControles()
        {
            foreach (TextBox t in _Tabla.Controls.OfType<TextBox>())
            {
                // Blank or whitespace-only text becomes null, so GuardarDatosEnBD deletes the
                // stored value.
                string texto = t.Text.Trim();
                ((DatosInfoPersonalizada.Valor)t.Tag).Texto = texto.Length == 0 ? null : texto;
            }
        }
    }
}
