/*
 * Registers the worker-management module with the PGNucleo.PGModulo framework by overriding its
 * descriptive properties: identifier, localized name, description, image, manual file name,
 * position, section and licence flag. ListaApartados supplies four sections, each tying a form
 * type to a title, icon, identifier and position. ListaVistasInforme supplies six report views,
 * each pairing a title and description with a search configuration. Before building the views,
 * that getter also assigns a shared static search configuration. Both lists are rebuilt from
 * scratch on every read, so callers get new objects each time.
 */
using System.Collections.Generic;
using PAComun;
using System.Drawing;

namespace Modulo_GestionTrabajadores
{
    //Clase modulo
    public partial class Modulo_GestionTrabajadores : PGNucleo.PGModulo
    {
        // Atributos:
        #region Atributos

        public override int ID { get { return 1000; } }


        /// <summary>
        /// Picks the manual PDF by the two-letter language prefix of the current thread's culture,
        /// not the UI culture. For example, "fr-FR" gives "fr" and the French chapter, "en-GB"
        /// gives the English one, and "es-ES" or "de-DE" fall through to the Spanish default.
        /// </summary>
        public override string NombreFicheroManual
        {
            get
            {
                // The culture name must have at least two characters. The invariant culture's name
                // is empty, and Substring(0, 2) throws ArgumentOutOfRangeException for it.
                switch (System.Threading.Thread.CurrentThread.CurrentCulture.Name.Substring(0, 2))
                {
                    case "fr":
                            return "Chapitre.Gestion.Salariés.pdf";
                    case "en":
                            return "Chapter.Staff.Management.pdf";
                    default:
                            return "Capitulo.Gestion.de.Trabajadores.pdf";
                }
            }
        }

        public override string Nombre { get { return global::Modulo_GestionTrabajadores.Properties.Resources.ModuloTrabajadores_TituloModulo; } }


        public override string Descripcion { get { return global::Modulo_GestionTrabajadores.Properties.Resources.ModuloTrabajadores_DescripcionModulo; } }


        /// <summary>
        /// The module icon comes from the shared PAComun resources and is the same image the
        /// Trabajador section uses below.
        /// </summary>
        public override Image Imagen { get { return global::PAComun.Properties.Resources.Apartado_Trabajador; } }


        public override int Posicion { get { return 1; } }


        public override int IDSeccion { get { return 1; } }


        /// <summary>
        /// Builds four sections in the order of their Posicion values, 1 to 4. Each ID is the
        /// module ID 1000 plus the section number, e.g. 1000 + 3 = 1003 for worker types.
        /// ClaseFormulario holds the form's type, not an instance of it.
        /// </summary>
        protected override List<PGNucleo.PGApartado> ListaApartados
        {
            get
            {
                // A new list and new section objects are created on each read, so changes a caller
                // makes to the returned list are not seen by the next read.
                List<PGNucleo.PGApartado> Resultado = new List<PGNucleo.PGApartado>();
                PGNucleo.PGApartado NApartado;


                //Apartado Grupo de Trabajadores (1)
                NApartado = new PGNucleo.PGApartado();
                NApartado.Nombre = global::Modulo_GestionTrabajadores.Properties.Resources.ApartadoGrupoTrabajadores_TituloApartado;
                NApartado.Descripcion = global::Modulo_GestionTrabajadores.Properties.Resources.ApartadoGrupoTrabajadores_DescripcionApartado;
                NApartado.Imagen = global::PAComun.Properties.Resources.Apartado_GrupoTrabajadores;
                NApartado.ID = 1001; // 2 digitos, modulo, 2 digitos de apartado
                NApartado.ClaseFormulario = typeof(FGrupoTrabajadores);
                NApartado.Posicion = 1;
                Resultado.Add(NApartado);

                //Apartado Trabajador (2)
                NApartado = new PGNucleo.PGApartado();
                NApartado.Nombre = global::Modulo_GestionTrabajadores.Properties.Resources.ApartadoTrabajador_TituloApartado;
                NApartado.Descripcion = global::Modulo_GestionTrabajadores.Properties.Resources.ApartadoTrabajador_DescripcionApartado;
                NApartado.Imagen = global::PAComun.Properties.Resources.Apartado_Trabajador;
                NApartado.ID = 1002; // 2 digitos, modulo, 2 digitos de apartado
                NApartado.ClaseFormulario = typeof(FEntidad_Trabajadores);
                NApartado.Posicion = 2;
                Resultado.Add(NApartado);

                // Apartado– Tipos de trabajador.
                NApartado = new PGNucleo.PGApartado();
                // This name is a literal string rather than a resource entry, so it reads the same
                // in every culture.
                NApartado.Nombre = "Tipos de trabajador";
                NApartado.Descripcion = global::Modulo_GestionTrabajadores.Properties.Resources.ConfiguracionTipoTrabajador;
                NApartado.Imagen = global::PAComun.Properties.Resources.Apartado_TipoTrabajadores;
                NApartado.ID = 1003; // 2 digitos, modulo, 2 digitos de apartado
                NApartado.ClaseFormulario = typeof(FConfigTiposTrabajador);
                NApartado.Posicion = 3;
                Resultado.Add(NApartado);


                //Apartado Configuración de Trabajador (4)
                NApartado = new PGNucleo.PGApartado();
                NApartado.Nombre = global::Modulo_GestionTrabajadores.Properties.Resources.ApartadoConfigTrabajador_TituloApartado;
                NApartado.Descripcion = global::Modulo_GestionTrabajadores.Properties.Resources.ApartadoConfigTrabajador_DescripcionApartado;
                NApartado.Imagen = global::PAComun.Properties.Resources.Apartado_ConfiguracionGestionTrabajadores;
                NApartado.ID = 1004; // 2 digitos, modulo, 2 digitos de apartado
                NApartado.ClaseFormulario = typeof(FConfiguracion);
                NApartado.Posicion = 4;
                Resultado.Add(NApartado);

                return Resultado;
            }
        }


        /// <summary>
        /// Builds six report views, whose IDs run from 1002 to 1007 in the order they are added.
        /// They follow the same two-plus-two digit scheme as the sections.
        /// </summary>
        protected override List<PGNucleo.PGVistaInforme> ListaVistasInforme
        {
            get
            {
                // Before the views are built, the getter assigns the static
                // PGConfigBuscador.BuscadorListaIntermediaTrabajadores from
                // PAComun.Buscadores.BuscadorBasicoTrabajadores. That shared setting is therefore
                // rewritten every time this property is read, not only once.
                List<PGNucleo.PGVistaInforme> Resultado = new List<PGNucleo.PGVistaInforme>();
                PGNucleo.PGVistaInforme NVista;

                //Buscador Lista Intermedia Trabajadores
                PGNucleo.Clases.Areas.PGBuscador.PGConfigBuscador.BuscadorListaIntermediaTrabajadores = PAComun.Buscadores.BuscadorBasicoTrabajadores;


                //1
                NVista = new PGNucleo.PGVistaInforme();
                NVista.Nombre = global::Modulo_GestionTrabajadores.Properties.Resources.ModuloTrabajadores_VistaGruposTrabajadores;
                NVista.Descripcion = Properties.Resources.ModuloTrabajadores_VistaGruposTrabajadoresDescripcion;
                NVista.ID = 1002; //2 digitos para el modulo, 2 para el apartado/Vista
                // View 1 takes its search configuration from Entidad_GrupoTrabajadores. Views 2, 4
                // and 6 use BuscadoresModuloTrabajadores, and views 3 and 5 use
                // PAComun.Buscadores.
                NVista.ConfigBuscador = Entidad_GrupoTrabajadores.BuscadorGrupoTrabajadores;
                Resultado.Add(NVista);

                //2
                NVista = new PGNucleo.PGVistaInforme();
                NVista.Nombre = global::Modulo_GestionTrabajadores.Properties.Resources.ModuloTrabajadores_VistaContrato;
                NVista.Descripcion = global::Modulo_GestionTrabajadores.Properties.Resources.ModuloTrabajadores_VistaContratoDescripcion;
                NVista.ID = 1003; //2 digitos para el modulo, 2 para el apartado/Vista
                NVista.ConfigBuscador = BuscadoresModuloTrabajadores.BuscadorContratosTrabajador;
                Resultado.Add(NVista);

                //3
                NVista = new PGNucleo.PGVistaInforme();
                NVista.Nombre = global::Modulo_GestionTrabajadores.Properties.Resources.ModuloTrabajadores_VistaTrabajadores;
                NVista.Descripcion = global::Modulo_GestionTrabajadores.Properties.Resources.ModuloTrabajadores_VistaTrabajadoresDescripcion;
                NVista.ID = 1004; //2 digitos para el modulo, 2 para el apartado/Vista
                // This view's search configuration comes from calling the method DeTrabajadores(),
                // while the other views read theirs from members.
                NVista.ConfigBuscador = PAComun.Buscadores.DeTrabajadores();
                Resultado.Add(NVista);

                //4
                NVista = new PGNucleo.PGVistaInforme();
                NVista.Nombre = global::Modulo_GestionTrabajadores.Properties.Resources.Modulo_GestionTrabajadores_InformeDeAuditoriaTitulo;
                NVista.Descripcion = global::Modulo_GestionTrabajadores.Properties.Resources.Modulo_GestionTrabajadores_InformeDeAuditoriaDescripcion;
                NVista.ID = 1005; //2 digitos para el modulo, 2 para el apartado/Vista
                NVista.ConfigBuscador = BuscadoresModuloTrabajadores.BuscadorAccionesAuditadas;
                Resultado.Add(NVista);

                //5
                NVista = new PGNucleo.PGVistaInforme();
                NVista.Nombre = Properties.Resources.Modulo_GestionTrabajadores_VistaDetalladaDeLosTrabajadores;
                // Like the worker-types section name, this description is a literal string and is
                // not localized.
                NVista.Descripcion = "Muestra toda la información disponible de los trabajadores del sistema";
                NVista.ID = 1006; //2 digitos para el modulo, 2 para el apartado/Vista
                NVista.ConfigBuscador = PAComun.Buscadores.BuscadorDetalladoTrabajadores;
                Resultado.Add(NVista);

                //6
                NVista = new PGNucleo.PGVistaInforme();
                NVista.Nombre = global::Modulo_GestionTrabajadores.Properties.Resources.Modulo_GestionTrabajadores_VistaDeLosTrabajadoresEnActivo;
                NVista.Descripcion = global::Modulo_GestionTrabajadores.Properties.Resources.Modulo_GestionTrabajadores_MuestraTodosLosTrabajadoresQueEstanEnActivoTie_Etc;
                NVista.ID = 1007; //2 digitos para el modulo, 2 para el apartado/Vista
                NVista.ConfigBuscador = BuscadoresModuloTrabajadores.BuscadorTrabajadoresEnActivo;
                Resultado.Add(NVista);

                return Resultado;
            }
        }

        /// <summary>
        /// Returns true unconditionally, marking the module as needing a licence in every case.
        /// </summary>
        public override bool RequiereLicencia { get { return true; } }


        #endregion
    }
}
