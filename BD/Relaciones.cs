using System;
using System.Data.Linq;

namespace BD
{
    /// <summary>
    /// Mantiene a la vez los dos lados de una asociación, como hace el código del diseñador.
    /// </summary>
    internal static class Relacion
    {
        internal static bool Poner<P, H>(ref EntityRef<P> r, H hijo, P valor, Func<P, EntitySet<H>> hijos)
            where P : class where H : class
        {
            P anterior = r.Entity;
            if (anterior == valor && r.HasLoadedOrAssignedValue) return false;
            if (anterior != null) { r.Entity = null; hijos?.Invoke(anterior).Remove(hijo); }
            r.Entity = valor;
            if (valor != null) hijos?.Invoke(valor).Add(hijo);
            return true;
        }
    }
}
