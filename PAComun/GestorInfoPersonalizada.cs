/*
 * Keeps, through the base ControlListaNombres, the list of custom-information fields that belong
 * to the table named NombreEntidad. The query filters fields by Tabla, new fields get that table,
 * and deleting a field also queues the deletion of every value stored for it.
 * EscribirDatosEnControles reads from the database before showing the list, and GuardarCambios
 * writes it back. Validar shows one error message and returns false for an empty name or a name
 * repeated without regard to case.
 */
using System.Linq;
using PGNucleo;

namespace PAComun
{
    /// <summary>Define los campos de información personalizada de la tabla NombreEntidad.</summary>
    public class GestorInfoPersonalizada : ControlListaNombres
    {
        public string NombreEntidad { get; set; }

        internal override IQueryable<IElementoConNombre> Consulta()
        {
            return _DC.GetTable<CampoInfoPersonalizadaBD>().Where(c => c.Tabla == NombreEntidad);
        }

        internal override IElementoConNombre Nuevo(string nombre)
        {
            return new CampoInfoPersonalizadaBD { Tabla = NombreEntidad, Nombre = nombre };
        }

        internal override void Borrar(IElementoConNombre e)
        {
            int id = e.ID;
            var valores = _DC.GetTable<ValorInfoPersonalizadaBD>();
            // Queued on the same DataContext before base.Borrar handles the field itself.
            valores.DeleteAllOnSubmit(valores.Where(v => v.IDCampo == id));
            base.Borrar(e);
        }

        /// <summary>Lee de la base de datos los campos y los muestra.</summary>
        public override void EscribirDatosEnControles()
        {
            LeerDatosDeBD();
            base.EscribirDatosEnControles();
        }

        public void GuardarCambios()
        {
            GuardarDatosEnBD();
        }

        /// <summary>Rechaza un nombre de campo vacío o repetido.</summary>
        public bool Validar()
        {
            var nombres = Nombres().ToList();
            // The empty-name check comes first, so only one message is shown; "Edad" and "EDAD"
            // count as repeated.
            string error = nombres.Any(n => n.Length == 0) ? "El nombre del campo no puede estar vacío"
                : nombres.GroupBy(n => n.ToUpper()).Any(g => g.Count() > 1) ? "Hay dos campos con el mismo nombre" : null;
            if (error != null)
                PGMessageBox.Error(error);
            return error == null;
        }
    }
}
