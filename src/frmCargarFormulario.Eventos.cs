/*
 * Event handlers for a WinForms form that edits the certificate data held in formularioPost. Each
 * add button opens a modal dialog built on formularioPost and then rebinds its lookup combo. It
 * then calls cboFlag_EditValueChanged, which matches sibling controls to the selected item's
 * properties by control name and binds them. Text-box validators send their messages to the parent
 * tab page's ErrorsList, and the tab-change handlers read that list to offer a return to a page
 * with errors, using oldTab and ChangedFromError across the two events. The goods grid takes an
 * origin rule for all rows or for selected rows, and copies an edited value to every selected
 * cell.
 */
using CertificadoOrigenDigital.Auxiliares;
using CertificadoOrigenDigital.Forms;
using CertificadoOrigenDigitalModel.Entidades;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using CertificadoOrigenDigitalLib;
using CertificadoOrigenDigitalDA;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraBars.Navigation;
using System.Resources;
using System.Reflection;
using CertificadoOrigenDigitalModel;
using System.ComponentModel.DataAnnotations;
using DevExpress.Utils;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using System.ComponentModel;
using WinSCP;

namespace CertificadoOrigenDigital
{
    public partial class frmCargarFormulario : Form
    {

        #region consignees


        /// <summary>
        /// After the modal dialog closes, the combo is rebound to formularioPost.Exporters so
        /// entries the dialog changed or added show up. The selected entry's data is then pushed
        /// into the sibling fields.
        /// </summary>
        private void btnAddExporter_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                using (frmABMImpExpProd frm = new frmABMImpExpProd(formularioPost)
                {
                    Text = "Exportadores"
                })

                {
                    frm.ShowDialog();
                    // The index is read after the dialog but before the data source is replaced.
                    // Otherwise the earlier selection could not be restored.
                    int preIndex = cboExportersFlag.ItemIndex;
                    cboExportersFlag.Properties.DataSource = formularioPost.Exporters;
                    // A selection made before the dialog is kept; with none, the last entry (the
                    // one just added) is selected. The cast from int? throws when the data source
                    // is not a List<Exporter>.
                    cboExportersFlag.ItemIndex = preIndex != -1 ? preIndex : (int)(cboExportersFlag.Properties.DataSource as List<Exporter>)?.Count - 1;
                    // Calling the handler directly refills the sibling fields from the selected
                    // item, including when the index was kept unchanged.
                    cboFlag_EditValueChanged(cboExportersFlag, new EventArgs());
                }
            }
            catch (Exception ex)
            {
                // The error is shown to the user and logged, and the form stays open.
                AuxMessages.ReportError(ErrorsEnum.Exception, ex.Message);
                Utils.setError(ex);
            }
        }

        /// <summary>
        /// Unlike the exporter handler, any earlier selection is dropped. For example, with 3
        /// consignees the index becomes 2, and with an empty list it becomes -1 so the handler
        /// below blanks the fields.
        /// </summary>
        private void btnAddConsignee_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                using (frmConsignatarios frm = new frmConsignatarios(formularioPost))
                {
                    frm.ShowDialog();
                    cboConsigneesFlag.Properties.DataSource = formularioPost.Consignees;
                    // Moves to the last entry, the one just added, whatever was selected before;
                    // the ?? fallback applies only when the data source is not a List<Consignee>.
                    cboConsigneesFlag.ItemIndex = (cboConsigneesFlag.Properties.DataSource as List<Consignee>)?.Count - 1 ?? cboConsigneesFlag.ItemIndex;
                    cboFlag_EditValueChanged(cboConsigneesFlag, new EventArgs());
                }
            }
            catch (Exception ex)
            {
                AuxMessages.ReportError(ErrorsEnum.Exception, ex.Message);
                Utils.setError(ex);
            }
        }




        /// <summary>
        /// Same flow as the exporter button. With no earlier selection and 5 producers, index 4 is
        /// selected; with an empty list the index is -1.
        /// </summary>
        private void btnAddProducer_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                using (frmABMImpExpProd frm = new frmABMImpExpProd(formularioPost)
                {
                    Text = "Productores"
                })
                {
                    frm.ShowDialog();
                    int preIndex = cboProducersFlag.ItemIndex;
                    cboProducersFlag.Properties.DataSource = formularioPost.Producers;
                    cboProducersFlag.ItemIndex = preIndex != -1 ? preIndex : (int)(cboProducersFlag.Properties.DataSource as List<Producer>)?.Count - 1;
                    cboFlag_EditValueChanged(cboProducersFlag, new EventArgs());
                }
            }
            catch (Exception ex)
            {
                AuxMessages.ReportError(ErrorsEnum.Exception, ex.Message);
                Utils.setError(ex);
            }
        }

        /// <summary>
        /// The data source is not reassigned here, so the combo shows changes only through the list
        /// object it already holds. With 4 representatives, index 3 is selected.
        /// </summary>
        private void btnAddRepresentative_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                using (frmRepresentative frm = new frmRepresentative(formularioPost)
                {
                    Text = "Representantes"
                })
                {
                    frm.ShowDialog();
                    cboRepresentativesFlag.ItemIndex = (cboRepresentativesFlag.Properties.DataSource as List<Representative>)?.Count - 1 ?? cboRepresentativesFlag.ItemIndex;
                    cboFlag_EditValueChanged(cboRepresentativesFlag, new EventArgs());
                }
            }
            catch (Exception ex)
            {
                AuxMessages.ReportError(ErrorsEnum.Exception, ex.Message);
                Utils.setError(ex);
            }
        }

        /// <summary>
        /// The same third-operator dialog is reused with the country list. Results are read from
        /// formularioPost.OP3Cs and any earlier selection is kept.
        /// </summary>
        private void btnAddOP3C_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                using (frmThirdOp frm = new frmThirdOp(Countries, formularioPost)
                {
                    Text = "Operadores de un tercer país"
                })
                {
                    frm.ShowDialog();
                    int preIndex = cboOP3CsFlag.ItemIndex;
                    cboOP3CsFlag.Properties.DataSource = formularioPost.OP3Cs;
                    cboOP3CsFlag.ItemIndex = preIndex != -1 ? preIndex : (int)(cboOP3CsFlag.Properties.DataSource as List<OP3C>)?.Count - 1;
                    cboFlag_EditValueChanged(cboOP3CsFlag, new EventArgs());
                }
            }
            catch (Exception ex)
            {
                AuxMessages.ReportError(ErrorsEnum.Exception, ex.Message);
                Utils.setError(ex);
            }
        }





        /// <summary>
        /// Same dialog as the OP3C button, but results come from formularioPost.ThirdOps.
        /// </summary>
        private void btnAddThirdOp_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                using (frmThirdOp frm = new frmThirdOp(Countries, formularioPost)
                {
                    Text = "Terceros operadores"
                })
                {
                    frm.ShowDialog();
                    int preIndex = cboThirdOpFlag.ItemIndex;
                    cboThirdOpFlag.Properties.DataSource = formularioPost.ThirdOps;
                    cboThirdOpFlag.ItemIndex = preIndex != -1 ? preIndex : (int)(cboThirdOpFlag.Properties.DataSource as List<ThirdOp>)?.Count - 1;
                    cboFlag_EditValueChanged(cboThirdOpFlag, new EventArgs());
                }
            }
            catch (Exception ex)
            {
                AuxMessages.ReportError(ErrorsEnum.Exception, ex.Message);
                Utils.setError(ex);
            }
        }

        #region Statement

        private void cboStatement_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A sender that is not a CheckButton becomes null and is ignored by the method below.
            DisableControlsOnComboSelection(sender as CheckButton);
        }

        /// <summary>
        /// Enables every sibling in the check button's parent when it is checked and disables them
        /// when unchecked. The test compares exact types, so only plain CheckButton siblings are
        /// left alone; controls of derived types are toggled too.
        /// </summary>
        private void DisableControlsOnComboSelection(CheckButton check)
        {

            if (check == null || check.Parent == null)
            {
                return;
            }
            check.Parent.Controls.OfType<Control>().Where(x => x.GetType() != typeof(CheckButton)).ToList().ForEach(x =>
            {
                x.Enabled = check.Checked;
            });

        }


        #endregion
        /// <summary>
        /// Disabled boxes, such as those switched off by a check button, are skipped, so they add
        /// no errors.
        /// </summary>
        private void ValidateEmail(object sender, EventArgs e)
        {
            var Txt = sender as CustomTextBox;
            if (Txt == null || !Txt.Enabled)
            {
                return;
            }

            // AuxValid.Errors is repointed before each check so the message lands on the tab
            // holding the box. The box must sit directly on a MyXtraTabPage.
            AuxValid.Errors = (Txt.Parent as MyXtraTabPage).ErrorsList;
            AuxValid.EmailValidation(Txt);

        }

        private void ValidateURL(object sender, EventArgs e)
        {
            CustomTextBox Txt = sender as CustomTextBox;
            if (Txt == null || !Txt.Enabled)
            {
                return;
            }

            AuxValid.Errors = (Txt.Parent as MyXtraTabPage).ErrorsList;
            AuxValid.URLValidation(Txt);
        }


        private void ValidatePhoneFax(object sender, EventArgs e)
        {
            CustomTextBox Txt = sender as CustomTextBox;
            if (Txt == null || !Txt.Enabled)
            {
                return;
            }

            AuxValid.Errors = (Txt.Parent as MyXtraTabPage).ErrorsList;
            // The third argument is passed as false to the phone/fax check.
            AuxValid.PhoneFaxValidation(Txt, Txt.DisplayName, false);
        }


        /// <summary>
        /// Wired as a Validating handler, but e.Cancel is never set, so focus can still leave an
        /// invalid box; the error is only recorded.
        /// </summary>
        private void ValidateNotEmpty(object sender, CancelEventArgs e)
        {
            CustomTextBox Txt = sender as CustomTextBox;
            if (Txt == null || !Txt.Enabled)
            {
                return;
            }


            AuxValid.Errors = (Txt.Parent as MyXtraTabPage).ErrorsList;
            AuxValid.NotEmptyValidation(Txt, Txt.DisplayName);

        }

        /// <summary>
        /// Same check as ValidateNotEmpty, run on every text change so the error list follows
        /// typing.
        /// </summary>
        private void ValidateNotEmptyTextChanged(object sender, EventArgs e)
        {
            CustomTextBox Txt = sender as CustomTextBox;
            if (Txt == null || !Txt.Enabled)
            {
                return;
            }


            AuxValid.Errors = (Txt.Parent as MyXtraTabPage).ErrorsList;
            AuxValid.NotEmptyValidation(Txt, Txt.DisplayName);
        }
        #region ConsigneFlag

        /// <summary>
        /// The sender must be a LookUpEdit, since the hard cast throws otherwise. The data source
        /// is used as dynamic, so Count and the indexer are resolved at run time for whatever list
        /// is bound.
        /// </summary>
        private void cboFlag_EditValueChanged(object sender, EventArgs e)
        {
            LookUpEdit combo = (LookUpEdit)sender;

            if (combo.Parent == null)
            {
                return;
            }
            combo.Refresh();
            dynamic Data = combo?.Properties?.DataSource;

            // Every sibling whose name contains "txt" or "cbo" is selected, which includes the
            // lookup combo itself.
            var ControlsToBlank = combo.Parent.Controls.OfType<Control>().Where(x => x.Name.Contains("txt") || x.Name.Contains("cbo"));

            // With no list or an empty one, every matched field is blanked and nothing is bound.
            if (Data == null || Data.Count == 0)
            {
                Aux.BlanqueaTextBoxes(ControlsToBlank);
                return;
            }


            var propertyName = "";
            // CurrItem is null when nothing is selected (ItemIndex -1).
            var CurrItem = combo.ItemIndex >= 0 ? Data[combo.ItemIndex] : null;
            foreach (var ControlChanging in ControlsToBlank)
            {
                // Lookup combos have "Flag" in their names and are skipped, so the combo is never
                // bound to its own item.
                if (!ControlChanging.Name.Contains("Flag"))
                {
                    // The property name is the control name minus its three-letter prefix. For
                    // example, txtConsigneeCity becomes ConsigneeCity, which must be a public
                    // property of the selected item.
                    propertyName = ControlChanging.Name.Substring(3, ControlChanging.Name.Length - 3);
                    // With no selection, existing bindings are left as they were.
                    if (combo.ItemIndex >= 0)
                    {
                        this.BindOnComboSelection(ControlChanging,CurrItem, propertyName);
                    }
                }
            }

            // Once start-up is done, the form's children are revalidated so the error lists
            // reflect the newly bound values; during loading this is skipped.
            if (StartUpChangesDone)
            {
                this.ValidateChildren();
            }




        }

        /// <summary>
        /// Asigna los valores de los controles a las propiedades de un objeto seleccionado como sender.
        /// </summary>
        /// <param name="control">Control que será rebindeado</param>
        /// <param name="model">Modelo Object que ya debería contener el valor por default del combo con los valores bindeados</param>
        /// <param name="propertyName">Nombre de la propiedad a bindear</param>
        public void BindOnComboSelection(Control control, object model, string propertyName)
        {
            // Statement and invoice controls keep their current bindings and are never rebound
            // here.
            if (control.Name.Contains("Statement") || control.Name.Contains("Invoice"))
            {
                return;
            }
            // Clearing first is required because WinForms throws when a second binding targets the
            // same Text property.
            control.DataBindings.Clear();
            if (control.Name.Contains("Country"))
            {
                var combo = control as ComboBox;
                // A country control that is not a standard ComboBox is left with its bindings
                // cleared and no new binding.
                if (combo == null)
                {
                    return;
                }

                // The property is found by reflection on the item's runtime type, using the name
                // derived from the control.
                var ModelProperty = model.GetType().GetProperty(propertyName);
                // The selected country is set before the Text binding is added; both the enum
                // property and its nullable form are accepted, and a null one selects nothing.
                if ( ModelProperty.PropertyType == typeof(CountriesCOD) || Nullable.GetUnderlyingType(ModelProperty.PropertyType) == typeof(CountriesCOD))
                {
                    combo.SelectedItem = ModelProperty.GetValue(model, null);
                }




                control.DataBindings.Add("Text", model, propertyName);
            }
            else
            {
                // The binding reads the item's property into Text and writes edits back to it.
                control.DataBindings.Add("Text", model, propertyName);
            }
        }



        private void TakeDestinationFromImporter()
        {
            // Each consignee field's bindings are cleared before copying, so the importer values
            // are not written into the consignee item bound earlier. The transport destination
            // combo keeps its bindings.
            cboConsigneeCountry.DataBindings.Clear();
            cboConsigneeCountry.SelectedItem = cboTransportCountryDestination.SelectedItem = cboImporterCountry.SelectedItem;


            txtConsigneeCity.DataBindings.Clear();
            txtConsigneeCity.Text = txtImporterCity.Text;


            txtConsigneeAddress.DataBindings.Clear();
            txtConsigneeAddress.Text = txtImporterAddress.Text;


            txtConsigneeBusinessName.DataBindings.Clear();
            txtConsigneeBusinessName.Text = txtImporterBusinessName.Text;

        }

        #endregion

        #endregion
        private void btnCancelar_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void txtProducerConfidenciality_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The focused producer row's ID is unboxed as decimal?. With no focused row the value
            // is null and nothing changes.
            var ID = (decimal?)gridProducersList.GetFocusedRowCellValue("ID");
            if (ID == null)
            {
                return;
            }
            ComboBox Combo = (ComboBox)sender;

            (from x in formularioPost.Producers
             where x.IDProductor == ID
             select x).ToList().ForEach(y =>
             {
                 y.ProducerConfidenciality = Combo.Text;
             });
        }






        private void btnRemoveListProducers_Click(object sender, EventArgs e)
        {

            // Removes the selected rows from the producer grid's source.
            gridProducersList.DeleteSelectedRows();

        }


        private void btnAddListProducers_Click(object sender, EventArgs e)
        {


            // The producer currently chosen in the lookup combo is the one added. With no
            // selection, nothing happens.
            var newProd = (cboProducersFlag.EditValue as Producer);
            if (newProd == null)
            {
                return;
            }

            // A clone is added, so grid edits do not touch the entry in formularioPost.Producers.
            // The same producer can be added more than once.
            ProducersList.Add((Producer)newProd.Clone());
            gridProducersList.RefreshData();
            ValidateProducersGridView();





        }

        private void tabGrupos_SelectedPageChanging(object sender, SelectedPageChangingEventArgs e)
        {
                       
            // When the change was started by the error prompt below, the old tab and its errors
            // are kept.
            if (ChangedFromError)
            {
                return;
            }

            // The page being left is remembered and its errors are cleared, so validation run
            // during the switch rebuilds its list from scratch.
            oldTab = (MyXtraTabPage)e.OldPage;
            oldTab.ErrorsList.Clear();


        }

        /// <summary>
        /// After a page switch, the old page's errors are listed and the user can go back. Choosing
        /// OK sets ChangedFromError and reselects the old page, which fires both events again. The
        /// changing handler then skips, and this one resets the flag and returns without asking a
        /// second time. Cancel stays on the new page.
        /// </summary>
        private void tabGrupos_SelectedPageIndexChanged(object sender, EventArgs e)
        {

            if (oldTab == null || !StartUpChangesDone)
            {
                return;
            }


            // Grid validation runs before the old page's list is read.
            ValidateGridInvoices();
            ValidateGridView();



            var oldPageErrorList = oldTab.ErrorsList;


            if (oldTab.ErrorsList.Any())
            {
                string ErrorPopUp = "";
                oldPageErrorList.ForEach(x =>
                {
                    ErrorPopUp += x + "\n";
                });
                if (ChangedFromError)
                {
                    ChangedFromError = false;
                    return;
                }
                DialogResult corregir;
                using (var frmErrores = new frmMessageBox(MessageBoxButtons.OKCancel, ErrorPopUp + "\n¿Desea corregirlo ahora?", "Errores de validación en página " + oldTab.Text, false, false))
                    corregir = frmErrores.ShowDialog();
                if (corregir == DialogResult.OK)
                {
                    ChangedFromError = true;
                    tabGrupos.SelectedPage = oldTab;
                    return;
                }
            }
            else
            {
                ChangedFromError = false;
            }


        }

        #region GridView events



        private void gridProducersList_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            ValidateProducersGridView();

        }


        /// <summary>
        /// Writes the value into the given column of every row in the view. The loop index is
        /// passed as the row handle for each of the RowCount rows. Failures are reported and
        /// logged, not rethrown.
        /// </summary>
        private void ValueToAllCells(object value, GridColumn column)
        {
            try
            {
                gridViewCOD.ClearSelection();
                for (int i = 0; i < gridViewCOD.RowCount; i++)
                {
                    gridViewCOD.SetRowCellValue(i, column, value);
                }
            }
            catch (Exception e)
            {
                Utils.setError(e);
                AuxMessages.ReportError(ErrorsEnum.Exception, e.Message);
            }
        }

        private void NormaToSelected(object value)
        {
            try
            {
                // The value always goes into the origin-rule column of each selected cell's row,
                // whatever column the cell is in. Selecting cells in rows 2 and 5 sets the rule of
                // rows 2 and 5.
                var gridCol = gridViewCOD.Columns["GoodsItemOriginRules"];
                // Painting is suspended during the loop, and the finally block always resumes it,
                // even after an error.
                gridViewCOD.BeginUpdate();
                var selection = gridViewCOD.GetSelectedCells();
                foreach (var cell in selection)
                {
                    gridViewCOD.SetRowCellValue(cell.RowHandle, gridCol, value);
                }
            }
            catch (Exception e)
            {
                Utils.setError(e, "Error en edición múltiple");
            }
            finally
            {
                gridViewCOD.EndUpdate();
            }
        }

        #region btn




        private void btnNormas_Click(object sender, EventArgs e)
        {
            try
            {
                using (Forms.frmNormasOrigen frm = new Forms.frmNormasOrigen(NormasOrigen))
                {
                    // Only an OK result with a non-blank rule changes anything. The chosen rule is
                    // also kept in Norma.
                    if (frm.ShowDialog() == DialogResult.OK && !string.IsNullOrWhiteSpace(frm.Norma))
                    {
                        Norma = frm.Norma;
                        var gridCol = gridViewCOD.Columns["GoodsItemOriginRules"];
                        // A missing rule column also sends the value to the selection path.
                        if (frm.ToAll && gridCol != null)
                        {
                            ValueToAllCells(Norma, gridCol);
                        }
                        else
                        {
                            NormaToSelected(Norma);
                        }
                        gridViewCOD.RefreshData();
                        ValidateGridView();
                    }

                }
            }
            catch (Exception ex)
            {
                // The user sees a generic error, while the exception details go to the log.
                AuxMessages.ReportError(ErrorsEnum.GenericNotFatal, "");
                Utils.setError(ex);
            }
        }
        #endregion

        #region Goods Validation

        /// <summary>
        /// An invalid editor value records the error on the Goods row and in the goods tab's list.
        /// A valid value is copied into the focused column for every selected cell's row, which
        /// gives multi-row editing.
        /// </summary>
        private void gridViewCOD_ValidatingEditor_1(object sender, BaseContainerValidateEditorEventArgs e)
        {

            GridView view = (GridView)sender;
            var prop = view.FocusedColumn;
            var currentRowIndex = gridViewCOD.FocusedRowHandle;
            // The row is taken from gridViewCOD's focused handle, while the copying below uses the
            // sender view.
            Goods row = (Goods)gridViewCOD.GetRow(currentRowIndex);

            if (!e.Valid)
            {
                row.SetColumnError(prop.FieldName, e.ErrorText);
                tabGrupoGoods.ErrorsList.Add(e.ErrorText);
                return;
            }
            try
            {

                var selection = view.GetSelectedCells();
                foreach (var cell in selection)
                {
                    view.SetRowCellValue(cell.RowHandle, prop, e.Value);
                }
            }
            catch (Exception ex)
            {
                Utils.setError(ex, "Error en edición múltiple");
            }
            finally
            {
                // Posting in finally commits the editor value even if copying to the selection
                // failed.
                view.PostEditor();
            }


        }

        /// <summary>
        /// Checks one value against the data-annotation attributes of the named property on
        /// instance. Failures are returned as a list, which is empty when the value is valid,
        /// instead of being thrown.
        /// </summary>
        private List<ValidationResult> ValidateProperty(object instance, string propName, object value)
        {
            var results = new List<ValidationResult>();


            var context = new ValidationContext(instance, null, null);
            // The validator finds the property through MemberName. A name that is not a property
            // of instance makes TryValidateProperty throw ArgumentException.
            context.MemberName = propName;


            Validator.TryValidateProperty(value, context, results);

            return results;

        }







        #endregion



        #endregion
        #region Factura
        private void btnAddInvoice_Click(object sender, EventArgs e)
        {

            // A blank invoice is appended, and the grid is told to reread its source so the new
            // row appears.
            formularioPost.Invoices.Add(new Invoice());


            gridControlInvoices.RefreshDataSource();

        }

        private void btnRemoveInvoice_Click(object sender, EventArgs e)
        {

            // Removes the selected invoice rows from the grid's source.
            gridViewInvoices.DeleteSelectedRows();
        }

        #endregion
    }


}
