/*
 * Main window that loads one interno and turns its subitems into COD or DJ input. On load it
 * connects to the INTERNOS database, creates the AuxiliaresForms helper and calls CheckInterno.
 * CheckInterno loads the reference lists and the interno's subitems, then
 * InitializeAndCheckForCountries filters them into HSubitems and binds that list to the grid. The
 * ribbon buttons pass the rows marked Incluir to frmCargarFormulario or frmDeclaracionJurada, and
 * the grouping combo swaps the grid's data source between HSubitems and aggregated rows. Order
 * matters: Aux must exist before any Get* call, GetCountries must run before GetCaratulas, and
 * Provincias must be loaded before InitializeAndCheckForCountries.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Linq.Dynamic.Core;
using System.Reflection;
using System.Windows.Forms;
using CertificadoOrigenDigital.Auxiliares;
using CertificadoOrigenDigital.Constantes;
using CertificadoOrigenDigital.Forms;
using CertificadoOrigenDigitalDA.DA;
using CertificadoOrigenDigitalLib;
using CertificadoOrigenDigitalModel.Entidades;
using DevExpress.Utils;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using Microsoft.CSharp.RuntimeBinder;
using CertificadoOrigenDigital.Properties;
using System.IO;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using System.Collections.Specialized;
using Newtonsoft.Json;

namespace CertificadoOrigenDigital
{
    public partial class frmMain : Form
    {
        #region Properties
        /// <summary>
        /// Every subitem loaded for the current Interno by AreThereSubitems. SetearEstadoMerc and
        /// SetearOrigen modify these objects in place, so HSubitems shares them.
        /// </summary>
        public List<Subitem> Subitems { get; set; }
        /// <summary>
        /// Homologated subset of Countries, passed through Aux.CocinaHomologados. GetCaratulas
        /// filters with it, and InitializeAndCheckForCountries looks up the destination in it.
        /// </summary>
        public List<CountryEntity> HCountries { get; set; }
        public List<CountryEntity> Countries { get; set; }
        public List<Factura> Facturas { get; set; }
        public Dictionary<CountryEntity, List<Subitem>> CountriesSubitems { get; set; }
        /// <summary>
        /// Read once by InitializeAndCheckForCountries and reset to false right after, so a
        /// completed country fix counts for one check only.
        /// </summary>
        public bool frmCountriesResult { get; set; } = false;
        /// <summary>
        /// Camera matched from the Camara setting. While it is null, the COD and DJ buttons open
        /// frmPickCamera first.
        /// </summary>
        public Camara camara { get; set; }
        public List<caratula> Caratulas { get; set; }
        /// <summary>
        /// Carátula whose interno equals Interno, looked up in the already filtered Caratulas. It
        /// is null for an interno whose destination is not homologated.
        /// </summary>
        public caratula Caratula { get; set; }
        /// <summary>
        /// Rows shown when no grouping is active: subitems with EstadoMerc "1" and an IdPais found
        /// among the Provincias ids. Grouping reads from this list, and RestartGrouping rebinds it.
        /// </summary>
        public List<Subitem> HSubitems { get; set; }
        public List<Provincia> Provincias { get; set; }
        public List<Camara> Camaras { get; set; }
        /// <summary>
        /// Editor for the agreement/form choice. Text editing is disabled, so only listed entries
        /// can be chosen; InitializeAndCheckForCountries refills it for each interno.
        /// </summary>
        public RepositoryItemComboBox RepoFormsAgreements { get; set; } = new RepositoryItemComboBox { TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor };
        /// <summary>
        /// Holds the full paths of the XSD files that PopulateCboXsdFromCurrentDirectory accepted.
        /// </summary>
        public RepositoryItemComboBox RepoXsd { get; set; } = new RepositoryItemComboBox { TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor };
        /// <summary>
        /// Copied from cboXsd's value as a string and handed to frmCargarFormulario when a COD is
        /// started.
        /// </summary>
        public string SelectedXsdPath { get; set; }

        public string Interno { get; set; } = "";
        /// <summary>
        /// Invoice numbers gathered from the selected subitems when a COD or DJ is launched. An
        /// entry is added only if no existing one has the same FACTURA.
        /// </summary>
        public List<Factura> FacturasSubitems { get; set; } = new List<Factura>();
        // Páginas del formulario web cuyos campos muestra u oculta frmCargarFormulario según los
        // FormularioInputs de la cámara; esta ventana no tiene esos campos, quedan vacías.
        public Control lookUpEditSelectedTabPageCertificado { get; } = new Control();
        /// <summary>
        /// Same role as lookUpEditSelectedTabPageCertificado, for the commercial-data page.
        /// </summary>
        public Control lookUpEditSelectedTabPageDatosComerciales { get; } = new Control();
        #endregion

        #region SubFormulario y datos para llamarlo
        /// <summary>
        /// Progress form created together with the window. It is hidden when the connection fails
        /// and closed in CallFormPost if it is not yet disposed.
        /// </summary>
        private frmProgress frmProg = new frmProgress("Espere...", "Inicializando aplicación...");
        #endregion

        #region Sección de los objetos auxiliares
        AuxiliaresForms Aux; //Conversiones, acciones repetitivas
        #endregion


        public DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit RepoFacturas = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
        /// <summary>
        /// Repository that repoGroupChecks is added to during Load.
        /// </summary>
        public DevExpress.XtraEditors.Repository.PersistentRepository Persistent = new DevExpress.XtraEditors.Repository.PersistentRepository();

        #region Ctor y Load
        /// <summary>
        /// Only stores the interno and builds the controls; all data loading waits for the Load
        /// event.
        /// </summary>
        public frmMain(string Interno = "")
        {
            this.Interno = Interno;

            AppDomain.CurrentDomain.GetAssemblies();
            InitializeComponent();
        }

        /// <summary>
        /// Maximizes the window, then runs the data setup only when the INTERNOS connection
        /// succeeds. Otherwise it hides the progress form and ends the application.
        /// </summary>
        private void frmMain_Load(object sender, EventArgs e)
        {
            WindowState = FormWindowState.Maximized;
            if (AccesoDB.Conectar("INTERNOS"))
            {
                // DBAlpha has to be set right after connecting, before any data-access call in
                // this method.
                AccesoDB.DBAlpha = OrigenesDA.GetInitialCatalog();
                // Aux has to exist before CheckInterno, because every Get* method loads its list
                // through it.
                Aux = new AuxiliaresForms();

                // The return value is not used; CheckInterno enables the ribbon itself on success.
                CheckInterno(Interno);

                // Grupos para checkboxes (agrupamiento de artículos)
                repoGroupChecks.DataSource = GroupingHolder.Groups;
                // repoGroupChecks_EditValueChanged later matches the checked items' Description
                // against GroupingCriteria.Name, which this display member supplies.
                repoGroupChecks.DisplayMember = "Name";
                // Placed in the Persistent repository after its data source and display member are
                // set.
                Persistent.Items.Add(repoGroupChecks);

                // The handler is attached first, so any value cboXsd takes later reaches
                // SelectedXsdPath.
                InitializeCboXsd();
                PopulateCboXsdFromCurrentDirectory();
            }
            else
            {
                frmProg.Hide();
                AuxMessages.TerminateApp("Ha ocurrido un error al conectar a la entidad INTERNOS.");
            }
        }

        #region initialize & populate
        /// <summary>
        /// Keeps SelectedXsdPath in step with the XSD combo; whatever is not a string becomes null.
        /// </summary>
        private void InitializeCboXsd()
        {
            cboXsd.EditValueChanged += (s, e) =>
            {
                SelectedXsdPath = cboXsd.EditValue as string;
            };
        }

        /// <summary>
        /// Offers each *.xsd file in the executable's folder that has a mapping file next to it
        /// named "MAPEO_" + file name + ".json". For example, "cod.xsd" is listed only if
        /// "MAPEO_cod.xsd.json" exists. Files are sorted by name. When none qualify, NoXsds ends
        /// the application.
        /// </summary>
        private void PopulateCboXsdFromCurrentDirectory()
        {
            try
            {
                var baseDir = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
                // Without a usable directory it returns quietly, leaving the combo empty without
                // reporting NoXsds.
                if (string.IsNullOrWhiteSpace(baseDir) || !Directory.Exists(baseDir))
                    return;

                var items = Directory.EnumerateFiles(baseDir, "*.xsd", SearchOption.TopDirectoryOnly)
                                     .Where(x => File.Exists(Path.Combine(baseDir, "MAPEO_" + Path.GetFileName(x) + ".json")))
                                     .OrderBy(x => Path.GetFileName(x))
                                     .ToList();

                RepoXsd.Items.AddRange(items);

                if (RepoXsd.Items.Count > 0)
                {
                    // Takes whatever value the combo holds at this point; later choices arrive
                    // through the handler attached in InitializeCboXsd.
                    SelectedXsdPath = cboXsd.EditValue as string;
                    cboXsd.Edit = RepoXsd; // asegurar que el combo del ribbon use este repo
                }
                else
                {
                    ReportError(ErrorsEnum.NoXsds);
                }
            }
            catch (Exception ex)
            {
                // Any I/O error is only logged, so the window stays open with an empty XSD list.
                Utils.setError(ex, "Error al cargar XSDs");
            }
        }

        #endregion

        /// <summary>
        /// Returns the camera whose IDCamara equals the Camara setting, or null when none matches.
        /// Camaras must already be loaded.
        /// </summary>
        private Camara ExtraerCamaraSetting()
        {
            string SettingCam = Settings.Default.Camara;

            return Camaras.FirstOrDefault(x => x.IDCamara == SettingCam);
        }

        private void EnableRibbon()
        {
            // A single chained assignment sets the whole ribbon and each main action to enabled.
            ribbCtrl.Enabled = btnGenerarCOD.Enabled = cboFormulariosAcuerdos.Enabled = btnGenerarDJ.Enabled = cboCriteriosEspeciales.Enabled = btnBuscarInterno.Enabled = btnFirmarCOD.Enabled = true;
        }

        /// <summary>
        /// Loads everything for one interno and returns whether it is ready for COD/DJ work. An
        /// empty interno and an interno without subitems both return false after reporting. The
        /// catch branch returns true, but only after ReportError(Generic), which goes through
        /// AuxMessages.TerminateApp.
        /// </summary>
        public bool CheckInterno(string Interno)
        {
            this.Interno = Interno;
            Utils.Loguear("Chequeando interno " + Interno, "");
            // Without an interno, all reference lists are still loaded, and then NoInterno opens
            // frmBuscarInterno. The ribbon is enabled only if that dialog is cancelled.
            if (string.IsNullOrWhiteSpace(Interno))
            {
                GetCountries();
                GetCaratulas();
                GetProvincias();
                GetCamaras();
                Utils.Loguear("No se recibió interno.", "Main");
                ReportError(ErrorsEnum.NoInterno);
                return false;
            }
            // AreThereSubitems also fills Subitems. When it finds none, countries and carátulas
            // are still loaded, and the ribbon is enabled so another interno can be searched.
            if (!AreThereSubitems())
            {
                GetCountries();
                GetCaratulas();
                ReportError(ErrorsEnum.NoSubitems);
                ribbCtrl.Enabled = true;
                return false;
            }

            try
            {
                // Countries, provinces and cameras are reloaded only when missing. Carátulas and
                // invoices are fetched on every call, and invoices depend on Interno.
                if (Countries == null || Countries.Count == 0)
                    GetCountries();

                GetCaratulas();

                if (Provincias == null || Provincias.Count == 0)
                    GetProvincias();

                GetFacturas();

                if (Camaras == null || !Camaras.Any())
                    GetCamaras();

                Caratula = Caratulas.FirstOrDefault(x => x.interno == Interno);

                if (Caratula == null)
                {
                    // Execution continues after this report. InitializeAndCheckForCountries then
                    // returns false at once if Caratula is still null.
                    ReportError(ErrorsEnum.InternoInvalido);
                }

                // Only a full pass through InitializeAndCheckForCountries enables the ribbon and
                // makes this method return true.
                if (InitializeAndCheckForCountries())
                {
                    EnableRibbon();
                    return true;
                }
                else
                    return false;
            }
            catch (Exception e)
            {
                ReportError(ErrorsEnum.Generic);
                Utils.setError(e, "");
                return true;
            }
        }

        private void GetCamaras()
        {
            Utils.Loguear("Buscando cámaras", "");
            // An empty filter string is passed, so the full camera list is requested, and camara
            // is re-derived from the setting right away.
            Camaras = Aux.GetEntityList<Camara>(new CamaraDA(), new Camara(), "");
            camara = ExtraerCamaraSetting();
        }

        /// <summary>
        /// A carátula without a destination reports NoDestino, which ends the application;
        /// otherwise it adds the forms and agreements of the destination country.
        /// </summary>
        public void SetComboFromDestCaratula()
        {
            if (Caratula.idpaisdestino == null)
            {
                ReportError(ErrorsEnum.NoDestino);
                return;
            }
            RepoFormsAgreements.Items.Add(Aux.ConcatFormulariosAcuerdos(Countries.Where(x => x.IDPaisMaria == Caratula.idpaisdestino).FirstOrDefault()));
        }

        public void GetFacturas()
        {
            Utils.Loguear("Buscando facturas para el interno " + Interno, "");
            // Invoices are loaded for the current Interno. The context menu is built only when at
            // least one exists, so with none the grid's menu stays as it was.
            Facturas = Aux.GetEntityList<Factura>(new FacturaDA(), new Factura(), Interno);
            if (Facturas != null && Facturas.Any())
                SetFacturasContextMenu();
        }

        /// <summary>
        /// Builds a menu with a "Facturas" label followed by one entry per invoice number. The
        /// entry text is the invoice number that Cm_ItemClicked looks up.
        /// </summary>
        private void SetFacturasContextMenu()
        {
            ContextMenuStrip cm = new ContextMenuStrip();
            ToolStripLabel LFacturas = new ToolStripLabel("Facturas");
            cm.Items.Add(LFacturas);
            Facturas.ForEach(x => cm.Items.Add(x.FACTURA));
            gridControlSubitems.ContextMenuStrip = cm;
            cm.Opening += Cm_Opening;
            cm.ItemClicked += Cm_ItemClicked;
        }

        private void Cm_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
        }

        private void Cm_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            // Only entries whose text equals a loaded invoice number act, so clicking the header
            // label does nothing.
            if (Facturas.Any(x => x.FACTURA == e.ClickedItem.Text))
            {
                SetearFacturasSelectedCells(e.ClickedItem.Text);
            }
        }

        /// <summary>
        /// Writes the chosen invoice number into FacturaNro for the row of each selected cell. A
        /// row with several selected cells is simply set more than once to the same value.
        /// </summary>
        private void SetearFacturasSelectedCells(string nroFactura)
        {
            try
            {
                gridViewSubitems.BeginUpdate();
                var FacturaNroColumn = gridViewSubitems.Columns["FacturaNro"];
                foreach (var cell in gridViewSubitems.GetSelectedCells())
                {
                    gridViewSubitems.SetRowCellValue(cell.RowHandle, FacturaNroColumn, nroFactura);
                }
            }
            catch (Exception ex)
            {
                Utils.setError(ex, "Error en edición múltiple");
            }
            finally
            {
                // EndUpdate sits in finally so it always pairs with BeginUpdate, even when a set
                // fails.
                gridViewSubitems.EndUpdate();
            }
        }

        public void GetCountries()
        {
            Utils.Loguear("Buscando países", "");
            Countries = Aux.GetEntityList<CountryEntity>(new CountryDA(), new CountryEntity(), "");
            // HCountries is derived only after Countries is loaded, and GetCaratulas depends on
            // it.
            HCountries = Countries.Where(x => x.Homologado).ToList();
            HCountries = Aux.CocinaHomologados(HCountries).ToList();
        }

        public void GetProvincias()
        {
            Utils.Loguear("Buscando provincias", "");
            Provincias = Aux.GetEntityList<Provincia>(new ProvinciaDA(), new Provincia(), "");
        }

        public void GetCaratulas()
        {
            Utils.Loguear("Buscando internos.", "");
            // All carátulas are requested with an empty filter; the list is then narrowed in
            // memory.
            Caratulas = Aux.GetEntityList<caratula>(new CaratulaDA(), new caratula(), "");

            if (Caratulas == null)
            {
                ReportError(ErrorsEnum.NoCaratula);
            }
            Utils.Loguear("Filtrando carátulas con criterio: Where(x => HCountries.Any(y => y.IDPaisMaria == x.idpaisdestino)", "frmMain.GetCaratulas()");
            // Keeps only carátulas whose idpaisdestino matches the IDPaisMaria of a homologated
            // country, which is why GetCountries must run first.
            Caratulas = Caratulas.Where(x => HCountries.Any(y => y.IDPaisMaria == x.idpaisdestino)).ToList();
        }

        /// <summary>
        /// Checks the loaded interno step by step and, if all checks pass, fills the agreement
        /// combo, builds HSubitems and binds it to the grid. It returns false when any of these is
        /// missing: the carátula, its destination, a homologated destination, a subitem with
        /// EstadoMerc "1", or a subitem whose origin is a listed province.
        /// </summary>
        public bool InitializeAndCheckForCountries()
        {
            if (Caratula == null)
            {
                return false;
            }

            if (string.IsNullOrWhiteSpace(Caratula.idpaisdestino))
            {
                ReportError(ErrorsEnum.NoDestino);
                return false;
            }

            // The destination has to be among the homologated countries, not just among all
            // countries.
            CountryEntity targ = HCountries.Where(x => x.IDPaisMaria == Caratula.idpaisdestino).FirstOrDefault();

            if (targ == null)
            {
                ReportError(ErrorsEnum.NoHomologado);
                return false;
            }

            // Forced or default values from the carátula are applied before the checks below, so a
            // carátula that forces the origin can clear the missing-country case.
            SetearEstadoMerc(Subitems);
            SetearOrigen(Subitems);

            // Subítems sin país: se ofrece completarlos en frmCompletarPaises, que al confirmar
            // pone frmCountriesResult y vuelve a llamar a este método, que sigue con la carga.
            if (!frmCountriesResult && Subitems.Any(x => string.IsNullOrWhiteSpace(x.IdPais)))
            {
                // With every IdPais blank, NoCountriesError runs; with only some blank,
                // MissingCountriesError runs. After a completed fix this returns true, because the
                // nested call has already done the rest. With all blank and no fix it returns
                // false. With some blank and the user continuing, execution falls through.
                bool ninguno = Subitems.All(x => string.IsNullOrWhiteSpace(x.IdPais));
                ReportError(ninguno ? ErrorsEnum.NoCountries : ErrorsEnum.MissingCountries);
                bool completado = frmCountriesResult;
                frmCountriesResult = false;
                if (completado || ninguno)
                    return completado;
            }

            // Entries come from the destination country; a null list reports Generic, which ends
            // the application.
            List<string> FormulariosYAcuerdos = Aux.ConcatFormulariosAcuerdos(targ);
            if (FormulariosYAcuerdos == null)
            {
                ReportError(ErrorsEnum.Generic);
            }
            // Only the current destination's entries, and no choice left from another interno.
            RepoFormsAgreements.Items.Clear();
            cboFormulariosAcuerdos.EditValue = null;
            RepoFormsAgreements.Items.AddRange(FormulariosYAcuerdos);
            cboFormulariosAcuerdos.Edit = RepoFormsAgreements;
            cboFormulariosAcuerdos.Caption = "Acuerdos/Formularios para " + targ.CountryName;

            // The ribbon is enabled so another interno can be chosen. The generate buttons are
            // disabled only when the grid shows no rows, so the rows of an earlier interno keep
            // them active.
            if (!Subitems.Where(x => x.EstadoMerc == "1").Any())
            {
                Utils.Loguear(string.Format("No hay subitems (Subitems.Count = {0}) cuyo EstMerc sea 1", Subitems.Count()), "");
                ReportError(ErrorsEnum.EstadoMerc);

                ribbCtrl.Enabled = true;

                if (gridViewSubitems.RowCount == 0)
                    btnGenerarCOD.Enabled = btnGenerarDJ.Enabled = false;

                return false;
            }

            // Origins are checked by matching each subitem's IdPais against the Provincias ids.
            if (!Subitems.Where(x => Provincias.Any(y => y.id == x.IdPais)).Any())
            {
                Utils.Loguear(string.Format("La lista de Provincias (Count = {0}) no contiene un origen que se halle en los subitems (Count = {1}) del interno {2}", Provincias.Count, Subitems.Count, this.Interno), "");
                ReportError(ErrorsEnum.NoProvincias);
                ribbCtrl.Enabled = true;

                if (gridViewSubitems.RowCount == 0)
                    btnGenerarCOD.Enabled = btnGenerarDJ.Enabled = false;

                return false;
            }
            // Both filters are combined here. For example, a subitem with EstadoMerc "1" and an
            // IdPais that is a province id is kept, while one with EstadoMerc "2" or a blank
            // IdPais is dropped.
            HSubitems = Subitems.Where(x => x.EstadoMerc == "1" && Provincias.Any(y => y.id == x.IdPais)).ToList();

            // Runs before binding, so the invoice numbers it fills in appear in the grid.
            ElegirFactura();

            gridControlSubitems.DataSource = HSubitems; //ponerlo aquí para que tome SetearOrigenYEstadoMerc

            cboFormulariosAcuerdos.Enabled = btnGenerarCOD.Enabled = btnGenerarDJ.Enabled = cboCriteriosEspeciales.Enabled = true;

            #region Obtiene los criterios especiales al crear el RibbonControl
            TryGetCriteriosEspecialesFromSettings();
            #endregion

            // The title shows the interno only once all checks have passed.
            this.Text = "Certificado de Origen Digital, interno: " + Interno;
            return true;
        }

        /// <summary>
        /// When DCforzarEstMerc is "S" and DCEstMerc is set, every subitem gets DCEstMerc.
        /// Otherwise DCEstMerc only fills subitems with a blank EstadoMerc. If DCEstMerc is blank,
        /// nothing changes.
        /// </summary>
        private void SetearEstadoMerc(List<Subitem> Subitems)
        {
            if (Caratula.DCforzarEstMerc == "S" && !string.IsNullOrWhiteSpace(Caratula.DCEstMerc))
            {
                Utils.Loguear("Forzando estado de la mercadería en los subitems", "");
                Subitems.ForEach(x => x.EstadoMerc = Caratula.DCEstMerc);
            }
            else
            {
                if (!string.IsNullOrWhiteSpace(Caratula.DCEstMerc))
                {
                    Utils.Loguear("Tomando estado de la mercadería de la carátula para los subitems sin estado.", "");
                    Subitems.ForEach(x => x.EstadoMerc = string.IsNullOrWhiteSpace(x.EstadoMerc) ? Caratula.DCEstMerc : x.EstadoMerc);
                }
            }
        }

        /// <summary>
        /// Same rule for origin: "S" with a DCPaisOrigen overwrites every IdPais; otherwise
        /// DCPaisOrigen fills only blank IdPais values.
        /// </summary>
        private void SetearOrigen(List<Subitem> Subitems)
        {
            if (Caratula.DCForzarPaisOrigen == "S" && !string.IsNullOrWhiteSpace(Caratula.DCPaisOrigen))
            {
                Utils.Loguear("Forzando país de origen en los subitems", "");
                Subitems.ForEach(x => x.IdPais = Caratula.DCPaisOrigen);
            }
            else
            {
                if (!string.IsNullOrWhiteSpace(Caratula.DCPaisOrigen))
                {
                    Utils.Loguear("Tomando país de origen de la carátula para los subitems sin IdPais.", "");
                    Subitems.ForEach(x => x.IdPais = string.IsNullOrWhiteSpace(x.IdPais) ? Caratula.DCPaisOrigen : x.IdPais);
                }
            }
        }

        /// <summary>
        /// Offers to fill missing invoice numbers in HSubitems. It returns without asking when
        /// there are no invoices or when every subitem already has a FacturaNro.
        /// </summary>
        private void ElegirFactura()
        {
            if (Facturas == null || !Facturas.Any())
                return;

            if (!HSubitems.Where(x => string.IsNullOrWhiteSpace(x.FacturaNro)).Any())
                return;

            var Result = new frmMessageBox(MessageBoxButtons.OKCancel, "Hay subitems que no tienen factura. " + "¿Tomar de la carátula?", "Facturas").ShowDialog();
            if (Result == DialogResult.OK)
            {
                string NroFact = "";
                // With a single invoice, or when the picker is cancelled, the first invoice is
                // applied. Only the HSubitems without an invoice number get it.
                if (Facturas.Count > 1)
                {
                    using (CertificadoOrigenDigital.Forms.frmMain.frmPickFactura pick = new CertificadoOrigenDigital.Forms.frmMain.frmPickFactura(Facturas))
                    {
                        if (pick.ShowDialog() == DialogResult.OK)
                        {
                            NroFact = pick.NroFactura;
                            HSubitems.Where(x => string.IsNullOrWhiteSpace(x.FacturaNro)).ToList().ForEach(x => x.FacturaNro = NroFact);
                            return;
                        }
                    }
                }
                NroFact = Facturas.First().FACTURA;
                HSubitems.Where(x => string.IsNullOrWhiteSpace(x.FacturaNro)).ToList().ForEach(x => x.FacturaNro = NroFact);
            }
        }
        #endregion

        #region Ribbon Buttons OnClick & Helper Functions

        /// <summary>
        /// Starts a COD from the rows marked Incluir. It needs bound data, a chosen form and at
        /// least one included row, and it asks for a camera when none is set. The grouping choices
        /// are saved just before the form opens.
        /// </summary>
        private void btnGenerarCOD_Click(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (gridViewSubitems.DataSource == null) return;

            if (cboFormulariosAcuerdos.EditValue == null)
            {
                Utils.Loguear("Combo de Formularios/Acuerdos en null.", "");
                // However the message is closed, nothing goes on without a form.
                new frmMessageBox(MessageBoxButtons.OK, "Debe seleccionar un formulario.", CertificadoOrigenDigitalLib.Constantes.TiposMensaje.Error).ShowDialog();
                return;
            }

            gridViewSubitems.FocusedColumn = gridViewSubitems.Columns[1]; //Evita el bug al no cambiar de celda y seleccionar formulario
            // Reads the list currently bound to the grid, so while grouping is active the
            // aggregated rows are the ones filtered.
            List<Subitem> SelectedSubitems = (gridControlSubitems.DataSource as List<Subitem>).Where(x => x.Incluir).ToList();

            if (!SelectedSubitems.Any())
            {
                new frmMessageBox(MessageBoxButtons.OK, "Debe incluirse al menos un artículo en el COD", "Error").ShowDialog();
                return;
            }

            // Without a camera the COD continues only if the picker returns OK; cancelling stops
            // here without saving the grouping choices.
            if (camara == null)
            {
                frmPickCamera pickCamera = new frmPickCamera(this);
                if (pickCamera.ShowDialog() == DialogResult.OK)
                {
                    #region Chequea estado de los criterios especiales (Guarda en settings)
                    TrySaveCriteriosEspeciales();
                    #endregion

                    CallFormPost(SelectedSubitems);
                }
            }
            else
            {
                #region Chequea estado de los criterios especiales (Guarda en settings)
                TrySaveCriteriosEspeciales();
                #endregion

                CallFormPost(SelectedSubitems);
            }
        }

        /// <summary>
        /// Saves the text of each checked grouping item to Settings.Filters. When nothing is
        /// checked it returns early, so the previously saved filters remain.
        /// </summary>
        private void TrySaveCriteriosEspeciales()
        {
            try
            {
                StringCollection Items = new StringCollection();
                repoGroupChecks.Items.Where(x => x.CheckState == CheckState.Checked).ToList().ForEach(x => Items.Add(x.ToString()));
                if (Items == null || Items.Count == 0) return;

                Settings.Default.Filters = Items;
                Settings.Default.Save();
            }
            catch (Exception ex)
            {
                Utils.setError(ex, "Error al persistir criterios especiales.");
            }
        }

        /// <summary>
        /// Restores the saved grouping names as a string array in the grouping combo. A missing or
        /// empty setting leaves the combo unchanged.
        /// </summary>
        private void TryGetCriteriosEspecialesFromSettings()
        {
            try
            {
                StringCollection Items = Settings.Default.Filters;

                if (Items == null || Items.Count == 0) return;
                string[] Popula = new string[Items.Count];
                Items.CopyTo(Popula, 0);
                cboCriteriosEspeciales.EditValue = Popula;
            }
            catch (Exception ex)
            {
                Utils.setError(ex, "Error al obtener criterios especiales.");
            }
        }

        /// <summary>
        /// Opens the COD form for the given rows. It first closes the progress form and commits the
        /// cell being edited, then resolves the chosen entry into its Formulario and Agreement
        /// pair.
        /// </summary>
        private void CallFormPost(List<Subitem> SelectedSubitems)
        {
            if (!frmProg.IsDisposed)
                frmProg.Close();
            gridViewSubitems.PostEditor();

            Tuple<Formulario, Agreement> FormAndAgree = Aux.GetFormularioAndAgreement(cboFormulariosAcuerdos.EditValue.ToString());

            // Non-blank invoice numbers of the selected rows are added to FacturasSubitems, with
            // duplicates skipped.
            foreach (var s in SelectedSubitems)
            {
                if (!string.IsNullOrWhiteSpace(s.FacturaNro))
                    if (!FacturasSubitems.Any(x => x.FACTURA == s.FacturaNro))
                        FacturasSubitems.Add(new Factura { FACTURA = s.FacturaNro });
            }


            if (FormAndAgree.Item1 != null && FormAndAgree.Item2 != null)
            {
                // The form opens without blocking and receives this window. The wait cursor set
                // here is not reset in this method.
                frmCargarFormulario CargaCOD = new frmCargarFormulario(FormAndAgree, SelectedSubitems, this);
                CargaCOD.SelectedXsdPath = SelectedXsdPath;
                Cursor = Cursors.WaitCursor;
                CargaCOD.Show();
            }
            else
            {
                AuxMessages.ShowErrorOKCancel("Hubo un error al obtener la información del formulario seleccionado.");
            }
        }
        private void btnImporters_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            var frmIO = new frmABMImpExpProd();
            frmIO.ShowDialog();
        }

        private void btnExporters_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            var frmIO = new frmABMImpExpProd();
            frmIO.Text = "Exportadores";
            frmIO.ShowDialog();
        }

        private void btnOP3C_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            var frm3P = new frmThirdOp();
            frm3P.Text = "Operadores de un tercer país";
            frm3P.ShowDialog();
        }

        private void btnThirdOp_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            var frm3P = new frmThirdOp();
            frm3P.Text = "Terceros operadores";
            frm3P.ShowDialog();
        }

        private void btnConsignees_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            var frmConsig = new frmConsignatarios();
            frmConsig.ShowDialog();
        }

        private void btnProducers_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            var frmProds = new frmABMImpExpProd();
            frmProds.Text = "Productores";
            frmProds.ShowDialog();
        }

        private void btnBuscarInterno_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            var frmInterno = new frmBuscarInterno(this);
            frmInterno.ShowDialog();
        }

        /// <summary>
        /// Starts a DJ from the rows marked Incluir. Unlike the COD path it commits the active edit
        /// before reading the rows, and it does not skip blank invoice numbers when filling
        /// FacturasSubitems. The DJ form receives the camera, Countries and the loaded Facturas.
        /// </summary>
        private void btnGenerarDJ_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (gridViewSubitems.DataSource == null) return;
            if (camara != null)
            {
                gridViewSubitems.PostEditor();
                List<Subitem> SelectedSubitems = (gridControlSubitems.DataSource as List<Subitem>).Where(x => x.Incluir).ToList();

                if (!SelectedSubitems.Any())
                {
                    new frmMessageBox(MessageBoxButtons.OK, "Debe incluirse al menos un artículo en la DJ", "Error").ShowDialog();
                    return;
                }
                if (cboFormulariosAcuerdos.EditValue == null)
                {
                    new frmMessageBox(MessageBoxButtons.OK, "Debe seleccionarse un acuerdo/formulario", "Error").ShowDialog();
                    return;
                }

                foreach (var s in SelectedSubitems)
                    {
                        if (!FacturasSubitems.Any(x => x.FACTURA == s.FacturaNro))
                            FacturasSubitems.Add(new Factura { FACTURA = s.FacturaNro });
                    }


                var FormAndAgree = Aux.GetFormularioAndAgreement(cboFormulariosAcuerdos.EditValue.ToString());

                if (FormAndAgree.Item1 != null && FormAndAgree.Item2 != null)
                {
                    frmDeclaracionJurada DeclaraJura = new frmDeclaracionJurada(SelectedSubitems, FormAndAgree, camara, Countries, Facturas);
                    DeclaraJura.Show();

                }
                else
                {
                    AuxMessages.ShowErrorOKCancel("Hubo un error al obtener la información del formulario seleccionado.");
                }
            }
            else
            {
                // Without a camera, the steps below match the branch above but run only after the
                // picker returns OK.
                frmPickCamera pickCamera = new frmPickCamera(this);
                
                if (pickCamera.ShowDialog() == DialogResult.OK)
                {
                    gridViewSubitems.PostEditor();
                    List<Subitem> SelectedSubitems = (gridControlSubitems.DataSource as List<Subitem>).Where(x => x.Incluir).ToList();
                    if (!SelectedSubitems.Any())
                    {
                        new frmMessageBox(MessageBoxButtons.OK, "Debe incluirse al menos un artículo en la DJ", "Error").ShowDialog();
                        return;
                    }
                    if (cboFormulariosAcuerdos.EditValue == null)
                    {
                        new frmMessageBox(MessageBoxButtons.OK, "Debe seleccionarse un acuerdo/formulario", "Error").ShowDialog();
                        return;
                    }

                    foreach (var s in SelectedSubitems)
                    {
                        if (!FacturasSubitems.Any(x => x.FACTURA == s.FacturaNro))
                            FacturasSubitems.Add(new Factura { FACTURA = s.FacturaNro });
                    }

                    var FormAndAgree = Aux.GetFormularioAndAgreement(cboFormulariosAcuerdos.EditValue.ToString());

                    if (FormAndAgree.Item1 != null && FormAndAgree.Item2 != null)
                    {
                        frmDeclaracionJurada DeclaraJura = new frmDeclaracionJurada(SelectedSubitems, FormAndAgree, camara, Countries, Facturas);
                        DeclaraJura.Show();

                    }
                    else
                    {
                        AuxMessages.ShowErrorOKCancel("Hubo un error al obtener la información del formulario seleccionado.");
                    }

                }
            }
        }

        /// <summary>
        /// Opens the signing dialog with the unsigned and signed paths taken from the COD and
        /// CODFirmado settings.
        /// </summary>
        private void btnFirmarCOD_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) //Firma digital del COD
        {
            string Unsigned = Settings.Default.COD;
            string Signed = Settings.Default.CODFirmado;
            frmSignCOD SignCOD = new frmSignCOD(Unsigned, Signed);

            SignCOD.ShowDialog();
        }

        private void btnRepresentatives_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) //Abre un frm para modificar los representantes de la cámara
        {
            frmRepresentative frmRols = new frmRepresentative();
            frmRols.ShowDialog();
        }

        /// <summary>
        /// Regroups the grid whenever the checked grouping items change. Checked items are matched
        /// to the GroupingCriteria in the data source by name; no match restores HSubitems,
        /// otherwise HSubitems is grouped by the matching criteria.
        /// </summary>
        private void repoGroupChecks_EditValueChanged(object sender, EventArgs e)
        {
            DevExpress.XtraEditors.CheckedComboBoxEdit c = (DevExpress.XtraEditors.CheckedComboBoxEdit)sender;
            List<GroupingCriteria> AllGroups = c.Properties.DataSource as List<GroupingCriteria>;
            List<CheckedListBoxItem> checkedItems = c.Properties.GetItems().Where(x => x.CheckState == CheckState.Checked)
                                                                            .ToList();

            AllGroups = AllGroups.Where(x => checkedItems.Any(y => y.Description == x.Name)).ToList();

            if (!AllGroups.Any())
                RestartGrouping();
            else
                ApplyGroupingFiltersToSubitems(AllGroups, HSubitems);
        }

        private void RestartGrouping()
        {
            // Rebinding HSubitems brings back the original rows, including edits and any order
            // saved by EndSorting.
            gridControlSubitems.DataSource = HSubitems;
            gridControlSubitems.RefreshDataSource();
            AllowEdit(0, gridViewSubitems, true);
        }

        /// <summary>
        /// Builds two dynamic LINQ strings from the criteria's Tipo names, groups the subitems by
        /// the first and projects each group to a Subitem with the second. For example, two rows
        /// sharing the key, with FOB 10 and 5 and Cantidad 2 and 3, become one row with FOB 15 and
        /// Cantidad 5. The NCM and NALADISA norms come from the group's first row.
        /// </summary>
        private void ApplyGroupingFiltersToSubitems(List<GroupingCriteria> checkedItems, List<Subitem> Subitems)
        {
            var SelectThis = "new(";
            var GroupsBy = "new(";

            checkedItems.ForEach(x =>
            {
                GroupsBy += x.Tipo.ToString() + ", ";
                SelectThis += "it.Key." + x.Tipo.ToString() + ", ";
            });

            // Cutting two characters removes the trailing ", ". The caller only gets here with at
            // least one criterion, so the string always holds one name.
            GroupsBy = GroupsBy.Substring(0, GroupsBy.Length - 2) + ")"; //Hasta acá queda: "new(CStatist, IDNormasOrigenNALADISA)"
            SelectThis = SelectThis.Substring(0, SelectThis.Length - 2) + ", Sum(FOB) as FOB, Sum(Cantidad) as Cantidad, it.First().IDNormasOrigenNCM as IDNormasOrigenNCM, it.First().IDNormasOrigenNALADISA as IDNormasOrigenNALADISA)";
            //Hasta acá queda: "new(it.Key.CStatist, it.Key.IDNormasOrigenNALADISA, Sum(FOB) as FOB, Sum(Cantidad) as Cantidad, it.First().IDNormasOrigenNCM as IDNormasOrigenNCM, it.First().IDNormasOrigenNALADISA as IDNormasOrigenNALADISA)";


            gridControlSubitems.DataSource = Subitems.AsQueryable()
                                                 .GroupBy(GroupsBy)
                                                 .Select<Subitem>(SelectThis).ToList();
            gridControlSubitems.RefreshDataSource();
            // Grouped rows are projections, so every column from index 1 on is made read-only;
            // column 0 keeps its current setting.
            AllowEdit(1, gridViewSubitems, false);
        }

        /// <summary>
        /// Sets AllowEdit on every column from FromThisColumn to the last one. A start index at or
        /// above the column count changes nothing.
        /// </summary>
        private void AllowEdit(int FromThisColumn, DevExpress.XtraGrid.Views.Grid.GridView grid, bool Allow)
        {
            for (int i = FromThisColumn; i < grid.Columns.Count; i++)
            {
                grid.Columns[i].OptionsColumn.AllowEdit = Allow;
            }
        }

        /// <summary>
        /// When the value is valid, it is written to the focused column of each row that has a
        /// selected cell, so one edit fills every selected row. An invalid value only marks the
        /// column with the error text.
        /// </summary>
        private void gridViewSubitems_ValidatingEditor(object sender, DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventArgs e)
        {
            var view = (DevExpress.XtraGrid.Views.Grid.GridView)sender;
            var col = view.FocusedColumn;
            if (!e.Valid)
            {
                view.SetColumnError(col, e.ErrorText);
            }

            else
            {
                try
                {
                    view.BeginUpdate();
                    foreach (var cell in view.GetSelectedCells())
                    {
                        view.SetRowCellValue(cell.RowHandle, col, e.Value);
                    }
                }
                catch (Exception ex)
                {
                    Utils.setError(ex, "Error en edición múltiple");
                }
                finally
                {
                    view.EndUpdate();
                }
            }
        }

        private void gridViewSubitems_MouseUp(object sender, MouseEventArgs e) //selección de toda la columna en la grilla al hacer CTRL + click
        {
            GridView view = sender as GridView;
            GridHitInfo info = view.CalcHitInfo(e.Location);
            // Requires exactly Ctrl, so Ctrl+Shift or Ctrl+Alt clicks fall through to normal
            // selection.
            if (ModifierKeys != Keys.Control)
                return;
            // Acts on a click inside a cell or on a row edge; marking the event handled keeps the
            // grid from replacing the new selection.
            if (info.InRowCell || info.HitTest == GridHitTest.RowEdge)
            {
                GridHelper.SelectAllInColumn(view, info.Column);
                (e as DevExpress.Utils.DXMouseEventArgs).Handled = true;
            }
        }
        #endregion

        #region ABM de cámaras
        private void btnCamaras_Click(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            frmPickCamera pickCamera = new frmPickCamera(this);
            pickCamera.ShowDialog();
        }
        #endregion

        #region Historia de un COD
        private void barButtonItem2_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            CertificadoOrigenDigital.Forms.frmMain.frmCODHistorico frmHistCOD = new CertificadoOrigenDigital.Forms.frmMain.frmCODHistorico();
            frmHistCOD.ShowDialog();
        }
        #endregion

        private void gridViewSubitems_EndSorting(object sender, EventArgs e)
        {
            // Re-orders the bound list itself, so the list order follows the grid's sort columns.
            GridColumnReadOnlyCollection c = ((GridView)sender).SortedColumns;
            List<Subitem> SortedSubitems = gridControlSubitems.DataSource as List<Subitem>;

            if (SortedSubitems == null)
                return;
            // Grouped rows are projections: sorting them leaves HSubitems as it is.
            bool agrupado = SortedSubitems != HSubitems;
            foreach (GridColumn column in c)
            {
                // The property is resolved from the first row's runtime type each time; an empty
                // list has nothing to sort. While grouped rows are bound the DataSource is still a
                // List<Subitem>, so this also re-sorts those rows.
                var Prop = SortedSubitems.FirstOrDefault()?.GetType().GetProperty(column.FieldName);
                if (Prop != null)
                {
                    if (column.SortOrder == DevExpress.Data.ColumnSortOrder.Ascending)
                    {
                        // Each sorted column re-orders the whole list in turn, so with several
                        // sort columns the last one in SortedColumns decides the final order.
                        gridControlSubitems.DataSource = (gridControlSubitems.DataSource as List<Subitem>).OrderBy(x => Prop.GetValue(x, null))
                                                                                                                      .ToList();
                    }
                    else
                    {
                        gridControlSubitems.DataSource = (gridControlSubitems.DataSource as List<Subitem>).OrderByDescending(x => Prop.GetValue(x, null))
                                                                                                                      .ToList();
                    }
                }
            }
            // The sorted subitems become HSubitems, so the order survives a later RestartGrouping.
            if (!agrupado)
                HSubitems = gridControlSubitems.DataSource as List<Subitem>;
        }

        private void btnHelp_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // The manual's file name comes from the Man setting and is opened through Aux.
            string Filename = Settings.Default.Man;
            Aux.OpenFile(Filename);
        }

        private void btnConfiguracion_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            CertificadoOrigenDigital.Forms.frmMain.frmConfiguracion Configurador = new CertificadoOrigenDigital.Forms.frmMain.frmConfiguracion();
            Configurador.ShowDialog();
        }

        private void gridViewSubitems_EndGrouping(object sender, EventArgs e)
        {
        }

        private void cboFormulariosAcuerdos_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            
        }

        private void cboCriteriosEspeciales_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {

        }

        #region Chequeo de Strings (!!!)
        /// <summary>
        /// Loads the subitems of the current Interno into Subitems and returns true when at least
        /// one exists. Otherwise it logs the interno and returns false.
        /// </summary>
        public bool AreThereSubitems()
        {
            Subitems = Aux.GetEntityList<Subitem>(new SubitemDA(), new Subitem(), Interno);

            if(Subitems != null && Subitems.Any())
            {
                return true;
            }
            new frmMessageBox(MessageBoxButtons.OK, "Error al buscar interno", "Error", true);
            Utils.Loguear("No se encontraron subitems para el interno " + Interno, "");
            return false;
        }

        #region Manejador de errores
        /// <summary>
        /// Maps each error to its handling. Generic, NoDestino, NoCaratula and NoXsds end the
        /// application through AuxMessages.TerminateApp. The other cases show a dialog or a
        /// follow-up form and let execution go on, and an unknown value does nothing.
        /// </summary>
        public void ReportError(ErrorsEnum error)
        {
            switch (error)
            {
                case ErrorsEnum.NoSubitems:
                    new frmMessageBox(MessageBoxButtons.OK, "No se encontraron subítems en el interno " + Interno, "Sin subítems").ShowDialog();
                    break;
                case ErrorsEnum.Generic:
                    AuxMessages.TerminateApp("Ha ocurrido un error inesperado.");
                    break;
                case ErrorsEnum.EstadoMerc:
                    AuxMessages.ShowErrorOKCancel("No hay artículos cuyo EstadoMerc sea 1 (NUEVO SIN USO ARGENTINA). \nConsidere forzar el estado desde el Sintia.");
                    break;
                case ErrorsEnum.NoProvincias:
                    AuxMessages.ShowErrorOKCancel("No hay artículos cuyo IdPais esté entre los orígenes permitidos");
                    break;
                case ErrorsEnum.NoCountries:
                    NoCountriesError();
                    break;
                case ErrorsEnum.NoDestino:
                    AuxMessages.TerminateApp("El interno seleccionado no tiene un país de destino."); //No puede seguir
                    break;
                case ErrorsEnum.MissingCountries:
                    MissingCountriesError();
                    break;
                case ErrorsEnum.NoInterno:
                    InternoInvalido("Debe seleccionarse un interno para iniciar la aplicación", "Sin interno");
                    break;
                case ErrorsEnum.NoCaratula:
                    AuxMessages.TerminateApp("No fue posible obtener los internos del Sintia.");
                    break;
                case ErrorsEnum.NoHomologado:
                    NoHomologadoError();
                    break;
                case ErrorsEnum.InternoInvalido:
                    InternoInvalido("Debe seleccionarse un interno válido para iniciar la aplicación", "Interno inválido");
                    break;
                case ErrorsEnum.NoXsds:
                    AuxMessages.TerminateApp("No se encontró un par XSD/Mapeo en la ruta del ejecutable, imposible continuar.");
                    break;
                default:
                    break;
            }
        }

        public void NoSubitemsError()
        {
            new frmMessageBox(MessageBoxButtons.OK, "No se encontraron subítems.", "Sin subítems").ShowDialog();
        }

        /// <summary>
        /// Opens the interno search with this window. The ribbon is enabled only when the user
        /// cancels it.
        /// </summary>
        public void InternoInvalido(string Message, string Title)
        {
            frmBuscarInterno frmInt = new frmBuscarInterno(this);
            if (frmInt.ShowDialog() == DialogResult.Cancel)
                EnableRibbon();
        }

        /// <summary>
        /// OK exits the application. Any other answer opens the interno search instead.
        /// </summary>
        public void NoHomologadoError()
        {
            if (AuxMessages.ShowErrorOKCancel("El país de destino del interno seleccionado no está homologado para el COD") == DialogResult.OK)
            {
                System.Windows.Forms.Application.Exit();
                return;
            }
            frmBuscarInterno frmInt = new frmBuscarInterno(this);
            frmInt.ShowDialog();
        }

        /// <summary>
        /// OK opens frmCompletarPaises with Countries, Subitems and this window. Cancel disables
        /// Generar COD and leaves the rest of the ribbon as it is.
        /// </summary>
        public void NoCountriesError()
        {
            frmMessageBox frmMsgBox = new frmMessageBox(MessageBoxButtons.OKCancel, "No se encontraron países de destino relacionados a los productos del interno. ¿Desea completarlos ahora?", "Error al obtener países");

            if (frmMsgBox.ShowDialog() == DialogResult.OK)
            {
                frmCompletarPaises frmCmplPaises = new frmCompletarPaises(this.Countries, this.Subitems, this);
                frmCmplPaises.ShowDialog();
            }
            else
            {
                btnGenerarCOD.Enabled = false;
            }
        }

        /// <summary>
        /// Handles a list where only some subitems lack a country.
        /// </summary>
        public void MissingCountriesError()
        {
            frmMessageBox frmMsgBox = new frmMessageBox(MessageBoxButtons.OKCancel, "Hay artículos sin país de destino, ¿continuar de todos modos?", "Error al obtener países");

            // OK continues without them; Cancel opens the form to complete them.
            if (frmMsgBox.ShowDialog() == DialogResult.Cancel)
            {
                frmCompletarPaises frmCmplPaises = new frmCompletarPaises(this.Countries, this.Subitems, this);
                frmCmplPaises.ShowDialog();
            }
            else
            {
                // The notice is shown unless the user asked not to see it again.
                if (!Settings.Default.DontShowChangesWillBeDiscarded)
                {
                    frmMessageBox frmMsgBox1 = new frmMessageBox(MessageBoxButtons.OK, "Los artículos faltantes se excluirán del COD.", "Aviso", false, true);
                    frmMsgBox1.ShowDialog();
                }
            }
        }
        #endregion

        #endregion
    }
}
