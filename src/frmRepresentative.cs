/*
 * Lists legal representatives loaded through the data layer in a grid on one tab and adds new ones
 * from text boxes on the other. Load creates the helpers, the shared Errors list and the
 * validator, so every handler depends on Load having run first. Accepting clears Errors, runs all
 * field validators, which report into that list, and inserts only when it stays empty. Grid edits
 * and deletions are written to the database at once, matching rows to entities through the ID
 * column.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using CertificadoOrigenDigitalModel;
using CertificadoOrigenDigitalModel.Entidades;
using CertificadoOrigenDigitalDA.DA;
using CertificadoOrigenDigital.Auxiliares;

namespace CertificadoOrigenDigital
{
    public partial class frmRepresentative : Form
    {
        /// <summary>
        /// Created in Load rather than in the constructors; both stay null until the form has
        /// loaded.
        /// </summary>
        private AuxiliaresForms Aux;
        private AuxValidator AuxValid;

        /// <summary>
        /// Same list instance handed to AuxValidator in Load, so errors reported there are read
        /// here after ValidateChildren.
        /// </summary>
        public List<string> Errors { get; set; }
        public List<Representative> Representatives { get; set; }
        /// <summary>
        /// Left null by the parameterless constructor; the insert path uses null-conditional access
        /// so it works either way.
        /// </summary>
        public FormularioPost PostForm { get; set; }

        /// <summary>
        /// Column name read from grid rows and passed as the key column when deleting or updating.
        /// </summary>
        private string IDColumn = "IDRepresentanteLegal";

        public frmRepresentative(FormularioPost formulario)
        {
            PostForm = formulario;
            InitializeComponent();
        }

        public frmRepresentative()
        {
            InitializeComponent();
        }

        private void frmRepresentative_Load(object sender, EventArgs e)
        {
            Aux = new AuxiliaresForms();
            Errors = new List<string>();
            AuxValid = new AuxValidator(Errors, errorsProvider);

            FillRepresentativesTab();

            lblTitle.Text = this.Text;

            // Opens on the grid tab (index 1) instead of the insert tab.
            tabCtrlRepresentatives.SelectedIndex = 1;
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Escape closes the form only when no grid cell editor is open, so while editing it
            // stays with the grid.
            if (keyData == Keys.Escape && this.gridViewModificar.ActiveEditor == null)
            {
                Close();
                return true;
            }
            // Delete and Insert are handled here for the whole form, before the focused control
            // receives them; Delete only on the grid's tab while no cell is being edited, so it
            // still deletes characters in a text box.
            if (keyData == (Keys.Delete) && tabCtrlRepresentatives.SelectedTab == tabModificar && this.gridViewModificar.ActiveEditor == null)
            {
                btnBorrar.PerformClick();
                return true;
            }
            // Unlike Delete, Insert switches to the insert tab from anywhere, including while
            // typing in a text box.
            if (keyData == (Keys.Insert))
            {
                btnNuevo.PerformClick();
                return true;
            }

            return base.ProcessCmdKey(ref msg, keyData);
        }

        public override bool ValidateChildren()
        {
            // Phone, fax, email and URL boxes have CausesValidation false, so only name, title and
            // business name get the not-empty check here; the other four get their format checks
            // below.
            var allTextBoxes = tabInsertar.Controls.OfType<CustomTextBox>().Where(x => x.CausesValidation).ToList();
            allTextBoxes.ForEach(x => ValidateNotEmpty(x, new CancelEventArgs()));

            EventArgs arg = new EventArgs();
            ValidatePhoneFax(txtRepresentativeFax, arg);
            ValidateEmail(txtRepresentativeEmail, arg);
            ValidatePhoneFax(txtRepresentativeTelephone, arg);
            ValidateURL(txtRepresentativeURL, arg);

            // Always true; the result lives in Errors, which btnAceptar_Click inspects.
            return true;
        }

        #region Representative

        public void FillRepresentativesTab()
        {
            // Reloads the whole list; the grid is bound to this same instance, so later Add calls
            // show up after RefreshDataSource.
            Representatives = Aux.GetEntityList<Representative>(new RepresentativeDA(), new Representative(), "");
            gridControlModificar.DataSource = Representatives;
        }

        #endregion

        #region Validadores

        private void ValidateNotEmpty(object sender, CancelEventArgs e)
        {
            CustomTextBox senderAux = sender as CustomTextBox;
            AuxValid.NotEmptyValidation(senderAux, senderAux.DisplayName);
        }

        /// <summary>
        /// Same check as ValidateNotEmpty, repeated on every keystroke so the error marker updates
        /// while typing.
        /// </summary>
        private void ValidateNotEmptyTextChanged(object sender, EventArgs e)
        {
            CustomTextBox senderAux = sender as CustomTextBox;
            AuxValid.NotEmptyValidation(senderAux, senderAux.DisplayName);
        }

        private void ValidatePhoneFax(object sender, EventArgs e)
        {
            CustomTextBox senderAux = sender as CustomTextBox;
            AuxValid.PhoneFaxValidation(senderAux, senderAux.DisplayName, false);
        }

        private void ValidateEmail(object sender, EventArgs e)
        {
            CustomTextBox senderAux = sender as CustomTextBox;
            AuxValid.EmailValidation(senderAux);
        }

        private void ValidateURL(object sender, EventArgs e)
        {
            Control senderAux = sender as Control;
            AuxValid.URLValidation(senderAux);
        }

        #endregion

        private void btnAceptar_Click(object sender, EventArgs e)
        {
            // Se limpian errores de validación previos
            labelErrors.Text = "";
            Errors.Clear();
            ValidateChildren();
            if (Errors.Any())
            {
                // The form stays open so the user can correct the errors; it closes only after a
                // successful insert.
                DialogResult = DialogResult.None;
                groupValidación.Visible = true;
                // Appends each message on its own line after the text was emptied above.
                Errors.ForEach(x => labelErrors.Text += x + "\n");
            }
            else
            {
                Representative repre = new Representative()
                {
                    RepresentativeBusinessName = txtRepresentativeBusinessName.Text,
                    RepresentativeEmail = txtRepresentativeEmail.Text,
                    RepresentativeFax = txtRepresentativeFax.Text,
                    RepresentativeSubmitterName = txtRepresentativeSubmitterName.Text,
                    RepresentativeSubmitterTitle = txtRepresentativeSubmitterTitle.Text,
                    RepresentativeTelephone = txtRepresentativeTelephone.Text,
                    RepresentativeURL = txtRepresentativeURL.Text,
                };
                decimal? id;
                if (Aux.InsertEntityByAttribute(repre, AccesoDB.Conn, typeof(Insertable), out id))
                {
                    // The database key comes back as a decimal and is stored as text, e.g. 42
                    // becomes "42", matching the string comparison used for grid lookups.
                    repre.IDRepresentanteLegal = id.HasValue ? id.Value.ToString() : null;
                    // The new entity goes into the owning form's list, when there is one, and into
                    // the grid's list.
                    PostForm?.Representatives?.Add(repre);
                    Representatives.Add(repre);
                    gridControlModificar.RefreshDataSource();
                    // Only an OK on the confirmation closes; otherwise the form stays open with
                    // the entered values.
                    if (AuxMessages.ConfirmInsert() == DialogResult.OK)
                        this.Close();
                }
                else
                {
                    // On failure neither list receives the entity.
                    AuxMessages.ReportError(ErrorsEnum.GenericNotFatal, "");
                }
            }
        }

        private void btnCancelar_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btnNuevo_Click(object sender, EventArgs e)
        {
            tabCtrlRepresentatives.SelectedIndex = 0;
        }

        private void gridViewModificar_ValidatingEditor(object sender, DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventArgs e)
        {
            (sender as DevExpress.XtraGrid.Views.Grid.GridView).PostEditor();
            long longValue;
            // Only values that parse as a whole number are checked; other text passes without a
            // verdict here.
            if (long.TryParse(e.Value?.ToString(), out longValue))
            {
                // The assignment sets e.Valid from the check, so a negative number such as -5
                // rejects the edit with the message below.
                if (!(e.Valid = Aux.NotNegativeNumber(longValue)))
                {
                    e.ErrorText = "El valor no puede ser negativo";
                    return;
                }
            }
        }

        private void btnBorrar_Click(object sender, EventArgs e)
        {
            // Nothing happens when no row is selected.
            if (gridViewModificar.SelectedRowsCount == 0)
                return;

            if (new frmMessageBox(MessageBoxButtons.OKCancel, "El registro se eliminará definitivamente.",
                "Confirmación", false, false).ShowDialog() == DialogResult.Cancel)
                return;

            // The database key is taken from the focused row.
            string IDValue = gridViewModificar.GetRowCellValue(gridViewModificar.FocusedRowHandle, IDColumn).ToString();
            // Null when no loaded entity has that ID.
            Representative entity = Representatives.Where(x => x.IDRepresentanteLegal == IDValue).FirstOrDefault();
            Aux.DeleteEntity(entity, AccesoDB.Conn, IDColumn, IDValue);
            // The grid rows are removed only after the database delete has been issued.
            gridViewModificar.DeleteSelectedRows();
        }

        private void gridViewModificar_CellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
            DevExpress.XtraGrid.Views.Grid.GridView gridViewAux = sender as DevExpress.XtraGrid.Views.Grid.GridView;

            // Every cell change is written straight to the database, locating the entity by the
            // focused row's ID.
            string IDValue = gridViewAux.GetRowCellValue(gridViewAux.FocusedRowHandle, IDColumn).ToString();

            Representative entity = Representatives.Where(x => x.IDRepresentanteLegal == IDValue).FirstOrDefault();
            Aux.UpdateEntity(entity, AccesoDB.Conn, IDColumn, IDValue);
        }
    }
}
