/*
 * Loads the BASE records from CODBASEDA into a read-only grid with an always-visible find panel,
 * and formats the date columns once the grid has built its columns. Double-clicking a row, or
 * confirming on the focused row, rebuilds a form from that record with RecuperaFormulario and
 * opens it modally in frmCargarFormulario. Delete, by button or key, removes the selected records
 * from the database one at a time. Escape closes the form unless an editor is active.
 */
using CertificadoOrigenDigital.Auxiliares;
using CertificadoOrigenDigitalLib;
using CertificadoOrigenDigitalModel.Entidades;
using DevExpress.Utils;
using DevExpress.XtraGrid.Columns;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DA = CertificadoOrigenDigitalDA.DA;
namespace CertificadoOrigenDigital.Forms.frmMain
{
    public partial class frmCODHistorico : Form
    {
        public frmProgress frmProg;

        public List<BASE> CODBase { get; set; } = new List<BASE>();

        private AuxiliaresForms Aux = new AuxiliaresForms();

        public frmCODHistorico()
        {
            InitializeComponent();
            
        }

        private void frmCODHistorico_Load(object sender, EventArgs e)
        {
            List<BASE> cods = Aux.GetEntityList<BASE>(new DA.CODBASEDA(), new BASE(), "");
            // On failure the method logs, reports a non-fatal error and returns before binding, so
            // the grid stays empty.
            if(cods == null)
            {
                Utils.setError(new Exception("Error al obtener CODs"), "");
                AuxMessages.ReportError(ErrorsEnum.GenericNotFatal, "Error al obtener CODs");
                return;
            }
            gridCODs.DataSource = cods;
            // ForceInitialize makes the grid create its columns from the data source now, so
            // FormatDateColumns has columns to walk. BestFitColumns comes last so the widths fit
            // the new date text.
            gridCODs.ForceInitialize();
            FormatDateColumns();
            gridViewCODs.BestFitColumns();
        }

        private void FormatDateColumns()
        {
            foreach (GridColumn col in gridViewCODs.Columns)
            {
                // This matches both DateTime and Nullable<DateTime>. For a non-nullable type,
                // GetUnderlyingType returns null and GetTypeCode(null) gives TypeCode.Empty, so
                // the second test is simply false.
                if (Type.GetTypeCode(col.ColumnType) == TypeCode.DateTime || Type.GetTypeCode(Nullable.GetUnderlyingType(col.ColumnType)) == TypeCode.DateTime)
                {
                    col.DisplayFormat.FormatType = FormatType.DateTime;
                    col.DisplayFormat.FormatString = "dd/MM/yyyy HH:mm:ss";
                }
            }
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // When an editor is active, Escape falls through to the base handler instead of
            // closing the form.
            if (keyData == Keys.Escape && this.gridViewCODs.ActiveEditor == null)
            {
                this.Close();
                return true;
            }
            else if(keyData == Keys.Delete)
            {
                // There is no return here, so after the delete flow runs the Delete key is still
                // passed on to the base handler.
                this.btnBorrar.PerformClick();
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void gridViewCODs_DoubleClick(object sender, EventArgs e)
        {
            DevExpress.XtraGrid.Views.Grid.GridView view = (DevExpress.XtraGrid.Views.Grid.GridView)sender;
            DevExpress.Utils.DXMouseEventArgs ea = e as DevExpress.Utils.DXMouseEventArgs;
            BASE Record = GridEventsHandler.GetRowAsEntityFromDoubleClick<BASE>(new BASE(), view, ea);
            // If no record is obtained from the clicked point, nothing opens.
            if (Record == null) { return; }
            try
            {
                this.Cursor = Cursors.WaitCursor;
                // The dialog is modal. Exceptions from building the form or from showing it are
                // logged and reported rather than rethrown.
                new frmCargarFormulario(RecuperaFormulario.GetFormularioPost(Record), this).ShowDialog();
            }
            catch (Exception ex)
            {
                Utils.setError(ex, "ShowDialog() de frmCargarFormulario");
                AuxMessages.ReportError(ErrorsEnum.Exception, ex.Message);
            }
        }

        private void btnConfirm_Click(object sender, EventArgs e)
        {
            DevExpress.XtraGrid.Views.Grid.GridView view = this.gridViewCODs;
            int curRowHandle = view.FocusedRowHandle;
            // When the focused handle has no BASE row behind it, the cast with as yields null and
            // nothing opens.
            BASE Record = view.GetRow(curRowHandle) as BASE;
            if (Record == null)
            {
                return;
            }
            try
            {
                this.Cursor = Cursors.WaitCursor;
                new frmCargarFormulario(RecuperaFormulario.GetFormularioPost(Record), this).ShowDialog();
            }
            catch (Exception ex)
            {
                Utils.setError(ex, "ShowDialog() de frmCargarFormulario");
                AuxMessages.ReportError(ErrorsEnum.Exception, ex.Message);
            }
        }

        private void gridCODs_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Deletes each selected record from the database one at a time, then removes from the grid
        /// the selected rows whose delete succeeded.
        /// </summary>
        private void btnBorrar_Click(object sender, EventArgs e)
        {
            // An empty grid or a cancelled confirmation stops before anything is deleted.
            if(gridViewCODs.RowCount == 0) { return; }
            if(new frmMessageBox(MessageBoxButtons.OKCancel, "El registro se eliminará definitivamente.", "Confirmación", false, false).ShowDialog() == DialogResult.Cancel) { return; }
            int[] rowHandles = gridViewCODs.GetSelectedRows();
            if (rowHandles == null) { return; }
            foreach (int handle in rowHandles)
            {
                BASE record = gridViewCODs.GetRow(handle) as BASE;
                if (record != null)
                {
                    // The key is passed as the property name IDCOD with its value as a string, or
                    // null when IDCOD has no value.
                    if (!Aux.DeleteEntity<BASE>(record, DA.AccesoDB.Conn, nameof(record.IDCOD), record.IDCOD.HasValue? record.IDCOD.Value.ToString(): null))
                    {
                        // Unselecting a failed row keeps it out of DeleteSelectedRows. For
                        // example, with rows 2, 5 and 7 selected and the delete of 5 failing, only
                        // rows 2 and 7 leave the grid.
                        gridViewCODs.UnselectRow(handle);
                        AuxMessages.ReportError(ErrorsEnum.Generic, "No se logró eliminar el registro");
                    }
                }
            }
            gridViewCODs.DeleteSelectedRows();
        }
    }
}
