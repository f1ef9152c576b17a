using System.Linq;

namespace PAComun
{
    /// <summary>Los tipos con nombre del módulo IDModulo. Los tipos del sistema (ID negativo) sólo se cambian con PermiteEditarIdsSistema.</summary>
    public class ControlTipos : ControlListaNombres
    {
        public int? IDModulo { get; set; }
        public bool PermiteEditarIdsSistema { get; set; }

        internal override IQueryable<IElementoConNombre> Consulta()
        {
            return _DC.GetTable<TipoBD>().Where(t => t.IDModulo == IDModulo);
        }

        internal override IElementoConNombre Nuevo(string nombre)
        {
            return new TipoBD { IDModulo = IDModulo, Nombre = nombre };
        }

        internal override bool Editable(IElementoConNombre e)
        {
            return PermiteEditarIdsSistema || e.ID >= 0;
        }
    }
}
