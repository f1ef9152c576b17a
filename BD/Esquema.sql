-- Esquema de la base de datos (SQLite) y las filas de las que parte la aplicación.
-- Los nombres se comparan sin distinguir mayúsculas, como en SQL Server.

-- Núcleo: secciones, apartados, perfiles, usuarios y permisos
CREATE TABLE PGT_Seccion (ID INTEGER PRIMARY KEY AUTOINCREMENT, Nombre NVARCHAR(100));
CREATE TABLE PGT_Modulo (ID INTEGER PRIMARY KEY AUTOINCREMENT, IDSeccion INT NOT NULL REFERENCES PGT_Seccion(ID));
CREATE TABLE PGT_Apartado (ID INTEGER PRIMARY KEY AUTOINCREMENT, IDModulo INT NOT NULL REFERENCES PGT_Modulo(ID), Nombre NVARCHAR(100));
CREATE TABLE PGT_TipoPermiso (ID INTEGER PRIMARY KEY AUTOINCREMENT, Nombre NVARCHAR(50));
CREATE TABLE PGT_Perfil (ID INTEGER PRIMARY KEY AUTOINCREMENT, Nombre NVARCHAR(100));
CREATE TABLE PGT_Usuario (ID INTEGER PRIMARY KEY AUTOINCREMENT, Login NVARCHAR(50) COLLATE NOCASE, Password NVARCHAR(200), Nombre NVARCHAR(200));
CREATE TABLE PGT_Usuario_Perfil (ID INTEGER PRIMARY KEY AUTOINCREMENT, IDUsuario INT NOT NULL REFERENCES PGT_Usuario(ID), IDPerfil INT NOT NULL REFERENCES PGT_Perfil(ID));
CREATE TABLE PGT_Permiso_Perfil_Apartado (ID INTEGER PRIMARY KEY AUTOINCREMENT, IDPerfil INT NOT NULL REFERENCES PGT_Perfil(ID), IDApartado INT NOT NULL REFERENCES PGT_Apartado(ID), IDTipoPermiso INT NOT NULL REFERENCES PGT_TipoPermiso(ID));
CREATE TABLE PGT_Vista (ID INTEGER PRIMARY KEY AUTOINCREMENT, Configuracion NTEXT);
CREATE TABLE PGT_Informe (ID INTEGER PRIMARY KEY AUTOINCREMENT, Nombre NVARCHAR(100), Descripcion NVARCHAR(500), IDVista INT NOT NULL REFERENCES PGT_Vista(ID));
CREATE TABLE PGT_Permiso_Perfil_Informe (ID INTEGER PRIMARY KEY AUTOINCREMENT, IDPerfil INT NOT NULL REFERENCES PGT_Perfil(ID), IDInforme INT NOT NULL REFERENCES PGT_Informe(ID));
CREATE TABLE PGT_PermisosMulticentro_Perfil (ID INTEGER PRIMARY KEY AUTOINCREMENT, CentroId NVARCHAR(50), PerfilId INT NOT NULL);
CREATE TABLE PGT_TipoAccionAuditoria (ID INTEGER PRIMARY KEY AUTOINCREMENT, Nombre NVARCHAR(100));
CREATE TABLE PGT_AccionAuditoriaEntidad (ID INTEGER PRIMARY KEY AUTOINCREMENT, IDApartado INT, IDTipoAccionEntidad INT, Fecha DATETIME, IDUsuario INT, Entidad NVARCHAR(200));

-- Personas
CREATE TABLE PAC_TipoDocumento (ID INTEGER PRIMARY KEY AUTOINCREMENT, Texto NVARCHAR(50));
CREATE TABLE PAC_Direccion (ID INTEGER PRIMARY KEY AUTOINCREMENT);
CREATE TABLE PAC_Imagen (ID INTEGER PRIMARY KEY AUTOINCREMENT, Nombre NVARCHAR(200), Imagen BLOB);
CREATE TABLE PAC_Persona (ID INTEGER PRIMARY KEY AUTOINCREMENT, Nombre NVARCHAR(100) COLLATE NOCASE, Apellido1 NVARCHAR(100) COLLATE NOCASE, Apellido2 NVARCHAR(100) COLLATE NOCASE,
    NombreCompleto NVARCHAR(300) COLLATE NOCASE, Activo BIT NOT NULL DEFAULT 1, PIN NVARCHAR(20), Documento NVARCHAR(50) COLLATE NOCASE, IDTipoDocumento INT REFERENCES PAC_TipoDocumento(ID),
    CentroId NVARCHAR(50), FechaNacimiento DATETIME, Email NVARCHAR(100), TelefonoFijo NVARCHAR(30), TelefonoMovil NVARCHAR(30),
    TelefonoTrabajo NVARCHAR(30), TelefonoAdicional NVARCHAR(30), IDDireccion INT REFERENCES PAC_Direccion(ID), IDImagen INT REFERENCES PAC_Imagen(ID));
-- NombreCompleto es siempre el nombre seguido de los apellidos que haya.
CREATE TRIGGER PAC_Persona_NombreCompleto_I AFTER INSERT ON PAC_Persona
BEGIN
    UPDATE PAC_Persona SET NombreCompleto = TRIM(COALESCE(NEW.Nombre, '') || COALESCE(' ' || NULLIF(NEW.Apellido1, ''), '') || COALESCE(' ' || NULLIF(NEW.Apellido2, ''), '')) WHERE ID = NEW.ID;
END;
CREATE TRIGGER PAC_Persona_NombreCompleto_U AFTER UPDATE OF Nombre, Apellido1, Apellido2 ON PAC_Persona
BEGIN
    UPDATE PAC_Persona SET NombreCompleto = TRIM(COALESCE(NEW.Nombre, '') || COALESCE(' ' || NULLIF(NEW.Apellido1, ''), '') || COALESCE(' ' || NULLIF(NEW.Apellido2, ''), '')) WHERE ID = NEW.ID;
END;
CREATE TABLE PAC_TiposPermisoEspecial (ID INTEGER PRIMARY KEY AUTOINCREMENT, Nombre NVARCHAR(100), Descripcion NVARCHAR(500));
CREATE TABLE PAC_PermisoEspecial_Perfil (ID INTEGER PRIMARY KEY AUTOINCREMENT, IDPerfil INT NOT NULL REFERENCES PGT_Perfil(ID), IDTipoPermisoEspecial INT NOT NULL REFERENCES PAC_TiposPermisoEspecial(ID));
CREATE TABLE REC_Recurso (ID INTEGER PRIMARY KEY AUTOINCREMENT, Nombre NVARCHAR(100), IDTipoRecurso INT NOT NULL, IDPersona INT REFERENCES PAC_Persona(ID));

-- Tipos de trabajador y sus permisos en terminal y consola
CREATE TABLE SBA_TipoTrabajador (ID INTEGER PRIMARY KEY AUTOINCREMENT, Nombre NVARCHAR(100), TiempoTimeoutEnTerminal INT NOT NULL DEFAULT 0);
CREATE TABLE SBA_PantallaTactilTipoPermiso (ID INTEGER PRIMARY KEY AUTOINCREMENT, Nombre NVARCHAR(100), Descripcion NVARCHAR(500), IDPadre INT REFERENCES SBA_PantallaTactilTipoPermiso(ID));
CREATE TABLE SBA_PantallaTactilPermiso_TipoTrabajador (ID INTEGER PRIMARY KEY AUTOINCREMENT, IDTipoTrabajador INT NOT NULL REFERENCES SBA_TipoTrabajador(ID),
    IDTipoPermisoPantallaTactil INT NOT NULL REFERENCES SBA_PantallaTactilTipoPermiso(ID), Activo BIT NOT NULL DEFAULT 0);
CREATE TABLE SBA_PantallaTactil_PosicionMenu (ID INTEGER PRIMARY KEY AUTOINCREMENT, IDTipoTrabajador INT NOT NULL REFERENCES SBA_TipoTrabajador(ID), Posicion INT NOT NULL,
    IDPantallaTactilTipoPermiso INT NOT NULL REFERENCES SBA_PantallaTactilTipoPermiso(ID));
CREATE TABLE SBA_Consola_Menu (ID INTEGER PRIMARY KEY AUTOINCREMENT, Nombre NVARCHAR(100));
CREATE TABLE SBA_Consola_Menu_TipoTrabajador (ID INTEGER PRIMARY KEY AUTOINCREMENT, IDMenu INT NOT NULL REFERENCES SBA_Consola_Menu(ID), IDTipoTrabajador INT NOT NULL REFERENCES SBA_TipoTrabajador(ID), Permiso BIT NOT NULL DEFAULT 0);
CREATE TABLE SBA_Consola_TipoPermiso (ID INTEGER PRIMARY KEY AUTOINCREMENT, IDMenu INT NOT NULL REFERENCES SBA_Consola_Menu(ID), Nombre NVARCHAR(100), Descripcion NVARCHAR(500));
CREATE TABLE SBA_Consola_TipoPermiso_TipoTrabajador (ID INTEGER PRIMARY KEY AUTOINCREMENT, IDTipoPermisoConsola INT NOT NULL REFERENCES SBA_Consola_TipoPermiso(ID),
    IDTipoTrabajador INT NOT NULL REFERENCES SBA_TipoTrabajador(ID), Permiso BIT NOT NULL DEFAULT 0);

-- Trabajadores: grupos, puestos y contratos
CREATE TABLE TRA_GrupoTrabajador (ID INTEGER PRIMARY KEY AUTOINCREMENT, Nombre NVARCHAR(100) COLLATE NOCASE, Descripcion NVARCHAR(500), IDPerfil INT NOT NULL REFERENCES PGT_Perfil(ID),
    IDTipoTrabajador INT REFERENCES SBA_TipoTrabajador(ID), EsSupervisorLocal BIT NOT NULL DEFAULT 0, EsSupervisorGlobal BIT NOT NULL DEFAULT 0);
CREATE TABLE TRA_Trabajador (IDPersona INTEGER PRIMARY KEY REFERENCES PAC_Persona(ID), IDUsuario INT NOT NULL REFERENCES PGT_Usuario(ID));
CREATE TABLE TRA_PuestoTrabajo (ID INTEGER PRIMARY KEY AUTOINCREMENT, Nombre NVARCHAR(100), Descripcion NVARCHAR(500), IDGrupoTrabajador INT NOT NULL REFERENCES TRA_GrupoTrabajador(ID));
CREATE TABLE TRA_ContratoTrabajador (ID INTEGER PRIMARY KEY AUTOINCREMENT, IDTrabajador INT NOT NULL REFERENCES TRA_Trabajador(IDPersona), IDPuestoTrabajo INT NOT NULL REFERENCES TRA_PuestoTrabajo(ID),
    FechaAlta DATETIME NOT NULL, FechaBaja DATETIME, Observaciones NVARCHAR(500));

-- Filas de partida
INSERT INTO PGT_Seccion (ID, Nombre) VALUES (1, 'Personal');
INSERT INTO PGT_Modulo (ID, IDSeccion) VALUES (1000, 1);
INSERT INTO PGT_Apartado (ID, IDModulo, Nombre) VALUES (1001, 1000, 'Grupos de trabajadores'), (1002, 1000, 'Trabajadores'),
    (1003, 1000, 'Tipos de trabajador'), (1004, 1000, 'Configuración de trabajadores');
INSERT INTO PGT_TipoPermiso (ID, Nombre) VALUES (1, 'Consultar'), (2, 'Modificar'), (3, 'Eliminar');
INSERT INTO PGT_Vista (ID) VALUES (1002), (1003), (1004), (1005), (1006), (1007);
INSERT INTO PGT_Informe (ID, Nombre, IDVista) VALUES (1002, 'Vista de grupos de trabajadores', 1002), (1003, 'Vista de contratos', 1003), (1004, 'Vista de trabajadores', 1004),
    (1005, 'Informe de auditoría', 1005), (1006, 'Vista detallada de los trabajadores', 1006), (1007, 'Vista de los trabajadores en activo', 1007);
INSERT INTO PGT_TipoAccionAuditoria (ID, Nombre) VALUES (1, 'Alta'), (2, 'Modificación'), (3, 'Baja'), (4, 'Consulta');
INSERT INTO PAC_TipoDocumento (ID, Texto) VALUES (1, 'DNI'), (2, 'NIE'), (3, 'Pasaporte');
INSERT INTO PAC_TiposPermisoEspecial (ID, Nombre, Descripcion) VALUES
    (1, 'Ver datos personales', 'Permite ver los datos personales de los trabajadores.'),
    (2, 'Cambiar contraseñas', 'Permite cambiar la contraseña de otros usuarios.');

-- Administradores: grupo -1 con su perfil y todos los permisos; trabajador, persona y usuario 1
INSERT INTO PGT_Perfil (ID, Nombre) VALUES (-1, 'Administradores');
INSERT INTO TRA_GrupoTrabajador (ID, Nombre, Descripcion, IDPerfil) VALUES (-1, 'Administradores', 'Administradores del sistema', -1);
INSERT INTO PGT_Permiso_Perfil_Apartado (IDPerfil, IDApartado, IDTipoPermiso) SELECT -1, a.ID, t.ID FROM PGT_Apartado a, PGT_TipoPermiso t;
INSERT INTO PGT_Permiso_Perfil_Informe (IDPerfil, IDInforme) SELECT -1, ID FROM PGT_Informe;
INSERT INTO PAC_Persona (ID, Nombre, Apellido1, Activo) VALUES (1, 'Administrador', NULL, 1);
INSERT INTO PGT_Usuario (ID, Login, Password, Nombre) VALUES (1, 'admin', NULL, 'Administrador');
INSERT INTO TRA_Trabajador (IDPersona, IDUsuario) VALUES (1, 1);
INSERT INTO PGT_Usuario_Perfil (IDUsuario, IDPerfil) VALUES (1, -1);

-- Tipos de trabajador (ID = SBA_TipoTrabajador.EnumTipoSistema)
INSERT INTO SBA_TipoTrabajador (ID, Nombre, TiempoTimeoutEnTerminal) VALUES (1, 'Dirección', 60), (2, 'Profesor', 60), (3, 'Administración', 60), (4, 'Cuidador', 60);
INSERT INTO SBA_PantallaTactilTipoPermiso (ID, Nombre, Descripcion, IDPadre) VALUES
    (-1, 'Alarmas', 'Ver las alarmas en el terminal', NULL),
    (-2, 'Historial de alarmas', 'Consultar las alarmas ya atendidas', -1),
    (-3, 'Residentes', 'Ver la ficha de los residentes', NULL),
    (-4, 'Incidencias', 'Anotar incidencias de los residentes', -3),
    (-5, 'Tareas', 'Ver y marcar las tareas pendientes', NULL),
    (-6, 'Agenda', 'Consultar la agenda telefónica', NULL),
    (-7, 'Mensajes', 'Leer y enviar mensajes', NULL),
    (-8, 'Aceptar alarmas', 'Aceptar alarmas en el terminal', NULL),
    (-9, 'Atender alarmas', 'Atender alarmas en el terminal', NULL),
    (-10, 'Atender alarmas de médico', 'Atender las alarmas dirigidas al médico', NULL),
    (-11, 'Codificar alarmas', 'Codificar el motivo de las alarmas', NULL),
    (-15, 'Luz de presencia verde', 'Luz de presencia de auxiliar', NULL),
    (-16, 'Luz de presencia azul', 'Luz de presencia de médico y enfermera', NULL),
    (-17, 'Luz de presencia amarilla', 'Luz de presencia de celador', NULL),
    (-18, 'Codificar paciente', 'Indicar el paciente al codificar', NULL),
    (-19, 'Codificar habitación', 'Indicar la habitación al codificar', NULL);
INSERT INTO SBA_PantallaTactilPermiso_TipoTrabajador (IDTipoTrabajador, IDTipoPermisoPantallaTactil, Activo)
    SELECT t.ID, p.ID, p.ID = -15 FROM SBA_TipoTrabajador t, SBA_PantallaTactilTipoPermiso p ORDER BY t.ID, p.ID DESC;
INSERT INTO SBA_Consola_Menu (ID, Nombre) VALUES (1, 'Alarmas'), (2, 'Residentes'), (3, 'Informes'), (4, 'Configuración');
INSERT INTO SBA_Consola_TipoPermiso (ID, IDMenu, Nombre, Descripcion) VALUES
    (1, 1, 'Anular alarmas', 'Permite anular alarmas desde la consola'),
    (2, 1, 'Reasignar alarmas', 'Permite pasar una alarma a otro trabajador'),
    (3, 2, 'Modificar residentes', 'Permite cambiar los datos de los residentes'),
    (4, 3, 'Exportar informes', 'Permite exportar los informes'),
    (5, 4, 'Cambiar parámetros', 'Permite cambiar los parámetros de la consola');
INSERT INTO SBA_Consola_Menu_TipoTrabajador (IDMenu, IDTipoTrabajador, Permiso) SELECT m.ID, t.ID, 0 FROM SBA_Consola_Menu m, SBA_TipoTrabajador t;
INSERT INTO SBA_Consola_TipoPermiso_TipoTrabajador (IDTipoPermisoConsola, IDTipoTrabajador, Permiso) SELECT p.ID, t.ID, 0 FROM SBA_Consola_TipoPermiso p, SBA_TipoTrabajador t;

-- PAComun
-- Información personalizada: campos definidos para cada tabla y sus valores por fila (IDElemento).
CREATE TABLE PAC_InfoPersonalizada_Campo (ID INTEGER PRIMARY KEY AUTOINCREMENT, Tabla NVARCHAR(100) NOT NULL, Nombre NVARCHAR(100) NOT NULL);
CREATE TABLE PAC_InfoPersonalizada_Valor (IDCampo INT NOT NULL REFERENCES PAC_InfoPersonalizada_Campo(ID), IDElemento INT NOT NULL, Valor NVARCHAR(1000), PRIMARY KEY (IDCampo, IDElemento));
-- Tipos con nombre de cada módulo (ID negativo: tipo del sistema).
CREATE TABLE PAC_Tipo (ID INTEGER PRIMARY KEY AUTOINCREMENT, IDModulo INT, Nombre NVARCHAR(100) NOT NULL);
-- Agenda telefónica: teléfonos (de una persona o no) y las marcas de cada tipo de trabajador.
CREATE TABLE PAC_AgendaTelefono (ID INTEGER PRIMARY KEY AUTOINCREMENT, IDPersona INT REFERENCES PAC_Persona(ID), Telefono NVARCHAR(30) NOT NULL, Nombre NVARCHAR(300) NOT NULL);
CREATE TABLE PAC_AgendaTelefono_TipoTrabajador (IDTelefono INT NOT NULL REFERENCES PAC_AgendaTelefono(ID), IDTipoTrabajador INT NOT NULL REFERENCES SBA_TipoTrabajador(ID),
    Visible BIT NOT NULL DEFAULT 0, Favorito BIT NOT NULL DEFAULT 0, PRIMARY KEY (IDTelefono, IDTipoTrabajador));
