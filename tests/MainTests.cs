/*
 * Tests the main window over data the constructor seeds in MariaDB. The seeded keys and names
 * carry a TM prefix, except the ACE35 agreement, which INSERT IGNORE adds only when missing. Each
 * test opens frmMain for an interno through Abrir, which shows the window while Atendiendo's timer
 * answers every modal dialog. Dialogs go first to a test-specific responder and otherwise get
 * default answers, and message box titles are recorded in mensajes. Private controls and handlers
 * of frmMain are reached by reflection, and Dispose releases the window after each test.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CertificadoOrigenDigital.Properties;
using CertificadoOrigenDigitalDA.DA;
using CertificadoOrigenDigitalModel.Entidades;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using MySqlConnector;
using Xunit;

namespace CertificadoOrigenDigital.Tests
{
    /// <summary>
    /// La ventana principal sobre internos que la prueba carga en MariaDB (claves "TM…"): inicio, búsqueda,
    /// agrupamiento, completar países, cámara y configuración. Los diálogos modales los contesta un timer.
    /// </summary>
    [Collection("Ventanas")]
    public class MainTests : IDisposable
    {
        /// <summary>
        /// Holds the titles of every frmMessageBox that Atendiendo saw during the test, so tests
        /// can assert which notices appeared.
        /// </summary>
        private readonly List<string> mensajes = new List<string>();
        private frmMain main;

        public MainTests()
        {
            Assert.True(AccesoDB.Conectar("INTERNOS"));
            // Leftovers are deleted first so that reruns start from the same data, and @p0 is
            // "TM%" in every DELETE. As a worked case, TMF links ACE35 to TMPAIS and destination
            // TMD maps to TMPAIS, so an interno bound for TMD is offered "ACE35 - TMF". Likewise
            // TME maps to TMOTRO, which gives "ACE35 - TMG".
            Sql("DELETE FROM VELVANOR.subitems WHERE Interno LIKE @p0; DELETE FROM VELVANOR.facturas WHERE Interno LIKE @p0; DELETE FROM VELVANOR.caratulas WHERE interno LIKE @p0;" +
                "DELETE FROM VELVANOR.paises WHERE IDPaisMaria LIKE @p0; DELETE FROM VELVANOR.provincias WHERE id LIKE @p0; DELETE FROM COD.FormAcuerdoPais WHERE Formulario LIKE @p0;" +
                "DELETE FROM COD.Camara WHERE Nombre LIKE @p0; INSERT IGNORE INTO COD.Formulario (Name) VALUES ('TMF'), ('TMG'); INSERT IGNORE INTO COD.Agreement (AgreementAcronym) VALUES ('ACE35');" +
                "INSERT INTO COD.FormAcuerdoPais VALUES ('TMF', 'ACE35', 'TMPAIS'), ('TMG', 'ACE35', 'TMOTRO'); INSERT INTO COD.Camara (Nombre) VALUES ('TM Cámara 1'), ('TM Cámara 2');" +
                "INSERT INTO VELVANOR.paises VALUES ('TMD', 'Destino TM', 'TMPAIS', 1), ('TMO', 'Origen TM', 'TMORIG', 1), ('TME', 'Otro destino TM', 'TMOTRO', 1); INSERT INTO VELVANOR.provincias VALUES ('TMO', 'Origen'), ('TMP', 'Otro');" +
                "INSERT INTO VELVANOR.facturas VALUES ('TM1', 'TMF-A'), ('TM1', 'TMF-B')", "TM%");
            // TM1, TM2 and TM3 get a header with destination TMD. TM3 gets no subitems, and TM4
            // gets no header at all.
            foreach (var i in new[] { "TM1", "TM2", "TM3" })
                Sql("INSERT INTO VELVANOR.caratulas (interno, fecha, idpaisdestino, DCEstMerc, DCPaisOrigen) VALUES (@p0, NOW(), 'TMD', '', '')", i);
            // TM1: 1, 2 y 3 en estado 1 con origen permitido; 4 usado; 5 de origen no permitido. TM2: uno sin país.
            foreach (var s in new object[][] { new object[] { "TM1", 1, "1111", 2, 100, "TMO", "1" }, new object[] { "TM1", 2, "1111", 3, 50, "TMP", "1" },
                new object[] { "TM1", 3, "2222", 4, 70, "TMO", "1" }, new object[] { "TM1", 4, "2222", 1, 10, "TMO", "2" }, new object[] { "TM1", 5, "3333", 1, 20, "XX", "1" },
                new object[] { "TM2", 1, "4444", 1, 30, "", "1" }, new object[] { "TM2", 2, "4444", 1, 40, "TMO", "1" } })
                Sql("INSERT INTO VELVANOR.subitems (Interno, NroItem, NCM, Cantidad, FOB, IdPais, EstadoMerc) VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p6)", s);
        }

        /// <summary>
        /// The null-conditional lets a test that fails before Abrir end without throwing here.
        /// </summary>
        public void Dispose() => main?.Dispose();

        private static void Sql(string sql, params object[] valores)
        {
            using (var cn = new MySqlConnection(AccesoDB.Conn))
            using (var cmd = new MySqlCommand(sql, cn))
            {
                for (int i = 0; i < valores.Length; i++)
                    cmd.Parameters.AddWithValue("@p" + i, valores[i]);
                cn.Open();
                cmd.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Reads a private instance field by name. A missing field makes GetField return null, so
        /// the call then throws.
        /// </summary>
        private static T Campo<T>(object o, string nombre) => (T)o.GetType().GetField(nombre, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);

        /// <summary>
        /// Lists every descendant control depth-first, with each parent before its children.
        /// </summary>
        private static IEnumerable<Control> Controles(Control c) => c.Controls.Cast<Control>().SelectMany(x => new[] { x }.Concat(Controles(x)));

        private static void Click(Form f, string texto) => Controles(f).OfType<Button>().First(x => x.Text == texto).PerformClick();

        /// <summary>Elige en la lista de un diálogo (frmPickFactura) el elemento con ese texto y acepta.</summary>
        private static bool Elegir(Form f, string texto)
        {
            var lista = Controles(f).OfType<ListBox>().First();
            // First throws when no item has that text, which fails the test inside the dialog.
            lista.SelectedIndex = Enumerable.Range(0, lista.Items.Count).First(i => lista.GetItemText(lista.Items[i]) == texto);
            Click(f, "Aceptar");
            // Always returns true, so a responder can end with && Elegir(...).
            return true;
        }

        /// <summary>
        /// Corre la acción contestando cada diálogo modal que se abra: responder(form) si lo atiende; si no, OK a los
        /// frmMessageBox (Cancelar a "Error fatal", para que no cierre la aplicación) y Cancelar a los demás.
        /// </summary>
        private void Atendiendo(Action accion, Func<Form, bool> responder = null)
        {
            // Remembers the forms already answered, so a dialog still open on the next tick is not
            // answered twice.
            var vistos = new HashSet<Form>();
            using (var timer = new Timer { Interval = 100 })
            {
                timer.Tick += (s, e) =>
                {
                    // Only modal forms qualify. vistos.Add returns false for forms already
                    // handled, so the filter skips them, and ToList takes a copy before any
                    // answer.
                    foreach (var f in Application.OpenForms.Cast<Form>().Where(x => x.Modal && vistos.Add(x)).ToList())
                    {
                        if (f is frmMessageBox) mensajes.Add(f.Text);
                        // Fuera del Tick, para que los diálogos que abra la respuesta también se atiendan.
                        f.BeginInvoke((Action)(() =>
                        {
                            // The != true test covers both a missing responder and one that
                            // returned false.
                            if (responder?.Invoke(f) != true)
                                f.DialogResult = f is frmMessageBox && f.Text != "Error fatal" ? DialogResult.OK : DialogResult.Cancel;
                        }));
                    }
                };
                timer.Start();
                accion();
            }
        }

        /// <summary>
        /// Show runs inside Atendiendo, so the dialogs raised while frmMain loads its interno are
        /// answered, with the responder seeing them first.
        /// </summary>
        private void Abrir(string interno, Func<Form, bool> responder = null)
        {
            main = new frmMain(interno);
            Atendiendo(main.Show, responder);
        }

        /// <summary>
        /// Returns the grid's data source as the list of subitems. It is null when no subitems were
        /// loaded.
        /// </summary>
        private List<Subitem> Grilla() => (List<Subitem>)Campo<GridControl>(main, "gridControlSubitems").DataSource;

        [Fact]
        public void IniciaConInternoMostrandoLosSubitemsValidosYLosAcuerdosDelDestino()
        {
            // La factura elegida va a los subítems que no tienen una.
            Sql("UPDATE VELVANOR.subitems SET FacturaNro = 'TMF-A' WHERE Interno = 'TM1' AND NroItem = 3");
            // frmPickFactura is answered with TMF-B. Elegir returns true, so the default Cancel is
            // not applied afterwards.
            Abrir("TM1", f => f is Forms.frmMain.frmPickFactura && Elegir(f, "TMF-B"));

            // Only items 1 to 3 of the five seeded for TM1 reach the grid, in item order.
            Assert.Equal(new[] { 1, 2, 3 }, Grilla().Select(x => x.NroItem));
            // With no grouping, the grid shows HSubitems itself rather than another list.
            Assert.Same(main.HSubitems, Grilla());
            // Item 3 keeps its preset TMF-A, while the chosen TMF-B fills items 1 and 2.
            Assert.Equal(new[] { "TMF-B", "TMF-B", "TMF-A" }, Grilla().Select(x => x.FacturaNro));
            Assert.Equal(new object[] { "ACE35 - TMF" }, main.RepoFormsAgreements.Items);
            Assert.Contains("TM1", main.Text);

            // Generar COD sin formulario, cerrando el aviso con la cruz: no sigue.
            Grilla().ForEach(x => x.Incluir = true);
            // All rows are included and a chamber is chosen, leaving only the form and agreement
            // unset.
            main.camara = main.Camaras.First();
            // The responder cancels every dialog, including the notice. Afterwards no
            // frmCargarFormulario may be open.
            Atendiendo(Campo<BarItem>(main, "btnGenerarCOD").PerformClick, f =>
            {
                f.DialogResult = DialogResult.Cancel;
                return true;
            });
            Assert.Empty(Application.OpenForms.OfType<frmCargarFormulario>());
        }

        /// <summary>Elige el interno en frmBuscarInterno y confirma.</summary>
        private static Func<Form, bool> Buscar(string interno) => f =>
        {
            // Returning false for other dialogs leaves them to Atendiendo's default answers.
            if (!(f is Forms.frmBuscarInterno)) return false;
            var vista = (GridView)Controles(f).OfType<GridControl>().First().MainView;
            // The row is found by its Interno cell, and First throws if that interno is not
            // listed.
            vista.FocusedRowHandle = Enumerable.Range(0, vista.RowCount).First(i => interno.Equals(vista.GetRowCellValue(i, "Interno")));
            Controles(f).OfType<SimpleButton>().First(x => x.Name == "btnConfirm").PerformClick();
            return true;
        };

        [Fact]
        public void SinInternoBuscaYCargaElElegido()
        {
            // TM5 has destination TME, which maps through TMG, so its only option is "ACE35 -
            // TMG".
            Sql("INSERT INTO VELVANOR.caratulas (interno, fecha, idpaisdestino, DCEstMerc, DCPaisOrigen) VALUES ('TM5', NOW(), 'TME', '', '');" +
                "INSERT INTO VELVANOR.subitems (Interno, NroItem, NCM, Cantidad, FOB, IdPais, EstadoMerc) VALUES ('TM5', 1, '1111', 1, 10, 'TMO', '1')");
            // An empty interno opens the search dialog. The invoice dialog here gets the default
            // Cancel, and all three rows end with TMF-A, as asserted below.
            Abrir("", Buscar("TM1"));

            Assert.Equal("TM1", main.Interno);
            Assert.Equal(3, Grilla().Count);
            Assert.All(Grilla(), x => Assert.Equal("TMF-A", x.FacturaNro));

            // Buscar Interno de la cinta, a un interno de otro destino: sólo sus acuerdos, sin la elección anterior.
            var acuerdos = Campo<BarEditItem>(main, "cboFormulariosAcuerdos");
            // This sets a prior choice, which loading another interno must clear.
            acuerdos.EditValue = "ACE35 - TMF";
            // The ribbon search runs on the window that is already open, and Buscar answers its
            // dialog.
            Atendiendo(() => Campo<BarItem>(main, "btnBuscarInterno").PerformClick(), Buscar("TM5"));
            Assert.Equal("TM5", main.Interno);
            Assert.Equal(new object[] { "ACE35 - TMG" }, main.RepoFormsAgreements.Items);
            Assert.Null(acuerdos.EditValue);
        }

        [Fact]
        public void FacturaPorMenuEnLasCeldasElegidasYAgruparPorNCMSumaFOBYCantidad()
        {
            Abrir("TM1");
            var grilla = Campo<GridControl>(main, "gridControlSubitems");
            var vista = (GridView)grilla.MainView;
            vista.ClearSelection();
            // Only the invoice cells of rows 0 and 2 are selected, so row 1 keeps TMF-A.
            vista.SelectCell(0, vista.Columns["FacturaNro"]);
            vista.SelectCell(2, vista.Columns["FacturaNro"]);
            var menu = grilla.ContextMenuStrip; // el clic en un ítem del menú (PerformClick no lanza ItemClicked en Mono)
            // The menu item is found by its text, TMF-B, and passed as the clicked item to the
            // protected OnItemClicked.
            typeof(ToolStrip).GetMethod("OnItemClicked", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(menu, new object[] { new ToolStripItemClickedEventArgs(menu.Items.Cast<ToolStripItem>().First(x => x.Text == "TMF-B")) });
            Assert.Equal(new[] { "TMF-B", "TMF-A", "TMF-B" }, Grilla().Select(x => x.FacturaNro));

            var combo = Controles(main).OfType<CheckedComboBoxEdit>().First();
            var ncm = combo.Properties.GetItems().First(x => x.Description == "NCM");
            // Calls the combo's change handler directly. The test does this after each change of
            // check state.
            Action cambiar = () => typeof(frmMain).GetMethod("repoGroupChecks_EditValueChanged", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(main, new object[] { combo, EventArgs.Empty });

            ncm.CheckState = CheckState.Checked;
            cambiar();
            // The grouped rows replace the list: 1111 merges items 1 and 2 (FOB 150, quantity 5),
            // and 2222 is item 3 alone (70, 4).
            Assert.Equal(new[] { "1111 150 5", "2222 70 4" }, Grilla().OrderBy(x => x.NCM).Select(x => $"{x.NCM} {x.FOB:0} {x.Cantidad:0}"));
            // Ordenar las filas agrupadas no cambia los subítems.
            vista.Columns["FOB"].SortOrder = DevExpress.Data.ColumnSortOrder.Ascending;
            // Invokes the end-of-sort handler, which reorders the grouped list by FOB, putting 70
            // before 150.
            typeof(frmMain).GetMethod("gridViewSubitems_EndSorting", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(main, new object[] { vista, EventArgs.Empty });
            Assert.Equal(new[] { "2222", "1111" }, Grilla().Select(x => x.NCM));

            ncm.CheckState = CheckState.Unchecked;
            cambiar();
            // Unchecking restores HSubitems itself, with its three rows.
            Assert.Same(main.HSubitems, Grilla());
            Assert.Equal(3, Grilla().Count);
        }

        [Fact]
        public void CompletarPaisesDeLosSubitemsQueNoLoTienenConEdicionMultiple()
        {
            // Aceptar sigue sin los subítems que no tienen país, con el aviso.
            Abrir("TM2");
            // TM2's item 1 has an empty country. The default OK on the notice keeps only item 2.
            Assert.Contains("Aviso", mensajes);
            Assert.Equal(new[] { 2 }, Grilla().Select(x => x.NroItem));
            // The first window is disposed before Abrir replaces main, so it does not stay open.
            main.Dispose();

            // Cancelar abre el formulario para completarlos.
            Abrir("TM2", f =>
            {
                // This message box is cancelled explicitly, and its title is still recorded in
                // mensajes before the answer runs.
                if (f.Text == "Error al obtener países")
                {
                    f.DialogResult = DialogResult.Cancel;
                    return true;
                }
                if (!(f is frmCompletarPaises)) return false;
                // Con las dos celdas de país seleccionadas, lo que se elige en una se copia a la otra.
                var vista = (GridView)Controles(f).OfType<GridControl>().First().MainView;
                vista.SelectCell(0, vista.Columns["IdPais"]);
                vista.SelectCell(1, vista.Columns["IdPais"]);
                // Only row 0 is set. With both cells selected, the check below expects row 1 to
                // receive TMP too.
                vista.SetRowCellValue(0, "IdPais", "TMP");
                Click(f, "OK");
                return true;
            });

            Assert.Contains("Error al obtener países", mensajes);
            // Both subitems end with TMP in the main grid, including item 2, which was seeded with
            // TMO.
            Assert.Equal(new[] { "TMP", "TMP" }, Grilla().Select(x => x.IdPais));
        }

        [Fact]
        public void CamarasAltaModificacionBajaYEleccionGuardadaEnLaConfiguracion()
        {
            Abrir("TM1");
            // barButtonItem1 opens frmPickCamera. The responder adds, renames, deletes and picks
            // chambers inside that dialog.
            Atendiendo(Campo<BarItem>(main, "barButtonItem1").PerformClick, f =>
            {
                if (!(f is frmPickCamera)) return false;
                var vista = (GridView)Controles(f).OfType<GridControl>().First().MainView;
                Func<string, int> fila = n => Enumerable.Range(0, vista.RowCount).First(i => n.Equals(vista.GetRowCellValue(i, "Nombre")));
                Click(f, "Nueva");
                // Nueva adds a row named "Nueva cámara", which is renamed here to TM Cámara 3.
                vista.SetRowCellValue(fila("Nueva cámara"), "Nombre", "TM Cámara 3");
                vista.FocusedRowHandle = fila("TM Cámara 1");
                Click(f, "Borrar");
                vista.FocusedRowHandle = fila("TM Cámara 3");
                // Accepting with TM Cámara 3 focused makes it the chosen chamber.
                Click(f, "Aceptar");
                return true;
            });

            var tm = new[] { "TM Cámara 2", "TM Cámara 3" };
            // Both the database and the window's list drop TM Cámara 1 and include the new
            // chamber, in the same order.
            Assert.Equal(tm, new CamaraDA().GetAllFromCOD().Select(x => x.Nombre).Where(x => x.StartsWith("TM")));
            Assert.Equal(tm, main.Camaras.Select(x => x.Nombre).Where(x => x.StartsWith("TM")));
            Assert.Equal("TM Cámara 3", main.camara.Nombre);
            // Reload discards the in-memory values and rereads the stored ones, proving the choice
            // was saved.
            Settings.Default.Reload();
            Assert.Equal(main.camara.IDCamara, Settings.Default.Camara);
            Assert.NotEmpty(Settings.Default.XSDCOD); // las demás no quedan vacías al guardar (Mono)
        }

        [Fact]
        public void ConfiguracionGuardaLosValores()
        {
            // The previous URL is kept so that the end of the test can write it back and save it.
            string antes = Settings.Default.UrlSistemaInterno;
            Abrir("TM1");
            Atendiendo(Campo<BarItem>(main, "btnConfiguracion").PerformClick, f =>
            {
                // The first dialog is taken as the configuration window, and its URL box is found
                // by name.
                Controles(f).First(x => x.Name == "txtUrlSistemaInterno").Text = "http://127.0.0.1/cod";
                Click(f, "Guardar");
                return true;
            });

            Settings.Default.Reload();
            Assert.Equal("http://127.0.0.1/cod", Settings.Default.UrlSistemaInterno);
            Settings.Default.UrlSistemaInterno = antes;
            Settings.Default.Save();
        }

        [Fact]
        public void InternoSinSubitemsAvisaYDejaBuscarOtro()
        {
            // Un interno desconocido sigue el mismo camino: no trae subítems.
            Abrir("TM3");

            // TM3 has a header but no subitems. The notice appears, the grid stays without data,
            // and the ribbon stays enabled.
            Assert.Contains("Sin subítems", mensajes);
            Assert.Null(Grilla());
            Assert.True(Campo<Control>(main, "ribbCtrl").Enabled);
        }

        [Fact]
        public void InternoSinCaratulaDeDestinoHomologadoPideBuscarOtro()
        {
            // TM4 gets a subitem but no header row.
            Sql("INSERT INTO VELVANOR.subitems (Interno, NroItem, NCM, Cantidad, FOB, IdPais, EstadoMerc) VALUES ('TM4', 1, '1111', 1, 10, 'TMO', '1')");
            bool buscar = false;
            // This records whether the search dialog appears. Returning false leaves the dialog to
            // the default Cancel.
            Abrir("TM4", f => { buscar |= f is Forms.frmBuscarInterno; return false; });

            Assert.True(buscar);
            Assert.Null(Grilla());
        }
    }
}
