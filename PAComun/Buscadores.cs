/*
 * Builds search configurations for workers over two SQL queries: a one-row-per-worker summary and
 * a detailed view with one row per contract. Each property getter or method creates a fresh
 * PGConfigBuscadorSQL through Nuevo, which adds the ID field, the ordering and the name search
 * that both share. Each one then adds its own filters and calls Resultados to declare the result
 * columns. Because nothing is cached, a caller that changes a returned configuration, as
 * DeTrabajadores does with the title, changes only its own copy.
 */
using BD;
using PGNucleo.Clases.Areas.PGBuscador;

namespace PAComun
{
    /// <summary>
    /// Búsquedas comunes sobre las tablas de trabajadores. Cada lectura da una configuración nueva,
    /// que quien la pide puede cambiar.
    /// </summary>
    public static class Buscadores
    {
        /// <summary>
        /// Gives one row per worker. The inner STRING_AGG joins the worker's user profiles to the
        /// groups that use them and returns their names separated by commas, or null when there is
        /// no group. The LEFT JOINs keep people who have no document type or image, and ID is the
        /// person's ID.
        /// </summary>
        private const string ConsultaTrabajadores =
            "SELECT p.ID, p.NombreCompleto, p.Documento, td.ID AS IDTipoDocumento, td.Texto AS TipoDocumento, u.Login AS Usuario, p.PIN, i.Imagen, p.Activo AS Alta," +
            " (SELECT STRING_AGG(g.Nombre, ', ') FROM PGT_Usuario_Perfil up JOIN TRA_GrupoTrabajador g ON g.IDPerfil = up.IDPerfil WHERE up.IDUsuario = t.IDUsuario) AS Grupos" +
            " FROM TRA_Trabajador t JOIN PAC_Persona p ON p.ID = t.IDPersona JOIN PGT_Usuario u ON u.ID = t.IDUsuario" +
            " LEFT JOIN PAC_TipoDocumento td ON td.ID = p.IDTipoDocumento LEFT JOIN PAC_Imagen i ON i.ID = p.IDImagen";

        /// <summary>
        /// The LEFT JOIN on contracts repeats the worker once for each contract. A worker with no
        /// contracts gives one row whose contract columns are null. Contracts are matched on
        /// IDTrabajador equal to the person ID.
        /// </summary>
        private const string ConsultaDetallada =
            "SELECT p.ID, p.Nombre, p.Apellido1, p.Apellido2, p.NombreCompleto, p.Activo, p.PIN, p.Documento, p.IDTipoDocumento, td.Texto AS TipoDocumento, p.CentroId," +
            " p.FechaNacimiento, p.Email, p.TelefonoFijo, p.TelefonoMovil, p.TelefonoTrabajo, p.TelefonoAdicional, p.IDDireccion, p.IDImagen," +
            " t.IDPersona, t.IDUsuario, u.Login AS Usuario, u.Password, u.Nombre AS NombreUsuario," +
            " c.ID AS IDContrato, c.IDTrabajador, c.IDPuestoTrabajo, pt.Nombre AS PuestoTrabajo, c.FechaAlta, c.FechaBaja, c.Observaciones" +
            " FROM TRA_Trabajador t JOIN PAC_Persona p ON p.ID = t.IDPersona JOIN PGT_Usuario u ON u.ID = t.IDUsuario" +
            " LEFT JOIN PAC_TipoDocumento td ON td.ID = p.IDTipoDocumento LEFT JOIN TRA_ContratoTrabajador c ON c.IDTrabajador = t.IDPersona" +
            " LEFT JOIN TRA_PuestoTrabajo pt ON pt.ID = c.IDPuestoTrabajo";

        /// <summary>Búsqueda básica de trabajadores por sus datos de persona, usuario y PIN; CampoID es el ID de la persona.</summary>
        public static PGConfigBuscador BuscadorBasicoTrabajadores
        {
            get
            {
                // Every read builds a new configuration. The filter names used here must match
                // column aliases of ConsultaTrabajadores, such as Usuario and Alta.
                PGConfigBuscadorSQL b = Nuevo(ConsultaTrabajadores, "Trabajadores", "Busca los trabajadores por sus datos personales, su usuario o su PIN");
                b.CamposBusqueda.Add(PGCampoBusqueda.InsertarDescripcion(new PGCampoBusqueda_Cadena("Documento", "Documento"), "Escriba el documento del trabajador o una parte"));
                // The combo takes its options from PAC_TipoDocumento, showing Texto and filtering
                // by ID against the IDTipoDocumento column.
                b.CamposBusqueda.Add(PGCampoBusqueda.InsertarDescripcion(new PGCampoBusqueda_ComboBox("IDTipoDocumento", "Tipo de documento", null, default(PGCampoBusqueda.TipoOperadorCampoBusqueda), typeof(PAC_TipoDocumento), "ID", "Texto")));
                b.CamposBusqueda.Add(PGCampoBusqueda.InsertarDescripcion(new PGCampoBusqueda_Cadena("Usuario", "Usuario"), "Escriba el usuario del trabajador o una parte"));
                b.CamposBusqueda.Add(PGCampoBusqueda.InsertarDescripcion(new PGCampoBusqueda_Cadena("PIN", "PIN")));
                b.CamposBusqueda.Add(PGCampoBusqueda.InsertarDescripcion(new PGCampoBusqueda_SiNo("Alta", "En alta")));
                // The ID column is given an empty title, so it is kept as a hidden column named
                // ID.
                Resultados(b, "ID", "", "NombreCompleto", "Nombre", "Documento", "Documento", "TipoDocumento", "Tipo de documento",
                    "Usuario", "Usuario", "PIN", "PIN", "Imagen", "Imagen", "Grupos", "Grupos", "Alta", "En alta");
                return b;
            }
        }

        /// <summary>Búsqueda de la entidad trabajador; CampoID es el ID de la persona.</summary>
        public static PGConfigBuscador DeTrabajadores()
        {
            // Changing the title affects only this new copy, not later reads of
            // BuscadorBasicoTrabajadores.
            PGConfigBuscador b = BuscadorBasicoTrabajadores;
            b.Titulo = "Buscar trabajadores";
            return b;
        }

        /// <summary>Todas las columnas del trabajador, su persona, su usuario y sus contratos (una fila por contrato).</summary>
        public static PGConfigBuscador BuscadorDetalladoTrabajadores
        {
            get
            {
                PGConfigBuscadorSQL b = Nuevo(ConsultaDetallada, "Vista detallada de los trabajadores", "Muestra toda la información disponible de los trabajadores del sistema");
                b.CamposBusqueda.Add(PGCampoBusqueda.InsertarDescripcion(new PGCampoBusqueda_Cadena("Usuario", "Usuario"), "Escriba el usuario del trabajador o una parte"));
                b.CamposBusqueda.Add(PGCampoBusqueda.InsertarDescripcion(new PGCampoBusqueda_SiNo("Activo", "En alta")));
                // Every key column is listed with an empty title, so those columns are hidden but
                // still returned.
                Resultados(b, "ID", "", "Nombre", "Nombre", "Apellido1", "Primer apellido", "Apellido2", "Segundo apellido", "NombreCompleto", "Nombre completo",
                    "Activo", "En alta", "PIN", "PIN", "Documento", "Documento", "IDTipoDocumento", "", "TipoDocumento", "Tipo de documento", "CentroId", "Centro",
                    "FechaNacimiento", "Fecha de nacimiento", "Email", "Correo electrónico", "TelefonoFijo", "Teléfono fijo", "TelefonoMovil", "Teléfono móvil",
                    "TelefonoTrabajo", "Teléfono del trabajo", "TelefonoAdicional", "Teléfono adicional", "IDDireccion", "", "IDImagen", "",
                    "IDPersona", "", "IDUsuario", "", "Usuario", "Usuario", "Password", "", "NombreUsuario", "Nombre del usuario",
                    "IDContrato", "", "IDTrabajador", "", "IDPuestoTrabajo", "", "PuestoTrabajo", "Puesto de trabajo",
                    "FechaAlta", "Fecha de alta", "FechaBaja", "Fecha de baja", "Observaciones", "Observaciones del contrato");
                return b;
            }
        }

        /// <summary>Búsqueda sobre la consulta, con el nombre, ordenada por él y con la información personalizada del trabajador.</summary>
        private static PGConfigBuscadorSQL Nuevo(string consulta, string titulo, string descripcion)
        {
            // Both queries expose ID and NombreCompleto, which this shared setup uses as the key
            // and as the sort column.
            var b = new PGConfigBuscadorSQL(consulta) { Titulo = titulo, Descripcion = descripcion, CampoID = "ID", CampoOrden = "NombreCompleto" };
            b.CamposBusqueda.Add(PGCampoBusqueda.InsertarDescripcion(new PGCampoBusqueda_Cadena("NombreCompleto", "Nombre"), "Escriba el nombre del trabajador o una parte"));
            // The personalised information is linked to the worker entity through the same ID
            // column.
            b.InformacionPersonalizada = new PGConfigBuscador.AccesoInfoPersonalizada { CampoID = "ID", Entidad = PGConfigBuscador.AccesoInfoPersonalizada.EntidadInfoPersonalizada.Trabajador };
            return b;
        }

        /// <summary>Añade los campos de resultado, dados por pares campo, título; sin título, la columna va oculta.</summary>
        private static void Resultados(PGConfigBuscadorSQL b, params string[] camposYTitulos)
        {
            // The array must hold an even count, because each step reads items i and i + 1. For
            // example, ("ID", "", "Nombre", "Nombre") adds ID as a hidden column titled with its
            // own name, and Nombre as a visible column titled Nombre.
            for (int i = 0; i < camposYTitulos.Length; i += 2)
                b.CamposResultado.Add(new PGCampoResultado(camposYTitulos[i], camposYTitulos[i + 1] == "" ? camposYTitulos[i] : camposYTitulos[i + 1], camposYTitulos[i + 1] != ""));
        }
    }
}
