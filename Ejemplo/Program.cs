// The start: creates the database when missing, hosts the module in the client container and shows the container's window.
using System;
using System.Configuration;
using System.Data.Common;
using System.IO;
using System.Windows.Forms;

namespace Ejemplo
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            string cadena = BD.BDDataContext.CadenaConexion;
            if (!File.Exists((string)new DbConnectionStringBuilder { ConnectionString = cadena }["Data Source"]))
                BD.BDDataContext.CrearBaseDeDatos(cadena);
            Application.EnableVisualStyles();
            int idUsuario = int.Parse(ConfigurationManager.AppSettings["IDUsuario"]);
            Application.Run(new PGNucleo.PGFContenedorCliente(idUsuario, new Modulo_GestionTrabajadores.Modulo_GestionTrabajadores()));
        }
    }
}
