/*
 * Drives a two-panel configuration window: the first panel holds the custom information manager
 * for TRA_Trabajador records and the second the type management control, which Cargar sets to
 * module 1000. Each interface method forwards to one or both controls, so loading, reading,
 * writing, change checks and saving act on both panels together. When custom information changes,
 * saving also rewrites the stored search configuration of every report view of the licensed
 * modules. On load, the window takes its titles from resources and lets both controls delete only
 * if the session grants deletion on section 1003.
 */
using System;
using System.Collections.Generic;
using System.Data.Linq;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using BD;
using PAComun;
using PGNucleo;

namespace Modulo_GestionTrabajadores
{
    public partial class FConfiguracion : PGVentanaConfiguracion, PGIFormularioConfiguracion
    {
        // Gestor de info. personalizada para Trabajadores.
        GestorInfoPersonalizada _CIPTrabajador;
        ControlTipos _ControlTipos;

        public FConfiguracion()
        {
            // With the flag off, InitializeComponent never runs and both controls stay null, so
            // every member that uses them needs the flag on.
            if (!PGVentana.InicializarComponentes)
                return;

            InitializeComponent();
        }

        void PGIFormularioConfiguracion.CargarTrasDescartarCambiosOActualizar()
        {
        }

        public void Cargar()
        {
            // Inicializar el gestor de info. personalizada de trabajadores.
            _CIPTrabajador.NombreEntidad = "TRA_Trabajador";
            // Inicializar control de Gestión de tipos
            _ControlTipos.IDModulo = 1000;
        }

        public bool HayDatosModificados()
        {
            // The result is true if either panel has unsaved edits, for example when only a type
            // was renamed.
            return _CIPTrabajador.HayDatosModificados()
                || _ControlTipos.HayDatosModificados();
        }

        public void Guardar()
        {
            // Guardar cambios en informacion personalizada.
            // Para actualizar las vistas del módulo, en caso de que se hayan cambiado
            // los elementos de info. personalizada.
            bool guardarVistasModulo = false;
            // The check is taken before GuardarCambios runs, so it reflects the edits being saved.
            if (_CIPTrabajador.HayDatosModificados())
                guardarVistasModulo = true;

            _CIPTrabajador.GuardarCambios();
            _ControlTipos.GuardarDatosEnBD();

            if (guardarVistasModulo)
            {
                using BDDataContext bd = new BDDataContext();
                // Actualizar las vistas del módulo para aplicar los cambios cargados
                // en la info. personalizada.
                List<PGT_Vista> vistas = bd.PGT_Vistas.ToList();
                foreach (PGModulo modulo in PGFContenedorCliente.IContenedorCliente.ModulosLicenciados)
                {
                    foreach (PGVistaInforme vista in modulo.VistasInforme)
                    {
                        PGT_Vista vBD = vistas.FirstOrDefault(v =>
                            v.ID == vista.ID);

                        if (vBD != null)
                        {
                            vBD.Configuracion =
                                XElement.Parse(vista.ConfigBuscador.Serializar());
                        }
                    }
                }

                // One SubmitChanges writes every changed view row together.
                bd.SubmitChanges();
            }
        }

        public void EscribirDatosEnControles()
        {
            _CIPTrabajador.EscribirDatosEnControles();
            // Types are reloaded from the database first, so the controls show stored values
            // rather than unsaved edits.
            _ControlTipos.LeerDatosDeBD();
            _ControlTipos.EscribirDatosEnControles();
        }

        public void LeerDatosDeControles()
        {
            _CIPTrabajador.LeerDatosDeControles();
            _ControlTipos.LeerDatosDeControles();
        }

        public bool ValidarControles()
        {
            // Only the custom information is validated; type edits always pass.
            return _CIPTrabajador.Validar();
        }

        public void Validar()
        {
        }

        private void FConfiguracion_Load(object sender, EventArgs e)
        {
            Titulo = Properties.Resources.ApartadoConfigTrabajador_TituloVentana;
            // Index 0 and 1 follow the order in which the designer adds the categories: custom
            // information, then types.
            Categorias[0].Titulo = Properties.Resources.ApartadoConfigTrabajador_InformacionPersonalizada;
            Categorias[0].Descripcion = Properties.Resources.ApartadoConfigTrabajador_InformacionPersonalizada_Desc;
            Categorias[1].Titulo = Properties.Resources.ApartadoConfigTrabajador_GestionTipos;
            Categorias[1].Descripcion = Properties.Resources.ApartadoConfigTrabajador_GestionTipos_Desc;
            //
            // Cargar permisos
            //
            bool permiteEliminar = false;
            PGApartado apaGestionTrabajadores =
                ContenedorCliente.Sesion.Apartados.FirstOrDefault(a =>
                    a.ID == 1003);

            // If the session lacks section 1003, deletion stays disabled in both controls.
            if (apaGestionTrabajadores != null)
                permiteEliminar = ContenedorCliente.Sesion.PermisoApartado[apaGestionTrabajadores].Eliminar;

            _ControlTipos.PermiteEliminar = permiteEliminar;
            _CIPTrabajador.PermiteEliminar = permiteEliminar;
        }
    }
}
