/*
 * Drives the save-and-finish flow of the certificate form. Guardar either rebuilds the form from
 * the existing formularioPost when Regenerating, or prepares a new one and inserts its BASE row.
 * In both cases it then binds the controls, sets validations and triggers Finalizar. Finalizar
 * validates every grid and tab, and stops on errors or while start-up changes are not done.
 * Otherwise it loads each section, posts BASE, goods and invoices, writes the XML and posts it.
 * Goods, invoices and the BASE update are all keyed by whatever CODIdentity holds at that moment.
 */
using System.Data.SqlTypes;
using System;
using System.Reflection.Emit;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Collections.Concurrent;
using System.Runtime;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using DevExpress.XtraEditors;
using CertificadoOrigenDigitalModel.Entidades;
using CertificadoOrigenDigitalDA;
using CertificadoOrigenDigital.Auxiliares;
using CertificadoOrigenDigital.Forms;
using CertificadoOrigenDigitalModel;
using DevExpress.XtraGrid.Columns;
using System.ComponentModel.DataAnnotations;
using System.Xml.XPath;

namespace CertificadoOrigenDigital
{
    public partial class frmCargarFormulario : Form
    {
        /// <summary>
        /// TabPane that sets the ContainerControl style, so WinForms treats the pane as a container
        /// of its child controls.
        /// </summary>
        public class MyXtraTabControl : DevExpress.XtraBars.Navigation.TabPane
        {
            public MyXtraTabControl()
            {
                this.SetStyle(ControlStyles.ContainerControl, true);
            }
        }

        public class MyXtraTabPage : DevExpress.XtraBars.Navigation.TabNavigationPage
        {
            /// <summary>
            /// Error texts for the page; it starts as an empty list, so callers can add to it
            /// without a null check.
            /// </summary>
            public List<string> ErrorsList { get; set; } = new List<string>();

            public MyXtraTabPage()
            {

            }
        }

        private async void btnGuardar_MouseClick(object sender, MouseEventArgs e)
        {
            // Regeneration path: the data already sits in formularioPost, so the form is rebuilt
            // from it without CallPrepForm's BASE insert. CODIdentity is then taken from its BASE
            // row.
            if (Regenerating)
            {
                InitializeErrors();
                FormAgreement = Tuple.Create<Formulario, Agreement>(formularioPost.formulario, formularioPost.agreement);
                FromFormPostGoodsToGoodsCollection();
                ResolveXSDAndMapping();
                Prep.CrearFormulario(formularioPost, Interno, formularioPost.CODVer);
                SetObligatoryAndOptionals();
                FromFormPostToControls();
                ForceInitialize();
                CleanTabs();
                SetIndex();
                SetValidations();
                TakeDestinationFromImporter();
                Text = $"{formularioPost.AgreementAcronym}, interno: {Interno}";
                // Finalizar's synchronous part runs before StartUpChangesDone is set below. Unless
                // the flag was already true, this call validates and shows errors but returns
                // before writing anything.
                btnFinalizar.PerformClick();
                StartUpChangesDone = true;
                frmHistorico.Cursor = Cursors.Default;
                CODIdentity = formularioPost.Base.IDCOD;
                return;
            }
            try
            {
                InitializeErrors();
                ResolveXSDAndMapping();
                FromSubToSubCOD();
                FromFacturaToInvoice(frmCOD.FacturasSubitems);
                await CallPrepForm();
                // The controls are bound after CallPrepForm, so they show the prepared values.
                SetObligatoryAndOptionals();
                FromFormPostToControls();
                ForceInitialize();
                CleanTabs();
                SetIndex();
                SetValidations();
                CheckDivisaFOBCaratula();
                TakeDestinationFromImporter();
            }
            catch (Exception ex)
            {
                // The error is logged and shown, but the method still goes on to set the title and
                // run Finalizar.
                CertificadoOrigenDigitalLib.Utils.setError(ex, "");
                AuxMessages.ReportError(ErrorsEnum.Exception, ex.Message);
            }
            Text = $"{formularioPost.AgreementAcronym} para {camara.Nombre}, interno: {Interno}";
            // As in the regeneration path, this click happens before StartUpChangesDone becomes
            // true.
            btnFinalizar.PerformClick();
            StartUpChangesDone = true;
            frmCOD.Cursor = Cursors.Default;
        }

        private async Task CallPrepForm()
        {
            formularioPost.Subitems = Subitems;
            // Goods are read from SubitemsCOD on a background task. The remaining fields are set
            // after the await resumes.
            formularioPost.Goods = await TaskEx.Run(() => SubitemsCOD.GetList());
            // The count is stored as text; for example, 3 subitems give "3".
            formularioPost.GoodsQty = Subitems.Count().ToString();
            formularioPost.formulario = FormAgreement.Item1;
            formularioPost.agreement = FormAgreement.Item2;
            formularioPost.Interno = Interno;
            Prep.CrearFormulario(formularioPost, Interno, formularioPost.CODVer);
            // Campos is assigned after CrearFormulario, so the spec from MapeoCod for the form's
            // name replaces whatever Campos held when CrearFormulario returned.
            formularioPost.formulario.Campos = MapeoCod.GetFormSpec(FormAgreement.Item1.Name);
            PreparaBASE.SetBase(formularioPost);
            // Inserts the BASE row just filled by SetBase.
            InsertCODBase(formularioPost.Base);
        }

        private async void btnFinalizar_Click(object sender, EventArgs e)
        {
            ValidateChildren();
            // The producers tab can be disposed, so its grid is validated only while the tab still
            // exists.
            if (!tabGrupoProducers.IsDisposed)
            {
                ValidateProducersGridView();
            }
            gridViewCOD.ValidateEditor();
            ValidateGridView();
            ValidateGridInvoices();
            string resultado = SearchErrorTabs();
            // Any() over the string is true for any non-empty text, so a single listed tab is
            // enough to block finishing.
            if (resultado.Any())
            {
                new frmMessageBox(MessageBoxButtons.OK, $"Hay campos inválidos en: \n{resultado}", "Errores de validación").ShowDialog();
                return;
            }
            // Validation always runs, but nothing is loaded, generated or posted until
            // StartUpChangesDone is true.
            if (!StartUpChangesDone)
            {
                return;
            }
            try
            {
                // Only the XML written by this Finalizar is sent.
                formularioPost.XMLPath = null;
                await CargarConProgreso();
                if ((bool)chkUnCODFactura.EditValue == true)
                {
                    GenerarXMLMulti();
                }
                else
                {
                    GenerarXMLSingle();
                }
                // Posts the XML just written, whose path CrearXMLCOD left in XMLPath.
                await CallPostMethods();
            }
            catch (Exception ex)
            {
                // Closes the progress form opened by CargarConProgreso, so it is not left on
                // screen after a failure.
                CloseProgressFormIfAvailable();
                AuxMessages.ReportError(ErrorsEnum.Exception, ex.Message);
                CertificadoOrigenDigitalLib.Utils.setError(ex, "");
            }
        }

        /// <summary>
        /// BASE is updated first. Goods are then taken from SubitemsCOD rather than f.Goods, and
        /// invoices from f.Invoices; both are stamped with CODIdentity.
        /// </summary>
        private async Task PostBase(CertificadoOrigenDigitalModel.Entidades.FormularioPost f)
        {
            PreparaBASE.SetBase(f);
            await UpdateCODBase(f.Base);
            await InsertGoods(SubitemsCOD);
            await InsertInvoices(f.Invoices);
        }

        /// <summary>
        /// Updates the BASE row whose IDCOD equals CODIdentity; the result is not used.
        /// </summary>
        private async Task UpdateCODBase(CertificadoOrigenDigitalModel.Entidades.BASE b)
        {
            await TaskEx.Run
                (
                    () => Aux.UpdateEntity<BASE>(b, CertificadoOrigenDigitalDA.DA.AccesoDB.Conn, "IDCOD", CODIdentity)
                );
        }

        private async Task InsertInvoices(List<Invoice> Invoices)
        {
            // All invoices are upserted one after another on a single background task. Each takes
            // the current Interno and CODIdentity, is inserted or updated by IDInvoice, and keeps
            // any identity returned. For example, Identity 57 sets IDInvoice to 57, while null
            // keeps the old id, so a later call matches the row by that id.
            await TaskEx.Run
                (
                    () => Invoices.ForEach(x =>
                    {
                        x.Interno = Interno;
                        x.IDCOD = CODIdentity;
                        Aux.InsertIfNotExistsElseUpdate<Invoice, Type>(new CertificadoOrigenDigitalDA.DA.InvoiceDA(), x, CertificadoOrigenDigitalDA.DA.AccesoDB.Conn, x.IDInvoice, "IDInvoice", typeof(Insertable), out decimal? Identity);
                        x.IDInvoice = Identity ?? x.IDInvoice;
                    })
                );
        }

        private async Task InsertGoods(GoodsCollection Goods)
        {
            // Same upsert as InsertInvoices, keyed by IDGood. The ids are written back onto the
            // objects that GetList returns.
            await TaskEx.Run
                (
                    () => Goods.GetList().ForEach(x =>
                    {
                        x.IDCOD = CODIdentity;
                        x.Interno = Interno;
                        Aux.InsertIfNotExistsElseUpdate<Goods, Type>(new CertificadoOrigenDigitalDA.DA.GoodsDA(), x, CertificadoOrigenDigitalDA.DA.AccesoDB.Conn, x.IDGood, "IDGood", typeof(Insertable), out decimal? Identity);
                        x.IDGood = Identity ?? x.IDGood;
                    })
                );
        }

        private async Task CargarConProgreso()
        {
            // Shown modeless with this form as its owner, and kept in frmProg so the error path in
            // Finalizar can close it.
            frmProg = new Forms.frmProgress("Espere...", "Preparando COD...");
            frmProg.Show(this);

            // All section loaders run in this order before PostBase writes BASE, goods and
            // invoices.
            CargarProductores();
            CargarExportador();
            CargarImportador();
            CargarConsignatario();
            CargaTransporte();
            CargaValidez();
            CargaObservaciones();
            CargarOtros();
            CargarRepresentative();
            CargarTercero();
            CargarOP3C();
            CargarFacturas();
            await PostBase(formularioPost);
        }

        private async void frmCargarFormulario_Shown(object sender, EventArgs e)
        {
            // Shown is raised once, on first display. The same loaders and PostBase run here,
            // without a progress form.
            CargarProductores();
            CargarExportador();
            CargarImportador();
            CargarConsignatario();
            CargaTransporte();
            CargaValidez();
            CargaObservaciones();
            CargarOtros();
            CargarRepresentative();
            CargarTercero();
            CargarOP3C();
            CargarFacturas();
            await PostBase(formularioPost);
        }
    }
}
