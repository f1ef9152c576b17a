using System.Drawing;
using System.IO;

namespace BD
{
    public partial class PAC_Imagen
    {
        /// <summary>
        /// La imagen guardada, o null si no hay datos.
        /// </summary>
        public Image LeerImagen()
        {
            return Imagen == null ? null : Image.FromStream(new MemoryStream(Imagen));
        }
    }
}
