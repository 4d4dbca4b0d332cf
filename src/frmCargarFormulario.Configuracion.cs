/*
 * Builds and checks the certificate entry form from formularioPost and the agreement's field spec.
 * FromFormPostToControls binds the party lookup combos, producer and invoice grids and country
 * lists. SetObligatoryAndOptionals binds each spec field to its txt or cbo control, or to a goods
 * grid column, and marks it required, optional or not applicable. CleanTabs then drops pages left
 * with no enabled input, and SetIndex and ForceInitialize preselect and prime the combos.
 * ValidateChildren and the grid validators put messages into the per-page error lists and the
 * tabGrupo error collections.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Linq.Expressions;

using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using Newtonsoft.Json;

using CertificadoOrigenDigitalLib;

using CertificadoOrigenDigitalModel.Entidades;
using DevExpress.XtraBars.Navigation;
using System.ComponentModel.DataAnnotations;
using DevExpress.XtraLayout.Utils;
using CertificadoOrigenDigitalDA;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using WinSCP;
using Newtonsoft.Json.Linq;
using System.Collections;
using System.Linq.Dynamic.Core;

namespace CertificadoOrigenDigital
{
    public partial class frmCargarFormulario : Form
    {
        #region Validation
            #region Initialize
            /// <summary>
            /// Minimizes the window, then selects every navigation page once in turn. It goes back
            /// to the first page and shows the window maximized and in front.
            /// </summary>
            public void SetValidations()
            {
                WindowState = FormWindowState.Minimized;

                foreach(TabNavigationPage tabPage in tabGrupos.Pages)
                {
                    tabGrupos.SelectedPage = tabPage;
                }

                tabGrupos.SelectedPageIndex = 0;

                WindowState = FormWindowState.Maximized;

                BringToFront();
            }


            #region Populating panels
                /// <summary>
                /// A null Field skips both the data source and the columns, so that combo stays
                /// empty. Control is dynamic, and it is passed on to PopulateFlagCombos, so at run
                /// time it has to be a LookUpEdit.
                /// </summary>
                public void LoadFormFieldInDataSource<T>(T Field, dynamic Control, string EntityName)
                {
                    if (Field != null)
                    {

                        Control.Properties.DataSource = Field;

                        PopulateFlagCombos(Control, EntityName);
                    }
                }

                /// <summary>
                /// Column field names are the entity prefix plus a suffix. For example, name
                /// "Exporter" gives ExporterBusinessName, ExporterCountry and ExporterAddress, and
                /// the business name is the text shown.
                /// </summary>
                public void PopulateFlagCombos(LookUpEdit Combo, string name)
                {
                    Combo.Properties.Columns.Add(new LookUpColumnInfo(name+"BusinessName", 100, "Nombre"));                    
                    Combo.Properties.Columns.Add(new LookUpColumnInfo(name+"Country", 100, "País"));
                    Combo.Properties.Columns.Add(new LookUpColumnInfo(name + "Address", 100, "Dirección"));
                    Combo.Properties.DisplayMember = name+"BusinessName";
                }

                /// <summary>
                /// Only the argument is checked for null; the data source bound is
                /// formularioPost.Representatives. Columns are added on every call, so a second
                /// call would list them twice.
                /// </summary>
                public void PopulateRepresentativesFlag(List<Representative> Representatives)
                {
                    if (Representatives != null)
                    {
                        cboRepresentativesFlag.Properties.DataSource = formularioPost.Representatives;
                        cboRepresentativesFlag.Properties.Columns.Add(new LookUpColumnInfo("RepresentativeBusinessName", 100, "Empresa"));
                        cboRepresentativesFlag.Properties.Columns.Add(new LookUpColumnInfo("RepresentativeSubmitterTitle", 100, "Título"));
                        cboRepresentativesFlag.Properties.Columns.Add(new LookUpColumnInfo("RepresentativeSubmitterName", 100, "Nombre"));
                        cboRepresentativesFlag.Properties.DisplayMember = "RepresentativeBusinessName";
                    }
                }

                public void PopulateCountryCombos()
                {
                    // N_A_ is removed from every list. The importing list also drops PERU, so the
                    // importer and destination combos never offer it.
                    var countries = Enum.GetValues(typeof(CountriesCOD)).Cast<CountriesCOD>().Where(x => x != CountriesCOD.N_A_).ToList();
                    var importingCountries = countries.Where(x => x != CountriesCOD.PERU).ToList();
                
                    // Each combo gets its own BindingContext. Combos that share one list in one
                    // context would share a CurrencyManager, and picking a country in one would
                    // move all of them.
                    cboExporterCountry.BindingContext = new BindingContext();
                    cboExporterCountry.DataSource = countries;
                    cboOp3cCountry.BindingContext = new BindingContext();
                    cboOp3cCountry.DataSource = countries;
                    cboOthersCountryOfOrigin.BindingContext = new BindingContext();
                    cboOthersCountryOfOrigin.DataSource = countries;
                    cboThirdOpCountry.BindingContext = new BindingContext();
                    cboThirdOpCountry.DataSource = countries;
                    cboProducerCountry.BindingContext = new BindingContext();
                    cboProducerCountry.DataSource = countries;
                    cboImporterCountry.BindingContext = new BindingContext();
                    cboImporterCountry.DataSource = importingCountries;
                    cboTransportCountryDestination.BindingContext = new BindingContext();
                    cboTransportCountryDestination.DataSource = importingCountries;
                    cboConsigneeCountry.BindingContext = new BindingContext();
                    cboConsigneeCountry.DataSource = countries;
                }
            #endregion

            #region Producers
            public void BindProducersDataSource()
            {
                // Both editors use DisableTextEditor, so a cell can only take one of the listed
                // strings.
                var comboConfidentialityProducerList = new RepositoryItemComboBox();
                var comboExporter = new RepositoryItemComboBox();


                comboConfidentialityProducerList.Items.AddRange(new string[] { "CONFIDENCIAL", "NO CONFIDENCIAL" });
                comboExporter.Items.AddRange(new string[] { "MISMO", "DIFERENTE" });
                comboExporter.TextEditStyle = TextEditStyles.DisableTextEditor;
                comboConfidentialityProducerList.TextEditStyle = TextEditStyles.DisableTextEditor;
                // Turning off auto-population keeps the grid to the four columns added below,
                // whatever other properties the items have.
                gridProducersList.OptionsBehavior.AutoPopulateColumns = false;

                // The grid shows the COD's own list; formularioPost.Producers is the selector's catalogue.
                gridControlProducersList.DataSource = ProducersList;

                gridProducersList.Columns.AddVisible("ProducerBusinessName", "Nombre");
                gridProducersList.Columns.AddVisible("ProducerCountry", "País");
                gridProducersList.Columns.AddVisible("ProducerConfidenciality", "Confidencial");
                gridProducersList.Columns.AddVisible("ProducerExporter", "Prod./Exp.");
            
                gridProducersList.Columns["ProducerConfidenciality"].ColumnEdit = comboConfidentialityProducerList;
                gridProducersList.Columns["ProducerExporter"].ColumnEdit = comboExporter;
            }
            #endregion

            public void FromFormPostToControls()
            {
                // The prefixes must match the property names of each entity, because
                // PopulateFlagCombos builds its column field names from them.
                LoadFormFieldInDataSource(formularioPost.Consignees, cboConsigneesFlag, "Consignee");
                LoadFormFieldInDataSource(formularioPost.Exporters, cboExportersFlag, "Exporter");
                LoadFormFieldInDataSource(formularioPost.Importers, cboImportersFlag, "Importer");
                LoadFormFieldInDataSource(formularioPost.Producers, cboProducersFlag, "Producer");
                LoadFormFieldInDataSource(formularioPost.OP3Cs, cboOP3CsFlag, "Op3c");
                LoadFormFieldInDataSource(formularioPost.ThirdOps, cboThirdOpFlag, "ThirdOp");
                // Producers are bound after the flag combos. The invoice grid shares the
                // formularioPost.Invoices list, so ValidateGridInvoices sees rows added in the
                // grid.
                BindProducersDataSource();

                ////invoices            
                gridControlInvoices.DataSource = formularioPost.Invoices;

                PopulateRepresentativesFlag(formularioPost.Representatives);

                // Without Countries, no country combo gets a data source.
                if (Countries != null)
                {
                    PopulateCountryCombos();
                }
            }

            /// <summary>
            /// Maps field names that start with "Subscriber" to their "Representative" equivalent
            /// </summary>
            /// <param name="Name"></param>
            /// <returns></returns>
            private string AdaptSubscriberToRepresentativeName(string Name)
            {
                // Null, empty or whitespace names are returned unchanged.
                if (string.IsNullOrWhiteSpace(Name))
                    return Name;

                if (Name.StartsWith("Subscriber"))
                {
                    // Replace changes every occurrence, not only the prefix; "SubscriberName"
                    // becomes "RepresentativeName".
                    return Name.Replace("Subscriber", "Representative");
                }

                return Name;
            }

            public void SetObligatoryAndOptionals()
            {
                // The spec lookup uses the agreement's name; each key is a property of
                // formularioPost and each value is a code: M, F, O or NC.
                gridControlCOD.DataSource = SubitemsCOD;

                var comboOtherInstances = new RepositoryItemComboBox();
                var comboGoodsItemRVC = new RepositoryItemComboBox();
                comboOtherInstances.Items.AddRange(new string[] { "DMI", "MAI", "BMF", "ACU", "N/A" });
                comboGoodsItemRVC.Items.AddRange(new string[] { "VT", "NO" });
                comboGoodsItemRVC.TextEditStyle = TextEditStyles.DisableTextEditor;
                comboOtherInstances.TextEditStyle = TextEditStyles.DisableTextEditor;


                string controlName;
                Control field = null;
                // For each spec entry the control is looked up first as "txt"+name, then as
                // "cbo"+name, searching nested containers too.
                foreach (KeyValuePair<string, string> kvp in MapeoCod.GetFormSpec(FormAgreement.Item1.Name))
                {
                    string propertyName = AdaptSubscriberToRepresentativeName(kvp.Key);
                    KeyValuePair<string, string> fieldItem = new KeyValuePair<string, string>(propertyName, kvp.Value);
                    controlName = "txt" + propertyName;
                    field = Controls.Find(controlName, searchAllChildren: true).FirstOrDefault();

                    if (field == null)
                    {
                        controlName = "cbo" + propertyName;
                        field = Controls.Find(controlName, searchAllChildren: true).FirstOrDefault();
                    }

                    if (field != null)
                    {
                        // The control's Text is bound to the formularioPost property of the same
                        // name. An entry whose code matches no case keeps this binding and nothing
                        // else changes.
                        field.DataBindings.Add("Text", formularioPost, propertyName, false);

                        switch (kvp.Value)
                        {
                            // A Tag of true marks the field as required. ValidateChildren runs
                            // ValidateNotEmpty only on controls tagged true, and TextChanged
                            // re-checks the field while the user types.
                            case "M":
                                field.Enabled = true;
                                field.Tag = true;
                                field.TextChanged += new EventHandler(ValidateNotEmptyTextChanged);
                                break;

                            // F and O are handled the same way: the field stays editable, is
                            // tagged not required and has ValidateNotEmpty detached from
                            // Validating.
                            case "F":
                                field.Enabled = true;
                                field.Tag = false;
                                field.Validating -= new CancelEventHandler(ValidateNotEmpty);
                                break;

                            case "O":
                                field.Enabled = true;
                                field.Tag = false;
                                field.Validating -= new CancelEventHandler(ValidateNotEmpty);
                                break;

                            // NC disables the control and clears its text. A tab page whose inputs
                            // all end up disabled is removed later by CleanTabs.
                            case "NC":
                                field.Enabled = false;
                                field.Tag = false;
                                field.Text = "";
                                break;

                            default:
                                break;
                        }
                    }
                    else if (propertyName.Contains("Goods"))
                    {
                        SwitchGoodsField(fieldItem, comboOtherInstances, comboGoodsItemRVC);
                    }
                }
            }

            public void SwitchGoodsField(KeyValuePair<string, string> field, RepositoryItemComboBox cboOtherInstances, RepositoryItemComboBox cboGoodsItemRVC)
            {
                //Oculitar si no es necesario
                if (field.Value == "NC")
                {
                    // A missing column is skipped, so an NC entry for a column the grid lacks does
                    // nothing.
                    var column = gridViewCOD.Columns.Where(x => x.FieldName == field.Key).FirstOrDefault();

                    if (column != null)
                    {
                        column.Visible = false;
                    }

                }
                else
                {
                    //Marcar los campos obligatorios en el gridView para los códigos de partida
                    if (field.Value == "M")
                    {
                        // Keys registered here with an empty message are the required subitem
                        // columns.
                        SubitemCODPropErrors.Add(field.Key,"");
                    }

                    ///Seleccionar el control adecuado para el celdaedit según caso
                    switch (field.Key)
                    {
                        case "GoodsItemOtherInstances":
                            // Both editors have text editing disabled, so these cells accept only
                            // the listed codes.
                            gridViewCOD.Columns[field.Key].ColumnEdit = cboOtherInstances;
                            break;

                        case "GoodsItemRVC":
                            gridViewCOD.Columns[field.Key].ColumnEdit = cboGoodsItemRVC;
                            break;

                        default:
                            break;
                    }
                }
            }
        #endregion
        #region Validation methods
            /// <summary>
            /// Removes features when they are not needed
            /// </summary>
            public void CleanTabs()
            {
                // The list is refilled for each page and cleared at the end of each pass, so a
                // page is judged only by its own controls.
                List<Control> controles = new List<Control>();

                // Rather than remove pages while looping over.. just schedule the dead ones for a burial service
                List<NavigationPageBase> nonUsedTabs = new List<NavigationPageBase>();
                bool controlEnabled = false;

                //for enter validation
                foreach (NavigationPageBase x in tabGrupos.Pages)
                {
                    // The goods page holds the subitem grid, not tagged inputs, so it is never
                    // removed here.
                    if (x.Name == "tabGrupoGoods") { continue; }

                    // Gather controls
                    IEnumerable<Control> tabPageControles = x.Controls.OfType<Control>().Where(y => y.GetType().ToString().Contains("Text") || y.GetType().ToString().Contains("LookUp") || y.GetType().ToString().Contains("Memo"));
                    controles.AddRange(tabPageControles);

                    /// Check if any control is active to enable or remove
                    foreach (Control c in controles)
                    {
                        // This reads the Enabled states left by SetObligatoryAndOptionals, where
                        // NC fields are disabled, so CleanTabs has to run after it.
                        if (c.Enabled)
                        {
                            controlEnabled = true;
                            break;
                        }
                    }

                    /// If controls are not enabled, then remove the tab
                    if (!controlEnabled)
                    {
                        // Pages are only listed here, because removing from tabGrupos.Pages while
                        // enumerating it would break the foreach.
                        nonUsedTabs.Add(x);
                    }
                    else
                    {
                        // On a page that stays, its Flag lookup is enabled so the user can pick a
                        // stored party.
                        EnableFlagCombo(controles);
                    }

                    controlEnabled = false;
                    controles.Clear();
                }

                // Now graciously buty the dead ones.
                nonUsedTabs.ForEach(x => {
                    // Each page is removed and then disposed, which also releases its child
                    // controls.
                    tabGrupos.Pages.Remove(x);
                    x.Dispose();
                });
            }

            public void EnableFlagCombo(List<Control> controls)
            {
                // Only the first control whose name contains "Flag" is enabled.
                var flagCombo = controls.Find(x => x.Name.Contains("Flag"));
                if (flagCombo != null)
                {
                    flagCombo.Enabled = true;
                }
            }

            public void SetIndex()
            {
                ////select country in combo
                int indexCountry = 0;
                // indexCountry starts at 0, so without frmCOD the first importing country is
                // selected.
                if (frmCOD != null)
                {
                    // The combo lists CountriesCOD, so the destination is looked up by its COD name.
                    var Country = Countries.FirstOrDefault(x => x.IDPaisMaria == frmCOD.Caratula.DCPaisDestino);
                    // The country's name is parsed as a CountriesCOD value. If no country matches
                    // or parsing fails, the index stays 0. If the value is not among the combo's
                    // items, as with PERU, which is excluded from importingCountries, IndexOf
                    // returns -1 and the combo is left with no selection.
                    if (Country != null && Enum.TryParse(Country.Country, out CountriesCOD destino))
                        indexCountry = cboTransportCountryDestination.Items.IndexOf(destino);
                }
                cboTransportCountryDestination.SelectedIndex = indexCountry;


                ////check for might have productors combo
                cboOp3cStatement.Checked = true;
                // Both statement check boxes start checked.
                cboThirdOpStatement.Checked = true;


                ////combo SELECIONAR COMO
                cboCodSubmitterType.SelectedIndex = 0;


                ////set indicators flag
                cboExportersFlag.EditValue = formularioPost.Exporters.FirstOrDefault(x => x.IDExportador == formularioPost.Base?.IDExportador) ?? formularioPost.Exporters.FirstOrDefault();
                cboImportersFlag.EditValue = formularioPost.Importers.FirstOrDefault(x => x.IDImportador == formularioPost.Base?.IDImportador) ?? formularioPost.Importers.FirstOrDefault();
                // Producers have no stored ID to match, so the first row is always selected.
                cboProducersFlag.ItemIndex = 0;
                cboConsigneesFlag.EditValue = formularioPost.Consignees.FirstOrDefault(x => x.IDConsignatario == formularioPost.Base?.IDConsignatario) ?? formularioPost.Consignees.FirstOrDefault();

                // The representative is found by its ID; without one, the first is selected.
                cboRepresentativesFlag.EditValue = formularioPost.Representatives.FirstOrDefault(x => x.IDRepresentanteLegal == formularioPost.Base?.IDRepresentanteLegal) ?? formularioPost.Representatives.FirstOrDefault();
            }

            /// <summary>
            /// Makes every flag lookup initialize its properties now, not when it is first shown.
            /// </summary>
            public void ForceInitialize()
            {
                cboImportersFlag.Properties.ForceInitialize();
                cboExportersFlag.Properties.ForceInitialize();
                cboProducersFlag.Properties.ForceInitialize();
                cboConsigneesFlag.Properties.ForceInitialize();
                cboRepresentativesFlag.Properties.ForceInitialize();
                cboOP3CsFlag.Properties.ForceInitialize();
                cboThirdOpFlag.Properties.ForceInitialize();

            }
        #endregion
        #region Validation called methods
            /// <summary>
            /// Validates all controls on tab navegation
            /// </summary>
            /// <returns></returns>
            public override bool ValidateChildren()
            {

                // One CancelEventArgs is shared by every ValidateNotEmpty call in the loop.
                CancelEventArgs e = new CancelEventArgs();
                EventArgs args = new EventArgs();

                // Every page is cast to MyXtraTabPage; a page of another type would throw
                // InvalidCastException. Each page's ErrorsList is cleared before it is checked
                // again.
                foreach (MyXtraTabPage tabPage in tabGrupos.Pages)
                {
                    tabPage.ErrorsList.Clear();

                    // Gather controls
                    IEnumerable<CustomTextBox> tabPageControles = tabPage.Controls.OfType<CustomTextBox>();

                    //Required priority validation
                    tabPageControles.Where(x => x.Tag != null && (bool)x.Tag == true).ToList().ForEach(x => ValidateNotEmpty(x, e));

                    ////Telephone
                    ValidatePhoneFax(tabPageControles.FirstOrDefault(x => x.Name.Contains("Telephone")), args);

                    ////Fax
                    ValidatePhoneFax(tabPageControles.FirstOrDefault(x => x.Name.Contains("Fax")), args);

                    ////Email
                    ValidateEmail(tabPageControles.FirstOrDefault(x => x.Name.Contains("Email")), args);

                    ////URL
                    ValidateURL(tabPageControles.FirstOrDefault(x => x.Name.Contains("URL")), args);
                }

                // This always returns true, so btnFinalizar_Click relies on SearchErrorTabs to
                // decide whether to stop.
                return true;
            }

            /// <summary>
            /// Check that producers grid is not empty
            /// </summary>
            private void ValidateProducersGridView()
            {
                // Clearing the label and its error first removes a message left by an earlier run.
                const string err = "El campo tiene valores nulos.";
                lblNoProducers.Text = "";
                errorsProvider.SetError(lblNoProducers, lblNoProducers.Text);


                ////validating required fields in grid view
                if (gridProducersList.RowCount == 0)
                {
                    tabGrupoProducersErr.Add("No se agregaron productores");
                    lblNoProducers.Text = "Debe ingresar al menos un productor.";
                    errorsProvider.SetError(lblNoProducers, lblNoProducers.Text);
                    return;
                }
                else
                {
                    tabGrupoProducersErr.Remove("No se agregaron productores");
                }

                ////check required columns
                gridProducersList.ClearColumnErrors();
                // Only columns whose caption contains an asterisk count as required.
                foreach (GridColumn column in gridProducersList.Columns.Where(x => x.Caption.Contains("*")))
                {
                    for (int i = 0; i < gridProducersList.RowCount; i++)
                    {
                        // A column's earlier message is removed before its rows are checked again.
                        if (tabGrupoProducersErr.Contains(column.Caption))
                        {
                            tabGrupoProducersErr.Remove(column.Caption);
                        }

                        // The first null cell marks the whole column and adds its caption once;
                        // the break stops checking that column's other rows.
                        if (gridProducersList.GetRowCellValue(i, column) == null)
                        {
                            gridProducersList.SetColumnError(column, err);
                            tabGrupoProducersErr.Add(column.Caption);
                            break;
                        }
                    }
                }
            }

            /// <summary>
            /// Check that invoices grid is not empty and has the required fields
            /// </summary>
            private void ValidateGridInvoices()
            {
                // PostEditor saves the cell being edited into its row, so a value still being
                // typed is counted.
                gridViewInvoices.PostEditor();

                // Every copy of the three invoice messages is removed before checking again, so
                // repeated runs do not stack them.
                if (tabGrupoGeneralErr.Contains("Factura sin número"))
                {
                    tabGrupoGeneralErr.RemoveAll(x => x == "Factura sin número");
                }

                if (tabGrupoGeneralErr.Contains("Debe incluirse al menos una factura"))
                {
                    tabGrupoGeneralErr.RemoveAll(x => x == "Debe incluirse al menos una factura");
                }

                if (tabGrupoGeneralErr.Contains("Factura sin fecha"))
                {
                    tabGrupoGeneralErr.RemoveAll(x => x == "Factura sin fecha");
                }

                
                if (!formularioPost.Invoices.Any())
                {
                    // An empty list puts its error on the grid's first column.
                    gridViewInvoices.SetColumnError(gridViewInvoices.Columns[0], "Debe incluirse al menos una factura");
                    tabGrupoGeneralErr.Add("Debe incluirse al menos una factura");
                }

                // Messages are added once per failing invoice. For example, two invoices without a
                // number add "Factura sin número" twice.
                foreach (var item in formularioPost.Invoices)
                {
                    if (string.IsNullOrWhiteSpace(item.InvoiceNo))
                    {
                        tabGrupoGeneralErr.Add("Factura sin número");
                    }

                    if (!item.InvoiceDate.HasValue)
                    {
                        tabGrupoGeneralErr.Add("Factura sin fecha");
                    }
                }

            }
            #endregion
        #endregion

    }
}
