/*
 * Tells whether a work post has any contract rows attached.
 */
using System.Linq;

namespace BD
{
    public partial class TRA_PuestoTrabajo
    {
        public bool HayContratosAsociados()
        {
            return TRA_ContratoTrabajadors.Any();
        }
    }
}
