using System.Collections.Generic;
using System.Data.Linq;
using System.Linq;

namespace BD
{
    public partial class BDDataContext
    {
        /// <summary>
        /// Deja el borrado de la fila pendiente. Una fila nueva que el contexto aún no sigue no
        /// está en la base de datos: basta con soltarla, y devuelve false.
        /// </summary>
        internal bool Borrar<T>(T fila) where T : class
        {
            if (fila == null || GetTable<T>().GetOriginalEntityState(fila) == null)
                return false;
            GetTable<T>().DeleteOnSubmit(fila);
            return true;
        }

        /// <summary>
        /// Saca la fila (si la hay) de la colección de su padre y deja pendiente su borrado.
        /// </summary>
        internal void Quitar<T>(EntitySet<T> filas, T fila) where T : class
        {
            if (fila == null)
                return;
            filas.Remove(fila);
            Borrar(fila);
        }

        internal void BorrarTodas<T>(IEnumerable<T> filas) where T : class
        {
            foreach (T f in filas.ToList())
                Borrar(f);
        }
    }
}
