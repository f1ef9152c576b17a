using System.Collections.Generic;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Linq;

namespace BD
{
    public partial class PAC_Persona
    {
        public string Apellidos { get { return ((Apellido1 ?? "") + " " + (Apellido2 ?? "")).Trim(); } }

        /// <summary>
        /// Nombre seguido de los apellidos que haya, como la columna NombreCompleto de PAC_Persona.
        /// </summary>
        public string DarNombreCompleto()
        {
            return string.Join(" ", new[] { Nombre, Apellido1, Apellido2 }.Where(s => !string.IsNullOrEmpty(s))).Trim();
        }

        /// <summary>
        /// Otra persona tiene el mismo nombre completo (sin distinguir mayúsculas).
        /// </summary>
        public bool ExisteNombre(BDDataContext dc)
        {
            return dc.ExecuteQuery<int>("SELECT COUNT(*) FROM PAC_Persona WHERE ID <> {0} AND UPPER(NombreCompleto) = UPPER({1})", ID, DarNombreCompleto()).First() > 0;
        }

        /// <summary>
        /// Otra persona tiene el mismo PIN; un PIN vacío no coincide con nadie.
        /// </summary>
        public bool ExistePIN(BDDataContext dc)
        {
            return !string.IsNullOrEmpty(PIN) && dc.PAC_Personas.Any(p => p.ID != ID && p.PIN == PIN);
        }

        /// <summary>
        /// Deja en dc las entradas de la agenda de esta persona al día con su nombre y sus
        /// teléfonos: una por teléfono; las de teléfonos que ya no tiene se borran con sus marcas.
        /// La persona ya tiene que tener su ID.
        /// </summary>
        public void ActualizarAgendaDeTodosLosContactos(BDDataContext dc)
        {
            string nombre = DarNombreCompleto();
            List<string> telefonos = new[] { TelefonoFijo, TelefonoMovil, TelefonoTrabajo, TelefonoAdicional }
                .Where(t => !string.IsNullOrWhiteSpace(t)).Select(t => t.Trim()).Distinct().ToList();
            foreach (PAC_AgendaTelefono a in dc.GetTable<PAC_AgendaTelefono>().Where(a => a.IDPersona == ID).ToList())
            {
                if (!telefonos.Remove(a.Telefono))
                    BorrarTelefono(dc, a);
                else if (a.Nombre != nombre)
                    a.Nombre = nombre;
            }
            foreach (string t in telefonos)
                dc.GetTable<PAC_AgendaTelefono>().InsertOnSubmit(new PAC_AgendaTelefono { IDPersona = ID, Telefono = t, Nombre = nombre });
        }

        internal void BorrarAgenda(BDDataContext dc)
        {
            foreach (PAC_AgendaTelefono a in dc.GetTable<PAC_AgendaTelefono>().Where(a => a.IDPersona == ID).ToList())
                BorrarTelefono(dc, a);
        }

        private static void BorrarTelefono(BDDataContext dc, PAC_AgendaTelefono a)
        {
            dc.GetTable<PAC_AgendaTelefono_TipoTrabajador>().DeleteAllOnSubmit(dc.GetTable<PAC_AgendaTelefono_TipoTrabajador>().Where(m => m.IDTelefono == a.ID));
            dc.GetTable<PAC_AgendaTelefono>().DeleteOnSubmit(a);
        }
    }

    // Tablas de la agenda telefónica (final de Esquema.sql). Las asociaciones sólo sirven para que
    // los borrados vayan en orden.
    [Table]
    public class PAC_AgendaTelefono
    {
        private EntityRef<PAC_Persona> _PAC_Persona;
        [Column(IsPrimaryKey = true, IsDbGenerated = true)] public int ID { get; set; }
        [Column] public int? IDPersona { get; set; }
        [Column] public string Telefono { get; set; }
        [Column] public string Nombre { get; set; }
        [Association(Storage = "_PAC_Persona", ThisKey = "IDPersona", IsForeignKey = true)]
        internal PAC_Persona PAC_Persona { get => _PAC_Persona.Entity; set => _PAC_Persona.Entity = value; }
    }

    [Table]
    public class PAC_AgendaTelefono_TipoTrabajador
    {
        private EntityRef<PAC_AgendaTelefono> _PAC_AgendaTelefono;
        [Column(IsPrimaryKey = true)] public int IDTelefono { get; set; }
        [Column(IsPrimaryKey = true)] public int IDTipoTrabajador { get; set; }
        [Column] public bool Visible { get; set; }
        [Column] public bool Favorito { get; set; }
        [Association(Storage = "_PAC_AgendaTelefono", ThisKey = "IDTelefono", IsForeignKey = true)]
        internal PAC_AgendaTelefono PAC_AgendaTelefono { get => _PAC_AgendaTelefono.Entity; set => _PAC_AgendaTelefono.Entity = value; }
    }
}
