/*
 * Dialog where the user picks a country for each subitem before the main form goes on. The
 * constructor keeps the subitems and only the homologated countries. On load, the grid is bound to
 * the subitems and gets three columns; the country column uses a lookup fed by the filtered
 * countries. Confirming sets frmCountriesResult on the owning frmMain, calls its
 * InitializeAndCheckForCountries and closes; Cancel and the no-country path close without touching
 * frmMain.
 */
using CertificadoOrigenDigitalModel.Entidades;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace CertificadoOrigenDigital
{
    public partial class frmCompletarPaises : Form
    {
        public List<CountryEntity> Countries { get; set; }
        public List<Subitem> Subitems { get; set; }
        public frmMain frmCOD { get; set; }
        public frmCompletarPaises(List<CountryEntity> countries, List<Subitem> subitems, frmMain frmcod)
        {
            if (countries == null || subitems == null)
            {
                CertificadoOrigenDigitalLib.Utils.Loguear("Countries o Subitems null en " + this.Name, "");
            }
            CertificadoOrigenDigitalLib.Utils.Loguear(string.Format("Se recibió {0}, {1} en {2}", countries, subitems, this.Name), "");
            this.Subitems = subitems;
            // Only countries flagged Homologado are offered in the country lookup.
            this.Countries = countries.Where(x => x.Homologado).ToList();
            this.frmCOD = frmcod;
            // The designer code declares repoCountries but never creates it, so it is built here
            // and configured later in AddColumns.
            this.repoCountries = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            InitializeComponent();
        }

        private void frmCompletarPaíses_Load(object sender, EventArgs e)
        {
            // With auto-population off, only the columns added in AddColumns appear instead of one
            // per Subitem property.
            this.gridViewCompletarPaises.OptionsBehavior.AutoPopulateColumns = false;
            this.gridViewCompletarPaises.OptionsSelection.MultiSelectMode = GridMultiSelectMode.CellSelect;
            this.gridControlCompletarPaíses.DataSource = Subitems;
            AddColumns();
            // The helper gets the view after the data source and columns are set; its instance is
            // not stored here.
            new Auxiliares.MultiSelectionEditingHelper(this.gridViewCompletarPaises);
        }

        private void AddColumns()
        {
            this.gridViewCompletarPaises.Columns.AddVisible("NCM", "NCM");
            this.gridViewCompletarPaises.Columns.AddVisible("Descripcion", "Descripción");
            // The asterisk in this caption is what RowCellStyle checks to tint the column.
            this.gridViewCompletarPaises.Columns.AddVisible("IdPais", "País*");
            if (this.Countries != null)
            {
                repoCountries.DataSource = this.Countries;
            }
            // Value and display both use IDPaisMaria, so the cell shows the same code it writes
            // into Subitem.IdPais.
            repoCountries.ValueMember = "IDPaisMaria";
            repoCountries.DisplayMember = "IDPaisMaria";
            repoCountries.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            repoCountries.SearchMode = DevExpress.XtraEditors.Controls.SearchMode.AutoComplete;
            // This assignment overrides the one above, so AutoFilter is the search mode in effect.
            repoCountries.SearchMode = DevExpress.XtraEditors.Controls.SearchMode.AutoFilter;
            repoCountries.AllowMouseWheel = true;
            repoCountries.PopupFilterMode = DevExpress.XtraEditors.PopupFilterMode.Contains;
            this.gridViewCompletarPaises.Columns["IdPais"].ColumnEdit = repoCountries;
            this.gridViewCompletarPaises.Columns["IdPais"].OptionsColumn.AllowEdit = true;
            this.gridViewCompletarPaises.Columns["NCM"].OptionsColumn.AllowEdit = false;
            this.gridViewCompletarPaises.Columns["Descripcion"].OptionsColumn.AllowEdit = false;
        }

        private void btnConfirm_Click(object sender, EventArgs e)
        {
            // Three outcomes: no country at all shows an error, some missing shows a warning
            // unless the setting hides it, and all filled notifies frmMain and closes.
            if (CheckForAddedCountries())
            {
                if (!CheckIfEverySubitemsHasID() && !Properties.Settings.Default.DontShowCountriesWillBeExcluded)
                {
                    if (new frmMessageBox(MessageBoxButtons.OKCancel, "Los ítems faltantes se excluirán del COD.", "Aviso", withPanel:true).ShowDialog() == DialogResult.OK)
                    {
                        this.frmCOD.frmCountriesResult = true;
                        this.frmCOD.InitializeAndCheckForCountries();
                        this.Close();
                        return;
                    }
                    else
                    {
                        // Cancel on the warning keeps the dialog open so the missing countries can
                        // still be filled.
                        return;
                    }
                }
                this.frmCOD.frmCountriesResult = true;
                this.frmCOD.InitializeAndCheckForCountries();
                this.Close();
            }
            else
            {
                // OK here closes without setting frmCountriesResult; Cancel leaves the dialog
                // open.
                if (AuxMessages.ShowErrorOKCancel("No se agregó ningún país. Imposible continuar.") == DialogResult.OK)
                {
                    this.Close();
                }
            }
        }

        public bool CheckForAddedCountries()
        {
            CertificadoOrigenDigitalLib.Utils.Loguear("Buscando países agregados.", "");
            // Returns true as soon as one subitem has a non-blank IdPais; an empty list gives
            // false.
            if (Subitems.Where(x => !String.IsNullOrWhiteSpace(x.IdPais)).FirstOrDefault() != null)
            {
                return true;
            }
            return false;
        }

        public bool CheckIfEverySubitemsHasID()
        {
            CertificadoOrigenDigitalLib.Utils.Loguear("Chequeando si todo subitem tiene un país.", "");
            // For example, 5 subitems with 3 filled gives 3 < 5, so false; an empty list gives 0 <
            // 0 and returns true.
            if (Subitems.Where(x => !string.IsNullOrWhiteSpace(x.IdPais)).ToList().Count < Subitems.Count)
                return false;
            return true;
        }

        private void btnEliminar_Click(object sender, EventArgs e)
        {
            if (new frmMessageBox(MessageBoxButtons.OKCancel, "¿Desea quitar los artículos seleccionados de la lista", "Eliminar", false, false).ShowDialog() == DialogResult.OK)
            {
                gridViewCompletarPaises.DeleteSelectedRows();
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            if (new frmMessageBox(MessageBoxButtons.OKCancel, "Se descartarán los cambios.", "Aviso", false, false).ShowDialog() == DialogResult.OK)
            {
                this.Close();
            }
        }

        private void gridViewCompletarPaises_RowCellStyle(object sender, RowCellStyleEventArgs e)
        {
            // Skips invalid and auto-filter row handles so only data rows are styled.
            if (e.RowHandle != DevExpress.XtraGrid.GridControl.InvalidRowHandle && e.RowHandle != DevExpress.XtraGrid.GridControl.AutoFilterRowHandle)
            {
                // Only the País* column has an asterisk in its caption, so only its cells get red
                // as the second background color.
                if (e.Column.Caption.Contains("*"))
                {
                    e.Appearance.BackColor2 = System.Drawing.Color.Red;
                }
            }
        }

        private void gridViewCompletarPaises_CellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
        }

        private void gridViewCompletarPaises_CellValueChanging(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
        }
    }
}
