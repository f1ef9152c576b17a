using System.Linq;
using BD;
using PAComun.Clases.Recursos;
using PGNucleo;

namespace PAComun
{
    public static class ValidarDocumentacion
    {
        /// <summary>Otra persona distinta de persona tiene ya este documento de este tipo (-1: sin tipo).</summary>
        public static bool ExisteDocumento(BDDataContext dc, string documento, int idTipoDocumento, PAC_Persona persona)
        {
            if (string.IsNullOrWhiteSpace(documento))
                return false;
            int id = persona.ID;
            var otras = dc.PAC_Personas.Where(p => p.ID != id && p.Documento == documento);
            return idTipoDocumento == -1 ? otras.Any(p => p.IDTipoDocumento == null) : otras.Any(p => p.IDTipoDocumento == idTipoDocumento);
        }
    }
}

namespace PAComun.Clases.Recursos
{
    public static class AsignacionRecurso
    {
        /// <summary>
        /// Da el recurso a la persona (a nadie si es null) y lo quita en el acto de los recursos del dueño anterior;
        /// con enviarEvento se avisa al servidor.
        /// </summary>
        public static void AsignarRecursoPersona(REC_Recurso recurso, PAC_Persona persona, bool enviarEvento)
        {
            PAC_Persona anterior = recurso.PAC_Persona;
            if (anterior == persona)
                return;
            recurso.PAC_Persona = persona;
            if (enviarEvento)
                PGFContenedorCliente.IContenedorCliente.EnviarEventoAlServidor(new PAEvento_RecursoAsignado
                {
                    IDPersonaAnterior = anterior?.ID, IDPersonaActual = persona?.ID, IDRecurso = recurso.ID, IDTipoRecurso = recurso.IDTipoRecurso
                });
        }
    }
}
