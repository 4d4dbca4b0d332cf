/*
 * Drives the certificate-of-origin windows end to end under xUnit against a live database, with
 * one fresh instance per test. The constructor deletes and reseeds every row keyed by interno TC1,
 * then points Settings at the new cámara and at an emptied temp folder. The tests open frmMain,
 * generate or regenerate a COD and finish it, reaching private fields, handlers and protected
 * methods by reflection. Atendiendo runs each step under a WinForms timer that answers every modal
 * dialog once and records its text, and Esperar pumps messages until a condition holds. Results
 * are checked in the COD tables and in XML files validated against the XSD.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Schema;
using CertificadoOrigenDigital.Auxiliares;
using CertificadoOrigenDigital.Properties;
using CertificadoOrigenDigitalDA.DA;
using CertificadoOrigenDigitalModel.Entidades;
using DevExpress.XtraBars;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using FormsMapping;
using MySqlConnector;
using Xunit;
using Timer = System.Windows.Forms.Timer;

namespace CertificadoOrigenDigital.Tests
{
    /// <summary>
    /// Generar COD y Regenerar COD sobre el interno "TC1" que la prueba carga en MariaDB: desde la ventana
    /// principal hasta las filas BASE/Goods/Invoice y el XML validado contra el XSD. Un timer contesta los diálogos.
    /// </summary>
    [Collection("Ventanas")]
    public class CODTests : IDisposable
    {
        /// <summary>
        /// Private instance members only; with these flags GetField does not see private fields
        /// declared on a base class, so Campo needs the field on the object's own runtime type.
        /// </summary>
        private const BindingFlags Privado = BindingFlags.NonPublic | BindingFlags.Instance;
        /// <summary>
        /// Settings.Default.COD points here, and the constructor recreates the folder empty, so the
        /// file counts that Finalizar waits for and the tests assert are exact.
        /// </summary>
        private readonly string carpeta = Path.Combine(Path.GetTempPath(), "CODTests");
        /// <summary>
        /// Joined control texts of every modal dialog Atendiendo has seen; xUnit builds a new
        /// instance per test, so each test starts with an empty list.
        /// </summary>
        private readonly List<string> mensajes = new List<string>();
        /// <summary>
        /// The same schema is chosen in cboXsd by AbrirCOD and used by Valida to check every
        /// written XML.
        /// </summary>
        private readonly string xsd = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "cod_ver_sin_firma_4.1.1.xsd");
        /// <summary>
        /// Set by AbrirCOD and disposed last in Dispose, after every other open form.
        /// </summary>
        private frmMain main;

        public CODTests()
        {
            // Everything below needs the database, so a failed connection fails the test before
            // any row is touched.
            Assert.True(AccesoDB.Conectar("INTERNOS"));
            Sql("DELETE FROM COD.Goods WHERE Interno = @p0; DELETE FROM COD.Invoice WHERE Interno = @p0; DELETE FROM COD.BASE WHERE Interno = @p0;" +
                "DELETE FROM VELVANOR.subitems WHERE Interno = @p0; DELETE FROM VELVANOR.facturas WHERE Interno = @p0; DELETE FROM VELVANOR.caratulas WHERE interno = @p0;" +
                "DELETE FROM COD.Camara WHERE Nombre = @p0; DELETE FROM COD.Exporter WHERE ExporterBusinessName LIKE 'TC1%'; DELETE FROM COD.Importer WHERE ImporterBusinessName = @p0;" +
                "DELETE FROM COD.ThirdOp WHERE ThirdOpBusinessName = @p0; DELETE FROM COD.Producer WHERE ProducerBusinessName LIKE 'TC1%'; DELETE FROM COD.Representative WHERE RepresentativeBusinessName LIKE 'TC1%';" +
                "REPLACE INTO VELVANOR.paises VALUES ('TCD', 'Chile TC', 'CHILE', 1); REPLACE INTO VELVANOR.provincias VALUES ('TCO', 'Origen TC');" +
                "REPLACE INTO VELVANOR.unidades VALUES ('TCU', 'KG', 'Kilogramo'); REPLACE INTO VELVANOR.COD_DescripcionNormasOrigen VALUES ('TCN', 'Art. 3 a)', ''), ('TCM', 'Art. 3 b)', '');" +
                "REPLACE INTO COD.Formulario VALUES ('F35'), ('F33'); REPLACE INTO COD.Agreement VALUES ('ACE35', 'ACE 35'), ('ACE33', 'ACE 33');" +
                "REPLACE INTO COD.FormAcuerdoPais VALUES ('F35', 'ACE35', 'CHILE'), ('F33', 'ACE33', 'CHILE');" +
                "INSERT INTO VELVANOR.caratulas (interno, fecha, idpaisdestino, DCPaisDestino, DCEstMerc, DCPaisOrigen, fobcoddivisas) VALUES (@p0, NOW(), 'TCD', 'TCD', '1', 'TCO', 'DOL');" +
                "INSERT INTO VELVANOR.facturas VALUES (@p0, 'TC-A'), (@p0, 'TC-B');" +
                "INSERT INTO VELVANOR.subitems (Interno, NroItem, Descripcion, NCM, IDNormasOrigenNCM, IdUnidad, Cantidad, FOB, IdPais, EstadoMerc, FacturaNro) VALUES" +
                " (@p0, 1, 'Tornillos', '7318.15', 'TCN', 'TCU', 10, 100, 'TCO', '1', 'TC-A'), (@p0, 2, 'Tuercas', '7318.16', 'TCN', 'TCU', 5, 40, 'TCO', '1', 'TC-B');" +
                "INSERT INTO COD.Camara (Nombre, Opcion, RequiereFirma) VALUES (@p0, 0, 1);" +
                "INSERT INTO COD.Exporter VALUES (NULL, @p0, '30-1', 'Calle 1', 'Rosario', 'Centro', 'ARGENTINA', '341-1', NULL, 'exp@tc.com', 'http://tc.com');" +
                "INSERT INTO COD.Importer VALUES (NULL, @p0, '76-1', 'Calle 2', 'Santiago', 'Centro', 'CHILE', '56-1', NULL, 'imp@tc.cl', 'http://tc.cl');" +
                "INSERT INTO COD.ThirdOp VALUES (NULL, @p0, 'Calle 3', 'URUGUAY', 'T-1', NULL, '1');" +
                "INSERT INTO COD.Representative (RepresentativeBusinessName, RepresentativeSubmitterName, RepresentativeSubmitterTitle, RepresentativeCountry) VALUES (@p0, 'Ana', 'Apoderada', 'ARGENTINA'), ('TC1 Sin país', 'Eva', 'Apoderada', NULL);" +
                "INSERT INTO COD.Producer (ProducerBusinessName, ProducerCountry) VALUES ('TC1 Norte', 'ARGENTINA'), ('TC1 Sur', 'ARGENTINA')", "TC1");
            // The cámara just inserted gets a new ID each run, so it is read back and stored as
            // text in the setting.
            Settings.Default.Camara = Escalar("SELECT IDCamara FROM COD.Camara WHERE Nombre = 'TC1'").ToString();
            Settings.Default.COD = carpeta;
            // Deleting and recreating leaves the folder empty even when an earlier run wrote XML
            // files into it.
            if (Directory.Exists(carpeta)) Directory.Delete(carpeta, true);
            Directory.CreateDirectory(carpeta);
        }

        public void Dispose()
        {
            // Forms left open by a failing step would otherwise stay in Application.OpenForms,
            // where the next test's timer and Single lookups would find them; main goes last.
            foreach (var f in Application.OpenForms.Cast<Form>().Where(x => x != main).ToList()) f.Dispose();
            main?.Dispose();
        }

        private static MySqlCommand Comando(MySqlConnection cn, string sql, object[] valores)
        {
            var cmd = new MySqlCommand(sql, cn);
            for (int i = 0; i < valores.Length; i++) cmd.Parameters.AddWithValue("@p" + i, valores[i]);
            return cmd;
        }

        private static void Sql(string sql, params object[] valores)
        {
            // Each call opens its own connection and disposes it on exit; the affected row count
            // is discarded.
            using (var cn = new MySqlConnection(AccesoDB.Conn)) { cn.Open(); Comando(cn, sql, valores).ExecuteNonQuery(); }
        }

        private static object Escalar(string sql, params object[] valores)
        {
            // Returns the first column of the first row, or null when the query yields no row.
            using (var cn = new MySqlConnection(AccesoDB.Conn)) { cn.Open(); return Comando(cn, sql, valores).ExecuteScalar(); }
        }

        /// <summary>
        /// A wrong field name gives a null FieldInfo and so a NullReferenceException; a wrong T
        /// gives an InvalidCastException.
        /// </summary>
        private static T Campo<T>(object o, string nombre) => (T)o.GetType().GetField(nombre, Privado).GetValue(o);

        /// <summary>
        /// Every descendant, depth first, with each control listed before its own children.
        /// </summary>
        private static IEnumerable<Control> Controles(Control c) => c.Controls.Cast<Control>().SelectMany(x => new[] { x }.Concat(Controles(x)));

        /// <summary>
        /// Searches all nested controls by Name; First throws when none matches, and when several
        /// match the first found is taken.
        /// </summary>
        private static T Control<T>(Form f, string nombre) where T : Control => (T)f.Controls.Find(nombre, true).First();

        /// <summary>
        /// The test thread is the UI thread, so it polls every 20 ms and pumps messages in between;
        /// without DoEvents no timer tick, BeginInvoke callback or window work would run while
        /// waiting. After 90 s the assert fails with Tiempo agotado.
        /// </summary>
        private static void Esperar(Func<bool> listo)
        {
            var limite = DateTime.Now.AddSeconds(90);
            while (!listo())
            {
                Assert.True(DateTime.Now < limite, "Tiempo agotado");
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }

        /// <summary>
        /// Corre la acción contestando los diálogos modales: Aceptar a la carpeta del XML (queda Settings.COD) y a los
        /// frmMessageBox, Cancelar a firmar y a la DJ; responder(form) atiende los que quiera antes.
        /// </summary>
        private void Atendiendo(Action accion, Func<Form, bool> responder = null)
        {
            // vistos.Add returns false for a form already handled, so later ticks skip it while it
            // is still closing and each dialog is answered once.
            var vistos = new HashSet<Form>();
            using (var timer = new Timer { Interval = 100 })
            {
                // This WinForms timer ticks only while the thread pumps messages, which happens
                // inside a dialog's own modal loop or in Esperar's DoEvents.
                timer.Tick += (s, e) =>
                {
                    // BeginInvoke defers the answer until after the tick returns, so it runs
                    // inside the dialog's loop once the dialog is up.
                    foreach (var f in Application.OpenForms.Cast<Form>().Where(x => x.Modal && vistos.Add(x)).ToList())
                        f.BeginInvoke((Action)(() =>
                        {
                            // Recording the text before answering lets the tests search mensajes
                            // for prompts and error wording afterwards.
                            string texto = string.Join(" ", Controles(f).Select(x => x.Text));
                            mensajes.Add(texto);
                            // A responder returning true has already answered the form, and the
                            // defaults below are skipped.
                            if (responder?.Invoke(f) == true) return;
                            // Prompts about signing or the sworn declaration are cancelled and any
                            // other message box is accepted; other modal forms must have a button
                            // captioned OK, or First throws.
                            if (f is frmMessageBox)
                                f.DialogResult = texto.Contains("firmarlo") || texto.Contains("Declaración Jurada") ? DialogResult.Cancel : DialogResult.OK;
                            else
                                Controles(f).OfType<Button>().First(x => x.Text == "OK").PerformClick();
                        }));
                };
                // The timer is disposed as soon as accion returns, so a dialog opened after that
                // gets no answer.
                timer.Start();
                accion();
            }
        }

        /// <summary>"Generar COD" de la ventana principal con los subítems de TC1 y el acuerdo/formulario, y Guardar del formulario.</summary>
        private frmCargarFormulario AbrirCOD(string acuerdo = "ACE35 - F35")
        {
            main = new frmMain("TC1");
            frmCargarFormulario cod = null;
            Atendiendo(() =>
            {
                main.Show();
                Campo<BarEditItem>(main, "cboXsd").EditValue = xsd;
                ((List<Subitem>)Campo<GridControl>(main, "gridControlSubitems").DataSource).ForEach(x => x.Incluir = true);
                Campo<BarEditItem>(main, "cboFormulariosAcuerdos").EditValue = acuerdo;
                Campo<BarItem>(main, "btnGenerarCOD").PerformClick();
                cod = Application.OpenForms.OfType<frmCargarFormulario>().Single();
                Guardar(cod);
            });
            return cod;
        }

        private static void Guardar(frmCargarFormulario cod)
        {
            // OnMouseClick is protected, so it is invoked by reflection to raise the button's
            // MouseClick with a left click; Esperar then pumps messages until the form reports
            // StartUpChangesDone.
            typeof(Control).GetMethod("OnMouseClick", Privado).Invoke(Control<Control>(cod, "btnGuardarCOD"), new object[] { new MouseEventArgs(MouseButtons.Left, 1, 1, 1, 0) });
            Esperar(() => cod.StartUpChangesDone);
        }

        /// <summary>Lo que completa el usuario: fechas de factura, tercer operador (que F35 pide) y transporte.</summary>
        private static void Completar(frmCargarFormulario cod)
        {
            // Every invoice row gets the same fixed date. TC1 is chosen only in the party combos
            // the current formulario puts on the form, because Elegir would throw on a missing
            // one.
            var facturas = Campo<GridView>(cod, "gridViewInvoices");
            for (int i = 0; i < facturas.RowCount; i++) facturas.SetRowCellValue(i, "InvoiceDate", new DateTime(2026, 1, 2));
            foreach (var flag in new[] { "cboExportersFlag", "cboImportersFlag", "cboThirdOpFlag", "cboRepresentativesFlag" }.Where(x => cod.Controls.Find(x, true).Any()))
                Elegir(cod, flag, "TC1");
            Invocar(cod, "btnDuplicarConsignee_ItemClick");
            Control<Control>(cod, "txtTransportMeans").Text = "Marítimo";
        }

        /// <summary>El manejador de un botón de una página que no está a la vista.</summary>
        private static void Invocar(frmCargarFormulario cod, string manejador) => typeof(frmCargarFormulario).GetMethod(manejador, Privado).Invoke(cod, new object[] { null, EventArgs.Empty });

        private static void Elegir(frmCargarFormulario cod, string flag, string nombre)
        {
            var combo = Control<ComboBox>(cod, flag);
            // FindStringExact gives -1 when no item matches, which clears the selection instead of
            // failing.
            combo.SelectedIndex = combo.FindStringExact(nombre);
        }

        /// <summary>
        /// Waits for exactly archivos files and no open modal form: with one COD per invoice and
        /// TC1's two invoices it waits for 2, and an extra file makes it time out.
        /// </summary>
        private void Finalizar(frmCargarFormulario cod, int archivos)
        {
            Atendiendo(() =>
            {
                Campo<BarItem>(cod, "btnFinalizar").PerformClick();
                Esperar(() => Directory.GetFiles(carpeta).Length == archivos && !Application.OpenForms.Cast<Form>().Any(x => x.Modal));
            });
        }

        private string Valida(string xml)
        {
            var settings = new XmlReaderSettings { ValidationType = System.Xml.ValidationType.Schema };
            settings.Schemas.Add(null, xsd);
            string errores = "";
            settings.ValidationEventHandler += (s, e) => errores += e.Message;
            // Reading to the end validates the whole document; with a handler attached, schema
            // errors are collected instead of thrown, so an empty result means valid.
            using (var r = XmlReader.Create(xml, settings)) while (r.Read()) { }
            return errores;
        }

        /// <summary>
        /// The table name is interpolated because parameters cannot name tables; only IDCOD is
        /// bound.
        /// </summary>
        private static long Filas(string tabla, decimal? idcod) => Convert.ToInt64(Escalar($"SELECT COUNT(*) FROM COD.{tabla} WHERE IDCOD = @p0", idcod));

        /// <summary>
        /// Opens an F35 COD, adds an exporter through its dialog, sets origin rules and finishes;
        /// TC1's two subitems and two invoices must give one XML, two Goods rows and two Invoice
        /// rows.
        /// </summary>
        [Fact]
        public void GenerarCODGuardaBaseMercaderiasYFacturasYEscribeElXMLValido()
        {
            var cod = AbrirCOD();
            decimal? idcod = cod.CODIdentity;
            // Guardar ya dejó la fila BASE; las páginas son las de F35 (sin productores, representante ni operador de un tercer país).
            Assert.Equal("F35", Escalar("SELECT NombreFormulario FROM COD.BASE WHERE IDCOD = @p0", idcod));
            Assert.Equal(new[] { "General", "Exportador", "Importador", "Consignatario", "Transporte", "Tercer operador", "Observaciones", "Mercaderías" },
                Campo<TabControl>(cod, "tabGrupos").TabPages.Cast<TabPage>().Select(x => x.Text));
            Assert.Equal("ACE 35", Control<Control>(cod, "txtAgreementName").Text);
            Assert.Equal(cod.camara.Tipocertificado, Control<ComboBox>(cod, "cboCodSubmitterType").Items.Cast<object>());

            // Un exportador dado de alta en su diálogo, sin otro elegido antes, queda elegido.
            Control<ComboBox>(cod, "cboExportersFlag").SelectedIndex = -1;
            // With no exporter chosen beforehand, only frmABMImpExpProd is handled here by Nuevo,
            // the business name and Aceptar, then closed; any other dialog gets the default
            // answer.
            Atendiendo(Campo<BarItem>(cod, "btnAddExporter").PerformClick, f =>
            {
                if (!(f is frmABMImpExpProd)) return false;
                Controles(f).OfType<Button>().First(x => x.Name == "btnNuevo").PerformClick();
                Controles(f).OfType<CustomTextBox>().First(x => x.Name.EndsWith("BusinessName")).Text = "TC1 Nuevo";
                Controles(f).OfType<Button>().First(x => x.Name == "btnAceptar").PerformClick();
                f.Close();
                return true;
            });
            Assert.Equal("TC1 Nuevo", Control<ComboBox>(cod, "cboExportersFlag").Text);
            // Completar picks TC1 again, so the XML carries TC1 as exporter rather than the one
            // just added.
            Completar(cod);
            // An empty email still lets Finalizar write the file, while the malformed one in the
            // next test blocks it.
            Control<Control>(cod, "txtExporterEmail").Text = "";

            // Normas de origen para todos los ítems.
            Atendiendo(() => Invocar(cod, "btnNormas_Click"), f =>
            {
                // Both subitems were seeded with Art. 3 a); choosing Art. 3 b) with the first
                // check box ticked sets it on every item, as the last XML check shows.
                var lista = Controles(f).OfType<ListBox>().First();
                lista.SelectedIndex = lista.FindStringExact("Art. 3 b)");
                Controles(f).OfType<CheckBox>().First().Checked = true;
                f.DialogResult = DialogResult.OK;
                return true;
            });
            Finalizar(cod, 1);

            // Both prompts were seen and cancelled by Atendiendo's defaults, yet the XML was still
            // written.
            Assert.Contains(mensajes, x => x.Contains("firmarlo"));
            Assert.Contains(mensajes, x => x.Contains("Declaración Jurada"));
            Assert.Equal(2, Filas("Goods", idcod));
            Assert.Equal(2, Filas("Invoice", idcod));
            Assert.Equal("Marítimo", Escalar("SELECT TransportMeans FROM COD.BASE WHERE IDCOD = @p0", idcod));
            var doc = Leer(Path.Combine(carpeta, "COD_TC1.xml"));
            Assert.Equal("ACE35", doc.SelectSingleNode("/FormularioPost/AgreementAcronym").InnerText);
            Assert.Equal("TC1", doc.SelectSingleNode("/FormularioPost/ExporterBusinessName").InnerText);
            Assert.Equal(new[] { "Art. 3 b)", "Art. 3 b)" }, Textos(doc, "//Goods/Goods/GoodsItemOriginRules"));
        }

        /// <summary>
        /// Guardar saved only the BASE row, so with a blank transport and a malformed email
        /// Finalizar must stop before any XML or Goods row is written.
        /// </summary>
        [Fact]
        public void UnCampoRequeridoVacioBloqueaFinalizarConElErrorDeSuPagina()
        {
            var cod = AbrirCOD();
            Completar(cod);
            Control<Control>(cod, "txtTransportMeans").Text = "";
            Control<Control>(cod, "txtExporterEmail").Text = "exp@";
            // The check below relies on the invalid-fields message being shown and answered before
            // PerformClick returns.
            Atendiendo(() => Campo<BarItem>(cod, "btnFinalizar").PerformClick());

            Assert.Contains(mensajes, x => x.Contains("Hay campos inválidos") && x.Contains("-Transporte") && x.Contains("-Exportador"));
            Assert.Empty(Directory.GetFiles(carpeta));
            Assert.Equal(0, Filas("Goods", cod.CODIdentity));
        }

        [Fact]
        public void UnCODPorFacturaEscribeUnXMLValidoPorCadaFactura()
        {
            var cod = AbrirCOD();
            Completar(cod);
            // With one COD per invoice, each invoice gets its own file named after it.
            Campo<BarEditItem>(cod, "chkUnCODFactura").EditValue = true;
            // Sin carpeta no se escribe ni se envía nada, y no hay error.
            bool cancelada = false;
            // The first run cancels the folder dialog and leaves message boxes to the defaults;
            // cancelada lets Esperar stop once that dialog is gone and nothing modal remains.
            Atendiendo(() =>
            {
                Campo<BarItem>(cod, "btnFinalizar").PerformClick();
                Esperar(() => cancelada && !Application.OpenForms.Cast<Form>().Any(x => x.Modal));
            }, f =>
            {
                if (f is frmMessageBox) return false;
                Controles(f).OfType<Button>().First(x => x.Text == "Cancel").PerformClick();
                return cancelada = true;
            });
            Assert.DoesNotContain(mensajes, x => x.Contains("excepción"));
            Assert.Empty(Directory.GetFiles(carpeta));
            // The second run accepts the folder dialog, keeping carpeta, and must write one file
            // per invoice: TC-A and TC-B give two.
            Finalizar(cod, 2);

            Assert.Equal(new[] { "COD_TC1_TC-A.xml", "COD_TC1_TC-B.xml" }, Directory.GetFiles(carpeta).Select(Path.GetFileName).OrderBy(x => x));
            Assert.All(Directory.GetFiles(carpeta), x => Assert.Equal("", Valida(x)));
        }

        /// <summary>El XML escrito, validado contra el XSD.</summary>
        private XmlDocument Leer(string xml)
        {
            Assert.Equal("", Valida(xml));
            var doc = new XmlDocument();
            doc.Load(xml);
            return doc;
        }

        private static IEnumerable<string> Textos(XmlDocument doc, string xpath) => doc.SelectNodes(xpath).Cast<XmlNode>().Select(x => x.InnerText);

        [Fact]
        public void UnCODF33LlevaLosProductoresDeLaListaYRegenerarlosConservaConSusMercaderias()
        {
            var cod = AbrirCOD("ACE33 - F33");
            decimal? idcod = cod.CODIdentity;
            // Un representante sin país se elige sin error y deja el país sin elegir.
            Atendiendo(() => Elegir(cod, "cboRepresentativesFlag", "TC1 Sin país"));
            Assert.DoesNotContain(mensajes, x => x.Contains("excepción"));
            Assert.Equal(-1, Control<ComboBox>(cod, "cboRepresentativeCountry").SelectedIndex);
            Completar(cod);
            // Each producer is selected and added to the list in turn, which is the order the XML
            // must list them in.
            foreach (var productor in new[] { "TC1 Norte", "TC1 Sur" })
            {
                Elegir(cod, "cboProducersFlag", productor);
                Invocar(cod, "btnAddListProducers_Click");
            }
            Finalizar(cod, 1);
            // "Guardar lista" después de Finalizar: la lista ya es la del COD enviado.
            Atendiendo(() => Invocar(cod, "btnGuardarProducers_Click"));

            string xml = Path.Combine(carpeta, "COD_TC1.xml");
            Assert.Equal(new[] { "TC1 Norte", "TC1 Sur" }, Textos(Leer(xml), "//Producers/Producer/ProducerBusinessName"));
            // ProducerQty is stored as text.
            Assert.Equal("2", Escalar("SELECT ProducerQty FROM COD.BASE WHERE IDCOD = @p0", idcod));
            Assert.Equal(2, Filas("Producer", idcod));
            // Deleting the file makes the wait inside the regeneration end only when the
            // regenerated XML is written.
            File.Delete(xml);

            var historico = new Forms.frmMain.frmCODHistorico();
            Atendiendo(historico.Show);
            var vista = Campo<GridView>(historico, "gridViewCODs");
            // First throws when the saved COD is not in the grid; idcod.Equals compares against
            // the boxed cell value.
            vista.FocusedRowHandle = Enumerable.Range(0, vista.RowCount).First(i => idcod.Equals(vista.GetRowCellValue(i, "IDCOD")));
            // Confirm opens the regenerated form modally, so it reaches the responder; inside it
            // Esperar keeps pumping and the same timer answers the Finalizar dialogs. Closing in
            // finally ends the modal loop even when an assertion fails.
            Atendiendo(() => Campo<Button>(historico, "btnConfirm").PerformClick(), f =>
            {
                if (!(f is frmCargarFormulario regenerado)) return false;
                try
                {
                    Guardar(regenerado);
                    // The regenerated form must come back with the saved parties, transport, both
                    // producers and the invoice dates set earlier by Completar.
                    Assert.Equal("TC1", Control<Control>(regenerado, "txtExporterBusinessName").Text);
                    Assert.Equal("Marítimo", Control<Control>(regenerado, "txtTransportMeans").Text);
                    Assert.Equal("TC1", Control<ComboBox>(regenerado, "cboRepresentativesFlag").Text);
                    Assert.Equal(2, regenerado.ProducersList.Count);
                    Assert.All(regenerado.formularioPost.Invoices, x => Assert.Equal(new DateTime(2026, 1, 2), x.InvoiceDate));
                    Completar(regenerado);
                    Campo<BarItem>(regenerado, "btnFinalizar").PerformClick();
                    Esperar(() => File.Exists(xml));
                }
                finally { regenerado.Close(); }
                return true;
            });

            // Regenerating keeps two goods: GoodsQty stays 2 in the XML and in BASE, and Goods
            // still has two rows for the COD.
            var regeneradoXml = Leer(xml);
            Assert.Equal(new[] { "TC1 Norte", "TC1 Sur" }, Textos(regeneradoXml, "//Producers/Producer/ProducerBusinessName"));
            Assert.Equal(new[] { "2" }, Textos(regeneradoXml, "/FormularioPost/GoodsQty"));
            Assert.Equal("2", Escalar("SELECT GoodsQty FROM COD.BASE WHERE IDCOD = @p0", idcod));
            Assert.Equal(2, Filas("Goods", idcod));

            Atendiendo(() => Campo<Button>(historico, "btnBorrar").PerformClick());
            // Borrar in the history window must leave no BASE row with this IDCOD.
            Assert.Equal(0L, Convert.ToInt64(Escalar("SELECT COUNT(*) FROM COD.BASE WHERE IDCOD = @p0", idcod)));
        }

        /// <summary>
        /// Runs without the main window: mapping lookups, XSD and mapping resolution, then
        /// PreparaBASE.
        /// </summary>
        [Fact]
        public void ElMapeoSeSiembraPorFormularioYLaVersionSaleDelXSDElegido()
        {
            var mapa = new FormMap();
            FormMapSeeder.SeedFromJson(mapa, Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "MAPEO_cod_ver_sin_firma_4.1.1.xsd.json"));
            // Lowercase names are passed for F35 and still give M; F13 gives NC for the same
            // field.
            Assert.Equal("M", mapa.GetRequirement("f35", "consigneebusinessname"));
            Assert.Equal("NC", mapa.GetRequirement("F13", "ConsigneeBusinessName"));
            Assert.Equal("M", mapa.GetFormSpec("F60")["SubscriberSubmitterName"]);

            // Un XSD elegido con su mapeo al lado da la versión por el nombre; sin elegir, 4.1.1 junto al ejecutable.
            string elegido = Path.Combine(carpeta, "cod_ver_sin_firma_4.1.3.xsd");
            // A copy named 4.1.3 with a mapping JSON beside it that lists only F35 and makes
            // TransportMeans O.
            File.Copy(xsd, elegido);
            File.WriteAllText(Path.Combine(carpeta, "MAPEO_cod_ver_sin_firma_4.1.3.xsd.json"), "{\"formsOrder\":[\"F35\"],\"rows\":{\"TransportMeans\":[\"O\"]}}");
            var cod = new frmCargarFormulario(new FormularioPost(), null) { SelectedXsdPath = elegido };
            MethodInfo resolver = typeof(frmCargarFormulario).GetMethod("ResolveXSDAndMapping", Privado);
            // The version comes from the chosen file's name and the requirements from the JSON
            // beside it, not from the default mapping.
            Atendiendo(() => resolver.Invoke(cod, null));
            Assert.Equal("4.1.3", cod.formularioPost.CODVer);
            Assert.Equal("O", Campo<FormMap>(cod, "MapeoCod").GetRequirement("F35", "TransportMeans"));

            // With no XSD chosen, resolution falls back to the 4.1.1 schema next to the
            // executable.
            cod.SelectedXsdPath = null;
            Atendiendo(() => resolver.Invoke(cod, null));
            Assert.Equal("4.1.1", cod.formularioPost.CODVer);
            Assert.EndsWith("cod_ver_sin_firma_4.1.1.xsd", Campo<string>(cod, "TargetXSD"));
            // The form was never shown, so Dispose of the test class would not reach it.
            cod.Dispose();

            // La BASE toma la fecha final del certificado y cuenta productores.
            var f = new FormularioPost { CertificateInitialDate = new DateTime(2026, 1, 1), CertificateFinalDate = new DateTime(2026, 6, 30), formulario = new Formulario { Name = "F33" } };
            // SetBase copies the final certificate date into Base and writes the producer count as
            // text: two producers give 2.
            f.Producers.AddRange(new[] { new Producer(), new Producer() });
            PreparaBASE.SetBase(f);
            Assert.Equal(new DateTime(2026, 6, 30), f.Base.CertificateFinalDate);
            Assert.Equal("2", f.Base.ProducerQty);
        }
    }
}
