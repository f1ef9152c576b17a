// Stand-in for the host framework (PGNucleo): a search definition (filters, result columns) and how it runs.
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;
using System.Xml.Linq;

namespace PGNucleo.Clases.Areas.PGBuscador
{
    public abstract class PGConfigBuscador
    {
        /// <summary>Búsqueda de trabajadores compartida por la lista intermedia de trabajadores.</summary>
        public static PGConfigBuscador BuscadorListaIntermediaTrabajadores { get; set; }

        public string Titulo { get; set; }
        public string Descripcion { get; set; }
        public List<PGCampoBusqueda> CamposBusqueda { get; } = new List<PGCampoBusqueda>();
        public List<PGCampoResultado> CamposResultado { get; } = new List<PGCampoResultado>();
        public string CampoID { get; set; }
        public string CampoOrden { get; set; }
        public AccesoInfoPersonalizada InformacionPersonalizada { get; set; }

        /// <summary>Ejecuta la búsqueda con los valores de sus campos; un campo obligatorio vacío la rechaza.</summary>
        public DataTable Buscar()
        {
            PGCampoBusqueda falta = CamposBusqueda.FirstOrDefault(c => c.Obligatorio && !c.TieneValor);
            if (falta != null)
                throw new InvalidOperationException("Debe indicar un valor en el campo obligatorio \"" + falta.Titulo + "\".");
            DataTable dt = Ejecutar();
            InformacionPersonalizada?.AñadirColumnas(dt);
            return dt;
        }

        protected abstract DataTable Ejecutar();

        protected virtual XElement ToXml()
        {
            return new XElement("PGConfigBuscador",
                new XAttribute("Tipo", GetType().Name),
                new XElement("Titulo", Titulo),
                new XElement("Descripcion", Descripcion),
                new XElement("CampoID", CampoID),
                new XElement("CampoOrden", CampoOrden),
                new XElement("CamposBusqueda", CamposBusqueda.Select(c => new XElement("Campo",
                    new XAttribute("Tipo", c.GetType().Name), new XAttribute("Campo", c.Campo), new XAttribute("Titulo", c.Titulo ?? ""),
                    new XAttribute("Obligatorio", c.Obligatorio), new XAttribute("Configurable", c.Configurable)))),
                new XElement("CamposResultado", CamposResultado.Select(c => new XElement("Campo",
                    new XAttribute("Campo", c.Campo), new XAttribute("Titulo", c.Titulo ?? ""), new XAttribute("Visible", c.Visible)))),
                InformacionPersonalizada?.ToXml());
        }

        public string Serializar()
        {
            return ToXml().ToString();
        }

        /// <summary>Ejecuta una consulta en la conexión de BD; cada @nombre del diccionario es un parámetro.</summary>
        public static DataTable Consultar(string sql, IDictionary<string, object> parametros)
        {
            using (var dc = new BD.BDDataContext())
            {
                DbConnection con = dc.Connection;
                if (con.State != ConnectionState.Open)
                    con.Open();
                using (DbCommand cmd = con.CreateCommand())
                {
                    cmd.CommandText = sql;
                    foreach (var p in parametros ?? new Dictionary<string, object>())
                    {
                        DbParameter par = cmd.CreateParameter();
                        par.ParameterName = p.Key;
                        par.Value = p.Value ?? DBNull.Value;
                        cmd.Parameters.Add(par);
                    }
                    var dt = new DataTable();
                    using (DbDataReader r = cmd.ExecuteReader())
                    {
                        for (int i = 0; i < r.FieldCount; i++)
                            dt.Columns.Add(r.GetName(i), r.GetFieldType(i));
                        while (r.Read())
                        {
                            var fila = new object[r.FieldCount];
                            r.GetValues(fila);
                            dt.Rows.Add(fila);
                        }
                    }
                    return dt;
                }
            }
        }

        public class AccesoInfoPersonalizada
        {
            public enum EntidadInfoPersonalizada { Trabajador }

            /// <summary>Columna del resultado con el ID de la entidad.</summary>
            public string CampoID { get; set; }
            public EntidadInfoPersonalizada Entidad { get; set; }

            /// <summary>Añade una columna por cada campo de información personalizada de la entidad.</summary>
            internal void AñadirColumnas(DataTable dt)
            {
                var columnas = new Dictionary<long, DataColumn>();
                foreach (DataRow campo in Consultar(SqlCampos, Parametros).Rows)
                {
                    string nombre = (string)campo["Nombre"];
                    while (dt.Columns.Contains(nombre))
                        nombre += "_";
                    DataColumn col = dt.Columns.Add(nombre, typeof(string));
                    col.ExtendedProperties["InfoPersonalizada"] = true;
                    columnas[Convert.ToInt64(campo["ID"])] = col;
                }
                var valores = Consultar("SELECT v.IDCampo, v.IDElemento, v.Valor FROM PAC_InfoPersonalizada_Valor v JOIN PAC_InfoPersonalizada_Campo c ON c.ID = v.IDCampo WHERE c.Tabla = @Tabla", Parametros)
                    .Rows.Cast<DataRow>().ToLookup(v => Convert.ToInt64(v["IDElemento"]));
                foreach (DataRow fila in dt.Rows)
                    if (!(fila[CampoID] is DBNull))
                        foreach (DataRow v in valores[Convert.ToInt64(fila[CampoID])])
                            fila[columnas[Convert.ToInt64(v["IDCampo"])]] = v["Valor"];
            }

            private const string SqlCampos = "SELECT ID, Nombre FROM PAC_InfoPersonalizada_Campo WHERE Tabla = @Tabla ORDER BY ID";

            /// <summary>@Tabla: la tabla de la entidad, a la que van ligados sus campos de información personalizada.</summary>
            private Dictionary<string, object> Parametros { get { return new Dictionary<string, object> { { "@Tabla", "TRA_" + Entidad } }; } }

            internal XElement ToXml()
            {
                return new XElement("InformacionPersonalizada", new XAttribute("CampoID", CampoID ?? ""), new XAttribute("Entidad", Entidad),
                    Consultar(SqlCampos, Parametros).Rows.Cast<DataRow>().Select(c => new XElement("Campo", c["Nombre"])));
            }
        }
    }

    public class PGConfigBuscadorSQL : PGConfigBuscador
    {
        public PGConfigBuscadorSQL() { }

        public PGConfigBuscadorSQL(string vistaSQL)
        {
            VistaSQL = vistaSQL;
        }

        /// <summary>Consulta cuyas columnas nombran los campos; puede llevar parámetros @X que llenan los campos "@X".</summary>
        public string VistaSQL { get; set; }

        protected override DataTable Ejecutar()
        {
            var parametros = new Dictionary<string, object>();
            var condiciones = new List<string>();
            foreach (PGCampoBusqueda c in CamposBusqueda)
            {
                if (c.Campo.StartsWith("@"))
                    parametros[c.Campo] = c.TieneValor ? c.Valor : null;
                else if (c.TieneValor)
                    condiciones.Add(c.Condicion(v => { string n = "@p" + parametros.Count; parametros[n] = v; return n; }));
            }
            var columnas = CamposResultado.Select(c => c.Campo).ToList();
            foreach (string extra in new[] { CampoID, InformacionPersonalizada?.CampoID })
                if (extra != null && !columnas.Contains(extra, StringComparer.OrdinalIgnoreCase))
                    columnas.Add(extra);
            string sql = "SELECT " + (columnas.Count == 0 ? "*" : string.Join(", ", columnas.Select(c => "[" + c + "]")))
                + " FROM (" + VistaSQL + ") V"
                + (condiciones.Count == 0 ? "" : " WHERE " + string.Join(" AND ", condiciones))
                + (string.IsNullOrEmpty(CampoOrden) ? "" : " ORDER BY [" + CampoOrden + "]");
            return Consultar(sql, parametros);
        }

        protected override XElement ToXml()
        {
            XElement x = base.ToXml();
            x.AddFirst(new XElement("VistaSQL", VistaSQL));
            return x;
        }
    }
}
