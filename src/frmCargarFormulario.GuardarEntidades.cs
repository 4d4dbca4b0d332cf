/*
 * Event handlers for the form that save Exporter, Importer, Consignee, Producer, Representative,
 * OP3C and ThirdOp records, and that manage grid selection and invoice display. Each save handler
 * builds an entity from the form's controls and passes it, with its ID column name, to
 * Aux.InsertIfNotExistsElseUpdate on the shared AccesoDB.Conn. It then mirrors the outcome in the
 * matching list on formularioPost: the entity is appended after an insert, or replaces the entry
 * with the same ID after an update. The producer handlers stamp every record with CODIdentity, so
 * that value must be set before they run. The grid handlers add Shift-click column selection and
 * copy one edited value into every selected invoice row, and the invoice check boxes choose which
 * source list fills formularioPost.Invoices.
 */
using CertificadoOrigenDigitalModel.Entidades;
using DevExpress.XtraEditors;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data.SqlClient;
using CertificadoOrigenDigitalDA.DA;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.Utils;
using CertificadoOrigenDigitalModel;
using CertificadoOrigenDigital.Auxiliares;

namespace CertificadoOrigenDigital
{
    public partial class frmCargarFormulario : Form
    {
        /// <summary>
        /// Shift-click handler for the COD grid. ValidateGridView runs on every mouse-up, before
        /// the Shift test, so validation happens even on plain clicks that select nothing.
        /// </summary>
        private void gridViewCOD_MouseUp(object sender, MouseEventArgs e)
        {
            ValidateGridView();

            // CalcHitInfo maps the release point to the part of the grid under the pointer,
            // telling a cell apart from a row edge, header or empty area.
            GridView view = sender as GridView;
            var hi = view.CalcHitInfo(e.Location);
            // Only Shift held alone passes. ModifierKeys is compared for equality, so Ctrl+Shift
            // or Alt+Shift (a combined flag value) returns here and the click is left to the
            // grid's default handling.
            if (ModifierKeys != Keys.Shift) return;
            // Only a click on a cell or on a row edge selects the column. Clicks on headers or
            // empty space fall through, and Handled stays false.
            if (hi.InRowCell || hi.HitTest == GridHitTest.RowEdge)
            {
                // Marking the event handled stops the grid's own mouse-up processing, which would
                // otherwise change the selection GridHelper has just built.
                GridHelper.SelectAllInColumn(view, hi.Column);
                ((DXMouseEventArgs)e).Handled = true;
            }
        }

        /// <summary>
        /// Same Shift-click column selection as the COD grid, without the ValidateGridView call.
        /// </summary>
        private void gridViewInvoices_MouseUp(object sender, MouseEventArgs e)
        {
            GridView view = sender as GridView;
            var hi = view.CalcHitInfo(e.Location);
            if (ModifierKeys != Keys.Shift) return;
            if (hi.InRowCell || hi.HitTest == GridHitTest.RowEdge)
            {
                GridHelper.SelectAllInColumn(view, hi.Column);
                ((DXMouseEventArgs)e).Handled = true;
            }
        }

        /// <summary>
        /// Saves the exporter typed into the form. The ID comes from the record chosen in
        /// cboExportersFlag; with nothing chosen it is null, and the helper then decides between
        /// insert and update.
        /// </summary>
        private void btnGuardarExporter_Click(object sender, EventArgs e)
        {
            // The entity is built before the try block, so an exception while reading the controls
            // (for example the country cast) is not caught or reported by this handler.
            Exporter exporter = new Exporter
            {
                ExporterAddress = txtExporterAddress.Text,
                ExporterBusinessName = txtExporterBusinessName.Text,
                ExporterCity = txtExporterCity.Text,
                ExporterCountry = (CountriesCOD)cboExporterCountry.SelectedItem,
                ExporterEmail = txtExporterEmail.Text,
                ExporterFax = txtExporterFax.Text,
                ExporterLocality = txtExporterLocality.Text,
                ExporterTaxIdentification = txtExporterTaxIdentification.Text,
                ExporterTelephone = txtExporterTelephone.Text,
                ExporterURL = txtExporterURL.Text == "http://" ? "http://url.com" : txtExporterURL.Text,
                IDExportador = (cboExportersFlag.EditValue as Exporter)?.IDExportador
            };

            // Database and bookkeeping errors are logged through Utils.setError and then shown to
            // the user, and the handler returns normally.
            try
            {
                decimal? identity;
                // The helper receives the entity, the connection, the current key value and the
                // key column name "IDExportador". It returns a pair of flags: Item1 for a
                // completed insert and Item2 for a completed update. The identity is handed back
                // through the out parameter.
                var result = Aux.InsertIfNotExistsElseUpdate<Exporter, Type>(new ExporterDA(), exporter, AccesoDB.Conn, exporter.IDExportador, "IDExportador", typeof(Insertable), out identity);
                if (result.Item1)
                {
                    AuxMessages.ConfirmInsert();
                    // After an insert the new identity becomes the entity's ID as text. If
                    // identity is null, Nullable.ToString yields an empty string rather than null.
                    exporter.IDExportador = identity.ToString();
                    formularioPost.Exporters.Add(exporter);
                }
                else if (result.Item2)
                {
                    AuxMessages.ConfirmUpdate();
                    // Removing every entry with the same ID before adding keeps a single copy per
                    // ID in formularioPost.Exporters; the updated copy moves to the end of the
                    // list.
                    formularioPost.Exporters.RemoveAll(x => x.IDExportador == exporter.IDExportador);
                    formularioPost.Exporters.Add(exporter);
                }
                else
                {
                    // Neither flag set means nothing was written, and a non-fatal error is shown.
                    AuxMessages.ReportError(ErrorsEnum.GenericNotFatal);
                }

                List<Exporter> lista = cboExportersFlag.Properties.DataSource as List<Exporter>;
                // Sets the lookup's index to the number of items, one past the last valid position
                // (3 for a three-item list). It is 0 when the data source is not a List<Exporter>.
                cboExportersFlag.ItemIndex = (lista != null ? lista.Count : 0);
            }
            catch (Exception ex)
            {
                CertificadoOrigenDigitalLib.Utils.setError(ex, "");
                AuxMessages.ReportError(ErrorsEnum.Exception, ex.Message);
            }
        }

        /// <summary>
        /// Importer version of the exporter save. Same flow, with key column "IDImportador" and the
        /// formularioPost.Importers list.
        /// </summary>
        private void btnGuardarImporter_Click(object sender, EventArgs e)
        {
            Importer importer = new Importer
            {
                ImporterAddress = txtImporterAddress.Text,
                ImporterBusinessName = txtImporterBusinessName.Text,
                ImporterCity = txtImporterCity.Text,
                ImporterCountry = (CountriesCOD)cboImporterCountry.SelectedItem,
                ImporterEmail = txtImporterEmail.Text,
                ImporterFax = txtImporterFax.Text,
                ImporterLocality = txtImporterLocality.Text,
                ImporterTaxIdentification = txtImporterTaxIdentification.Text,
                ImporterTelephone = txtImporterTelephone.Text,
                ImporterURL = txtImporterURL.Text == "http://" ? "http://url.com" : txtImporterURL.Text,
                IDImportador = (cboImportersFlag.EditValue as Importer)?.IDImportador
            };

            try
            {
                decimal? identity;
                var result = Aux.InsertIfNotExistsElseUpdate<Importer, Type>(new ImporterDA(), importer, AccesoDB.Conn, importer.IDImportador, "IDImportador", typeof(Insertable), out identity);
                if (result.Item1)
                {
                    AuxMessages.ConfirmInsert();
                    importer.IDImportador = identity.ToString();
                    formularioPost.Importers.Add(importer);
                }
                else if (result.Item2)
                {
                    AuxMessages.ConfirmUpdate();
                    formularioPost.Importers.RemoveAll(x => x.IDImportador == importer.IDImportador);
                    formularioPost.Importers.Add(importer);
                }
                else
                {
                    AuxMessages.ReportError(ErrorsEnum.GenericNotFatal);
                }

                // Sets the index to the item count, one past the last item, or 0 when the data
                // source is not a List<Importer>.
                List<Importer> lista= cboImportersFlag.Properties.DataSource as List<Importer>;
                cboImportersFlag.ItemIndex = (lista != null ? lista.Count : 0);
            }
            catch (Exception ex)
            {
                CertificadoOrigenDigitalLib.Utils.setError(ex, "");
                AuxMessages.ReportError(ErrorsEnum.Exception, ex.Message);
            }
        }

        /// <summary>
        /// Consignee version of the save flow, with key column "IDConsignatario". It collects only
        /// country, business name, address and city.
        /// </summary>
        private void btnGuardarConsignee_Click(object sender, EventArgs e)
        {
            Consignee consignee = new Consignee
            {
                ConsigneeCountry = (CountriesCOD)cboConsigneeCountry.SelectedItem,
                ConsigneeBusinessName = txtConsigneeBusinessName.Text,
                ConsigneeAddress = txtConsigneeAddress.Text,
                ConsigneeCity = txtConsigneeCity.Text,
                IDConsignatario = (cboConsigneesFlag.EditValue as Consignee)?.IDConsignatario
            };

            try
            {
                // Initialised to null here, though the out call assigns it anyway.
                decimal? identity = null;
                var result = Aux.InsertIfNotExistsElseUpdate<Consignee, Type>(new ConsigneeDA(), consignee, AccesoDB.Conn, consignee.IDConsignatario, "IDConsignatario", typeof(Insertable), out identity);
                if (result.Item1)
                {
                    AuxMessages.ConfirmInsert();
                    // Unlike the other handlers, a missing identity leaves the ID null instead of
                    // the empty string that Nullable.ToString would give.
                    consignee.IDConsignatario = (identity.HasValue ? identity.Value.ToString() : null);
                    formularioPost.Consignees.Add(consignee);
                }
                else if (result.Item2)
                {
                    AuxMessages.ConfirmUpdate();
                    formularioPost.Consignees.RemoveAll(x => x.IDConsignatario == consignee.IDConsignatario);
                    formularioPost.Consignees.Add(consignee);
                }
                else
                {
                    AuxMessages.ReportError(ErrorsEnum.GenericNotFatal);
                }

                List<Consignee> list = cboConsigneesFlag.Properties.DataSource as List<Consignee>;
                cboConsigneesFlag.ItemIndex = (list != null ? list.Count : 0);
            }
            catch (Exception ex)
            {
                CertificadoOrigenDigitalLib.Utils.setError(ex, "");
                AuxMessages.ReportError(ErrorsEnum.Exception, ex.Message);
            }
        }

        /// <summary>
        /// Batch-saves every Producer in the producers grid. Each row gets its own try, so one
        /// failing row is logged and reported while the remaining rows are still saved. No insert
        /// or update confirmations are shown per row.
        /// </summary>
        private void btnGuardarProducers_Click(object sender, EventArgs e)
        {

            // The loop works on the grid's own Producer objects, so the IDs and IDCOD values set
            // here also change the rows the grid shows.
            foreach (var prod in (gridControlProducersList.DataSource as List<Producer>))
            {
                try
                {
                    // Every producer is tied to the current CODIdentity before saving, overwriting
                    // any earlier value.
                    prod.IDCOD = CODIdentity;

                    decimal? identity;
                    var result = Aux.InsertIfNotExistsElseUpdate<Producer, Type>(new ProducerDA(), prod, AccesoDB.Conn, prod.IDProductor, "IDProductor", typeof(Insertable), out identity);
                    if (result.Item1)
                    {
                        // IDProductor takes the decimal? identity directly, with no conversion to
                        // text, unlike the string IDs of the other entities.
                        prod.IDProductor = identity;
                        formularioPost.Producers.Add(prod);
                    }
                    else if (result.Item2)
                    {
                        // After an update the grid object itself replaces any formularioPost entry
                        // with the same ID.
                        formularioPost.Producers.RemoveAll(x => x.IDProductor == prod.IDProductor);
                        formularioPost.Producers.Add(prod);
                    }
                    else
                    {
                        AuxMessages.ReportError(ErrorsEnum.GenericNotFatal);
                    }
                }
                catch (Exception ex)
                {
                    CertificadoOrigenDigitalLib.Utils.setError(ex, "");
                    AuxMessages.ReportError(ErrorsEnum.Exception, ex.Message);
                }
            }
            // The lookup is refreshed and re-indexed once after the whole loop, not per row.
            cboProducersFlag.Refresh();

            List<Producer> list = cboProducersFlag.Properties.DataSource as List<Producer>;
            // The index is set to the item count, or 0 when the data source is not a
            // List<Producer>.
            cboProducersFlag.ItemIndex = (list != null ? list.Count : 0);
        }

        /// <summary>
        /// Saves a single producer from the text boxes. It uses the same key column and
        /// formularioPost.Producers list as the batch save, but shows confirmations.
        /// </summary>
        private void btnGuardarProducer_Click(object sender, EventArgs e)
        {
            Producer prod = new Producer
            {
                ProducerAddress = txtProducerAddress.Text,
                ProducerBusinessName = txtProducerBusinessName.Text,
                ProducerCity = txtProducerCity.Text,
                ProducerCountry = (CountriesCOD)cboProducerCountry.SelectedItem,
                ProducerEmail = txtProducerEmail.Text,
                ProducerFax = txtProducerFax.Text,
                ProducerTaxIdentification = txtProducerTaxIdentification.Text,
                ProducerTelephone = txtProducerTelephone.Text,
                ProducerURL = txtProducerURL.Text == "http://" ? "http://url.com" : txtProducerURL.Text,
                IDProductor = (cboProducersFlag.EditValue as Producer)?.IDProductor,
                IDCOD = CODIdentity
            };

            try
            {
                decimal? identity;
                var result = Aux.InsertIfNotExistsElseUpdate<Producer, Type>(new ProducerDA(), prod, AccesoDB.Conn, prod.IDProductor, "IDProductor", typeof(Insertable), out identity);
                if (result.Item1)
                {
                    AuxMessages.ConfirmInsert();
                    // Stored as decimal?, the same as in the batch save.
                    prod.IDProductor = identity;
                    formularioPost.Producers.Add(prod);
                }
                else if (result.Item2)
                {
                    AuxMessages.ConfirmUpdate();
                    // Any earlier entry for this producer, including one added by the batch save,
                    // is replaced.
                    formularioPost.Producers.RemoveAll(x => x.IDProductor == prod.IDProductor);
                    formularioPost.Producers.Add(prod);

                }
                else
                {
                    AuxMessages.ReportError(ErrorsEnum.GenericNotFatal);
                }

                List<Producer> list = cboProducersFlag.Properties.DataSource as List<Producer>;
                cboProducersFlag.ItemIndex = (list != null ? list.Count : 0);
            }
            catch (Exception ex)
            {
                CertificadoOrigenDigitalLib.Utils.setError(ex, "");
                AuxMessages.ReportError(ErrorsEnum.Exception, ex.Message);
            }
        }

        /// <summary>
        /// Representative version of the save flow, with key column "IDRepresentanteLegal". It has
        /// no country field.
        /// </summary>
        private void btnGuardarRepresentative_Click(object sender, EventArgs e)
        {
            Representative representative = new Representative
            {
                RepresentativeBusinessName = txtRepresentativeBusinessName.Text,
                RepresentativeSubmitterTitle = txtRepresentativeSubmitterTitle.Text,
                RepresentativeSubmitterName = txtRepresentativeSubmitterName.Text,
                RepresentativeEmail = txtRepresentativeEmail.Text,
                RepresentativeFax = txtRepresentativeFax.Text,
                RepresentativeTelephone = txtRepresentativeTelephone.Text,
                RepresentativeURL = txtRepresentativeURL.Text == "http://" ? "http://url.com" : txtRepresentativeURL.Text,
                IDRepresentanteLegal = (cboRepresentativesFlag.EditValue as Representative)?.IDRepresentanteLegal
            };

            try
            {
                decimal? identity;
                var result = Aux.InsertIfNotExistsElseUpdate<Representative, Type>(new RepresentativeDA(), representative, AccesoDB.Conn, representative.IDRepresentanteLegal, "IDRepresentanteLegal", typeof(Insertable), out identity);
                if (result.Item1)
                {
                    AuxMessages.ConfirmInsert();
                    // If no identity came back, the ID becomes an empty string.
                    representative.IDRepresentanteLegal = identity.ToString();
                    formularioPost.Representatives.Add(representative);
                }
                else if (result.Item2)
                {
                    AuxMessages.ConfirmUpdate();
                    formularioPost.Representatives.RemoveAll(x => x.IDRepresentanteLegal == representative.IDRepresentanteLegal);
                    formularioPost.Representatives.Add(representative);
                }
                else
                {
                    AuxMessages.ReportError(ErrorsEnum.GenericNotFatal);
                }

                // The index is set to the item count, or 0 when the data source is not a
                // List<Representative>.
                List<Representative> lista = cboRepresentativesFlag.Properties.DataSource as List<Representative>;
                cboRepresentativesFlag.ItemIndex = (lista != null ? lista.Count : 0);
            }
            catch (Exception ex)
            {
                CertificadoOrigenDigitalLib.Utils.setError(ex, "");
                AuxMessages.ReportError(ErrorsEnum.Exception, ex.Message);
            }
        }

        /// <summary>
        /// OP3C version of the save flow, with key column "IDOperadorTercerPais". Only business
        /// name, address and country are collected.
        /// </summary>
        private void btnGuardarOP3C_Click(object sender, EventArgs e)
        {
            OP3C Op3c = new OP3C
            {
                Op3cBusinessName = txtOp3cBusinessName.Text,
                Op3cAddress = txtOp3cAddress.Text,
                Op3cCountry = (CountriesCOD)cboOp3cCountry.SelectedItem,
                IDOperadorTercerPais = (cboOP3CsFlag.EditValue as OP3C)?.IDOperadorTercerPais
            };

            try
            {
                decimal? identity;
                var result = Aux.InsertIfNotExistsElseUpdate<OP3C, Type>(new OP3CDA(), Op3c, AccesoDB.Conn, Op3c.IDOperadorTercerPais, "IDOperadorTercerPais", typeof(Insertable), out identity);
                if (result.Item1)
                {
                    AuxMessages.ConfirmInsert();
                    // If no identity came back, the ID becomes an empty string.
                    Op3c.IDOperadorTercerPais = identity.ToString();
                    formularioPost.OP3Cs.Add(Op3c);
                }
                else if (result.Item2)
                {
                    AuxMessages.ConfirmUpdate();
                    formularioPost.OP3Cs.RemoveAll(x => x.IDOperadorTercerPais == Op3c.IDOperadorTercerPais);
                    formularioPost.OP3Cs.Add(Op3c);
                }
                else
                {
                    AuxMessages.ReportError(ErrorsEnum.GenericNotFatal);
                }

                List<OP3C> lista = cboOP3CsFlag.Properties.DataSource as List<OP3C>;
                // The index is set to the item count, or 0 when the data source is not a
                // List<OP3C>.
                cboOP3CsFlag.ItemIndex = (lista != null ? lista.Count : 0);
            }
            catch (Exception ex)
            {
                CertificadoOrigenDigitalLib.Utils.setError(ex, "");
                AuxMessages.ReportError(ErrorsEnum.Exception, ex.Message);
            }
        }

        /// <summary>
        /// ThirdOp version of the save flow, with key column "IDTercerOperador". It also collects
        /// the invoice date and number as raw text, with no date parsing.
        /// </summary>
        private void btnGuardarThirdOp_Click(object sender, EventArgs e)
        {
            // The business name and address are read from the ThirdOp text boxes.
            ThirdOp thirdOP = new ThirdOp
            {
                ThirdOpBusinessName = txtThirdOpBusinessName.Text,
                ThirdOpAddress = txtThirdOpAddress.Text,
                ThirdOpCountry = (CountriesCOD)cboThirdOpCountry.SelectedItem,
                ThirdOpInvoiceDate = txtThirdOpInvoiceDate.Text,
                ThirdOpInvoiceNo = txtThirdOpInvoiceNo.Text,
                ThirdOpStatement = cboThirdOpStatement.Checked ? "1" : "0",
                IDTercerOperador = (cboThirdOpFlag.EditValue as ThirdOp)?.IDTercerOperador
            };

            // The statement flag is stored as "1" when the check box is ticked and "0" otherwise.
            try
            {
                decimal? identity;
                var result = Aux.InsertIfNotExistsElseUpdate<ThirdOp, Type>(new ThirdOpDA(), thirdOP, AccesoDB.Conn, thirdOP.IDTercerOperador, "IDTercerOperador", typeof(Insertable), out identity);
                if (result.Item1)
                {
                    AuxMessages.ConfirmInsert();
                    // If no identity came back, the ID becomes an empty string.
                    thirdOP.IDTercerOperador = identity.ToString();
                    formularioPost.ThirdOps.Add(thirdOP);
                }
                else if (result.Item2)
                {
                    AuxMessages.ConfirmUpdate();
                    formularioPost.ThirdOps.RemoveAll(x => x.IDTercerOperador == thirdOP.IDTercerOperador);
                    formularioPost.ThirdOps.Add(thirdOP);
                }
                else
                {
                    AuxMessages.ReportError(ErrorsEnum.GenericNotFatal);
                }

                List<ThirdOp> lista = cboThirdOpFlag.Properties.DataSource as List<ThirdOp>;
                // The index is set to the item count, or 0 when the data source is not a
                // List<ThirdOp>.
                cboThirdOpFlag.ItemIndex = (lista != null ? lista.Count : 0);
            }
            catch (Exception ex)
            {
                // Here the message is shown before the error is logged, the reverse of the other
                // save handlers.
                AuxMessages.ReportError(ErrorsEnum.Exception, ex.Message);
                CertificadoOrigenDigitalLib.Utils.setError(ex, "");
            }
        }

        /// <summary>
        /// Multi-cell editing for the invoices grid. The value being committed in the active editor
        /// is written into the focused column of every row that has a selected cell, even when the
        /// selected cell lies in another column. For example, with cells selected in rows 2 and 5
        /// and the focus on an amount column, both rows get the new amount.
        /// </summary>
        private void gridViewInvoices_ValidatingEditor(object sender, DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventArgs e)
        {
            GridView gridView = (GridView)sender;
            // The focused column is captured once, before the loop, so every write targets the
            // column being edited.
            DevExpress.XtraGrid.Columns.GridColumn focusedColumn = gridView.FocusedColumn;
            try
            {
                //Multiple editing
                gridView.BeginUpdate();
                foreach (DevExpress.XtraGrid.Views.Base.GridCell selectedCell in gridView.GetSelectedCells())
                {
                    // This writes by row handle, so rows hidden by filtering are not touched
                    // unless their cells are selected.
                    gridView.SetRowCellValue(selectedCell.RowHandle, focusedColumn, e.Value);
                }
            }
            catch (Exception ex)
            {
                // Failures are only logged, not shown, and the editor's own value is still
                // committed by the grid.
                CertificadoOrigenDigitalLib.Utils.setError(ex, "Error en edición múltiple");
            }
            finally
            {
                // EndUpdate is in finally so the grid is never left in update mode with repainting
                // suspended, even after an exception.
                gridView.EndUpdate();
            }
        }

        /// <summary>
        /// Copies the importer's data into the consignee fields through
        /// TakeDestinationFromImporter.
        /// </summary>
        private void btnDuplicarConsignee_ItemClick(object sender, EventArgs e)
        {
            TakeDestinationFromImporter();
        }

        /// <summary>
        /// Switches the invoices grid between the two source lists on frmCOD and updates the
        /// section title to match. The Checked state selects Facturas and unchecked selects
        /// FacturasSubitems.
        /// </summary>
        private void chkCaratula_CheckedChanged(object sender, EventArgs e)
        {
            if (chkCaratula.Checked)
            {
                lblFacturasTitle.Text = "Facturas (por carátula)";

                FromFacturaToInvoice(this.frmCOD.Facturas);
            }

            else
            {
                lblFacturasTitle.Text = "Facturas (por artículo)";

                FromFacturaToInvoice(this.frmCOD.FacturasSubitems);
            }

            // Rebinding after the conversion makes the grid show whatever FromFacturaToInvoice
            // left in formularioPost.Invoices. RefreshDataSource then redraws it even when the
            // same list instance is bound again.
            gridControlInvoices.DataSource = formularioPost.Invoices;
            gridControlInvoices.RefreshDataSource();
        }

        /// <summary>
        /// When the box is on, invoice add/remove and the chkCaratula choice are locked.
        /// </summary>
        private void chkUnCODFactura_EditValueChanged(object sender, EventArgs e)
        {
            // EditValue is unboxed straight to bool.
            if ((bool)chkUnCODFactura.EditValue)
            {
                // The chained assignment sets all four properties to false. Unchecking chkCaratula
                // raises its CheckedChanged handler when it was checked, which switches the
                // invoices to the per-article list.
                chkCaratula.Enabled = btnAddInvoice.Enabled = btnRemoveInvoice.Enabled = chkCaratula.Checked = false;
            }

            else
            {
                // Turning the box off re-enables the controls but leaves chkCaratula unchecked;
                // the user must tick it again to get the other list.
                chkCaratula.Enabled = btnAddInvoice.Enabled = btnRemoveInvoice.Enabled = true;
            }
        }

        private void cboImporterCountry_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        private void gridControlCOD_Click(object sender, EventArgs e)
        {

        }

        private void label7_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Disposes the designer's components container when called from Dispose(), then lets the
        /// base Form release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
