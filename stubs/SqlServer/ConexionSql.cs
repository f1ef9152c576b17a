// Sustituye a SQL Server: una base SQLite (Mono.Data.Sqlite) detrás de una DbConnection que
// traduce lo poco del T-SQL de LINQ to SQL que SQLite no entiende.
using System.Data;
using System.Data.Common;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace SqlServer
{
    public class ConexionSql : DbConnection
    {
        internal readonly SqliteConnection Sqlite;

        // Con MultipleActiveResultSets, LINQ to SQL lee las colecciones de LoadWith con el lector abierto
        // (SQLite lo permite) en lugar de copiarlo a una DataTable, que no lee INTEGER como Int32.
        public ConexionSql(string cadenaConexion) { Sqlite = new SqliteConnection(cadenaConexion + ";MultipleActiveResultSets=True"); }

        public override string ConnectionString { get { return Sqlite.ConnectionString; } set { Sqlite.ConnectionString = value; } }
        public override string Database { get { return Sqlite.Database; } }
        public override string DataSource { get { return Sqlite.DataSource; } }
        // LINQ to SQL elige el dialecto por la versión: "09." es SQL Server 2005.
        public override string ServerVersion { get { return "09.00.5000"; } }
        public override ConnectionState State { get { return Sqlite.State; } }
        public override void ChangeDatabase(string nombre) { Sqlite.ChangeDatabase(nombre); }
        public override void Open() { Sqlite.Open(); }
        public override void Close() { Sqlite.Close(); }
        protected override DbTransaction BeginDbTransaction(IsolationLevel nivel) { return new TransaccionSql(this); }
        protected override DbCommand CreateDbCommand() { return new ComandoSql { Connection = this }; }
        protected override void Dispose(bool disposing) { if (disposing) Sqlite.Dispose(); base.Dispose(disposing); }
    }

    public class TransaccionSql : DbTransaction
    {
        internal readonly SqliteTransaction Sqlite;
        private readonly ConexionSql _Conexion;

        public TransaccionSql(ConexionSql conexion) { _Conexion = conexion; Sqlite = conexion.Sqlite.BeginTransaction(); }
        protected override DbConnection DbConnection { get { return _Conexion; } }
        public override IsolationLevel IsolationLevel { get { return Sqlite.IsolationLevel; } }
        public override void Commit() { Sqlite.Commit(); }
        public override void Rollback() { Sqlite.Rollback(); }
        protected override void Dispose(bool disposing) { if (disposing) Sqlite.Dispose(); base.Dispose(disposing); }
    }

    public class ComandoSql : DbCommand
    {
        private readonly SqliteCommand _C = new SqliteCommand();
        private ConexionSql _Conexion;

        public override string CommandText { get; set; }
        public override int CommandTimeout { get { return _C.CommandTimeout; } set { _C.CommandTimeout = value; } }
        public override CommandType CommandType { get { return _C.CommandType; } set { _C.CommandType = value; } }
        public override bool DesignTimeVisible { get; set; }
        public override UpdateRowSource UpdatedRowSource { get { return _C.UpdatedRowSource; } set { _C.UpdatedRowSource = value; } }
        protected override DbConnection DbConnection
        {
            get { return _Conexion; }
            set { _Conexion = (ConexionSql)value; _C.Connection = _Conexion?.Sqlite; }
        }
        protected override DbParameterCollection DbParameterCollection { get { return _C.Parameters; } }
        protected override DbTransaction DbTransaction { get; set; }
        public override void Cancel() { _C.Cancel(); }
        public override void Prepare() { }
        protected override DbParameter CreateDbParameter() { return _C.CreateParameter(); }
        protected override void Dispose(bool disposing) { if (disposing) _C.Dispose(); base.Dispose(disposing); }

        private SqliteCommand Preparado()
        {
            _C.CommandText = Traducir(CommandText);
            _C.Transaction = ((TransaccionSql)DbTransaction)?.Sqlite;
            return _C;
        }
        public override int ExecuteNonQuery() { return Preparado().ExecuteNonQuery(); }
        public override object ExecuteScalar() { return Preparado().ExecuteScalar(); }
        protected override DbDataReader ExecuteDbDataReader(CommandBehavior comportamiento) { return Preparado().ExecuteReader(comportamiento); }

        /// <summary>
        /// Pasa a SQLite lo que LINQ to SQL escribe para SQL Server: TOP (n) como LIMIT n y la
        /// lectura de la identidad tras un INSERT como last_insert_rowid(); STRING_AGG es group_concat.
        /// </summary>
        public static string Traducir(string sql)
        {
            if (sql == null) return null;
            sql = Regex.Replace(sql, @"\s*SELECT CONVERT\(\w+,\s*SCOPE_IDENTITY\(\)\)", ";\nSELECT last_insert_rowid()", RegexOptions.IgnoreCase);
            sql = Regex.Replace(sql, @"\bSTRING_AGG\(", "group_concat(", RegexOptions.IgnoreCase);
            return Top(sql);
        }

        // Cada TOP (n) se quita del SELECT y se pone LIMIT n al final de su consulta, contando paréntesis.
        private static string Top(string sql)
        {
            Match m;
            while ((m = Regex.Match(sql, @"SELECT TOP \((\d+)\)\s*", RegexOptions.IgnoreCase)).Success)
            {
                int nivel = 0, i = m.Index + m.Length;
                for (; i < sql.Length; i++)
                {
                    if (sql[i] == '(') nivel++;
                    else if (sql[i] == ')' && --nivel < 0) break;
                    else if (sql[i] == '\'') i = sql.IndexOf('\'', i + 1);
                }
                sql = sql.Substring(0, m.Index) + "SELECT " + sql.Substring(m.Index + m.Length, i - m.Index - m.Length)
                    + " LIMIT " + m.Groups[1].Value + sql.Substring(i);
            }
            return sql;
        }
    }
}
