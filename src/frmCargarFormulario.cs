/*
 * Backs a WinForms window that shows one COD's details and prepares its data. The two constructors
 * load the origin rules and countries, then take either a saved FormularioPost or a form,
 * agreement and subitems handed over by frmMain. The Load handler fills the country and
 * certificate-type combos, sets up the flag editors, resolves the transport name and links the
 * error lists to the tabs. It then binds the invoice grid and shows or hides layout items in
 * frmMain according to camara.FormularioInputs. Goods rows collect in SubitemsCOD, built from
 * formularioPost.Goods or from Subitems with rules and units looked up, and can be converted to
 * another currency. Two helpers copy a stream to a file, retrying every 200 ms while the file is
 * locked.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using CertificadoOrigenDigital.Auxiliares;
using CertificadoOrigenDigital.Constantes;
using CertificadoOrigenDigital.Forms;
using CertificadoOrigenDigitalModel.Entidades;
using CertificadoOrigenDigitalDA;
using CertificadoOrigenDigitalDA.DA;
using CertificadoOrigenDigitalLib;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraLayout;
using DevExpress.XtraTab;
using WinSCP;
using CertificadoOrigenDigital.Forms.frmMain;
using Newtonsoft.Json;

namespace CertificadoOrigenDigital
{
    /// <summary>
    /// Formulario con el detalle de un formulario cargado.
    /// </summary>
    public partial class frmCargarFormulario : Form
    {

        /// <summary>
        /// Opens the window for a saved FormularioPost. This is the only path that sets
        /// Regenerating to true, which makes Load keep f's invoices instead of rebuilding them from
        /// the Factura table. Interno, the producer list and camara all come from f. If loading the
        /// rules or countries throws, the error is logged and shown, and any list not yet assigned
        /// keeps its initializer's empty list. InitializeComponent runs last, after the data is in
        /// place.
        /// </summary>
        public frmCargarFormulario(FormularioPost f, Forms.frmMain.frmCODHistorico frmHistorico)
        {
            Interno = f.Interno;
            formularioPost = f;
            // The list starts with the producers saved for this COD.
            ProducersList = f.Producers;
            Regenerating = true;
            camara = f.Camara;
            this.frmHistorico = frmHistorico;
            try
            {
                // NormasOrigen is what FromSubToSubCOD searches by IDSintia to get each good's
                // REQUISITO text.
                this.NormasOrigen = Aux.GetEntityList(new DescripcionNormasOrigenDA(),
                                                      new DescripcionNormasOrigen(),
                                                      OrigenesDA.Velvanor + "COD_DescripcionNormasOrigen");

                // Countries is filled here, while Load binds each country combo to a list from its
                // own GetEntityList call.
                this.Countries = Aux.GetEntityList(new CountryDA(),
                                                      new CountryEntity(),
                                                      "");

            }
            catch (Exception ex)
            {
                Utils.setError(ex);
                AuxMessages.ReportError(ErrorsEnum.Exception, ex.Message);
            }

            InitializeComponent();
        }

        /// <summary>
        /// Opens the window for a new COD from frmMain's selected form and agreement and its
        /// subitems. Regenerating stays false, so Load replaces the invoice list with the Factura
        /// rows for Interno. subitems must be a List&lt;Subitem&gt; or null, since it is cast below
        /// and any other type throws InvalidCastException.
        /// </summary>
        public frmCargarFormulario(Tuple<Formulario, Agreement> formAgreement, object subitems, frmMain frmCOD)
        {
            try
            {
                // The arguments are evaluated before the check runs, so reading frmCOD.Interno and
                // frmCOD.camara here already needs frmCOD. Any exception in this block is logged
                // and shown, and the constructor keeps going.
                GeneralUtils.CheckNullArgs(formAgreement, subitems, frmCOD.Interno, frmCOD.camara, frmCOD);
            }
            catch (Exception ex)
            {
                Utils.setError(ex);
                AuxMessages.ReportError(ErrorsEnum.Exception, ex.Message);
            }
            this.frmCOD = frmCOD;
            Interno = frmCOD.Interno;
            camara = frmCOD.camara;
            // formularioPost already holds a new FormularioPost from its initializer, which runs
            // before the constructor body, so camara can be stored on it here.
            formularioPost.Camara = camara;

            try
            {
                this.NormasOrigen = Aux.GetEntityList(new DescripcionNormasOrigenDA(),
                                                      new DescripcionNormasOrigen(),
                                                      OrigenesDA.Velvanor + "COD_DescripcionNormasOrigen");

                this.Countries = Aux.GetEntityList(new CountryDA(),
                                                      new CountryEntity(),
                                                      "");

            }
            catch (Exception ex)
            {
                Utils.setError(ex);
                AuxMessages.ReportError(ErrorsEnum.Exception, ex.Message);
            }

            FormAgreement = formAgreement;
            // The object is cast, not copied, so Subitems is the caller's list.
            this.Subitems = (List<Subitem>)subitems;
            InitializeComponent();
        }

        /// <summary>
        /// The second constructor sets it, and the first leaves it null.
        /// </summary>
        public Tuple<Formulario, Agreement> FormAgreement { get; set; }

        public List<CountryEntity> Countries { get; set; } = new List<CountryEntity>();


        #region Tabs Errors

        /// <summary>
        /// Each of these lists is given by reference to a tab's ErrorsList in InitializeErrors, so
        /// whatever is added to a list is what its tab holds. The exporter list is also the one
        /// AuxValidator is built on.
        /// </summary>
        public List<string> tabGrupoConsigneeErr
        {
            get;
            set;
        } = new List<string>();

        public List<string> tabGrupoExporterErr
        {
            get;
            set;
        } = new List<string>();

        public List<string> tabGrupoImporterErr
        {
            get;
            set;
        } = new List<string>();
        public List<string> tabGrupoThirdOpErr
        {
            get;
            set;
        } = new List<string>();

        public List<string> tabGrupoOp3cErr
        {
            get;
            set;
        } = new List<string>();
        public List<string> tabGrupoRepresentativeErr
        {
            get;
            set;
        } = new List<string>();

        public List<string> tabGrupoProducerErr
        {
            get;
            set;
        } = new List<string>();

        public List<string> tabGrupoGoodsErr
        {
            get;
            set;
        } = new List<string>();

        public List<string> tabGrupoProducersErr
        {
            get;
            set;
        } = new List<string>();

        public List<string> tabGrupoTransportErr
        {
            get;
            set;
        } = new List<string>();
        public List<string> tabGrupoCertificateErr
        {
            get;
            set;
        } = new List<string>();
        public List<string> tabGrupoGeneralErr
        {
            get;
            set;
        } = new List<string>();

        #endregion

        /// <summary>
        /// Source of the entity lists read in this class, and of the KeyPress handler Load puts on
        /// the flag editors.
        /// </summary>
        private AuxiliaresForms Aux = new AuxiliaresForms();

        /// <summary>
        /// The first constructor replaces this object with the caller's; the second keeps the new
        /// one and only sets its Camara. Load reads its Interno, TransportMeans and Invoices.
        /// </summary>
        public FormularioPost formularioPost { get; set; } = new FormularioPost();

        /// <summary>
        /// Load calls PrepSubitems and then AddFormPostArchivos on it, after InitializeErrors.
        /// </summary>
        public PreparaFormulario Prep { get; set; } = new PreparaFormulario();

        /// <summary>
        /// Input for FromSubToSubCOD. The second constructor fills it from its subitems argument.
        /// </summary>
        public List<Subitem> Subitems {
            get;
            set;
        } = new List<Subitem>();

        /// <summary>
        /// Goods rows appended by FromSubToSubCOD or FromFormPostGoodsToGoodsCollection and changed
        /// in place by ConvertCurrency.
        /// </summary>
        public GoodsCollection SubitemsCOD {
            get;
            set;
        } = new GoodsCollection();

        /// <summary>
        /// Mapeo de las columnas de los Goods con el mapeo de Subitems
        /// </summary>
        /// <returns></returns>
        public Dictionary<string, string> MapeoGoodsSubitems()
        {
            Dictionary<string, string> Mapeo = new Dictionary<string, string>();

            Mapeo.Add("GoodsItemCode", "NCM");
            Mapeo.Add("GoodsItemName", "Descripcion");
            Mapeo.Add("GoodsItemMeasureUnit", "Unidad");
            Mapeo.Add("InvoiceNo", "FacturaNro");
            Mapeo.Add("GoodsItemValue", "FOB");
            return Mapeo;
        }

        public string Interno {
            get;
            set;
        }

        public string SelectedXsdPath {
            get;
            set;
        }

        public Camara camara {
            get;
            set;
        }

        public List<string> GridFields {
            get;
            set;
        } = new List<string>();

        public frmMain frmCOD {
            get;
            set;
        }

        public Nullable<decimal> CODIdentity {
            get;
            set;
        }

        public Forms.frmMain.frmCODHistorico frmHistorico {
            get;
            set;
        }

        /// <summary>
        /// Fills the controls in a fixed order: the country combos, the certificate types, the flag
        /// editors and required fields, and the transport name. Then come the error lists and Prep,
        /// the invoices, and last the visibility of frmMain's layout items. An empty Interno is
        /// reported but does not stop the load, and a null Interno is not reported because only the
        /// empty string is compared.
        /// </summary>
        private async void frmCargarFormulario_Load(object sender, EventArgs e)
        {

            if (formularioPost.Interno == "")
            {
                AuxMessages.ReportError(ErrorsEnum.IDInternoFormNoPost);
            }

            #region Cargo combo de paises

            // Each country combo uses Countryname as its value member and starts with
            // SelectedIndex -1, so no country is preselected.
            cboExporterCountry.DataSource = Aux.GetEntityList<CountryEntity>(new CountryDA(),
                                                                                                 new CountryEntity(),
                                                                                                 "");
            cboExporterCountry.ValueMember = "Countryname";
            cboExporterCountry.SelectedIndex = -1;

            cboTransportCountryDestination.DataSource = Aux.GetEntityList<CountryEntity>(new CountryDA(),
                                                                                                 new CountryEntity(),
                                                                                                 "");
            cboTransportCountryDestination.ValueMember = "Countryname";
            cboTransportCountryDestination.SelectedIndex = -1;
            cboOp3cCountry.DataSource = Aux.GetEntityList<CountryEntity>(new CountryDA(),
                                                                                                 new CountryEntity(),
                                                                                                 "");
            ;
            cboOp3cCountry.ValueMember = "Countryname";
            cboOp3cCountry.SelectedIndex = -1;

            cboThirdOpCountry.DataSource = Aux.GetEntityList<CountryEntity>(new CountryDA(),
                                                                                                 new CountryEntity(),
                                                                                                 "");
            ;
            cboThirdOpCountry.ValueMember = "Countryname";
            cboThirdOpCountry.SelectedIndex = -1;

            cboConsigneeCountry.DataSource = Aux.GetEntityList<CountryEntity>(new CountryDA(),
                                                                                                 new CountryEntity(),
                                                                                                 "");
            ;
            cboConsigneeCountry.ValueMember = "Countryname";
            cboConsigneeCountry.SelectedIndex = -1;

            cboImporterCountry.DataSource = Aux.GetEntityList<CountryEntity>(new CountryDA(),
                                                                                                 new CountryEntity(),
                                                                                                 "");
            cboImporterCountry.ValueMember = "Countryname";
            cboImporterCountry.SelectedIndex = -1;

            cboRepresentativeCountry.DataSource = Aux.GetEntityList<CountryEntity>(new CountryDA(),
                                                                                                 new CountryEntity(),
                                                                                                 "");
            cboRepresentativeCountry.ValueMember = "Countryname";
            cboRepresentativeCountry.SelectedIndex = -1;

            cboProducerCountry.DataSource = Aux.GetEntityList<CountryEntity>(new CountryDA(),
                                                                                                 new CountryEntity(),
                                                                                                 "");
            cboProducerCountry.ValueMember = "Countryname";
            cboProducerCountry.SelectedIndex = -1;

            cboOthersCountryOfOrigin.DataSource = Aux.GetEntityList<CountryEntity>(new CountryDA(),
                                                                                                 new CountryEntity(),
                                                                                                 "");
            cboOthersCountryOfOrigin.ValueMember = "Countryname";
            cboOthersCountryOfOrigin.SelectedIndex = -1;

            #endregion

            #region Cargo Combo Tipo Certificado

            // The label is changed on camara's own list. A second Load on the same camara does not
            // mark an entry twice: after the first pass the text reads "PELIGROSO (Si consto Hoy
            // es peligroso)", whose upper-case form no longer equals "PELIGROSO".
            camara.Tipocertificado.ForEach(x =>
            {
                if (x.COD_DescripcionTipoCertificadoOrigen.ToUpper() == "PELIGROSO")
                    x.COD_DescripcionTipoCertificadoOrigen += " (Si consto Hoy es peligroso)";
            });

            // Puts a "Seleccione una opción" entry with an empty id at index 0, so SelectedIndex 0
            // below shows the prompt instead of a real type. The list is camara's, so the entry is
            // added only the first time.
            if (camara.Tipocertificado.FirstOrDefault()?.COD_IdDescripcionTipoCertificadoOrigen != "")
                camara.Tipocertificado.Insert(0, new TipoCertificado());
            // When the insert is skipped, index 0 already has the empty id, left by an earlier
            // load, and these lines just rewrite it. An empty list or a null first id also
            // triggers the insert.
            camara.Tipocertificado[0].COD_DescripcionTipoCertificadoOrigen = "Seleccione una opción";
            camara.Tipocertificado[0].COD_IdDescripcionTipoCertificadoOrigen = "";

            cboCodSubmitterType.ValueMember = "COD_IdDescripcionTipoCertificadoOrigen";
            cboCodSubmitterType.DisplayMember = "COD_DescripcionTipoCertificadoOrigen";
            // The combo is filled through Items rather than DataSource, so it holds the
            // TipoCertificado objects themselves and DisplayMember picks the text shown. Clearing
            // first keeps a repeated fill from doubling the entries.
            cboCodSubmitterType.Items.Clear();
            cboCodSubmitterType.Items.AddRange(camara.Tipocertificado.ToArray());
            cboCodSubmitterType.SelectedIndex = 0;

            #endregion

            #region Seteos de validacion

            // This covers seven flag editors. Any TextBox among each editor's direct children gets
            // Aux.CheckOnlyIntegerTextBox as a KeyPress handler and MaxLength 1, and starts at
            // "0", so a flag holds at most one character. The handlers are added again each time
            // Load runs.
            foreach (var txt in new[] { cboConsigneesFlag, cboExportersFlag, cboProducersFlag, cboImportersFlag, cboOP3CsFlag, cboThirdOpFlag, cboRepresentativesFlag }
                                                                                                         .SelectMany(x => x.Controls.OfType<TextBox>()))
            {
                txt.KeyPress += new KeyPressEventHandler(Aux.CheckOnlyIntegerTextBox);
                txt.MaxLength = 1;
                txt.Text = "0";
            }

            // Only these three representative fields are marked as required through
            // CustomTextBox.IsRequired.
            txtRepresentativeBusinessName.IsRequired = true;
            txtRepresentativeSubmitterName.IsRequired = true;
            txtRepresentativeSubmitterTitle.IsRequired = true;

            int entero;

            // TransportMeans holds a transport id as text. When it parses as an int, the
            // TRANSPORTE name of the camara.Transporte entry with that ID_Transporte is written
            // into the box; for example, "2" finds the entry with ID_Transporte 2. A non-numeric
            // or null value, or an id with no entry, leaves the box unchanged, and if several
            // entries shared an id the last would win.
            bool esEntero = int.TryParse(formularioPost.TransportMeans, out entero);

            if (esEntero)
            {
                camara.Transporte.ForEach(x =>
                {
                    if (x.ID_Transporte == entero)
                    {
                        txtTransportMeans.Text = x.TRANSPORTE;
                    }
                });
            }

            // The flow code comes from the static Authvalidate.CodigoInternoFormulario, not from
            // formularioPost.
            txtFlowCode.Text = Authvalidate.CodigoInternoFormulario;

            #endregion

            #region Combo Operadores

            // Links the error lists to the tabs and creates AuxValid before Prep runs, so both
            // already exist for whatever Prep does.
            InitializeErrors();
            Prep.PrepSubitems();
            //no entiendo porque es necesario
            cboCodSubmitterType.Items.Clear();
            // Refills the combo from camara's current list and puts it back on the prompt, which
            // overwrites any change made to the list or the selection since the first fill.
            cboCodSubmitterType.Items.AddRange(camara.Tipocertificado.ToArray());
            cboCodSubmitterType.SelectedIndex = 0;

            #endregion

           
            Prep.AddFormPostArchivos();

            
            #region Add Invoices

            // Invoices come from the Factura table for this Interno. The grid shows the raw rows,
            // while formularioPost.Invoices only gets their numbers. A regenerated COD keeps the
            // saved invoices, with their dates and ids.
            var facturas = Aux.GetEntityList<Factura>(new FacturaDA(), new Factura(), Interno);

            // The Factura rows are read in both cases, but only a new COD, built through the
            // second constructor, turns them into invoices.
            if (!Regenerating)
                FromFacturaToInvoice(facturas);
            // The grid shows the Invoice objects in formularioPost.Invoices, not the Factura list
            // read above.
            gridControlInvoices.DataSource = formularioPost.Invoices; // las columnas son las de Invoice

            // Applies camara.FormularioInputs to frmMain's layout. An active input (activo 1) is
            // hidden when visible is 0 and shown otherwise; an input with any other activo value
            // is always hidden. For example, an active input with id 15 and visible 0 hides the
            // item named lci15. Inputs for other pages are skipped, and any exception stops the
            // remaining inputs and is shown as a message.
            try
            {
                if ((camara.FormularioInputs != null))
                        foreach (FormularioInput i in camara.FormularioInputs)
                        {
                            if (i.activo == 1)
                            {
                                if (i.pagina == "CODWEB_CERTIFICADO")
                                {
                                    // On the certificate page only LayoutControls that are direct
                                    // children are searched, and the first one holding an item
                                    // named lci plus the id wins.
                                    LayoutControlItem item = frmCOD.lookUpEditSelectedTabPageCertificado.Controls.OfType<LayoutControl>().Select(l => l.Items.FindByName("lci" + i.id_formularioInput)).OfType<LayoutControlItem>().FirstOrDefault();

                                    if (item != null)
                                        item.Visibility = i.visible == 0 ? DevExpress.XtraLayout.Utils.LayoutVisibility.Never : DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                                }
                                else if (i.pagina == "CODWEB_DATOS_COMERCIALES")
                                {
                                    // On the commercial-data page, the tab named tab plus the id
                                    // is searched through all nested controls. Inside it, only
                                    // panels named panel-a and layout controls named
                                    // layoutcontrol-a or layoutcontrol-aa are looked at, with
                                    // names compared in lower case.
                                    XtraTabPage tab = frmCOD.lookUpEditSelectedTabPageDatosComerciales.Controls.Find("tab" + i.id_formularioInput, true).FirstOrDefault() as XtraTabPage;

                                    if (tab != null)
                                    {

                                        // Every child of the tab has to be a Panel and every child
                                        // of panel-a a LayoutControl, because foreach casts them.
                                        // A child of another type throws InvalidCastException into
                                        // the catch below.
                                        foreach (Panel panelOperador in tab.Controls)
                                        {
                                            if (panelOperador.Name.ToLower() == "panel-a")
                                            {
                                                foreach (LayoutControl layoutControl in panelOperador.Controls)
                                                {
                                                    if (layoutControl.Name.ToLower() == "layoutcontrol-a")
                                                    {
                                                        LayoutControlItem item = layoutControl.Items.FindByName("lci" + i.id_formularioInput) as LayoutControlItem;

                                                        if (item != null)
                                                            item.Visibility = i.visible == 0 ? DevExpress.XtraLayout.Utils.LayoutVisibility.Never : DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                                                        
                                                    }
                                                    else if (layoutControl.Name.ToLower() == "layoutcontrol-aa")
                                                    {
                                                        LayoutControlItem item = layoutControl.Items.FindByName("lci" + i.id_formularioInput) as LayoutControlItem;

                                                        if (item != null)
                                                            item.Visibility = i.visible == 0 ? DevExpress.XtraLayout.Utils.LayoutVisibility.Never : DevExpress.XtraLayout.Utils.LayoutVisibility.Always;

                                                    }
                                                }
                                            }

                                        }
                                    }
                                }
                            }
                            else
                            {
                                // Inactive inputs reach the same items by the same search but are
                                // hidden whatever visible says.
                                if (i.pagina == "CODWEB_CERTIFICADO")
                                {
                                    LayoutControlItem item = frmCOD.lookUpEditSelectedTabPageCertificado.Controls.OfType<LayoutControl>().Select(l => l.Items.FindByName("lci" + i.id_formularioInput)).OfType<LayoutControlItem>().FirstOrDefault();

                                    if (item != null)
                                        item.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                                }
                                else if (i.pagina == "CODWEB_DATOS_COMERCIALES")
                                {
                                    XtraTabPage tab = frmCOD.lookUpEditSelectedTabPageDatosComerciales.Controls.Find("tab" + i.id_formularioInput, true).FirstOrDefault() as XtraTabPage;

                                    if (tab != null)
                                    {

                                        foreach (Panel panelOperador in tab.Controls)
                                        {
                                            if (panelOperador.Name.ToLower() == "panel-a")
                                            {
                                                foreach (LayoutControl layoutControl in panelOperador.Controls)
                                                {
                                                    if (layoutControl.Name.ToLower() == "layoutcontrol-a")
                                                    {
                                                        LayoutControlItem item = layoutControl.Items.FindByName("lci" + i.id_formularioInput) as LayoutControlItem;

                                                        if (item != null)
                                                            item.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;

                                                    }
                                                    else if (layoutControl.Name.ToLower() == "layoutcontrol-aa")
                                                    {
                                                        LayoutControlItem item = layoutControl.Items.FindByName("lci" + i.id_formularioInput) as LayoutControlItem;

                                                        if (item != null)
                                                            item.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;

                                                    }
                                                }
                                            }

                                        }
                                    }
                                }
                            }
                        }
            }
            catch (Exception ex)
            {
                AuxMessages.ReportError(ErrorsEnum.Exception, ex.Message);
            }
            #endregion Add Invoices
        }
    
        /// <summary>
        /// Turns each entry of formularioPost.Goods into a Goods row that keeps its saved fields
        /// and ids (IDCOD, IDGood), and appends it to SubitemsCOD. A null Goods list adds nothing,
        /// and calling this twice adds each good twice. Every row gets the same
        /// SubitemCODPropErrors table and null as its other-instances argument.
        /// </summary>
        private void FromFormPostGoodsToGoodsCollection()
        {
            formularioPost.Goods?.ForEach(x => SubitemsCOD.Add(
                new Goods(
                    x.InvoiceNo,
                    x.InvoiceDate,
                    x.GoodsItemFOB,
                    x.GoodsItemRVC,
                    x.GoodsItemOriginRules,
                    x.GoodsProducerOrderNo,
                    x.GoodsDeclarationDate,
                    x.GoodsItemCode,
                    x.GoodsItemName,
                    x.GoodsItemSeriesNo,
                    x.GoodsItemMeasureUnit,
                    x.GoodsItemValue,
                    x.GoodsItemWeightAmount,
                    x.IDCOD,
                    x.IDGood,
                    x.IDArticulo,
                    x.IDCatalogo,
                    null,
                    SubitemCODPropErrors,
                    x.GoodsDeclarationNumber
                    )));
        }

        /// <summary>
        /// Replaces the invoice list with one Invoice per Factura row, in the same order, carrying
        /// only FACTURA as InvoiceNo; dates and other fields keep their defaults. For example,
        /// three Factura rows give three invoices. A null Facturas just leaves the list cleared.
        /// </summary>
        private void FromFacturaToInvoice(List<Factura> Facturas)
        {
            formularioPost.Invoices?.Clear();

            Facturas?.ForEach(x => formularioPost.Invoices.Add(
                new Invoice()
                {
                    InvoiceNo = x.FACTURA,
                }));
        }

        /// <summary>
        /// Gives ten tabs their error lists by reference and creates AuxValid over the exporter
        /// list and errorsProvider. AuxValid starts null, so this has to run before it is used;
        /// Load calls it.
        /// </summary>
        private void InitializeErrors()
        {
            tabGrupoExporter.ErrorsList = tabGrupoExporterErr;
            tabGrupoGeneral.ErrorsList = tabGrupoGeneralErr;
            tabGrupoConsignee.ErrorsList = tabGrupoConsigneeErr;
            tabGrupoImporter.ErrorsList = tabGrupoImporterErr;
            tabGrupoOp3c.ErrorsList = tabGrupoOp3cErr;
            tabGrupoProducers.ErrorsList = tabGrupoProducersErr;
            tabGrupoThirdOp.ErrorsList = tabGrupoThirdOpErr;
            tabGrupoCertificate.ErrorsList = tabGrupoCertificateErr;
            tabGrupoRepresentative.ErrorsList = tabGrupoRepresentativeErr;
            tabGrupoTransport.ErrorsList = tabGrupoTransportErr;

            AuxValid = new AuxValidator(tabGrupoExporterErr, errorsProvider);
        }

        /// <summary>
        /// Offers a conversion only when frmCOD.Caratula has a FOB currency code, that code is not
        /// exactly "DOL" (the check is case-sensitive), and the grid shows the GoodsItemFOB or
        /// GoodsItemValue column. For example, a code of "EUR" with the FOB column visible leads to
        /// ReportFOBNotDOL, while "DOL" or a blank code does nothing.
        /// </summary>
        private void CheckDivisaFOBCaratula()
        {
            if (string.IsNullOrWhiteSpace(frmCOD.Caratula.fobcoddivisas))
            {
                return;
            }
            else if (gridViewCOD.Columns["GoodsItemFOB"].Visible || gridViewCOD.Columns["GoodsItemValue"].Visible)
            {

                if (frmCOD.Caratula.fobcoddivisas != "DOL")
                {
                    ReportFOBNotDOL();
                }
            }
        }

        /// <summary>
        /// Asks first through AuxMessages.ConvertirFOB, and Cancel ends the method with nothing
        /// changed. Otherwise frmChangeCurrency is shown modally for the same Caratula, and only an
        /// OK result applies its FactorConversion to the goods. The using block disposes the dialog
        /// either way.
        /// </summary>
        private void ReportFOBNotDOL()
        {
            if (AuxMessages.ConvertirFOB() == DialogResult.Cancel)
            //No convertir
            {
                return;
            }

            using (frmChangeCurrency cambiarMoneda = new frmChangeCurrency(frmCOD.Caratula))
            {
                if (cambiarMoneda.ShowDialog() == DialogResult.OK)
                {
                    ConvertCurrency(cambiarMoneda.FactorConversion);
                }
            };


        }

        /// <summary>
        /// Multiplies each good's GoodsItemValue by the factor and then copies it into
        /// GoodsItemFOB, so the old FOB is replaced rather than converted on its own. For example,
        /// a value of 1000 with a factor of 0.9 gives 900 in both fields. Running this twice
        /// applies the factor twice.
        /// </summary>
        private void ConvertCurrency(decimal FactorConversion)
        {

            foreach (Goods good in SubitemsCOD)
            {
                good.GoodsItemValue *= FactorConversion;
                good.GoodsItemFOB = good.GoodsItemValue;
            }
        }

        /// <summary>
        /// Builds one Goods per Subitem and appends it to SubitemsCOD without clearing earlier
        /// rows. The code is NALADISA when it has text, otherwise NCM, and the origin-rule id comes
        /// from the matching column. The units table is read once, before the loop.
        /// </summary>
        public void FromSubToSubCOD()
        {
            Utils.Loguear("Generando SubitemsCOD a partir de los subitems recibidos", "Generando COD");
            #region Partes del Goods

            string ncm = "";

            string origenCriterio = "";

            string IDNorma = "";

            List<unidades> listaUnidades = Aux.GetEntityList(new UnidadesDA(), new unidades(), "");

            foreach (Subitem sub in Subitems)
            {
                if (string.IsNullOrWhiteSpace(sub.NALADISA))
                {
                    ncm = sub.NCM;
                    IDNorma = sub.IDNormasOrigenNCM;
                }
                else
                {
                    ncm = sub.NALADISA;
                    IDNorma = sub.IDNormasOrigenNALADISA;
                }


                // The rule text is the REQUISITO of the first NormasOrigen entry whose IDSintia
                // equals the id. A blank id or a null list gives an empty string, but an id with
                // no match gives null, because FirstOrDefault returns null and ?. carries it
                // through. For example, a subitem with a blank NALADISA and IDNormasOrigenNCM "7"
                // uses the entry with IDSintia "7".
                origenCriterio =
                    string.IsNullOrWhiteSpace(IDNorma) || NormasOrigen == null ?
                    "" :
                    NormasOrigen.Where(x => x.IDSintia == IDNorma).FirstOrDefault()?.REQUISITO;

                string medida = "";

                // The unit is the simple name of the unidades entry whose id equals IdUnidad. A
                // null list or IdUnidad, no match, or a blank name all end as an empty string
                // after the check below.
                medida = listaUnidades == null || sub.IdUnidad == null ? string.Empty : listaUnidades.Where(x => x.id == sub.IdUnidad).FirstOrDefault()?.simple;

                if (string.IsNullOrWhiteSpace(medida))
                    medida = "";

                // The subitem's FOB goes into both GoodsItemFOB and GoodsItemValue, and Cantidad
                // into GoodsItemWeightAmount. The invoice date, RVC, the COD ids and the other
                // optional fields stay null, and every row shares the SubitemCODPropErrors table.
                SubitemsCOD.Add(new Goods(
                                                       sub.FacturaNro,//InvoiceNo,
                                                       null,//InvoiceDate,
                                                       sub.FOB,//GoodsItemFOB,
                                                       null,//GoodsItemRVC,
                                                       origenCriterio,//GoodsItemOriginRules,
                                                       null,//GoodsProducerOrderNo,
                                                       null,//GoodsDeclarationDate,
                                                       ncm,//GoodsItemCode,
                                                       sub.Descripcion,//GoodsItemName,
                                                       null,//GoodsItemSeriesNo,
                                                       medida,//GoodsItemMeasureUnit,
                                                       sub.FOB,//GoodsItemValue,
                                                       sub.Cantidad,//GoodsItemWeightAmount,
                                                       null,//IDCOD,
                                                       null,//IDGood,
                                                       sub.IdArticulo,//IDArticulo,
                                                       sub.IdCatalogo,
                                                       null,//GoodsItemOtherInstances
                                                       SubitemCODPropErrors,
                                                       null//GoodsDeclarationNumber
                                                       ));
            }

            #endregion Parte del Goods
        }

        /// <summary>
        /// Copies stream into the file at ruta, creating or overwriting it, and returns the
        /// messages of the attempts that failed first; an empty collection means the first try
        /// worked. A FileNotFoundException is recorded and ends the loop. Any other IOException is
        /// recorded and, if CheckFileInUse finds the file locked, the thread sleeps 200 ms and
        /// tries again with no limit on attempts; otherwise it is rethrown. Exceptions that are not
        /// IOException, such as UnauthorizedAccessException, pass straight out.
        /// </summary>
        public Collection<string> DescargarArchivos(string ruta, Stream stream)
        {
            Collection<string> res = new Collection<string>();

            while (true)
            {
                try
                {
                    using (var fileStream = new FileStream(ruta, FileMode.Create, FileAccess.Write))
                    {
                        stream.CopyTo(fileStream);
                    }
                    return res;
                }
                catch (IOException e)
                {
                    // The type is tested by its simple name, so only an exception whose own class
                    // is named FileNotFoundException takes this branch, and a subclass of it would
                    // not.
                    if (e.GetType().Name == "FileNotFoundException")
                    {
                        res.Add(e.Message);
                        break;
                    }
                    else
                    {
                        res.Add(e.Message);
                        if (!CheckFileInUse(ruta))
                        {
                            throw;
                        }
                        Thread.Sleep(200);
                    }

                }
            }
            return res;

        }

        /// <summary>
        /// Async variant of the same copy. It waits 200 ms after any IOException; a
        /// FileNotFoundException ends the loop, a file in use is retried and any other error is
        /// thrown.
        /// </summary>
        public async Task<Collection<string>> DescargarArchivosWeb(string ruta, Stream stream)
        {
            Collection<string> res = new Collection<string>();

            while (true)
            {
                try
                {
                    // The write itself is synchronous; only the 200 ms wait is awaited, so the
                    // caller's thread is released during the pause but not during the copy.
                    using (var fileStream = new FileStream(ruta, FileMode.Create, FileAccess.Write))
                    {
                        stream.CopyTo(fileStream);
                    }
                    return res;
                }
                catch (IOException e)
                {
                    await TaskEx.Delay(200);
                    if (e.GetType().Name == "FileNotFoundException")
                    {
                        res.Add(e.Message);
                        break;
                    }
                    // As in DescargarArchivos, only a file in use is retried.
                    res.Add(e.Message);
                    if (!CheckFileInUse(ruta))
                        throw;

                }
            }
            return res;

        }

        /// <summary>
        /// Returns true only when an exclusive write open fails with an IOException other than
        /// FileNotFoundException or DirectoryNotFoundException. OpenOrCreate creates the file if it
        /// does not exist.
        /// </summary>
        static bool CheckFileInUse(string filename)
        {
            FileStream fs;
            try
            {
                // FileShare.None makes this open fail while any other handle has the file open.
                // The probe handle is closed straight away so it does not hold the file itself,
                // and an UnauthorizedAccessException is not caught and reaches the caller.
                fs = new FileStream(filename, FileMode.OpenOrCreate, FileAccess.Write, FileShare.None);
            }
            catch (IOException ex)
            {
                if (ex is FileNotFoundException || ex is DirectoryNotFoundException) return false;
                return true;
            }
            fs.Close();
            return false;
        }

        public bool ChangedCellFromValidation = false;

        public bool StartUpChangesDone = false;

        public bool ChangedFromError = false;

        /// <summary>
        /// Keeps this empty list if the constructor's load throws. FromSubToSubCOD then finds no
        /// match and leaves GoodsItemOriginRules null for every subitem that has a rule id.
        /// </summary>
        public List<DescripcionNormasOrigen> NormasOrigen = new List<DescripcionNormasOrigen>();

        public string Norma = "";

        public frmProgress frmProg;

        // Paso en curso del guardado.
        private string textProg;

        #region Errores y warnings

        /// <summary>
        /// The one Hashtable passed to every Goods that FromSubToSubCOD and
        /// FromFormPostGoodsToGoodsCollection build, so all rows hold a reference to the same
        /// table.
        /// </summary>
        public Hashtable SubitemCODPropErrors = new Hashtable();

        #endregion

        private void gridViewCOD_CustomUnboundColumnData(object sender, CustomColumnDataEventArgs e)
        {

        }


        public MyXtraTabPage oldTab = new MyXtraTabPage();

        //COD2.0
        public List<Producer> ProducersList { get; set; } = new List<Producer>();
        /// <summary>
        /// True only after the first constructor; Load reads it to keep the saved invoices.
        /// </summary>
        private bool Regenerating;

        /// <summary>
        /// Null until InitializeErrors creates it.
        /// </summary>
        private AuxValidator AuxValid;

        //Mapeos
        FormsMapping.FormMap MapeoCod = new FormsMapping.FormMap();
        string TargetXSD;
        private string TargetMappingJson;

        #region Controles

        /// <summary>
        /// Both constructors call InitializeComponent last, and Load is where these controls are
        /// first filled.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// The provider that AuxValid is created with in InitializeErrors.
        /// </summary>
        private System.Windows.Forms.ErrorProvider errorsProvider;
        private System.Windows.Forms.ErrorProvider warningsProvider;
        private DevExpress.XtraEditors.SimpleButton btnCancelar;
        private MyXtraTabControl tabGrupos;
        private MyXtraTabPage tabGrupoConsignee;
        /// <summary>
        /// One of the seven flag editors whose inner TextBoxes Load limits to one character,
        /// starting at "0".
        /// </summary>
        private DevExpress.XtraEditors.LookUpEdit cboConsigneesFlag;
        private System.Windows.Forms.Label lblConsignatario;
        private System.Windows.Forms.Label lblConsigneeAddress;
        private System.Windows.Forms.Label lblConsigneeCity;
        private System.Windows.Forms.Label lblConsigneeBusinessName;
        private System.Windows.Forms.Label lblConsigneeCountry;
        private System.Windows.Forms.ComboBox cboConsigneeCountry;
        private MyXtraTabPage tabGrupoExporter;
        private DevExpress.XtraEditors.LookUpEdit cboExportersFlag;
        private CustomTextBox txtExporterTelephone;
        private System.Windows.Forms.Label lblExporterTelephone;
        private System.Windows.Forms.Label lblExportador;
        private CustomTextBox txtExporterURL;
        private CustomTextBox txtExporterEmail;
        private CustomTextBox txtExporterFax;
        private System.Windows.Forms.Label lblExporterURL;
        private System.Windows.Forms.Label lblExporterEmail;
        private System.Windows.Forms.Label lblExporterFax;
        private System.Windows.Forms.Label lblExporterTaxIdentification;
        private System.Windows.Forms.Label lblExporterCity;
        private System.Windows.Forms.Label lblExporterLocality;
        private System.Windows.Forms.Label lblExporterAddress;
        private System.Windows.Forms.Label lblExporterBusinessName;
        private System.Windows.Forms.Label lblExporterCountry;
        private System.Windows.Forms.ComboBox cboExporterCountry;
        private MyXtraTabPage tabGrupoProducers;
        private DevExpress.XtraGrid.GridControl gridControlProducersList;
        private DevExpress.XtraGrid.Views.Grid.GridView gridProducersList;
        private DevExpress.XtraEditors.SimpleButton btnRemoveListProducers;
        private DevExpress.XtraEditors.SimpleButton btnAddListProducers;
        private DevExpress.XtraEditors.LookUpEdit cboProducersFlag;
        private System.Windows.Forms.ComboBox cboProducerCountry;
        private CustomTextBox txtProducerTelephone;
        private System.Windows.Forms.Label lblProducerTelephone;
        private System.Windows.Forms.Label lblProductor;
        private CustomTextBox txtProducerEmail;
        private CustomTextBox txtProducerURL;
        private CustomTextBox txtProducerFax;
        private System.Windows.Forms.Label lblProducerFax;
        private System.Windows.Forms.Label lblProducerEmail;
        private System.Windows.Forms.Label lblProducerURL;
        private System.Windows.Forms.Label lblProducerCity;
        private System.Windows.Forms.Label lblProducerTaxIdentification;
        private System.Windows.Forms.Label lblProducerCountry;
        private System.Windows.Forms.Label lblProducerBusinessName;
        private System.Windows.Forms.Label lblProducerAddress;
        private MyXtraTabPage tabGrupoImporter;
        private DevExpress.XtraEditors.LookUpEdit cboImportersFlag;
        private CustomTextBox txtImporterTelephone;
        private System.Windows.Forms.Label lblImporterTelephone;
        private System.Windows.Forms.Label lblImportador;
        private CustomTextBox txtImporterURL;
        private CustomTextBox txtImporterEmail;
        private CustomTextBox txtImporterFax;
        private System.Windows.Forms.Label lblImporterURL;
        private System.Windows.Forms.Label lblImporterEmail;
        private System.Windows.Forms.Label lblImporterFax;
        private System.Windows.Forms.Label lblImporterTaxIdentification;
        private System.Windows.Forms.Label lblImporterCity;
        private System.Windows.Forms.Label lblImporterLocality;
        private System.Windows.Forms.Label lblImporterAddress;
        private System.Windows.Forms.Label lblImporterBusinessName;
        private System.Windows.Forms.Label lblImporterCountry;
        private System.Windows.Forms.ComboBox cboImporterCountry;
        private MyXtraTabPage tabGrupoGoods;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView2;
        private MyXtraTabPage tabGrupoRepresentative;
        private DevExpress.XtraEditors.LookUpEdit cboRepresentativesFlag;
        private System.Windows.Forms.Label lblRepresentativeTelephone;
        private System.Windows.Forms.Label lblRepresentante;
        private CustomTextBox txtRepresentativeFax;
        private CustomTextBox txtRepresentativeEmail;
        private CustomTextBox txtRepresentativeURL;
        private System.Windows.Forms.Label lblRepresentativeEmail;
        private System.Windows.Forms.Label lblRepresentativeURL;
        private System.Windows.Forms.Label lblRepresentativeSubmitterName;
        private System.Windows.Forms.Label lblRepresentativeBusinessName;
        private System.Windows.Forms.Label lblRepresentativeFax;
        private System.Windows.Forms.Label lblRepresentativeSubmitterTitle;
        private MyXtraTabPage tabGrupoTransport;
        private System.Windows.Forms.ComboBox cboTransportCountryDestination;
        private System.Windows.Forms.Label lblTransporte;
        private System.Windows.Forms.Label lblTransportCountryDestination;
        private System.Windows.Forms.Label lblTransportMeans;
        private System.Windows.Forms.Label lblTransportPortofLoading;
        private MyXtraTabPage tabGrupoOp3c;
        private DevExpress.XtraEditors.LookUpEdit cboOP3CsFlag;
        private System.Windows.Forms.Label lblOP3C;
        private System.Windows.Forms.Label lblOp3cCountry;
        private System.Windows.Forms.ComboBox cboOp3cCountry;
        private System.Windows.Forms.DateTimePicker txtOp3cInvoiceDate;
        private System.Windows.Forms.Label lblOp3cInvoiceNo;
        private System.Windows.Forms.Label lblOp3cAddress;
        private System.Windows.Forms.Label lblOp3cBusinessName;
        private System.Windows.Forms.Label lblOp3cInvoiceDate;
        private MyXtraTabPage tabGrupoThirdOp;
        private DevExpress.XtraEditors.LookUpEdit cboThirdOpFlag;
        private System.Windows.Forms.Label lblTercerOperador;
        private System.Windows.Forms.DateTimePicker txtThirdOpInvoiceDate;
        private System.Windows.Forms.ComboBox cboThirdOpCountry;
        private System.Windows.Forms.Label lblThirdOpCountry;
        private System.Windows.Forms.Label lblThirdOpAddress;
        private System.Windows.Forms.Label lblThirdOpBusinessName;
        private System.Windows.Forms.Label lblThirdOpInvoiceDate;
        private System.Windows.Forms.Label lblThirdOpInvoiceNo;
        private MyXtraTabPage tabGrupoCertificate;
        private System.Windows.Forms.Label lblValidezDelCertificado;
        private System.Windows.Forms.DateTimePicker txtCertificateFinalDate;
        private System.Windows.Forms.DateTimePicker txtCertificateInitialDate;
        private System.Windows.Forms.Label lblCertificateFinalDate;
        private System.Windows.Forms.Label lblCertificateInitialDate;
        private MyXtraTabPage tabGrupoObservaciones;
        private System.Windows.Forms.Label lblGeneralComments;
        private DevExpress.XtraEditors.MemoEdit txtPacInputsComment;
        private DevExpress.XtraEditors.MemoEdit txtGeneralComments;
        private System.Windows.Forms.Label lblPacInputsComment;
        private MyXtraTabPage tabGrupoGeneral;
        private System.Windows.Forms.ComboBox cboOthersCountryOfOrigin;
        /// <summary>
        /// Holds camara.Tipocertificado items with the prompt at index 0; Load fills it twice and
        /// leaves it on the prompt.
        /// </summary>
        private System.Windows.Forms.ComboBox cboCodSubmitterType;
        private System.Windows.Forms.Label lblCountryOfOrigin;
        private System.Windows.Forms.Label lblHSVer;
        private System.Windows.Forms.Label lblLocalCurrency;
        private System.Windows.Forms.Label lblDeclarationRequestNo;
        private System.Windows.Forms.Label lblDeclarationDate;
        private System.Windows.Forms.Label lblAgreementAcronym;
        private System.Windows.Forms.Label lblAgreementName;
        private System.Windows.Forms.Label lblCODSubmitterType;
        private DevExpress.XtraBars.Ribbon.RibbonControl ribbonControl1;
        private DevExpress.XtraBars.Ribbon.RibbonPage COD;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup1;
        private DevExpress.XtraBars.BarButtonItem btnFinalizar;
        private DevExpress.XtraBars.BarButtonItem btnExporters;
        private DevExpress.XtraBars.BarButtonItem barButtonItem1;
        private DevExpress.XtraBars.BarButtonItem btnAddConsignee;
        private DevExpress.XtraBars.BarButtonItem btnAddExporter;
        private DevExpress.XtraBars.BarButtonItem btnAddProducer;
        private DevExpress.XtraBars.BarButtonItem btnAddImporter;
        private DevExpress.XtraBars.BarButtonItem btnAddRepresentative;
        private DevExpress.XtraBars.BarButtonItem btnAddOP3C;
        private DevExpress.XtraBars.BarButtonItem btnAddThirdOp;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup2;
        private System.Windows.Forms.Label lblNoProducers;
        private DevExpress.XtraEditors.SimpleButton btnNormas;
        private DevExpress.XtraEditors.DateEdit txtDeclarationDate;
        private System.Windows.Forms.PictureBox picArrowSelect;
        private System.Windows.Forms.Label lblSeleccionar;
        private System.Windows.Forms.PictureBox pictureBox4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.PictureBox pictureBox6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.PictureBox pictureBox5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.PictureBox pictureBox3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.PictureBox pictureBox7;
        private System.Windows.Forms.Label label6;
        private DevExpress.XtraEditors.CheckButton cboThirdOpStatement;
        private DevExpress.XtraGrid.GridControl gridControlCOD;
        /// <summary>
        /// CheckDivisaFOBCaratula reads whether this view's GoodsItemFOB and GoodsItemValue columns
        /// are visible.
        /// </summary>
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewCOD;
        private DevExpress.XtraEditors.Repository.RepositoryItemDateEdit repositoryItemDateEdit1;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBox2;
        private DevExpress.XtraEditors.CheckButton cboOp3cStatement;
        private DevExpress.XtraEditors.SimpleButton btnRemoveInvoice;
        private DevExpress.XtraEditors.SimpleButton btnAddInvoice;
        /// <summary>
        /// Load binds it to formularioPost.Invoices.
        /// </summary>
        private DevExpress.XtraGrid.GridControl gridControlInvoices;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewInvoices;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView4;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView5;
        private System.Windows.Forms.Label lblFacturasTitle;
        private DevExpress.XtraEditors.SimpleButton btnGuardarExporter;
        private DevExpress.XtraEditors.SimpleButton btnGuardarImporter;
        private DevExpress.XtraEditors.SimpleButton btnGuardarConsignee;
        private DevExpress.XtraEditors.SimpleButton btnGuardarProducers;
        private DevExpress.XtraEditors.SimpleButton btnGuardarRepresentative;
        private DevExpress.XtraEditors.SimpleButton btnGuardarCOD;
        private CustomTextBox txtRepresentativeTelephone;
        private CustomTextBox txtConsigneeCity;
        private CustomTextBox txtConsigneeAddress;
        private CustomTextBox txtConsigneeBusinessName;
        private CustomTextBox txtExporterBusinessName;
        private CustomTextBox txtExporterTaxIdentification;
        private CustomTextBox txtExporterCity;
        private CustomTextBox txtExporterLocality;
        private CustomTextBox txtExporterAddress;
        private CustomTextBox txtProducerBusinessName;
        private CustomTextBox txtProducerAddress;
        private CustomTextBox txtProducerCity;
        private CustomTextBox txtProducerTaxIdentification;
        private CustomTextBox txtImporterTaxIdentification;
        private CustomTextBox txtImporterCity;
        private CustomTextBox txtImporterLocality;
        private CustomTextBox txtImporterAddress;
        private CustomTextBox txtImporterBusinessName;
        /// <summary>
        /// With the business name and submitter name, one of the three boxes Load marks as
        /// required.
        /// </summary>
        private CustomTextBox txtRepresentativeSubmitterTitle;
        private CustomTextBox txtRepresentativeBusinessName;
        private CustomTextBox txtRepresentativeSubmitterName;
        /// <summary>
        /// Gets the transport name Load resolves from a numeric TransportMeans.
        /// </summary>
        private CustomTextBox txtTransportMeans;
        private CustomTextBox txtTransportPortofLoading;
        private CustomTextBox txtOp3cInvoiceNo;
        private CustomTextBox txtOp3cAddress;
        private CustomTextBox txtOp3cBusinessName;
        private CustomTextBox txtThirdOpAddress;
        private CustomTextBox txtThirdOpBusinessName;
        private CustomTextBox txtThirdOpInvoiceNo;
        private CustomTextBox txtHSVer;
        private CustomTextBox txtLocalCurrency;
        private CustomTextBox txtDeclarationRequestNo;
        private CustomTextBox txtAgreementAcronym;
        private CustomTextBox txtAgreementName;
        private DevExpress.XtraEditors.SimpleButton btnDuplicarConsignee;
        private DevExpress.XtraEditors.SimpleButton btnGuardarProducer;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage1;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup3;
        private DevExpress.XtraBars.BarEditItem barCriteriosEspeciales;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit1;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBox1;
        private DevExpress.XtraBars.BarEditItem barEditItem1;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckedComboBoxEdit repositoryItemCheckedComboBoxEdit1;
        private DevExpress.XtraBars.BarEditItem chkUnCODFactura;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit2;
        private DevExpress.XtraEditors.CheckButton chkCaratula;
        private CustomTextBox txtSubscriberSubmitterName;
        private System.Windows.Forms.Label lblSubscriberSubmitterName;
        private CustomTextBox txtAffidavit;
        private System.Windows.Forms.Label lblAffidavit;

        #endregion
    }

}
