/*
 * Builds the LINQ to SQL context for the BD database: every instance opens a ConexionSql on the
 * current static connection string and maps entities through one shared attribute mapping source.
 * Table properties expose the entity classes declared in the same namespace, and CrearBaseDeDatos
 * runs a schema script found beside the assembly. The enum nested in SBA_TipoTrabajador becomes
 * part of the mapped entity of that name, because both declarations are partial classes in
 * namespace BD.
 */
using System.Configuration;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.IO;
using SqlServer;

namespace BD
{
    public partial class BDDataContext : DataContext
    {
        /// <summary>
        /// Static so that every context reuses one mapping source and the model it builds from the
        /// attributes, instead of each context building its own.
        /// </summary>
        private static readonly MappingSource _Mapeo = new AttributeMappingSource();

        /// <summary>
        /// Cadena de conexión de la base de datos; por defecto la llamada "BD" de la configuración.
        /// </summary>
        public static string CadenaConexion = ConfigurationManager.ConnectionStrings["BD"]?.ConnectionString;

        /// <summary>
        /// Reads CadenaConexion at each construction, so assigning the static field affects only
        /// contexts created afterwards. If the configuration has no entry named BD, the field stays
        /// null.
        /// </summary>
        public BDDataContext() : base(new ConexionSql(CadenaConexion), _Mapeo) { }

        /// <summary>
        /// Crea la base de datos en un fichero nuevo ejecutando Esquema.sql, que está junto a BD.dll.
        /// </summary>
        public static void CrearBaseDeDatos(string cadenaConexion)
        {
            // The script is looked up in the directory of the assembly that declares
            // BDDataContext, not in the current working directory.
            string esquema = Path.Combine(Path.GetDirectoryName(typeof(BDDataContext).Assembly.Location), "Esquema.sql");
            using (var con = new ConexionSql(cadenaConexion))
            {
                // The connection is opened before the script is read, so a missing Esquema.sql
                // throws with the connection already open; the using block still disposes it.
                con.Open();
                var cmd = con.CreateCommand();
                // The whole file goes out as one command text in a single ExecuteNonQuery call.
                cmd.CommandText = File.ReadAllText(esquema);
                cmd.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Each property calls GetTable on every access. Entity classes without a property here can
        /// still be reached through GetTable&lt;T&gt;().
        /// </summary>
        public Table<TRA_Trabajador> TRA_Trabajadors { get { return GetTable<TRA_Trabajador>(); } }
        public Table<TRA_GrupoTrabajador> TRA_GrupoTrabajadors { get { return GetTable<TRA_GrupoTrabajador>(); } }
        public Table<TRA_PuestoTrabajo> TRA_PuestoTrabajos { get { return GetTable<TRA_PuestoTrabajo>(); } }
        public Table<TRA_ContratoTrabajador> TRA_ContratoTrabajadors { get { return GetTable<TRA_ContratoTrabajador>(); } }
        public Table<PAC_Persona> PAC_Personas { get { return GetTable<PAC_Persona>(); } }
        public Table<PAC_TipoDocumento> PAC_TipoDocumentos { get { return GetTable<PAC_TipoDocumento>(); } }
        public Table<PAC_TiposPermisoEspecial> PAC_TiposPermisoEspecials { get { return GetTable<PAC_TiposPermisoEspecial>(); } }
        public Table<PGT_Usuario> PGT_Usuarios { get { return GetTable<PGT_Usuario>(); } }
        public Table<PGT_Usuario_Perfil> PGT_Usuario_Perfils { get { return GetTable<PGT_Usuario_Perfil>(); } }
        public Table<PGT_Perfil> PGT_Perfils { get { return GetTable<PGT_Perfil>(); } }
        public Table<PGT_PermisosMulticentro_Perfil> PGT_PermisosMulticentro_Perfils { get { return GetTable<PGT_PermisosMulticentro_Perfil>(); } }
        public Table<PGT_TipoPermiso> PGT_TipoPermisos { get { return GetTable<PGT_TipoPermiso>(); } }
        public Table<PGT_Informe> PGT_Informes { get { return GetTable<PGT_Informe>(); } }
        public Table<PGT_Vista> PGT_Vistas { get { return GetTable<PGT_Vista>(); } }
        public Table<SBA_TipoTrabajador> SBA_TipoTrabajadors { get { return GetTable<SBA_TipoTrabajador>(); } }
        public Table<SBA_PantallaTactilTipoPermiso> SBA_PantallaTactilTipoPermisos { get { return GetTable<SBA_PantallaTactilTipoPermiso>(); } }
        public Table<SBA_PantallaTactil_PosicionMenu> SBA_PantallaTactil_PosicionMenus { get { return GetTable<SBA_PantallaTactil_PosicionMenu>(); } }
        public Table<SBA_PantallaTactilPermiso_TipoTrabajador> SBA_PantallaTactilPermiso_TipoTrabajadors { get { return GetTable<SBA_PantallaTactilPermiso_TipoTrabajador>(); } }
        public Table<SBA_Consola_Menu> SBA_Consola_Menus { get { return GetTable<SBA_Consola_Menu>(); } }
        public Table<SBA_Consola_Menu_TipoTrabajador> SBA_Consola_Menu_TipoTrabajadors { get { return GetTable<SBA_Consola_Menu_TipoTrabajador>(); } }
        public Table<SBA_Consola_TipoPermiso_TipoTrabajador> SBA_Consola_TipoPermiso_TipoTrabajadors { get { return GetTable<SBA_Consola_TipoPermiso_TipoTrabajador>(); } }
    }

    public partial class SBA_TipoTrabajador
    {
        /// <summary>
        /// Tipos de trabajador del sistema; el valor es el ID de su fila en SBA_TipoTrabajador.
        /// </summary>
        public enum EnumTipoSistema
        {
            /// <summary>
            /// Casting a member to int gives the ID to compare with columns such as
            /// TRA_GrupoTrabajador.IDTipoTrabajador; for example, (int)EnumTipoSistema.PROFESOR is
            /// 2.
            /// </summary>
            DIRECCION = 1,
            PROFESOR = 2,
            ADMINISTRACION = 3,
            CUIDADOR = 4,
            Auxiliar = 5,
            Celador = 6,
            Medico = 7,
            Enfermera = 8
        }
    }
}
