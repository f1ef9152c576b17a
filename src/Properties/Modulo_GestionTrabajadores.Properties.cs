namespace Modulo_GestionTrabajadores
{
    // Inside namespace Modulo_GestionTrabajadores the name Modulo_GestionTrabajadores is this class, so
    // Modulo_GestionTrabajadores.Properties.Resources.X reaches the module's texts through these nested names.
    public partial class Modulo_GestionTrabajadores
    {
        internal static class Properties
        {
            internal class Resources : global::Modulo_GestionTrabajadores.Properties.Resources
            {
            }
        }
    }
}
