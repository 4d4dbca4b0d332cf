/*
 * Provides window helpers shared by the GUI tests, plus create, edit and delete tests for each
 * entity maintenance window. Each test creates an entry through the window's form and finds it in
 * the grid. It then edits the entry in the grid and reopens a new window to confirm the change was
 * stored. Finally it deletes the entry and reopens once more to confirm it is gone. Message boxes
 * raised along the way are answered by a timer that fires on the UI thread while the clicked
 * action waits.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CertificadoOrigenDigitalDA.DA;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using Xunit;

namespace CertificadoOrigenDigital.Tests
{
    /// <summary>Manejo de las ventanas del programa desde las pruebas (bajo Xvfb).</summary>
    internal static class Ventanas
    {
        /// <summary>
        /// Searches all nested controls by name and takes the first match. A missing name throws
        /// instead of returning null.
        /// </summary>
        public static T Buscar<T>(Form form, string nombre) where T : Control => (T)form.Controls.Find(nombre, true).First();

        public static void Click(Form form, string boton) => Buscar<Button>(form, boton).PerformClick();

        /// <summary>Corre la acción contestando (por omisión, aceptando) los frmMessageBox que se abran mientras tanto.</summary>
        public static void AceptandoMensajes(Action accion, DialogResult respuesta = DialogResult.OK)
        {
            // A WinForms timer ticks on the UI thread, so it fires only while messages are pumped,
            // as happens while a modal box is shown. Every 100 ms it sets the result of each open
            // frmMessageBox, which closes that box. Disposing the timer stops it once the action
            // returns.
            using (var timer = new Timer { Interval = 100 })
            {
                // ToList copies the open forms before any is answered, so the loop never iterates
                // OpenForms while dialogs close.
                timer.Tick += (s, e) => Application.OpenForms.OfType<frmMessageBox>().ToList().ForEach(x => x.DialogResult = respuesta);
                timer.Start();
                accion();
            }
        }
    }

    /// <summary>Alta, modificación (edición en la grilla) y baja en cada ABM de entidades.</summary>
    [Collection("Ventanas")]
    public class EntitiesTests
    {
        public EntitiesTests()
        {
            Assert.True(AccesoDB.Conectar("INTERNOS"));
        }

        /// <summary>
        /// Each title is one theory case. Abrir maps the title to the window that handles it.
        /// </summary>
        public static IEnumerable<object[]> ABMs => new[] { "Importadores", "Exportadores", "Productores", "Operadores de un tercer país", "Terceros operadores", "Consignatarios" }.Select(x => new object[] { x });

        private static Form Abrir(string titulo)
        {
            // For example, "Terceros operadores" contains "perador" and gets frmThirdOp.
            // "Importadores" falls through to frmABMImpExpProd. The title is also set as the
            // window's Text.
            Form form = titulo == "Consignatarios" ? new frmConsignatarios() : titulo.Contains("perador") ? new frmThirdOp { Text = titulo } : (Form)new frmABMImpExpProd { Text = titulo };
            form.Show();
            return form;
        }

        private static GridView Grilla(Form form) => (GridView)Ventanas.Buscar<GridControl>(form, "gridControlModificar").MainView;

        // Fila de la grilla (leída de la BD al abrir el form) cuya columna termina en campo y vale valor; -1 si no está.
        private static int Fila(Form form, string campo, string valor)
        {
            GridView grilla = Grilla(form);
            // The column is chosen by suffix, so the same call works whatever precedes campo in
            // each grid's field names. The first such column wins.
            string columna = grilla.Columns.First(x => x.FieldName.EndsWith(campo)).FieldName;
            // valor.Equals compares against the cell's object value, so a null or non-string cell
            // never matches. DefaultIfEmpty turns an absent value into -1 instead of throwing.
            return Enumerable.Range(0, grilla.RowCount).Where(i => valor.Equals(grilla.GetRowCellValue(i, columna))).DefaultIfEmpty(-1).First();
        }

        /// <summary>
        /// A fresh window loads from the database, so finding the value here shows it was stored
        /// and not only edited in memory. The window is disposed before returning.
        /// </summary>
        private static int FilaEnNuevoForm(Func<Form> abrir, string campo, string valor)
        {
            using (Form form = abrir())
                return Fila(form, campo, valor);
        }

        private static void EditarYBorrar(Func<Form> abrir, string campo, string nombre)
        {
            using (Form form = abrir())
            {
                GridView grilla = Grilla(form);
                int fila = Fila(form, campo, nombre);
                Assert.True(fila >= 0);
                // The row is focused before its cell is set. The window is then disposed without
                // pressing any save button, so the check after it expects the grid edit itself to
                // have stored the change.
                grilla.FocusedRowHandle = fila;
                grilla.SetRowCellValue(fila, grilla.Columns.First(x => x.FieldName.EndsWith(campo)), nombre + " mod");
            }
            Assert.True(FilaEnNuevoForm(abrir, campo, nombre + " mod") >= 0);

            using (Form form = abrir())
            {
                // The modified row is focused before btnBorrar so that it is the row removed, as
                // the final check expects.
                Grilla(form).FocusedRowHandle = Fila(form, campo, nombre + " mod");
                Ventanas.AceptandoMensajes(() => Ventanas.Click(form, "btnBorrar"));
            }
            Assert.Equal(-1, FilaEnNuevoForm(abrir, campo, nombre + " mod"));
        }

        [Theory, MemberData(nameof(ABMs))]
        public void AltaModificacionYBaja(string titulo)
        {
            string nombre = "Prueba " + Guid.NewGuid().ToString("N").Substring(0, 10);
            using (Form form = Abrir(titulo))
            {
                Ventanas.Click(form, "btnNuevo");
                // The name box is the first CustomTextBox inside tblCampos whose name ends in
                // BusinessName.
                form.Controls.Find("tblCampos", true)[0].Controls.OfType<CustomTextBox>().First(x => x.Name.EndsWith("BusinessName")).Text = nombre;
                Ventanas.AceptandoMensajes(() => Ventanas.Click(form, "btnAceptar"));
                // The check runs on the same window, whose grid must already list the saved entry.
                Assert.True(Fila(form, "BusinessName", nombre) >= 0);
            }
            EditarYBorrar(() => Abrir(titulo), "BusinessName", nombre);
        }

        [Fact]
        public void RepresentanteAltaModificacionYBaja()
        {
            string nombre = "Prueba " + Guid.NewGuid().ToString("N").Substring(0, 10);
            // Each call opens a new, non-modal frmRepresentative, which is what EditarYBorrar
            // needs for every reopen.
            Func<Form> abrir = () => { var f = new frmRepresentative(); f.Show(); return f; };
            string errores = null;
            // The starting values of -1 and true differ from the expected results, so a step that
            // never ran fails the asserts below.
            int cierres = 0, cierresConErrores = -1, fila = -1;
            bool suprimirManejado = true;
            // Como desde la ventana principal (ShowDialog): sin Cargo queda abierto con el error; con Cargo guarda, y
            // cerrando el aviso con la cruz sigue abierto con el nuevo en la grilla.
            using (Form form = new frmRepresentative())
            {
                form.FormClosing += (s, e) => cierres++;
                // Shown fires inside ShowDialog. BeginInvoke defers the scripted steps until the
                // modal loop is pumping, which lets the test drive a dialog that would otherwise
                // block it.
                form.Shown += (s, e) => form.BeginInvoke((Action)(() =>
                {
                    Ventanas.Click(form, "btnNuevo");
                    // Suprimir en la página de alta es del cuadro de texto, no borra el registro elegido.
                    suprimirManejado = (bool)typeof(frmRepresentative).GetMethod("ProcessCmdKey", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { new Message(), Keys.Delete });
                    var campos = new Dictionary<string, string> { { "SubmitterName", nombre }, { "BusinessName", "Cámara de prueba" },
                        { "Telephone", "11-2345-6789" }, { "Fax", "11-2345-6780" }, { "Email", "prueba@ejemplo.org" }, { "URL", "http://ejemplo.com" } };
                    foreach (var c in campos)
                        Ventanas.Buscar<CustomTextBox>(form, "txtRepresentative" + c.Key).Text = c.Value;
                    // This first accept has no SubmitterTitle set, so it must leave the dialog
                    // open with an error label.
                    Ventanas.Click(form, "btnAceptar");
                    // This step is queued again so that the label and the close count are read
                    // only after the first accept has finished.
                    form.BeginInvoke((Action)(() =>
                    {
                        errores = Ventanas.Buscar<Label>(form, "labelErrors").Text;
                        // A count of 0 here proves that the failed accept did not close the
                        // dialog.
                        cierresConErrores = cierres;
                        Ventanas.Buscar<CustomTextBox>(form, "txtRepresentativeSubmitterTitle").Text = "Gerente";
                        Ventanas.Click(form, "btnAceptar");
                        // The grid is read before Close, so the check covers this same dialog's
                        // list.
                        fila = Fila(form, "SubmitterName", nombre);
                        form.Close();
                    }));
                }));
                // Cancel answers every message box, which matches closing a notice with its X.
                // ShowDialog returns after the form.Close() queued above.
                Ventanas.AceptandoMensajes(() => form.ShowDialog(), DialogResult.Cancel);
            }
            Assert.False(suprimirManejado);
            Assert.Contains("Cargo", errores);
            Assert.Equal(0, cierresConErrores);
            Assert.True(fila >= 0);
            // Editing and deleting use the shared path, with SubmitterName as the matched column.
            EditarYBorrar(abrir, "SubmitterName", nombre);
        }
    }
}
