/*
 * Loads the whole phone agenda as one worker type sees it, pairing every agenda phone with that
 * type's visible and favourite marks. Only the changes to those marks are queued back into a
 * context. The mark rows it keeps come from the context given to DeBD, and changes to them are
 * tracked by that context.
 */
using System.Collections.Generic;
using System.Linq;
using BD;
using PAComun.Clases.Areas.NewSistemaCodificaciones.AgendaTelefonica.PATelefonoAgendaTelefonica;

namespace PAComun.Clases.Areas.NewSistemaCodificaciones.AgendaTelefonica.PATelefonoAgendaTelefonica
{
    /// <summary>Un teléfono de la agenda con las marcas de un tipo de trabajador.</summary>
    public class PATelefonoAgenda
    {
        internal int ID;
        /// <summary>
        /// Holds the type's existing mark row, or null until one is created on saving.
        /// </summary>
        internal PAC_AgendaTelefono_TipoTrabajador Fila;
        public string Telefono { get; internal set; }
        public string Nombre { get; internal set; }
        public bool Visible { get; set; }
        public bool Favorito { get; set; }
    }
}

namespace PAComun.Clases.Areas.NewSistemaCodificaciones.AgendaTelefonica.PAAgenda
{
    /// <summary>La agenda telefónica tal como la ve un tipo de trabajador.</summary>
    public class PAAgendaTipoTrabajador
    {
        int _IDTipoTrabajador;
        readonly List<PATelefonoAgenda> _Telefonos = new List<PATelefonoAgenda>();

        public IEnumerable<PATelefonoAgenda> ListaTelefonos { get { return _Telefonos; } }

        public static PAAgendaTipoTrabajador DeBD(BDDataContext dc, SBA_TipoTrabajador tipo)
        {
            PAAgendaTipoTrabajador agenda = new PAAgendaTipoTrabajador { _IDTipoTrabajador = tipo.ID };
            // Marks are read once for the type and matched in memory. Phones without a mark start
            // with both flags false.
            List<PAC_AgendaTelefono_TipoTrabajador> marcas = dc.GetTable<PAC_AgendaTelefono_TipoTrabajador>().Where(m => m.IDTipoTrabajador == tipo.ID).ToList();
            foreach (PAC_AgendaTelefono t in dc.GetTable<PAC_AgendaTelefono>().OrderBy(t => t.Nombre).ToList())
            {
                PAC_AgendaTelefono_TipoTrabajador m = marcas.FirstOrDefault(x => x.IDTelefono == t.ID);
                agenda._Telefonos.Add(new PATelefonoAgenda { ID = t.ID, Fila = m, Telefono = t.Telefono, Nombre = t.Nombre, Visible = m != null && m.Visible, Favorito = m != null && m.Favorito });
            }
            return agenda;
        }

        /// <summary>Deja en dc (sin enviarlos) sólo los cambios reales de las marcas.</summary>
        public void GuardarEnBD(BDDataContext dc)
        {
            foreach (PATelefonoAgenda t in _Telefonos)
            {
                if (t.Fila == null)
                {
                    // A phone with no row and no flag set gets no row, so untouched phones add
                    // nothing.
                    if (!t.Visible && !t.Favorito)
                        continue;
                    // Once created, the row is kept in Fila, so a second save changes it instead
                    // of inserting it again.
                    t.Fila = new PAC_AgendaTelefono_TipoTrabajador { IDTelefono = t.ID, IDTipoTrabajador = _IDTipoTrabajador };
                    dc.GetTable<PAC_AgendaTelefono_TipoTrabajador>().InsertOnSubmit(t.Fila);
                }
                // Assigning only on change keeps unchanged rows out of the update set.
                if (t.Fila.Visible != t.Visible)
                    t.Fila.Visible = t.Visible;
                if (t.Fila.Favorito != t.Favorito)
                    t.Fila.Favorito = t.Favorito;
            }
        }
    }
}
