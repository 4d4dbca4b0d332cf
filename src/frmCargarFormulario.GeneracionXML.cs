/*
 * Collects a certificate of origin from the form into formularioPost, turns it into XML checked
 * against a schema, and hands the file to signing, the sworn-declaration form and an internal web
 * service. The Cargar methods copy control values into formularioPost and write the selected
 * exporter, importer, consignee or representative back to the database. ResolveXSDAndMapping sets
 * TargetXSD, TargetMappingJson and formularioPost.CODVer, and seeds MapeoCod from the mapping
 * JSON. CallPostMethods picks single or per-invoice generation by camara.Opcion; both ask for a
 * folder, call XMLCertificado.CrearXMLCOD and pass a valid file to GoOn, after which the XML at
 * formularioPost.XMLPath is posted. The validation helpers mark grid cells from DataAnnotations
 * attributes, and SearchErrorTabs turns the recorded errors into a list of tab captions.
 */
using FormsMapping;
using CertificadoOrigenDigital.Properties;
using CertificadoOrigenDigital.ServiceReferenceGenaral;
using CertificadoOrigenDigitalDA.DA;
using CertificadoOrigenDigitalModel;
using CertificadoOrigenDigitalModel.Entidades;
using CertificadoOrigenDigitalLib;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Navigation;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraLayout;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Data.SqlClient;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using System.Text.RegularExpressions;
using WinSCP;
using System.Windows.Forms;
using KeyEventArgs = System.Windows.Forms.KeyEventArgs;
using CertificadoOrigenDigitalModel.Enums;
using System.Xml.Serialization;
using CertificadoOrigenDigital.Forms;
using useful = CertificadoOrigenDigitalModel.useful;

namespace CertificadoOrigenDigital
{
    public partial class frmCargarFormulario : Form
    {
        #region DB
        /// <summary>
        /// Inserts or updates formularioPost.Base through Aux.InsertIfNotExistsElseUpdate, keyed on
        /// its IDCOD column. Item1 of the returned pair marks an insert, and the new identity is
        /// kept. Item2 marks an update, which keeps the CODIdentity already held. When neither flag
        /// is set, the error is reported and the progress form is closed.
        /// </summary>
        private void InsertCODBase(BASE b)
        {
            decimal? codId = null;
            Tuple<bool, bool> wasInsertedOrUpdated = Aux.InsertIfNotExistsElseUpdate(new CODBASEDA(), formularioPost.Base,
                AccesoDB.Conn, formularioPost.Base.IDCOD, "IDCOD", typeof(Insertable), out codId);

            if (wasInsertedOrUpdated.Item1)
            {
                Utils.Loguear($"Se insertó CODBASE con ID {codId}", "");
                // CODIdentity is what CallPostMethods passes to the web service and shows in the
                // success marker.
                CODIdentity = codId;
                return;
            }
            if (wasInsertedOrUpdated.Item2)
            {
                Utils.Loguear($"Se actualizó CODBASE con ID {CODIdentity}", "");
                return;
            }

            AuxMessages.ReportError(ErrorsEnum.Exception, "No se pudo insertar CODBASE");
            CloseProgressFormIfAvailable();
        }
        #endregion
        #region Ventanas Modales
        /// <summary>
        /// Generates the XML for the current camara option. When the internal system URL setting is
        /// valid, it then posts the file read from formularioPost.XMLPath and shows the outcome as
        /// a marker next to lblCODFile.
        /// </summary>
        public async Task CallPostMethods()
        {
                if (formularioPost.CODVer == "4.1.3")
                {
                    // A "404.html" text inside the XSDCOD setting is taken as the schema
                    // repository being down, so the run stops before anything is generated.
                    if (CertificadoOrigenDigital.Properties.Settings.Default.XSDCOD.Contains("404.html"))
                    {
                        frmProg.Close();
                        AuxMessages.ReportError(ErrorsEnum.Exception, "No se pudo cargar la versión 4.1.3 Repositorio caido, verifique la conexión");
                        return;
                    }
                }
                // Both lists must be non-empty; otherwise the method returns without generating,
                // sending or telling the user.
                if (formularioPost.Goods.Any() && formularioPost.Invoices.Any())
                {
                    // An Opcion value outside these cases generates nothing here, and the XML that
                    // Finalizar just wrote is the one sent.
                    switch (camara.Opcion)
                    {
                        case (int)RightsKCOD.SingleXMLWithPAC:
                        case (int)RightsKCOD.SingleXMLWithPAC2:
                        case (int)RightsKCOD.SingleXMLWithoutPAC:
                            GenerarXMLSingle();
                            break;
                        case (int)RightsKCOD.MultiXML:
                            GenerarXMLMulti();
                            break;
                    }
                    bool response = false;
                    decimal? codID = CODIdentity;
                    // formularioPost.XMLPath is the valid XML of this Finalizar; without one (folder
                    // cancelled or XML not valid) nothing is sent.
                    if (formularioPost.XMLPath == null)
                        return;
                    var xml = File.ReadAllText(formularioPost.XMLPath);
                    // The setting is trimmed and checked with Aux.EsValidUrl. A missing or invalid
                    // value yields null, which skips the send and the result marker entirely.
                    string url = Properties.Settings.Default.UrlSistemaInterno != null && Aux.EsValidUrl(Properties.Settings.Default.UrlSistemaInterno.Trim()) ? Properties.Settings.Default.UrlSistemaInterno.Trim() : null;
                    if (url != null)
                    {

                        // URLs longer than 30 characters that end in ".asm" go to
                        // Client.GuardarCOD. It receives the number parsed from the piece
                        // useful.GetStrSubstring returns for the markers "Certificados/" and "/".
                        // uint.Parse throws when that piece is not a non-negative whole number.
                        if (url.Length > 30 && url.Substring(url.Length - 4, 4) == ".asm")
                        {
                            Client client = new Client();

                            textProg = "Guardando Certificado de Origen";
                            response = client.GuardarCOD(xml, uint.Parse(useful.GetStrSubstring(url, "Certificados/", "/")));
                        }
                        else
                        {
                            postWebservice post_ws = new postWebservice(url, "cod", xml);
                            // codID.ToString() gives an empty string when CODIdentity is null,
                            // since that is what a null Nullable<decimal> prints.
                            response = post_ws.Send(xml, codID.ToString(), LogCertificateTypeEnum.COD);
                        }
                        // The markers are updated through Invoke, so the controls are touched on
                        // the thread that owns the form, whichever thread finished the send.
                        this.Invoke(new Action(() =>
                        {
                            if (!response)
                            {
                                codMarkers.SetImage("errorMessage", null);
                                codMarkers.SetText("errorMessage", "Error al guardar el certificado, el mismo no se guardó en Sistema Interno.");
                                codMarkers.ShowMarkerOnFormRelativeToControl("errorMessage", this, "lblCODFile", new Point(-325, 20), new Point(-325, 20));
                            }
                            else
                            {
                                codMarkers.SetText("OkMessage", "El certificado se guardó correctamente en el Sistema Interno, ID: " + CODIdentity.ToString());
                                codMarkers.ShowMarkerOnFormRelativeToControl("OkMessage", this, "lblCODFile", new Point(-500, 20), new Point(-500, 20));
                            }
                        }));


                    }
                }
        }

        #endregion

        #region XML
        /// <summary>
        /// Shows a folder picker and returns the folder both as the result and through path. An OK
        /// with a blank selection falls back to the saved Settings.Default.COD, while a non-blank
        /// choice becomes the new saved default. Cancel closes the progress form and returns null
        /// with path set to an empty string, which is what callers test to stop.
        /// </summary>
        private string GetXMLPath(out string path)
        {
            FolderBrowserDialog folder = new FolderBrowserDialog();
            path = string.Empty;
            if (folder.ShowDialog() == DialogResult.OK)
            {
                path = folder.SelectedPath;
                if (string.IsNullOrWhiteSpace(path))
                    path = Settings.Default.COD;
                else
                {
                    Settings.Default.COD = path;
                    Settings.Default.Save();
                }

                return path;
            }
            else CloseProgressFormIfAvailable();
            return null;
        }
        #endregion

        #region Generacion XML y COD

        /// <summary>
        /// Chooses the schema, the mapping file and the COD version before generation. With an
        /// existing SelectedXsdPath, the mapping is looked for beside the XSD and then beside the
        /// executable, and the version is read from the XSD name. Otherwise the fixed 4.1.1 schema
        /// is looked for in the working directory and then in the executable's folder. Its mapping
        /// is looked for in the folder named by the XSDCOD setting and then in the executable's
        /// folder. A missing file reports and returns before MapeoCod is seeded, leaving CODVer
        /// unchanged.
        /// </summary>
        private void ResolveXSDAndMapping()
        {
            // Se obtiene la configuración
            string settings = GetSchemasSetting();

            // Se existe el XSD seleccionado, se usa ese; si no, se actúa según la versión del COD.
            if (!string.IsNullOrWhiteSpace(SelectedXsdPath) && File.Exists(SelectedXsdPath))
            {
                // Asignar el XSD seleccionado
                TargetXSD = SelectedXsdPath;

                // Carpeta del XSD
                string dir = Path.GetDirectoryName(TargetXSD);
                // The file name keeps its extension, so for cod_1.2.3.xsd the mapping searched is
                // MAPEO_cod_1.2.3.xsd.json.
                string fileName = Path.GetFileName(TargetXSD);

                // Prioridad 1: JSON en la carpeta del XSD
                string targetMappingJsonCandidate = Path.Combine(dir, $"MAPEO_{fileName}.json");
                if (File.Exists(targetMappingJsonCandidate))
                    TargetMappingJson = targetMappingJsonCandidate;
                else
                    // Prioridad 2: JSON junto al ejecutable (mismo nombre)
                    TargetMappingJson = Path.Combine(
                        Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location),
                        $"MAPEO_{fileName}.json"
                    );

                if (!File.Exists(TargetMappingJson))
                {
                    CloseProgressFormIfAvailable();
                    AuxMessages.ReportError(ErrorsEnum.Exception, $"No se encontró el mapeo requerido para {fileName}. Se buscó en el directorio del XSD y en el del ejecutable.");
                    return;
                }
                // Determinar versión del COD a partir del nombre del XSD (cod_ver <-- aquí -->)
                Match match = Regex.Match(fileName, @"(\d+(?:\.\d+)+)(?=\.xsd$)");
                // The pattern takes the dotted number run that sits right before a lowercase
                // ".xsd" ending. cod_1.2.3.xsd gives "1.2.3", cod_4.xsd fails because at least one
                // dot is required, and COD_1.2.XSD fails on case.
                if (!match.Success)
                {
                    CloseProgressFormIfAvailable();
                    AuxMessages.ReportError(ErrorsEnum.Exception, $"El nombre del XSD encontrado en {TargetMappingJson} es incorrecto; tiene que terminar con la versión del COD (e.g., 'cod_1.2.3.xsd')");
                    return;
                }
                formularioPost.CODVer = match.Value;
            }
            else
            {
                // This is a bare file name, so the first File.Exists checks it against the
                // process's current working directory.
                TargetXSD = "cod_ver_sin_firma_4.1.1.xsd";
                if (!File.Exists(TargetXSD))
                {
                    TargetXSD = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + "\\" + TargetXSD; // PATH
                    if (!File.Exists(TargetXSD))
                    {
                        CloseProgressFormIfAvailable();
                        AuxMessages.ReportError(ErrorsEnum.Exception, $"Este COD requiere un XSD que no se encontró. Se buscó en: {settings} y el path del ejecutable." +

                            $"Puede descargar el XSD desde esta URL, y posicionarlo en el mismo directorio donde está el ejecutable: https://www.codaladi.org/version.htm");
                        return;
                    }
                }

                // The XSDCOD setting is used here as a folder path, and the mapping file name is
                // built from the XSD file name plus ".json".
                TargetMappingJson = settings + "\\MAPEO_" + Path.GetFileName(TargetXSD) + ".json";
                if (!File.Exists(TargetMappingJson))
                {
                    TargetMappingJson = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + "\\MAPEO_" + Path.GetFileName(TargetXSD) + ".json";
                    if (!File.Exists(TargetMappingJson))
                    {
                        CloseProgressFormIfAvailable();
                        AuxMessages.ReportError(ErrorsEnum.Exception, $"Este COD requiere un mapeo que no se encontró. Se buscó en: {settings} y el path del ejecutable.");
                        return;
                    }
                }
                // This branch records version 4.1.1, matching the fixed schema name.
                formularioPost.CODVer = "4.1.1";
            }

            // Se carga la instancia del mapeo a partir del JSON previamente determinado
            FormMapSeeder.SeedFromJson(MapeoCod, TargetMappingJson);
        }

        /// <summary>
        /// Writes one XML for the whole formularioPost, and a cancelled folder choice returns with
        /// nothing written. A result equal to the description text of ValidateXMLState.Valid counts
        /// as success and goes to GoOn. Any other text is shown as the error after XMLPath is
        /// cleared.
        /// </summary>
        private void GenerarXMLSingle()
        {
            string xmlPath;
            // archivo first holds the chosen folder. CrearXMLCOD then overwrites it through out, and
            // that value is what GoOn opens.
            string archivo = GetXMLPath(out xmlPath);
            if (string.IsNullOrWhiteSpace(xmlPath))
                return;

            string resultado = XMLCertificado.CrearXMLCOD(formularioPost, xmlPath, TargetXSD, out archivo);
            if (resultado == ValidateXMLState.Valid.ToDescriptionString())
                GoOn(archivo);
            else
            {
                formularioPost.XMLPath = null;
                CloseProgressFormIfAvailable();
                AuxMessages.ReportError(ErrorsEnum.Exception, resultado);
            }
        }
        /// <summary>
        /// Lets error paths call it whether frmProg was never created or was already closed and
        /// disposed.
        /// </summary>
        void CloseProgressFormIfAvailable()
        {
            if (frmProg != null && !frmProg.IsDisposed)
                frmProg.Close();
        }
        /// <summary>
        /// The same XSDCOD setting is tested for "404.html" in CallPostMethods, used as a folder in
        /// ResolveXSDAndMapping and split on '?' in GetSchemas.
        /// </summary>
        private string GetSchemasSetting()
        {
            return CertificadoOrigenDigital.Properties.Settings.Default.XSDCOD;
        }
        /// <summary>
        /// Writes one XML per invoice number by narrowing formularioPost to the goods of that
        /// invoice and a single matching Invoice, then restoring both lists. Goods with a blank
        /// InvoiceNo are left out: goods on A, A, B and blank give two calls, one with two goods
        /// and one with one. If any result is not the Valid text, XMLPath is cleared and every
        /// result is reported, valid ones included. Otherwise GoOn opens the file named by the last
        /// call.
        /// </summary>
        private void GenerarXMLMulti()
        {
            string xmlPath;
            string archivo = GetXMLPath(out xmlPath);
            if (string.IsNullOrWhiteSpace(xmlPath))
                return;


            // The loop replaces both lists on formularioPost, so the originals are kept here and
            // put back after it.
            List<Goods> originalGoods = formularioPost.Goods;
            List<Invoice> originalInvoices = formularioPost.Invoices;

            // formularioPost.Goods is read when the query is built, so reassigning it inside the
            // loop does not change the groups. The query is enumerated twice, once by Any and once
            // by foreach.
            IEnumerable<IGrouping<string, Goods>> goodsGroupedByInvoice = formularioPost.Goods
                .Where(x => !string.IsNullOrWhiteSpace(x.InvoiceNo))
                .GroupBy(x => x.InvoiceNo);

            // The exception is not caught in this class's methods, so it propagates out through
            // CallPostMethods.
            if (!goodsGroupedByInvoice.Any())
                throw new InvalidOperationException("No se encontró ninguna factura relacionada a los artículos.");

            List<string> responses = new List<string>();
            foreach (IGrouping<string, Goods> gdByInvGrp in goodsGroupedByInvoice)
            {
                formularioPost.Goods = gdByInvGrp.ToList();
                formularioPost.Invoices = new List<Invoice>
                {
                    new Invoice
                    {
                        // The group's first good carries the group key as InvoiceNo. The date
                        // comes from the first original invoice with that number, or from the
                        // current UTC time when none matches.
                        InvoiceNo = formularioPost.Goods.First().InvoiceNo,
                        InvoiceDate = originalInvoices.FirstOrDefault(x => x.InvoiceNo == formularioPost.Goods.FirstOrDefault()?.InvoiceNo)
                            ?.InvoiceDate ?? DateTime.Now.ToUniversalTime()
                    }
                };

                // Each certificate is validated against TargetXSD, as in GenerarXMLSingle.
                responses.Add(XMLCertificado.CrearXMLCOD(formularioPost, xmlPath, TargetXSD, out archivo));
            }

            formularioPost.Goods = originalGoods;
            formularioPost.Invoices = originalInvoices;

            // Results are compared with the description text of ValidateXMLState.Valid, as in
            // GenerarXMLSingle.
            if (responses.Any(x => x != ValidateXMLState.Valid.ToDescriptionString()))
            {
                formularioPost.XMLPath = null;
                CloseProgressFormIfAvailable();
                foreach (string resultado in responses)
                    AuxMessages.ReportError(ErrorsEnum.Exception, resultado);
            }
            else
                GoOn(archivo);
        }
        /// <summary>
        /// Closes the progress form and lets the user act on the generated file. Without a camara,
        /// it opens the folder and offers the sworn declaration. When the camara requires a
        /// signature, it first offers frmSignCOD with the Settings.Default.CODFirmado value, and
        /// opens the folder after a successful signature or a refusal. It then offers the
        /// declaration and opens the folder if that is declined. The parameter named Path hides
        /// System.IO.Path inside this method.
        /// </summary>
        private void GoOn(string Path)
        {
            CloseProgressFormIfAvailable();
            if (camara == null)
            {
                Aux.OpenFolder(Path);
                DialogResult dialogResult = new frmMessageBox(MessageBoxButtons.OKCancel, "¿Desea generar la Declaración Jurada ahora?", "COD Generado").ShowDialog();
                if (dialogResult == DialogResult.OK)
                {
                    // Show is modeless, so GoOn returns at once and CallPostMethods goes on to
                    // send while the declaration form stays open.
                    frmDeclaracionJurada declaracionJurada = new frmDeclaracionJurada(formularioPost, camara, Countries);
                    declaracionJurada.Show();
                }
            }
            else
            {
                if (camara.RequiereFirma)
                {
                    DialogResult signDialogResult = new frmMessageBox(MessageBoxButtons.OKCancel, $"Se ha generado el COD en la ruta: \n{Path}\n¿Desea firmarlo ahora?", "COD Generado").ShowDialog();
                    if (signDialogResult == DialogResult.OK)
                    {
                        frmSignCOD frmSign = new frmSignCOD(Path, Settings.Default.CODFirmado);
                        DialogResult result = frmSign.ShowDialog();
                        if (result == DialogResult.OK)
                            Aux.OpenFolder(Path);
                    }
                    else
                    {
                        Aux.OpenFolder(Path);
                    }

                }
                DialogResult dialogResult = new frmMessageBox(MessageBoxButtons.OKCancel, "¿Desea generar la Declaración Jurada ahora?", "COD Generado").ShowDialog();
                if (dialogResult == DialogResult.OK)
                {
                    frmDeclaracionJurada declaracionJurada = new frmDeclaracionJurada(formularioPost, camara, Countries);
                    declaracionJurada.Show();
                }
                else
                    Aux.OpenFolder(Path);
            }
        }
        #endregion

        /// <summary>
        /// As in the other Cargar methods, a disposed tab page leaves this section of
        /// formularioPost as it was.
        /// </summary>
        public void CargarProductores()
        {
            if (tabGrupoProducers.IsDisposed)
                return;
            // A copy, so that "Guardar lista" can still add to formularioPost.Producers after Finalizar.
            formularioPost.Producers = ProducersList.ToList();
        }
        /// <summary>
        /// Every validation attribute of the good and its class-level rules are checked.
        /// </summary>
        private List<ValidationResult> ValidateGood(Goods instance)
        {
            List<ValidationResult> results = new List<ValidationResult>();
            ValidationContext context = new ValidationContext(instance, null, null);
            // Class-level IValidatableObject rules run only when all property attributes pass, so
            // a good with a bad field shows no class-level errors yet. The boolean result is
            // ignored; the filled list carries the outcome.
            Validator.TryValidateObject(instance, context, results, true);
            return results;
        }
        /// <summary>
        /// Runs ValidateGood over every row of the goods grid and sets each error on its column.
        /// Member names listed in SubitemCODPropErrors are recorded in tabGrupoGoodsErr so
        /// SearchErrorTabs can flag the products tab. That list is cleared only when no good has
        /// any error. A DataSource that is not a GoodsCollection logs an error and validates
        /// nothing.
        /// </summary>
        public void ValidateGridView()
        {
            GoodsCollection grdData = gridViewCOD.DataSource as GoodsCollection;
            if (grdData == null)
            {
                CertificadoOrigenDigitalLib.Utils.setError(new Exception(), "Subitems");
                return;
            }
            bool encontroAlgo = false;
            foreach (Goods good in grdData)
            {
                List<ValidationResult> result = ValidateGood(good);
                // Each good's old errors are cleared before the new ones are set, so a field fixed
                // since the last run loses its mark.
                good.ClearErrors();

                foreach (ValidationResult validationResult in result)
                {
                    encontroAlgo = true;
                    // The first member name of each result is taken. A result with no member names
                    // makes ToArray()[0] throw.
                    string MemberName = validationResult.MemberNames.ToArray()[0];

                    good.SetColumnError(MemberName, validationResult.ErrorMessage);

                    if (SubitemCODPropErrors.Contains(MemberName))
                        tabGrupoGoodsErr.Add(MemberName);
                }
            }
            if (!encontroAlgo)
                tabGrupoGoodsErr.Clear();
            // RefreshData repaints the grid so the new column errors appear.
            gridViewCOD.RefreshData();
        }
        /// <summary>
        /// Checks one proposed value against the attributes of memberName on instance with
        /// TryValidateProperty, without writing the value. The first error, if any, is set on the
        /// grid column. The returned ValidationResult is null when the value passes.
        /// </summary>
        public object ValidateCell(object value, object instance, GridColumn column, string memberName, GridView grid)
        {
            List<ValidationResult> results = new List<ValidationResult>();

            ValidationContext context = new ValidationContext(instance, null, null);
            context.MemberName = memberName;

            Validator.TryValidateProperty(value, context, results);

            ValidationResult validationResult = results.FirstOrDefault();
            if (validationResult != null)
                grid.SetColumnError(column, validationResult.ErrorMessage);

            return validationResult;
        }

        #region Schemas

        /// <summary>
        /// Splits the XSDCOD setting on '?' and pairs each piece with the one after it, so pairs
        /// overlap: "a?b?c" gives a→b and b→c. A setting with no '?' gives an empty dictionary. A
        /// piece repeated in a key position makes Dictionary.Add throw.
        /// </summary>
        Dictionary<string, string> GetSchemas()
        {
            string[] schemas = GetSchemasSetting().Split('?');
            Dictionary<string, string> schemaAndName = new Dictionary<string, string>();
            for (int i = 0; i < schemas.Count() - 1; i++)
                schemaAndName.Add(schemas[i], schemas[i + 1]);

            return schemaAndName;
        }
        #endregion

        #region Cargar modales y refresco producto
        /// <summary>
        /// Only text that parses as a long is judged. "0" or "-3" set the error on gridViewCOD and
        /// record the column caption in tabGrupoGoodsErr. "5" clears the error on view, and "abc"
        /// or an empty string change nothing.
        /// </summary>
        public void LessThanZeroValidation(string Value, GridColumn column, GridView view)
        {
            long number = 1;
            if (long.TryParse(Value, out number))
            {
                if (number <= 0)
                {
                    gridViewCOD.SetColumnError(column, "El campo debe ser un número mayor a cero");
                    tabGrupoGoodsErr.Add(column.Caption);
                    return;
                }
                view.SetColumnError(column, null);
            }
        }
        /// <summary>
        /// Builds one "-Caption" line per tab whose ErrorsList is not empty, plus "-Productos" when
        /// goods errors were recorded; an empty string means no errors. It clears tabGrupoGoodsErr
        /// as it reports, so a second call without revalidating omits the products line. The
        /// foreach casts each page to MyXtraTabPage and throws InvalidCastException for a page of
        /// another type.
        /// </summary>
        public string SearchErrorTabs()
        {
            string TabsWithError = string.Empty;
            foreach (MyXtraTabPage Tab in tabGrupos.Pages)
            {
                if (Tab.ErrorsList.Any())
                {
                    TabsWithError += ("-" + Tab.Caption + "\n");
                }
            }
            if (tabGrupoGoodsErr.Count > 0)
            {
                TabsWithError += "-Productos\n";
                tabGrupoGoodsErr.Clear();
            }
            return TabsWithError;
        }
        /// <summary>
        /// The exporter picked in the combo is written back to the database, keyed on IDExportador,
        /// before the text boxes are copied. Its id goes into formularioPost.Base for
        /// InsertCODBase, or null when nothing is selected.
        /// </summary>
        public void CargarExportador()
        {
            if (tabGrupoExporter.IsDisposed)
                return;

            // traer el exportador que uso del combo
            formularioPost.Exporter = (Exporter)cboExportersFlag.EditValue;
            if (formularioPost.Exporter != null)
                Aux.UpdateEntity(formularioPost.Exporter, AccesoDB.Conn, nameof(Exporter.IDExportador), formularioPost.Exporter.IDExportador);
            // cargar los datos en el formulario de envío
            formularioPost.ExporterAddress = txtExporterAddress.Text;
            formularioPost.ExporterBusinessName = txtExporterBusinessName.Text;
            formularioPost.ExporterCity = txtExporterCity.Text;
            formularioPost.ExporterCountry = (CountriesCOD)cboExporterCountry.SelectedItem;
            formularioPost.ExporterEmail = txtExporterEmail.Text;
            formularioPost.ExporterFax = txtExporterFax.Text;
            formularioPost.ExporterLocality = txtExporterLocality.Text;
            formularioPost.ExporterTaxIdentification = txtExporterTaxIdentification.Text;
            formularioPost.ExporterTelephone = txtExporterTelephone.Text;
            formularioPost.ExporterURL = txtExporterURL.Text == "http://" ? "http://url.com" : txtExporterURL.Text;
            // Cargar en base id exp del combo
            formularioPost.Base.IDExportador = formularioPost.Exporter?.IDExportador;
        }
        /// <summary>
        /// Follows the same steps as CargarExportador for the importer, keyed on IDImportador.
        /// </summary>
        public void CargarImportador()
        {
            if (tabGrupoImporter.IsDisposed)
                return;

            // traer el importador que uso del combo
            formularioPost.Importer = (Importer)cboImportersFlag.EditValue;
            if (formularioPost.Importer != null)
                // actualizar el importador clickeado
                Aux.UpdateEntity(formularioPost.Importer, AccesoDB.Conn, nameof(Importer.IDImportador), formularioPost.Importer.IDImportador);
            // cargar los datos en el formulario de envío
            formularioPost.ImporterAddress = txtImporterAddress.Text;
            formularioPost.ImporterBusinessName = txtImporterBusinessName.Text;
            formularioPost.ImporterCity = txtImporterCity.Text;
            formularioPost.ImporterCountry = (CountriesCOD)cboImporterCountry.SelectedItem;
            formularioPost.ImporterEmail = txtImporterEmail.Text;
            formularioPost.ImporterFax = txtImporterFax.Text;
            formularioPost.ImporterLocality = txtImporterLocality.Text;
            formularioPost.ImporterTaxIdentification = txtImporterTaxIdentification.Text;
            formularioPost.ImporterTelephone = txtImporterTelephone.Text;
            formularioPost.ImporterURL = txtImporterURL.Text == "http://" ? "http://url.com" : txtImporterURL.Text;
            // Cargar en base id imp del combo
            formularioPost.Base.IDImportador = formularioPost.Importer?.IDImportador;
        }
        /// <summary>
        /// Follows the same steps for the consignee, keyed on IDConsignatario, but copies only the
        /// address, name, city and country.
        /// </summary>
        public void CargarConsignatario()
        {
            if (tabGrupoConsignee.IsDisposed)
                return;

            // traer el consignatario que uso del combo
            formularioPost.Consignee = (Consignee)cboConsigneesFlag.EditValue;
            if (formularioPost.Consignee != null)
                // actualizar el consignatario clickeado
                Aux.UpdateEntity(formularioPost.Consignee, AccesoDB.Conn, nameof(Consignee.IDConsignatario), formularioPost.Consignee.IDConsignatario);
            // cargar los datos en el formulario de envío
            formularioPost.ConsigneeAddress = txtConsigneeAddress.Text;
            formularioPost.ConsigneeBusinessName = txtConsigneeBusinessName.Text;
            formularioPost.ConsigneeCity = txtConsigneeCity.Text;
            formularioPost.ConsigneeCountry = (CountriesCOD)cboConsigneeCountry.SelectedItem;
            // Cargar en base id cons del combo
            formularioPost.Base.IDConsignatario = formularioPost.Consignee?.IDConsignatario;
        }
        /// <summary>
        /// Copies the destination country, means of transport and port of loading from the
        /// transport tab.
        /// </summary>
        public void CargaTransporte()
        {
            if (tabGrupoTransport.IsDisposed)
                return;
            formularioPost.TransportCountryDestination = (CountriesCOD)cboTransportCountryDestination.SelectedItem;
            formularioPost.TransportMeans = txtTransportMeans.Text;
            formularioPost.TransportPortOfLoading = txtTransportPortofLoading.Text;
        }
        /// <summary>
        /// ToUniversalTime treats a local or unspecified DateTime as local time, so the stored
        /// dates shift by the machine's UTC offset.
        /// </summary>
        public void CargaValidez()
        {
            if (tabGrupoCertificate.IsDisposed)
                return;
            formularioPost.CertificateInitialDate = txtCertificateInitialDate.Value.ToUniversalTime();
            formularioPost.CertificateFinalDate = txtCertificateFinalDate.Value.ToUniversalTime();
        }
        public void CargaObservaciones()
        {
            if (tabGrupoObservaciones.IsDisposed)
                return;
            formularioPost.GeneralComments = txtGeneralComments.Text;
            formularioPost.PACInputsComment = txtPacInputsComment.Text;
        }
        /// <summary>
        /// cboCodSubmitterType.SelectedItem.ToString() throws NullReferenceException when nothing
        /// is selected.
        /// </summary>
        public void CargarOtros()
        {
            if (tabGrupoGeneral.IsDisposed)
                return;
            formularioPost.CODSubmitterType = cboCodSubmitterType.SelectedItem.ToString();
            formularioPost.AgreementName = txtAgreementName.Text;
            AcronymsCOD acrOut;
            // A text that names no AcronymsCOD member leaves acrOut at the enum's default value.
            Enum.TryParse(txtAgreementAcronym.Text, out acrOut);
            formularioPost.AgreementAcronym = acrOut;
            formularioPost.DeclarationDate = txtDeclarationDate.DateTime;
            var DeclarationRequestNo = 1;
            // TryParse writes 0 on failure, overwriting the 1. Values of 1 or less become "1":
            // "abc", "0" and "-2" give "1", while "5" gives "5".
            int.TryParse(txtDeclarationRequestNo.Text, out DeclarationRequestNo);
            formularioPost.DeclarationRequestNo = DeclarationRequestNo > 1 ? DeclarationRequestNo.ToString() : "1";
            formularioPost.LocalCurrency = txtLocalCurrency.Text;
            formularioPost.HSVer = txtHSVer.Text;
            formularioPost.CountryOfOrigin = (CountriesCOD)cboOthersCountryOfOrigin.SelectedItem;
            formularioPost.SubscriberSubmitterName = txtSubscriberSubmitterName.Text;
        }
        /// <summary>
        /// Writes the selected representative back to the database keyed on IDRepresentanteLegal,
        /// then copies the representative boxes and stores its id in formularioPost.Base.
        /// </summary>
        public void CargarRepresentative()
        {
            if (tabGrupoRepresentative.IsDisposed)
                return;

            formularioPost.Representative = (Representative)cboRepresentativesFlag.EditValue;
            if (formularioPost.Representative != null)
                Aux.UpdateEntity(formularioPost.Representative, AccesoDB.Conn, nameof(Representative.IDRepresentanteLegal), formularioPost.Representative.IDRepresentanteLegal);

            // A blank representative name falls back to the subscriber name from the general tab.
            formularioPost.RepresentativeSubmitterName = string.IsNullOrWhiteSpace(txtRepresentativeSubmitterName.Text) ? txtSubscriberSubmitterName.Text : txtRepresentativeSubmitterName.Text;
            formularioPost.RepresentativeSubmitterTitle = txtRepresentativeSubmitterTitle.Text;
            formularioPost.RepresentativeBusinessName = txtRepresentativeBusinessName.Text;
            formularioPost.RepresentativeTelephone = txtRepresentativeTelephone.Text;
            formularioPost.RepresentativeFax = txtRepresentativeFax.Text;
            formularioPost.RepresentativeEmail = txtRepresentativeEmail.Text;
            formularioPost.RepresentativeURL = txtRepresentativeURL.Text == "http://" ? "http://url.com" : txtRepresentativeURL.Text;

            // Cargar en base id rl del combo
            formularioPost.Base.IDRepresentanteLegal = formularioPost.Representative?.IDRepresentanteLegal;
        }

        /// <summary>
        /// The invoice date is stored as UTC text in the round-trip "o" format, ending in "Z". The
        /// check box becomes the text "true" or "false".
        /// </summary>
        public void CargarTercero()
        {
            if (tabGrupoThirdOp.IsDisposed)
                return;
            formularioPost.ThirdOpAddress = txtThirdOpAddress.Text;
            formularioPost.ThirdOpBusinessName = txtThirdOpBusinessName.Text;
            formularioPost.ThirdOpCountry = (CountriesCOD)cboThirdOpCountry.SelectedItem;
            formularioPost.ThirdOpInvoiceNo = txtThirdOpInvoiceNo.Text;
            formularioPost.ThirdOpInvoiceDate = txtThirdOpInvoiceDate.Value.ToUniversalTime().ToString("o");
            if (cboThirdOpStatement.Checked)
                formularioPost.ThirdOpStatement = "true";
            else
                formularioPost.ThirdOpStatement = "false";
        }
        /// <summary>
        /// Copies the Op3c section, formatting its invoice date the same way as CargarTercero.
        /// </summary>
        public void CargarOP3C()
        {
            if (tabGrupoOp3c.IsDisposed)
                return;
            formularioPost.Op3cAddress = txtOp3cAddress.Text;
            formularioPost.Op3cBusinessName = txtOp3cBusinessName.Text;
            formularioPost.Op3cInvoiceDate = txtOp3cInvoiceDate.Value.ToUniversalTime().ToString("o");
            formularioPost.Op3cInvoiceNo = txtOp3cInvoiceNo.Text;
            if (cboOp3cStatement.Checked)
                formularioPost.ThirdOpStatement = "true";
            else
                formularioPost.ThirdOpStatement = "false";
            formularioPost.Op3cCountry = (CountriesCOD)cboOp3cCountry.SelectedItem;
        }
        /// <summary>
        /// A grid DataSource that is not a List&lt;Invoice&gt; keeps the invoices already in
        /// formularioPost.
        /// </summary>
        public void CargarFacturas()
        {
            if (tabGrupoGeneral.IsDisposed)
                return;
            formularioPost.Invoices = (gridControlInvoices.DataSource as List<Invoice>) ?? formularioPost.Invoices;
        }
        #endregion

        /// <summary>
        /// Opens the importer editor modally over the shared formularioPost, then rebinds the combo
        /// to formularioPost.Importers. Errors, including those raised by the dialog, are shown to
        /// the user and logged.
        /// </summary>
        private void btnAddImporter_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                using (frmABMImpExpProd form = new frmABMImpExpProd(formularioPost) { Text = "Importadores" })
                {
                    form.ShowDialog();
                    
                    int selectedIndex = cboImportersFlag.ItemIndex;
                    cboImportersFlag.Properties.DataSource = formularioPost.Importers;
                    // With no prior selection, the last entry (the one just added) is selected.
                    // .Value throws if the DataSource is not a List<Importer>.
                    cboImportersFlag.ItemIndex = selectedIndex == -1 ? ((cboImportersFlag.Properties.DataSource as List<Importer>)?.Count).Value - 1 : selectedIndex;
                    // The change handler is called directly so it runs against the rebound list
                    // after the index is set.
                    cboFlag_EditValueChanged(cboImportersFlag, new EventArgs());
                }
            }
            catch (Exception ex)
            {
                AuxMessages.ReportError(ErrorsEnum.Exception, ex.Message);
                Utils.setError(ex);
            }
        }

    }
}
