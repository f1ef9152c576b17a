/*
 * Maps tables to classes for LINQ to SQL through attributes: [Column] properties carry the row
 * values, EntityRef fields hold a single parent and EntitySet fields hold children. Reference
 * setters call Relacion.Poner with the field, the owning row, the new parent and, when the parent
 * class has one, a selector of its child collection. Only when that call returns true is the
 * parent's key copied into the foreign key column, with 0 or null for a cleared reference.
 * EntitySets built with two callbacks route adds and removals through the child's reference
 * setter, so both sides and the key stay in step.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Xml.Linq;

namespace BD
{
    [Table]
    public partial class TRA_Trabajador
    {
        /// <summary>
        /// A worker row is keyed by IDPersona, which is not database-generated: the key comes from
        /// the linked PAC_Persona, and contracts point back at it through their IDTrabajador.
        /// </summary>
        private EntityRef<PAC_Persona> _PAC_Persona;
        private EntityRef<PGT_Usuario> _PGT_Usuario;
        private EntitySet<TRA_ContratoTrabajador> _TRA_ContratoTrabajadors;
        public TRA_Trabajador()
        {
            // Adding a contract here assigns its TRA_Trabajador, whose setter copies this
            // IDPersona into the contract's IDTrabajador. Removing it assigns null, which sets
            // IDTrabajador to 0. Both callbacks go through the child's property setter rather than
            // writing the column directly.
            _TRA_ContratoTrabajadors = new EntitySet<TRA_ContratoTrabajador>(x => x.TRA_Trabajador = this, x => x.TRA_Trabajador = null);
        }
        [Column(IsPrimaryKey = true)] public int IDPersona { get; set; }
        [Column] public int IDUsuario { get; set; }
        /// <summary>
        /// Setting the person rewrites the primary key IDPersona, but only when Relacion.Poner
        /// returns true. The ID is read at the moment of assignment, so a person whose generated ID
        /// is still the default gives 0, and clearing also gives 0. Null is passed last because
        /// PAC_Persona declares no collection of workers.
        /// </summary>
        [Association(Storage = "_PAC_Persona", ThisKey = "IDPersona", IsForeignKey = true)]
        public PAC_Persona PAC_Persona { get => _PAC_Persona.Entity; set { if (Relacion.Poner(ref _PAC_Persona, this, value, null)) IDPersona = value?.ID ?? 0; } }
        /// <summary>
        /// The selector names PGT_Usuario.TRA_Trabajadors, the user's side of this link. Clearing
        /// the user sets IDUsuario to 0 because that column is not nullable.
        /// </summary>
        [Association(Storage = "_PGT_Usuario", ThisKey = "IDUsuario", IsForeignKey = true)]
        public PGT_Usuario PGT_Usuario { get => _PGT_Usuario.Entity; set { if (Relacion.Poner(ref _PGT_Usuario, this, value, p => p.TRA_Trabajadors)) IDUsuario = value?.ID ?? 0; } }
        /// <summary>
        /// Assign keeps the same EntitySet object, so the callbacks set in the constructor stay
        /// attached when a whole collection is assigned.
        /// </summary>
        [Association(Storage = "_TRA_ContratoTrabajadors", OtherKey = "IDTrabajador")]
        public EntitySet<TRA_ContratoTrabajador> TRA_ContratoTrabajadors { get => _TRA_ContratoTrabajadors; set => _TRA_ContratoTrabajadors.Assign(value); }
    }

    [Table]
    public partial class PAC_Persona
    {
        /// <summary>
        /// A person has two optional parents held by nullable keys here, PAC_Direccion and
        /// PAC_Imagen, and is the parent of resources that refer back through their own IDPersona.
        /// </summary>
        private EntityRef<PAC_Direccion> _PAC_Direccion;
        private EntityRef<PAC_Imagen> _PAC_Imagen;
        private EntitySet<REC_Recurso> _REC_Recursos;
        public PAC_Persona()
        {
            // Removing a resource sets its PAC_Persona to null; because REC_Recurso.IDPersona is
            // nullable, the resource's key becomes null, not 0.
            _REC_Recursos = new EntitySet<REC_Recurso>(x => x.PAC_Persona = this, x => x.PAC_Persona = null);
            // New persons start active; rows read from the table carry whatever the Activo column
            // holds.
            Activo = true;
        }
        /// <summary>
        /// The database assigns ID on insert; until then it keeps 0, which is the value any
        /// reference setter would copy from an unsaved person.
        /// </summary>
        [Column(IsPrimaryKey = true, IsDbGenerated = true)] public int ID { get; set; }
        [Column] public string Nombre { get; set; }
        [Column] public string Apellido1 { get; set; }
        [Column] public string Apellido2 { get; set; }
        [Column] public bool Activo { get; set; }
        [Column] public string PIN { get; set; }
        [Column] public string Documento { get; set; }
        [Column] public int? IDTipoDocumento { get; set; }
        /// <summary>
        /// CentroId is a string here, as in PGT_PermisosMulticentro_Perfil, but no association
        /// links the two classes.
        /// </summary>
        [Column] public string CentroId { get; set; }
        /// <summary>
        /// UpdateCheck.Never leaves this column out of the optimistic concurrency check, so a
        /// change made elsewhere to FechaNacimiento alone does not raise a conflict on
        /// SubmitChanges.
        /// </summary>
        [Column(UpdateCheck = UpdateCheck.Never)] public DateTime? FechaNacimiento { get; set; }
        [Column] public string Email { get; set; }
        [Column] public string TelefonoFijo { get; set; }
        [Column] public string TelefonoMovil { get; set; }
        [Column] public string TelefonoTrabajo { get; set; }
        [Column] public string TelefonoAdicional { get; set; }
        [Column] public int? IDDireccion { get; set; }
        [Column] public int? IDImagen { get; set; }
        /// <summary>
        /// Because IDDireccion is nullable, clearing the reference writes null through value?.ID,
        /// unlike the ?? 0 used for required keys. PAC_Direccion has no collection of persons,
        /// hence the null selector; the same holds for PAC_Imagen below.
        /// </summary>
        [Association(Storage = "_PAC_Direccion", ThisKey = "IDDireccion", IsForeignKey = true)]
        public PAC_Direccion PAC_Direccion { get => _PAC_Direccion.Entity; set { if (Relacion.Poner(ref _PAC_Direccion, this, value, null)) IDDireccion = value?.ID; } }
        [Association(Storage = "_PAC_Imagen", ThisKey = "IDImagen", IsForeignKey = true)]
        public PAC_Imagen PAC_Imagen { get => _PAC_Imagen.Entity; set { if (Relacion.Poner(ref _PAC_Imagen, this, value, null)) IDImagen = value?.ID; } }
        [Association(Storage = "_REC_Recursos", OtherKey = "IDPersona")]
        public EntitySet<REC_Recurso> REC_Recursos { get => _REC_Recursos; set => _REC_Recursos.Assign(value); }
    }

    [Table]
    public partial class PGT_Usuario
    {
        /// <summary>
        /// A user is the parent of profile links and of workers; each set's callbacks assign the
        /// child's PGT_Usuario, which copies this ID into the child's IDUsuario.
        /// </summary>
        private EntitySet<PGT_Usuario_Perfil> _PGT_Usuario_Perfils;
        private EntitySet<TRA_Trabajador> _TRA_Trabajadors;
        public PGT_Usuario()
        {
            _PGT_Usuario_Perfils = new EntitySet<PGT_Usuario_Perfil>(x => x.PGT_Usuario = this, x => x.PGT_Usuario = null);
            _TRA_Trabajadors = new EntitySet<TRA_Trabajador>(x => x.PGT_Usuario = this, x => x.PGT_Usuario = null);
        }
        [Column(IsPrimaryKey = true, IsDbGenerated = true)] public int ID { get; set; }
        [Column] public string Login { get; set; }
        [Column] public string Password { get; set; }
        [Column] public string Nombre { get; set; }
        [Association(Storage = "_PGT_Usuario_Perfils", OtherKey = "IDUsuario")]
        public EntitySet<PGT_Usuario_Perfil> PGT_Usuario_Perfils { get => _PGT_Usuario_Perfils; set => _PGT_Usuario_Perfils.Assign(value); }
        [Association(Storage = "_TRA_Trabajadors", OtherKey = "IDUsuario")]
        public EntitySet<TRA_Trabajador> TRA_Trabajadors { get => _TRA_Trabajadors; set => _TRA_Trabajadors.Assign(value); }
    }

    [Table]
    public partial class PGT_Usuario_Perfil
    {
        /// <summary>
        /// Join row between PGT_Usuario and PGT_Perfil with its own generated ID. Both references
        /// pass the parent's PGT_Usuario_Perfils collection, so the link is seen from the user and
        /// from the profile.
        /// </summary>
        private EntityRef<PGT_Usuario> _PGT_Usuario;
        private EntityRef<PGT_Perfil> _PGT_Perfil;
        [Column(IsPrimaryKey = true, IsDbGenerated = true)] public int ID { get; set; }
        [Column] public int IDUsuario { get; set; }
        [Column] public int IDPerfil { get; set; }
        [Association(Storage = "_PGT_Usuario", ThisKey = "IDUsuario", IsForeignKey = true)]
        public PGT_Usuario PGT_Usuario { get => _PGT_Usuario.Entity; set { if (Relacion.Poner(ref _PGT_Usuario, this, value, p => p.PGT_Usuario_Perfils)) IDUsuario = value?.ID ?? 0; } }
        [Association(Storage = "_PGT_Perfil", ThisKey = "IDPerfil", IsForeignKey = true)]
        public PGT_Perfil PGT_Perfil { get => _PGT_Perfil.Entity; set { if (Relacion.Poner(ref _PGT_Perfil, this, value, p => p.PGT_Usuario_Perfils)) IDPerfil = value?.ID ?? 0; } }
    }

    [Table]
    public partial class PGT_Perfil
    {
        /// <summary>
        /// A profile is the parent of five child collections, each keyed in the child by IDPerfil.
        /// All are built with callbacks, so adding a child through the profile sets the child's
        /// PGT_Perfil and, through it, its IDPerfil.
        /// </summary>
        private EntitySet<PGT_Permiso_Perfil_Apartado> _PGT_Permiso_Perfil_Apartados;
        private EntitySet<PGT_Permiso_Perfil_Informe> _PGT_Permiso_Perfil_Informes;
        private EntitySet<PAC_PermisoEspecial_Perfil> _PAC_PermisoEspecial_Perfils;
        private EntitySet<PGT_Usuario_Perfil> _PGT_Usuario_Perfils;
        private EntitySet<TRA_GrupoTrabajador> _TRA_GrupoTrabajadors;
        public PGT_Perfil()
        {
            _PGT_Permiso_Perfil_Apartados = new EntitySet<PGT_Permiso_Perfil_Apartado>(x => x.PGT_Perfil = this, x => x.PGT_Perfil = null);
            _PGT_Permiso_Perfil_Informes = new EntitySet<PGT_Permiso_Perfil_Informe>(x => x.PGT_Perfil = this, x => x.PGT_Perfil = null);
            _PAC_PermisoEspecial_Perfils = new EntitySet<PAC_PermisoEspecial_Perfil>(x => x.PGT_Perfil = this, x => x.PGT_Perfil = null);
            _PGT_Usuario_Perfils = new EntitySet<PGT_Usuario_Perfil>(x => x.PGT_Perfil = this, x => x.PGT_Perfil = null);
            _TRA_GrupoTrabajadors = new EntitySet<TRA_GrupoTrabajador>(x => x.PGT_Perfil = this, x => x.PGT_Perfil = null);
        }
        [Column(IsPrimaryKey = true, IsDbGenerated = true)] public int ID { get; set; }
        [Column] public string Nombre { get; set; }
        [Association(Storage = "_PGT_Permiso_Perfil_Apartados", OtherKey = "IDPerfil")]
        public EntitySet<PGT_Permiso_Perfil_Apartado> PGT_Permiso_Perfil_Apartados { get => _PGT_Permiso_Perfil_Apartados; set => _PGT_Permiso_Perfil_Apartados.Assign(value); }
        [Association(Storage = "_PGT_Permiso_Perfil_Informes", OtherKey = "IDPerfil")]
        public EntitySet<PGT_Permiso_Perfil_Informe> PGT_Permiso_Perfil_Informes { get => _PGT_Permiso_Perfil_Informes; set => _PGT_Permiso_Perfil_Informes.Assign(value); }
        [Association(Storage = "_PAC_PermisoEspecial_Perfils", OtherKey = "IDPerfil")]
        public EntitySet<PAC_PermisoEspecial_Perfil> PAC_PermisoEspecial_Perfils { get => _PAC_PermisoEspecial_Perfils; set => _PAC_PermisoEspecial_Perfils.Assign(value); }
        [Association(Storage = "_PGT_Usuario_Perfils", OtherKey = "IDPerfil")]
        public EntitySet<PGT_Usuario_Perfil> PGT_Usuario_Perfils { get => _PGT_Usuario_Perfils; set => _PGT_Usuario_Perfils.Assign(value); }
        [Association(Storage = "_TRA_GrupoTrabajadors", OtherKey = "IDPerfil")]
        public EntitySet<TRA_GrupoTrabajador> TRA_GrupoTrabajadors { get => _TRA_GrupoTrabajadors; set => _TRA_GrupoTrabajadors.Assign(value); }
    }

    [Table]
    public partial class TRA_GrupoTrabajador
    {
        /// <summary>
        /// A group must belong to one profile through the non-nullable IDPerfil. IDTipoTrabajador
        /// is a plain nullable column with no association here; its values can be compared with
        /// SBA_TipoTrabajador.EnumTipoSistema.
        /// </summary>
        private EntityRef<PGT_Perfil> _PGT_Perfil;
        private EntitySet<TRA_PuestoTrabajo> _TRA_PuestoTrabajos;
        public TRA_GrupoTrabajador()
        {
            // Adding a position here sets its TRA_GrupoTrabajador and so its IDGrupoTrabajador to
            // this group's ID.
            _TRA_PuestoTrabajos = new EntitySet<TRA_PuestoTrabajo>(x => x.TRA_GrupoTrabajador = this, x => x.TRA_GrupoTrabajador = null);
        }
        [Column(IsPrimaryKey = true, IsDbGenerated = true)] public int ID { get; set; }
        [Column] public string Nombre { get; set; }
        [Column] public string Descripcion { get; set; }
        [Column] public int IDPerfil { get; set; }
        [Column] public int? IDTipoTrabajador { get; set; }
        [Column] public bool EsSupervisorLocal { get; set; }
        [Column] public bool EsSupervisorGlobal { get; set; }
        [Association(Storage = "_PGT_Perfil", ThisKey = "IDPerfil", IsForeignKey = true)]
        public PGT_Perfil PGT_Perfil { get => _PGT_Perfil.Entity; set { if (Relacion.Poner(ref _PGT_Perfil, this, value, p => p.TRA_GrupoTrabajadors)) IDPerfil = value?.ID ?? 0; } }
        [Association(Storage = "_TRA_PuestoTrabajos", OtherKey = "IDGrupoTrabajador")]
        public EntitySet<TRA_PuestoTrabajo> TRA_PuestoTrabajos { get => _TRA_PuestoTrabajos; set => _TRA_PuestoTrabajos.Assign(value); }
    }

    [Table]
    public partial class TRA_PuestoTrabajo
    {
        /// <summary>
        /// A position sits between a group and contracts: it holds IDGrupoTrabajador and is the
        /// parent of contracts through their IDPuestoTrabajo.
        /// </summary>
        private EntityRef<TRA_GrupoTrabajador> _TRA_GrupoTrabajador;
        private EntitySet<TRA_ContratoTrabajador> _TRA_ContratoTrabajadors;
        public TRA_PuestoTrabajo()
        {
            _TRA_ContratoTrabajadors = new EntitySet<TRA_ContratoTrabajador>(x => x.TRA_PuestoTrabajo = this, x => x.TRA_PuestoTrabajo = null);
        }
        [Column(IsPrimaryKey = true, IsDbGenerated = true)] public int ID { get; set; }
        [Column] public string Nombre { get; set; }
        [Column] public string Descripcion { get; set; }
        [Column] public int IDGrupoTrabajador { get; set; }
        /// <summary>
        /// Example: assigning a group whose ID is 4 sets IDGrupoTrabajador to 4 when Relacion.Poner
        /// returns true; assigning null sets it to 0.
        /// </summary>
        [Association(Storage = "_TRA_GrupoTrabajador", ThisKey = "IDGrupoTrabajador", IsForeignKey = true)]
        public TRA_GrupoTrabajador TRA_GrupoTrabajador { get => _TRA_GrupoTrabajador.Entity; set { if (Relacion.Poner(ref _TRA_GrupoTrabajador, this, value, p => p.TRA_PuestoTrabajos)) IDGrupoTrabajador = value?.ID ?? 0; } }
        [Association(Storage = "_TRA_ContratoTrabajadors", OtherKey = "IDPuestoTrabajo")]
        public EntitySet<TRA_ContratoTrabajador> TRA_ContratoTrabajadors { get => _TRA_ContratoTrabajadors; set => _TRA_ContratoTrabajadors.Assign(value); }
    }

    [Table]
    public partial class TRA_ContratoTrabajador
    {
        /// <summary>
        /// A contract links one worker to one position, and both keys are required ints.
        /// </summary>
        private EntityRef<TRA_Trabajador> _TRA_Trabajador;
        private EntityRef<TRA_PuestoTrabajo> _TRA_PuestoTrabajo;
        [Column(IsPrimaryKey = true, IsDbGenerated = true)] public int ID { get; set; }
        [Column] public int IDTrabajador { get; set; }
        [Column] public int IDPuestoTrabajo { get; set; }
        /// <summary>
        /// FechaAlta is not nullable, so a contract that never sets it holds DateTime.MinValue,
        /// while FechaBaja may be null. Both dates are excluded from the optimistic concurrency
        /// check.
        /// </summary>
        [Column(UpdateCheck = UpdateCheck.Never)] public DateTime FechaAlta { get; set; }
        [Column(UpdateCheck = UpdateCheck.Never)] public DateTime? FechaBaja { get; set; }
        [Column] public string Observaciones { get; set; }
        /// <summary>
        /// Copies IDPersona because TRA_Trabajador has no ID column; its primary key is IDPersona.
        /// </summary>
        [Association(Storage = "_TRA_Trabajador", ThisKey = "IDTrabajador", IsForeignKey = true)]
        public TRA_Trabajador TRA_Trabajador { get => _TRA_Trabajador.Entity; set { if (Relacion.Poner(ref _TRA_Trabajador, this, value, p => p.TRA_ContratoTrabajadors)) IDTrabajador = value?.IDPersona ?? 0; } }
        [Association(Storage = "_TRA_PuestoTrabajo", ThisKey = "IDPuestoTrabajo", IsForeignKey = true)]
        public TRA_PuestoTrabajo TRA_PuestoTrabajo { get => _TRA_PuestoTrabajo.Entity; set { if (Relacion.Poner(ref _TRA_PuestoTrabajo, this, value, p => p.TRA_ContratoTrabajadors)) IDPuestoTrabajo = value?.ID ?? 0; } }
    }

    [Table]
    public partial class PGT_Seccion
    {
        /// <summary>
        /// This set has no callbacks and PGT_Modulo has no reference back, so adding a module here
        /// does not assign the module's IDSeccion in memory.
        /// </summary>
        private EntitySet<PGT_Modulo> _PGT_Modulos = new EntitySet<PGT_Modulo>();
        /// <summary>
        /// ID is not database-generated, so the caller supplies it on insert.
        /// </summary>
        [Column(IsPrimaryKey = true)] public int ID { get; set; }
        [Column] public string Nombre { get; set; }
        [Association(Storage = "_PGT_Modulos", OtherKey = "IDSeccion")]
        public EntitySet<PGT_Modulo> PGT_Modulos { get => _PGT_Modulos; set => _PGT_Modulos.Assign(value); }
    }

    // Sólo para el LoadWith del módulo: nada más la consulta.
    [Table]
    public partial class PGT_Modulo
    {
        /// <summary>
        /// The OtherKey strings must name members of the child class exactly; a wrong name fails at
        /// run time when the mapping is built, not at compile time.
        /// </summary>
        private EntitySet<PGT_Apartado> _PGT_Apartados = new EntitySet<PGT_Apartado>();
        [Column(IsPrimaryKey = true)] public int ID { get; set; }
        [Column] public int IDSeccion { get; set; }
        [Association(Storage = "_PGT_Apartados", OtherKey = "IDModulo")]
        public EntitySet<PGT_Apartado> PGT_Apartados { get => _PGT_Apartados; set => _PGT_Apartados.Assign(value); }
    }

    [Table]
    public partial class PGT_Apartado
    {
        /// <summary>
        /// PGT_Permiso_Perfil_Apartado refers to this row only through its plain IDApartado column;
        /// no association joins them.
        /// </summary>
        [Column(IsPrimaryKey = true)] public int ID { get; set; }
        [Column] public int IDModulo { get; set; }
    }

    [Table]
    public partial class PGT_TipoPermiso
    {
        /// <summary>
        /// Declares no collection of permissions, which is why PGT_Permiso_Perfil_Apartado passes
        /// null to Relacion.Poner for this parent.
        /// </summary>
        [Column(IsPrimaryKey = true)] public int ID { get; set; }
        [Column] public string Nombre { get; set; }
    }

    [Table]
    public partial class PGT_Permiso_Perfil_Apartado
    {
        /// <summary>
        /// Ties a profile, an apartado and a permission type; the profile and permission type are
        /// associations, while IDApartado is a plain column.
        /// </summary>
        private EntityRef<PGT_Perfil> _PGT_Perfil;
        private EntityRef<PGT_TipoPermiso> _PGT_TipoPermiso;
        [Column(IsPrimaryKey = true, IsDbGenerated = true)] public int ID { get; set; }
        [Column] public int IDPerfil { get; set; }
        [Column] public int IDApartado { get; set; }
        [Column] public int IDTipoPermiso { get; set; }
        [Association(Storage = "_PGT_Perfil", ThisKey = "IDPerfil", IsForeignKey = true)]
        public PGT_Perfil PGT_Perfil { get => _PGT_Perfil.Entity; set { if (Relacion.Poner(ref _PGT_Perfil, this, value, p => p.PGT_Permiso_Perfil_Apartados)) IDPerfil = value?.ID ?? 0; } }
        [Association(Storage = "_PGT_TipoPermiso", ThisKey = "IDTipoPermiso", IsForeignKey = true)]
        public PGT_TipoPermiso PGT_TipoPermiso { get => _PGT_TipoPermiso.Entity; set { if (Relacion.Poner(ref _PGT_TipoPermiso, this, value, null)) IDTipoPermiso = value?.ID ?? 0; } }
    }

    [Table]
    public partial class PGT_Vista
    {
        [Column(IsPrimaryKey = true)] public int ID { get; set; }
        /// <summary>
        /// Maps the database column Configuracion; the property carries a different name so that
        /// Configuracion can be the unmapped XML view below.
        /// </summary>
        [Column(Name = "Configuracion")] public string ConfiguracionTexto { get; set; }
        /// <summary>
        /// Not mapped: each get parses the text into a new XElement, so edits to a returned element
        /// are lost unless it is assigned back, which stores its ToString() text. Null text gives
        /// null, and text that is not well-formed XML makes the getter throw.
        /// </summary>
        public XElement Configuracion { get => ConfiguracionTexto == null ? null : XElement.Parse(ConfiguracionTexto); set => ConfiguracionTexto = value?.ToString(); }
    }

    [Table]
    public partial class PGT_Informe
    {
        /// <summary>
        /// Each report points to one view by the required IDVista; PGT_Vista declares no collection
        /// of reports, hence the null selector.
        /// </summary>
        private EntityRef<PGT_Vista> _PGT_Vista;
        [Column(IsPrimaryKey = true)] public int ID { get; set; }
        [Column] public string Nombre { get; set; }
        [Column] public string Descripcion { get; set; }
        [Column] public int IDVista { get; set; }
        [Association(Storage = "_PGT_Vista", ThisKey = "IDVista", IsForeignKey = true)]
        public PGT_Vista PGT_Vista { get => _PGT_Vista.Entity; set { if (Relacion.Poner(ref _PGT_Vista, this, value, null)) IDVista = value?.ID ?? 0; } }
    }

    [Table]
    public partial class PGT_Permiso_Perfil_Informe
    {
        /// <summary>
        /// IDInforme is a plain column with no association to PGT_Informe here; only the profile
        /// side keeps both ends in step.
        /// </summary>
        private EntityRef<PGT_Perfil> _PGT_Perfil;
        [Column(IsPrimaryKey = true, IsDbGenerated = true)] public int ID { get; set; }
        [Column] public int IDPerfil { get; set; }
        [Column] public int IDInforme { get; set; }
        [Association(Storage = "_PGT_Perfil", ThisKey = "IDPerfil", IsForeignKey = true)]
        public PGT_Perfil PGT_Perfil { get => _PGT_Perfil.Entity; set { if (Relacion.Poner(ref _PGT_Perfil, this, value, p => p.PGT_Permiso_Perfil_Informes)) IDPerfil = value?.ID ?? 0; } }
    }

    [Table]
    public partial class PAC_TiposPermisoEspecial
    {
        /// <summary>
        /// PAC_PermisoEspecial_Perfil.IDTipoPermisoEspecial holds this ID as a plain integer; no
        /// association is declared between the two classes.
        /// </summary>
        [Column(IsPrimaryKey = true)] public int ID { get; set; }
        [Column] public string Nombre { get; set; }
        [Column] public string Descripcion { get; set; }
    }

    [Table]
    public partial class PAC_PermisoEspecial_Perfil
    {
        /// <summary>
        /// Only the profile side is an association, so adding this row to
        /// PGT_Perfil.PAC_PermisoEspecial_Perfils fills IDPerfil but leaves IDTipoPermisoEspecial
        /// as set by the caller.
        /// </summary>
        private EntityRef<PGT_Perfil> _PGT_Perfil;
        [Column(IsPrimaryKey = true, IsDbGenerated = true)] public int ID { get; set; }
        [Column] public int IDPerfil { get; set; }
        [Column] public int IDTipoPermisoEspecial { get; set; }
        [Association(Storage = "_PGT_Perfil", ThisKey = "IDPerfil", IsForeignKey = true)]
        public PGT_Perfil PGT_Perfil { get => _PGT_Perfil.Entity; set { if (Relacion.Poner(ref _PGT_Perfil, this, value, p => p.PAC_PermisoEspecial_Perfils)) IDPerfil = value?.ID ?? 0; } }
    }

    [Table]
    public partial class PGT_PermisosMulticentro_Perfil
    {
        /// <summary>
        /// PerfilId and CentroId are plain columns with no association, so these rows are not
        /// reachable from PGT_Perfil and changes to a profile do not touch them.
        /// </summary>
        [Column(IsPrimaryKey = true, IsDbGenerated = true)] public int ID { get; set; }
        [Column] public string CentroId { get; set; }
        [Column] public int PerfilId { get; set; }
    }

    [Table]
    public partial class PAC_TipoDocumento
    {
        /// <summary>
        /// PAC_Persona.IDTipoDocumento holds this ID with no association declared, so a person's
        /// document type is read by a separate lookup.
        /// </summary>
        [Column(IsPrimaryKey = true)] public int ID { get; set; }
        [Column] public string Texto { get; set; }
    }

    [Table]
    public partial class PAC_Direccion
    {
        /// <summary>
        /// Only the key is mapped, which is what PAC_Persona.PAC_Direccion needs to resolve
        /// IDDireccion.
        /// </summary>
        [Column(IsPrimaryKey = true)] public int ID { get; set; }
    }

    // Sólo para el LoadWith del módulo: nada las consulta y no tienen tabla.
    [Table(Name = "PAC_Pais")]
    public partial class PAC_Pai
    {
        /// <summary>
        /// The table name is given explicitly because it differs from the class name; this set has
        /// no callbacks, and PAC_Provincia has no reference back.
        /// </summary>
        private EntitySet<PAC_Provincia> _PAC_Provincias = new EntitySet<PAC_Provincia>();
        [Column(IsPrimaryKey = true)] public int ID { get; set; }
        [Association(Storage = "_PAC_Provincias", OtherKey = "IDPais")]
        public EntitySet<PAC_Provincia> PAC_Provincias { get => _PAC_Provincias; set => _PAC_Provincias.Assign(value); }
    }

    [Table]
    public partial class PAC_Provincia
    {
        [Column(IsPrimaryKey = true)] public int ID { get; set; }
        /// <summary>
        /// Must match the OtherKey named on PAC_Pai.PAC_Provincias.
        /// </summary>
        [Column] public int IDPais { get; set; }
    }

    [Table]
    public partial class PAC_Imagen
    {
        /// <summary>
        /// The image bytes come with every row read, since the column is a plain byte array and is
        /// not set up for delayed loading.
        /// </summary>
        [Column(IsPrimaryKey = true, IsDbGenerated = true)] public int ID { get; set; }
        [Column] public string Nombre { get; set; }
        [Column] public byte[] Imagen { get; set; }
    }

    [Table]
    public partial class REC_Recurso
    {
        /// <summary>
        /// IDPersona is nullable, so a resource may exist without a person, and clearing
        /// PAC_Persona sets the key to null.
        /// </summary>
        private EntityRef<PAC_Persona> _PAC_Persona;
        [Column(IsPrimaryKey = true, IsDbGenerated = true)] public int ID { get; set; }
        [Column] public int IDTipoRecurso { get; set; }
        [Column] public int? IDPersona { get; set; }
        [Association(Storage = "_PAC_Persona", ThisKey = "IDPersona", IsForeignKey = true)]
        public PAC_Persona PAC_Persona { get => _PAC_Persona.Entity; set { if (Relacion.Poner(ref _PAC_Persona, this, value, p => p.REC_Recursos)) IDPersona = value?.ID; } }
    }

    [Table]
    public partial class SBA_TipoTrabajador
    {
        /// <summary>
        /// Built without callbacks: SBA_PantallaTactilPermiso_TipoTrabajador has no reference back,
        /// so adding to this set leaves the child's IDTipoTrabajador as it was.
        /// </summary>
        private EntitySet<SBA_PantallaTactilPermiso_TipoTrabajador> _SBA_PantallaTactilPermiso_TipoTrabajadors = new EntitySet<SBA_PantallaTactilPermiso_TipoTrabajador>();
        private EntitySet<SBA_PantallaTactil_PosicionMenu> _SBA_PantallaTactil_PosicionMenus;
        public SBA_TipoTrabajador()
        {
            // Position entries, unlike the permissions above, have a back-reference, so adding one
            // here sets its IDTipoTrabajador to this ID.
            _SBA_PantallaTactil_PosicionMenus = new EntitySet<SBA_PantallaTactil_PosicionMenu>(x => x.SBA_TipoTrabajador = this, x => x.SBA_TipoTrabajador = null);
        }
        /// <summary>
        /// ID is not database-generated, so rows must be inserted with the fixed values that
        /// EnumTipoSistema casts to.
        /// </summary>
        [Column(IsPrimaryKey = true)] public int ID { get; set; }
        [Column] public string Nombre { get; set; }
        [Column] public int TiempoTimeoutEnTerminal { get; set; }
        [Association(Storage = "_SBA_PantallaTactilPermiso_TipoTrabajadors", OtherKey = "IDTipoTrabajador")]
        public EntitySet<SBA_PantallaTactilPermiso_TipoTrabajador> SBA_PantallaTactilPermiso_TipoTrabajadors { get => _SBA_PantallaTactilPermiso_TipoTrabajadors; set => _SBA_PantallaTactilPermiso_TipoTrabajadors.Assign(value); }
        [Association(Storage = "_SBA_PantallaTactil_PosicionMenus", OtherKey = "IDTipoTrabajador")]
        public EntitySet<SBA_PantallaTactil_PosicionMenu> SBA_PantallaTactil_PosicionMenus { get => _SBA_PantallaTactil_PosicionMenus; set => _SBA_PantallaTactil_PosicionMenus.Assign(value); }
    }

    [Table]
    public partial class SBA_PantallaTactilTipoPermiso
    {
        [Column(IsPrimaryKey = true)] public int ID { get; set; }
        [Column] public string Nombre { get; set; }
        [Column] public string Descripcion { get; set; }
        /// <summary>
        /// IDPadre is a nullable plain column with no self-association mapped, so following the
        /// parent chain takes separate lookups by ID.
        /// </summary>
        [Column] public int? IDPadre { get; set; }
    }

    [Table]
    public partial class SBA_PantallaTactilPermiso_TipoTrabajador
    {
        /// <summary>
        /// This row holds only a reference to its permission type; the link to the worker type
        /// exists only as the plain IDTipoTrabajador read by SBA_TipoTrabajador's collection.
        /// </summary>
        private EntityRef<SBA_PantallaTactilTipoPermiso> _SBA_PantallaTactilTipoPermiso;
        [Column(IsPrimaryKey = true, IsDbGenerated = true)] public int ID { get; set; }
        [Column] public int IDTipoTrabajador { get; set; }
        [Column] public int IDTipoPermisoPantallaTactil { get; set; }
        [Column] public bool Activo { get; set; }
        [Association(Storage = "_SBA_PantallaTactilTipoPermiso", ThisKey = "IDTipoPermisoPantallaTactil", IsForeignKey = true)]
        public SBA_PantallaTactilTipoPermiso SBA_PantallaTactilTipoPermiso { get => _SBA_PantallaTactilTipoPermiso.Entity; set { if (Relacion.Poner(ref _SBA_PantallaTactilTipoPermiso, this, value, null)) IDTipoPermisoPantallaTactil = value?.ID ?? 0; } }
    }

    [Table]
    public partial class SBA_PantallaTactil_PosicionMenu
    {
        private EntityRef<SBA_TipoTrabajador> _SBA_TipoTrabajador;
        [Column(IsPrimaryKey = true, IsDbGenerated = true)] public int ID { get; set; }
        [Column] public int IDTipoTrabajador { get; set; }
        [Column] public int Posicion { get; set; }
        /// <summary>
        /// IDPantallaTactilTipoPermiso is a plain column with no association to
        /// SBA_PantallaTactilTipoPermiso here.
        /// </summary>
        [Column] public int IDPantallaTactilTipoPermiso { get; set; }
        [Association(Storage = "_SBA_TipoTrabajador", ThisKey = "IDTipoTrabajador", IsForeignKey = true)]
        public SBA_TipoTrabajador SBA_TipoTrabajador { get => _SBA_TipoTrabajador.Entity; set { if (Relacion.Poner(ref _SBA_TipoTrabajador, this, value, p => p.SBA_PantallaTactil_PosicionMenus)) IDTipoTrabajador = value?.ID ?? 0; } }
    }

    [Table]
    public partial class SBA_Consola_Menu
    {
        /// <summary>
        /// Neither set has callbacks and neither child has a reference back, so the children's
        /// IDMenu values are only what was read or set directly.
        /// </summary>
        private EntitySet<SBA_Consola_Menu_TipoTrabajador> _SBA_Consola_Menu_TipoTrabajadors = new EntitySet<SBA_Consola_Menu_TipoTrabajador>();
        private EntitySet<SBA_Consola_TipoPermiso> _SBA_Consola_TipoPermisos = new EntitySet<SBA_Consola_TipoPermiso>();
        [Column(IsPrimaryKey = true)] public int ID { get; set; }
        [Column] public string Nombre { get; set; }
        [Association(Storage = "_SBA_Consola_Menu_TipoTrabajadors", OtherKey = "IDMenu")]
        public EntitySet<SBA_Consola_Menu_TipoTrabajador> SBA_Consola_Menu_TipoTrabajadors { get => _SBA_Consola_Menu_TipoTrabajadors; set => _SBA_Consola_Menu_TipoTrabajadors.Assign(value); }
        [Association(Storage = "_SBA_Consola_TipoPermisos", OtherKey = "IDMenu")]
        public EntitySet<SBA_Consola_TipoPermiso> SBA_Consola_TipoPermisos { get => _SBA_Consola_TipoPermisos; set => _SBA_Consola_TipoPermisos.Assign(value); }
    }

    [Table]
    public partial class SBA_Consola_Menu_TipoTrabajador
    {
        [Column(IsPrimaryKey = true, IsDbGenerated = true)] public int ID { get; set; }
        [Column] public int IDMenu { get; set; }
        [Column] public int IDTipoTrabajador { get; set; }
        /// <summary>
        /// A per-menu, per-worker-type flag; IDTipoTrabajador is a plain column, not an
        /// association.
        /// </summary>
        [Column] public bool Permiso { get; set; }
    }

    [Table]
    public partial class SBA_Consola_TipoPermiso
    {
        private EntitySet<SBA_Consola_TipoPermiso_TipoTrabajador> _SBA_Consola_TipoPermiso_TipoTrabajadors;
        public SBA_Consola_TipoPermiso()
        {
            // Adding a row here sets its SBA_Consola_TipoPermiso and so its IDTipoPermisoConsola
            // to this ID; removing it sets that key to 0.
            _SBA_Consola_TipoPermiso_TipoTrabajadors = new EntitySet<SBA_Consola_TipoPermiso_TipoTrabajador>(x => x.SBA_Consola_TipoPermiso = this, x => x.SBA_Consola_TipoPermiso = null);
        }
        [Column(IsPrimaryKey = true)] public int ID { get; set; }
        /// <summary>
        /// IDMenu is also the OtherKey of SBA_Consola_Menu.SBA_Consola_TipoPermisos, which has no
        /// callbacks, so it is not filled from the menu side.
        /// </summary>
        [Column] public int IDMenu { get; set; }
        [Column] public string Nombre { get; set; }
        [Column] public string Descripcion { get; set; }
        [Association(Storage = "_SBA_Consola_TipoPermiso_TipoTrabajadors", OtherKey = "IDTipoPermisoConsola")]
        public EntitySet<SBA_Consola_TipoPermiso_TipoTrabajador> SBA_Consola_TipoPermiso_TipoTrabajadors { get => _SBA_Consola_TipoPermiso_TipoTrabajadors; set => _SBA_Consola_TipoPermiso_TipoTrabajadors.Assign(value); }
    }

    [Table]
    public partial class SBA_Consola_TipoPermiso_TipoTrabajador
    {
        private EntityRef<SBA_Consola_TipoPermiso> _SBA_Consola_TipoPermiso;
        [Column(IsPrimaryKey = true, IsDbGenerated = true)] public int ID { get; set; }
        [Column] public int IDTipoPermisoConsola { get; set; }
        [Column] public int IDTipoTrabajador { get; set; }
        [Column] public bool Permiso { get; set; }
        /// <summary>
        /// The selector names the parent's SBA_Consola_TipoPermiso_TipoTrabajadors, so this
        /// reference and that set stay in step.
        /// </summary>
        [Association(Storage = "_SBA_Consola_TipoPermiso", ThisKey = "IDTipoPermisoConsola", IsForeignKey = true)]
        public SBA_Consola_TipoPermiso SBA_Consola_TipoPermiso { get => _SBA_Consola_TipoPermiso.Entity; set { if (Relacion.Poner(ref _SBA_Consola_TipoPermiso, this, value, p => p.SBA_Consola_TipoPermiso_TipoTrabajadors)) IDTipoPermisoConsola = value?.ID ?? 0; } }
    }

    // Sólo para los LoadWith del módulo: nada las consulta y no tienen tabla.
    [Table]
    public partial class SAT_TipoMotivoAccion
    {
        [Column(IsPrimaryKey = true)] public int ID { get; set; }
    }

    [Table]
    public partial class SBA_TipoMotivoAccion
    {
        private EntityRef<SAT_TipoMotivoAccion> _SAT_TipoMotivoAccion;
        private EntitySet<SBA_TipoMotivoAccion_TipoTrabajador> _SBA_TipoMotivoAccion_TipoTrabajadors = new EntitySet<SBA_TipoMotivoAccion_TipoTrabajador>();
        private EntitySet<SBA_TipoMotivoAccionParam> _SBA_TipoMotivoAccionParams = new EntitySet<SBA_TipoMotivoAccionParam>();
        [Column(IsPrimaryKey = true)] public int ID { get; set; }
        [Column] public int? IDTipoMotivoAccionSAT { get; set; }
        /// <summary>
        /// Unlike the setters that use Relacion.Poner, this setter writes the EntityRef directly
        /// and does not change IDTipoMotivoAccionSAT, which stays null when unset.
        /// </summary>
        [Association(Storage = "_SAT_TipoMotivoAccion", ThisKey = "IDTipoMotivoAccionSAT", IsForeignKey = true)]
        public SAT_TipoMotivoAccion SAT_TipoMotivoAccion { get => _SAT_TipoMotivoAccion.Entity; set => _SAT_TipoMotivoAccion.Entity = value; }
        [Association(Storage = "_SBA_TipoMotivoAccion_TipoTrabajadors", OtherKey = "IDTipoMotivoAccion")]
        public EntitySet<SBA_TipoMotivoAccion_TipoTrabajador> SBA_TipoMotivoAccion_TipoTrabajadors { get => _SBA_TipoMotivoAccion_TipoTrabajadors; set => _SBA_TipoMotivoAccion_TipoTrabajadors.Assign(value); }
        [Association(Storage = "_SBA_TipoMotivoAccionParams", OtherKey = "IDTipoMotivoAccion")]
        public EntitySet<SBA_TipoMotivoAccionParam> SBA_TipoMotivoAccionParams { get => _SBA_TipoMotivoAccionParams; set => _SBA_TipoMotivoAccionParams.Assign(value); }
    }

    [Table]
    public partial class SBA_TipoMotivoAccion_TipoTrabajador
    {
        [Column(IsPrimaryKey = true)] public int ID { get; set; }
        [Column] public int IDTipoMotivoAccion { get; set; }
    }

    [Table]
    public partial class SBA_TipoMotivoAccionTipoParam
    {
        [Column(IsPrimaryKey = true)] public int ID { get; set; }
    }

    [Table]
    public partial class SBA_TipoMotivoAccionParam
    {
        private EntityRef<SBA_TipoMotivoAccionTipoParam> _SBA_TipoMotivoAccionTipoParam;
        [Column(IsPrimaryKey = true)] public int ID { get; set; }
        [Column] public int IDTipoMotivoAccion { get; set; }
        [Column] public int IDTipoParam { get; set; }
        /// <summary>
        /// As with SAT_TipoMotivoAccion above, the setter writes the EntityRef directly and leaves
        /// IDTipoParam as it was.
        /// </summary>
        [Association(Storage = "_SBA_TipoMotivoAccionTipoParam", ThisKey = "IDTipoParam", IsForeignKey = true)]
        public SBA_TipoMotivoAccionTipoParam SBA_TipoMotivoAccionTipoParam { get => _SBA_TipoMotivoAccionTipoParam.Entity; set => _SBA_TipoMotivoAccionTipoParam.Entity = value; }
    }
}
