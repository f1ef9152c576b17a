/*
 * LINQ to SQL mappings for the custom-information fields and values and for types, read through
 * GetTable on BDDataContext. IElementoConNombre lets the name-list manager treat fields and types
 * alike through ID and Nombre.
 */
using System.Data.Linq.Mapping;

namespace PAComun
{
    /// <summary>
    /// Tablas propias de PAComun (sección "-- PAComun" de BD/Esquema.sql), usadas con GetTable sobre el BDDataContext.
    /// </summary>
    internal interface IElementoConNombre
    {
        int ID { get; }
        string Nombre { get; set; }
    }

    [Table(Name = "PAC_InfoPersonalizada_Campo")]
    internal class CampoInfoPersonalizadaBD : IElementoConNombre
    {
        /// <summary>
        /// Generated by the database and filled in on the object after SubmitChanges.
        /// </summary>
        [Column(IsPrimaryKey = true, IsDbGenerated = true)] public int ID { get; set; }
        [Column] public string Tabla { get; set; }
        [Column] public string Nombre { get; set; }
    }

    [Table(Name = "PAC_InfoPersonalizada_Valor")]
    internal class ValorInfoPersonalizadaBD
    {
        /// <summary>
        /// Together with IDElemento this forms a composite key: at most one value per field and
        /// element.
        /// </summary>
        [Column(IsPrimaryKey = true)] public int IDCampo { get; set; }
        [Column(IsPrimaryKey = true)] public int IDElemento { get; set; }
        [Column] public string Valor { get; set; }
    }

    [Table(Name = "PAC_Tipo")]
    internal class TipoBD : IElementoConNombre
    {
        [Column(IsPrimaryKey = true, IsDbGenerated = true)] public int ID { get; set; }
        [Column] public int? IDModulo { get; set; }
        [Column] public string Nombre { get; set; }
    }
}
