/*
 * Configuration window with four category panels, each hosting an embedded FTipoTrabajador form
 * for one worker type. The constructor builds the four forms and keys them by type. Cargar opens a
 * fresh data context with eager loads, hands each SBA_TipoTrabajador row and the shared context to
 * its form, and titles the matching panel. Reading, writing, validating and change detection fan
 * out to the four forms. Guardar submits the shared context once, then sends one server event for
 * each kind of change (agenda, terminal permissions, console permissions) that any form reports.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using BD;
using Modulo_GestionTrabajadores.Ventanas;
using PGNucleo;
using Modulo_GestionTrabajadores.Excepciones;
using PAComun;
using PAComun.Clases;
using PAComun.Clases.Areas.NewSistemaCodificaciones.Eventos;


namespace Modulo_GestionTrabajadores
{
    public class FConfigTiposTrabajador : PGNucleo.PGVentanaConfiguracion, PGIFormularioConfiguracion
    {
        /// <summary>
        /// Shared by all four forms through control.DC, so the single SubmitChanges in Guardar
        /// saves every form's changes. It is disposed and replaced on each Cargar.
        /// </summary>
        internal BDDataContext _DC;
        /// <summary>
        /// Filled only by the constructor when components are initialized. A lookup of a type that
        /// was never added throws KeyNotFoundException, which every member here would hit if the
        /// dictionary is empty.
        /// </summary>
        Dictionary<SBA_TipoTrabajador.EnumTipoSistema, FTipoTrabajador> _ListaVentanasGestionTipoTrabajador = new Dictionary<SBA_TipoTrabajador.EnumTipoSistema, FTipoTrabajador>();

        #region INICIALIZAR FORMULARIO
        public FConfigTiposTrabajador()
            : base()
        {
            // When InicializarComponentes is false, no controls or forms are built and the
            // dictionary stays empty.
            if (PGVentana.InicializarComponentes)
            {
                InitializeComponent();
                _ListaVentanasGestionTipoTrabajador[SBA_TipoTrabajador.EnumTipoSistema.PROFESOR] = CargarControlesAsociadosATipoTrabajador(SBA_TipoTrabajador.EnumTipoSistema.PROFESOR);
                _ListaVentanasGestionTipoTrabajador[SBA_TipoTrabajador.EnumTipoSistema.ADMINISTRACION] = CargarControlesAsociadosATipoTrabajador(SBA_TipoTrabajador.EnumTipoSistema.ADMINISTRACION);
                _ListaVentanasGestionTipoTrabajador[SBA_TipoTrabajador.EnumTipoSistema.CUIDADOR] = CargarControlesAsociadosATipoTrabajador(SBA_TipoTrabajador.EnumTipoSistema.CUIDADOR);
                _ListaVentanasGestionTipoTrabajador[SBA_TipoTrabajador.EnumTipoSistema.DIRECCION] = CargarControlesAsociadosATipoTrabajador(SBA_TipoTrabajador.EnumTipoSistema.DIRECCION);                
            }
        }

        void PGIFormularioConfiguracion.CargarTrasDescartarCambiosOActualizar()
        { }

        public void Cargar()
        {
            if (_DC != null)
                _DC.Dispose();
            // A new context on each load discards entities tracked by the old one. The forms
            // receive the new context below, so edits from before a reload are not submitted.
            _DC = new BDDataContext();
            System.Data.Linq.DataLoadOptions opc = new System.Data.Linq.DataLoadOptions();
            opc.LoadWith<BD.SBA_TipoMotivoAccion>(x => x.SAT_TipoMotivoAccion);
            opc.LoadWith<BD.SBA_TipoMotivoAccion>(x => x.SBA_TipoMotivoAccion_TipoTrabajadors);
            opc.LoadWith<BD.SBA_TipoMotivoAccion>(x => x.SBA_TipoMotivoAccionParams);
            opc.LoadWith<BD.SBA_TipoMotivoAccionParam>(x => x.SBA_TipoMotivoAccionTipoParam);
            _DC.LoadOptions = opc;
            foreach (SBA_TipoTrabajador tt in _DC.SBA_TipoTrabajadors)
            {
                // The row ID is cast straight to the enum. A row whose ID is not one of the four
                // registered types throws KeyNotFoundException.
                var control = _ListaVentanasGestionTipoTrabajador[(SBA_TipoTrabajador.EnumTipoSistema)tt.ID];
                control.TipoTrabajador = tt;
                control.DC = _DC;
                control.CargarDatos();
                GetCategoriaPorTipoTrabajador((SBA_TipoTrabajador.EnumTipoSistema)tt.ID).Titulo = tt.Nombre;
            }
            // Lets the message loop process pending paints after the forms have loaded their data.
            Application.DoEvents();
        }

        
        #endregion

        #region DEFINICION DE INTERFAZ IPGFormulario
        public bool HayDatosModificados()
        {
            return HayDatosModificadosEnPermisosTerminal() || HayDatosModificadosEnPermisosConsola() || HayDatosModificadosEnAgenda();
        }

        public void Guardar()
        {
            // Events are sent only after this submit returns. If it throws, no event is sent. Each
            // event kind is sent at most once, however many forms changed it.
            _DC.SubmitChanges();
            if (HayDatosModificadosEnAgenda())
            {
                var e = new PAEvento_AgendaModificada();
                e.Tipo = PAEvento_AgendaModificada.TipoAgendaModificada.TiposTrabajador;
                ContenedorCliente.EnviarEventoAlServidor(e);
            }
            if (HayDatosModificadosEnPermisosTerminal())
            {
                var e = new PAComun.Clases.PAEvento_NotificacionCambio();
                e.Tipo = PAEvento_NotificacionCambio.TipoNotificacion.ConfigPermisosTerminalQueHabilitanEsconden;
                ContenedorCliente.EnviarEventoAlServidor(e);
            }
            if (HayDatosModificadosEnPermisosConsola())
            {
                var e = new PAEvento_NotificacionCambio();
                e.Tipo = PAEvento_NotificacionCambio.TipoNotificacion.ConfigPermisosConsolaQueHabilitanEsconden;
                ContenedorCliente.EnviarEventoAlServidor(e);
            }
        }

        public void EscribirDatosEnControles()
        {
            // Refresh and DoEvents after each form make it repaint as soon as it is filled, rather
            // than after all four.
            foreach (FTipoTrabajador tt in _ListaVentanasGestionTipoTrabajador.Values)
            {
                tt.EscribirDatosEnControles();
                tt.Refresh();
                Application.DoEvents();
            }
        }

        public void LeerDatosDeControles()
        {
            foreach (FTipoTrabajador tt in _ListaVentanasGestionTipoTrabajador.Values)
            {
                tt.LeerDatosDeControles();
            }
        }

        /// <summary>
        /// Validates in the order direction, teacher, administration, caretaker, and stops at the
        /// first exception. A repeated permission gets a message naming the type and the
        /// permission. Any other exception shows its own message. Both cases return false.
        /// </summary>
        public bool ValidarControles()
        {
            try
            {
                _ListaVentanasGestionTipoTrabajador[SBA_TipoTrabajador.EnumTipoSistema.DIRECCION].ValidarDatos();
                _ListaVentanasGestionTipoTrabajador[SBA_TipoTrabajador.EnumTipoSistema.PROFESOR].ValidarDatos();
                _ListaVentanasGestionTipoTrabajador[SBA_TipoTrabajador.EnumTipoSistema.ADMINISTRACION].ValidarDatos();
                _ListaVentanasGestionTipoTrabajador[SBA_TipoTrabajador.EnumTipoSistema.CUIDADOR].ValidarDatos();
                return true;
            }
            catch (Excepcion_PermisoRepetido ex)
            {
                PGMessageBox.Error(ex.TipoTrabajador + ": No se puede seleccionar la misma opción de menú (" + ex.Permiso + ") en la misma ventana");
                return false;
            }
            catch (Exception ex)
            {
                PGMessageBox.Error(ex.Message);
                return false;
            }
        }
        public void Validar()
        {
            
        }


        #endregion

        #region METODOS PRIVADOS

        /// <summary>
        /// True when any of the four forms reports a terminal-permission change. The console and
        /// agenda checks below follow the same pattern.
        /// </summary>
        private bool HayDatosModificadosEnPermisosTerminal(){
            return _ListaVentanasGestionTipoTrabajador[SBA_TipoTrabajador.EnumTipoSistema.DIRECCION].HayDatosModificadosEnPermisosDeTerminal || _ListaVentanasGestionTipoTrabajador[SBA_TipoTrabajador.EnumTipoSistema.PROFESOR].HayDatosModificadosEnPermisosDeTerminal || 
                _ListaVentanasGestionTipoTrabajador[SBA_TipoTrabajador.EnumTipoSistema.ADMINISTRACION].HayDatosModificadosEnPermisosDeTerminal || _ListaVentanasGestionTipoTrabajador[SBA_TipoTrabajador.EnumTipoSistema.CUIDADOR].HayDatosModificadosEnPermisosDeTerminal;
        }

        private bool HayDatosModificadosEnPermisosConsola()
        {
            return _ListaVentanasGestionTipoTrabajador[SBA_TipoTrabajador.EnumTipoSistema.DIRECCION].HayDatosModificadosEnPermisosDeConsola || _ListaVentanasGestionTipoTrabajador[SBA_TipoTrabajador.EnumTipoSistema.PROFESOR].HayDatosModificadosEnPermisosDeConsola ||
                _ListaVentanasGestionTipoTrabajador[SBA_TipoTrabajador.EnumTipoSistema.ADMINISTRACION].HayDatosModificadosEnPermisosDeConsola || _ListaVentanasGestionTipoTrabajador[SBA_TipoTrabajador.EnumTipoSistema.CUIDADOR].HayDatosModificadosEnPermisosDeConsola;
        }


        private bool HayDatosModificadosEnAgenda()
        {
            return _ListaVentanasGestionTipoTrabajador[SBA_TipoTrabajador.EnumTipoSistema.DIRECCION].HayDatosModificadosEnAgenda || _ListaVentanasGestionTipoTrabajador[SBA_TipoTrabajador.EnumTipoSistema.PROFESOR].HayDatosModificadosEnAgenda ||
                _ListaVentanasGestionTipoTrabajador[SBA_TipoTrabajador.EnumTipoSistema.ADMINISTRACION].HayDatosModificadosEnAgenda || _ListaVentanasGestionTipoTrabajador[SBA_TipoTrabajador.EnumTipoSistema.CUIDADOR].HayDatosModificadosEnAgenda;
        }
        /// <summary>
        /// A Form can be added to another control's Controls only with TopLevel false, and WinForms
        /// throws otherwise. The form is borderless, padded by 20 pixels on each side, and shown
        /// inside its category panel.
        /// </summary>
        private FTipoTrabajador CargarControlesAsociadosATipoTrabajador(SBA_TipoTrabajador.EnumTipoSistema tipoTrabajador)
        {
            var c = GetCategoriaPorTipoTrabajador(tipoTrabajador);

            var cont = new FTipoTrabajador();
            cont.TopLevel = false;
            cont.FormBorderStyle = FormBorderStyle.None;
            cont.Padding = new Padding(20, 20, 20, 20);
            c.Panel.Controls.Add(cont);
            cont.Show();
            return cont;
        }

        /// <summary>
        /// Maps each type to its category index: DIRECCION to 0, PROFESOR to 1, ADMINISTRACION to
        /// 2, and any other type (CUIDADOR) to 3. This relies on InitializeComponent adding the
        /// categories in that order.
        /// </summary>
        private PGVentana.PGCategoriaVentana GetCategoriaPorTipoTrabajador(SBA_TipoTrabajador.EnumTipoSistema tipoTrabajador)
        {
            switch (tipoTrabajador)
            {
                case SBA_TipoTrabajador.EnumTipoSistema.ADMINISTRACION:
                    return Categorias[2];
                case SBA_TipoTrabajador.EnumTipoSistema.PROFESOR:
                    return Categorias[1];
                case SBA_TipoTrabajador.EnumTipoSistema.DIRECCION:
                    return Categorias[0];
                default:
                    return Categorias[3];
            }
        }

        #endregion

        #region DEFINICION DE CONTROLES DEL FORMULARIO

        private void FConfigTiposTrabajador_Load(object sender, EventArgs e)
        {
            this.Titulo = Modulo_GestionTrabajadores.Properties.Resources.ConfiguracionTipoTrabajador;
        }


        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Creates four categories bound to PanelCategoria1 to PanelCategoria4, with NumPanel 0 to
        /// 3, and adds them to Categorias in that order. Changing that order breaks
        /// GetCategoriaPorTipoTrabajador. It also wires the Load handler that sets the title.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FConfigTiposTrabajador));
            PGNucleo.PGVentana.PGCategoriaVentana pgCategoriaVentana1 = new PGNucleo.PGVentana.PGCategoriaVentana();
            PGNucleo.PGVentana.PGCategoriaVentana pgCategoriaVentana2 = new PGNucleo.PGVentana.PGCategoriaVentana();
            PGNucleo.PGVentana.PGCategoriaVentana pgCategoriaVentana3 = new PGNucleo.PGVentana.PGCategoriaVentana();
            PGNucleo.PGVentana.PGCategoriaVentana pgCategoriaVentana4 = new PGNucleo.PGVentana.PGCategoriaVentana();
            ((System.ComponentModel.ISupportInitialize)(this.PanelCategoria1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PanelCategoria2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PanelCategoria3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PanelCategoria4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PanelCategoria5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PanelCategoria6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PanelCategoria7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PanelCategoria8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PanelCategoria9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PanelCategoria10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PanelCategoria11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PanelCategoria12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PanelCategoria13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PanelCategoria14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PanelCategoria15)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PanelCategoria16)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PanelCategoria17)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PanelCategoria18)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PanelCategoria19)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PanelCategoria20)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._PanelFondo)).BeginInit();
            this.SuspendLayout();
            // 
            // FConfigTiposTrabajador
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            // 
            // pgCategoriaVentana1
            // 
            resources.ApplyResources(pgCategoriaVentana1, "pgCategoriaVentana1");
            pgCategoriaVentana1.IncluirTituloEnDescripcion = true;
            pgCategoriaVentana1.NumPanel = 0;
            pgCategoriaVentana1.Panel = PanelCategoria1;
            pgCategoriaVentana1.SoloLectura = false;
            pgCategoriaVentana1.Visible = true;
            // 
            // pgCategoriaVentana2
            // 
            resources.ApplyResources(pgCategoriaVentana2, "pgCategoriaVentana2");
            pgCategoriaVentana2.IncluirTituloEnDescripcion = true;
            pgCategoriaVentana2.NumPanel = 1;
            pgCategoriaVentana2.Panel = PanelCategoria2;
            pgCategoriaVentana2.SoloLectura = false;
            pgCategoriaVentana2.Visible = true;
            // 
            // pgCategoriaVentana3
            // 
            resources.ApplyResources(pgCategoriaVentana3, "pgCategoriaVentana3");
            pgCategoriaVentana3.IncluirTituloEnDescripcion = true;
            pgCategoriaVentana3.NumPanel = 2;
            pgCategoriaVentana3.Panel = PanelCategoria3;
            pgCategoriaVentana3.SoloLectura = false;
            pgCategoriaVentana3.Visible = true;
            // 
            // pgCategoriaVentana4
            // 
            resources.ApplyResources(pgCategoriaVentana4, "pgCategoriaVentana4");
            pgCategoriaVentana4.IncluirTituloEnDescripcion = true;
            pgCategoriaVentana4.NumPanel = 3;
            pgCategoriaVentana4.Panel = PanelCategoria4;
            pgCategoriaVentana4.SoloLectura = false;
            pgCategoriaVentana4.Visible = true;
            // 
            // Categorias
            // 
            base.Categorias.Add(pgCategoriaVentana1);
            base.Categorias.Add(pgCategoriaVentana2);
            base.Categorias.Add(pgCategoriaVentana3);
            base.Categorias.Add(pgCategoriaVentana4);

            this.Name = "FConfigTiposTrabajador";
            this.Load += new System.EventHandler(this.FConfigTiposTrabajador_Load);

            ((System.ComponentModel.ISupportInitialize)(this.PanelCategoria1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PanelCategoria2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PanelCategoria3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PanelCategoria4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PanelCategoria5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PanelCategoria6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PanelCategoria7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PanelCategoria8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PanelCategoria9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PanelCategoria10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PanelCategoria11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PanelCategoria12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PanelCategoria13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PanelCategoria14)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PanelCategoria15)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PanelCategoria16)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PanelCategoria17)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PanelCategoria18)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PanelCategoria19)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PanelCategoria20)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._PanelFondo)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
