/*
 * Lets the user pick an interno from the main form's Caratulas. On load they are projected into a
 * read-only grid sorted by date. Confirming passes the focused row's Interno to
 * frmMain.CheckInterno, and the dialog closes only if that returns true. Cancel or Escape closes
 * it directly.
 */
using CertificadoOrigenDigital.Auxiliares;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace CertificadoOrigenDigital.Forms
{
    public partial class frmBuscarInterno : Form
    {
        /// <summary>
        /// The owning main form supplies both the rows shown and the check run on confirm, so it
        /// must be set before Load runs.
        /// </summary>
        private CertificadoOrigenDigital.frmMain frmCOD;

        public AuxiliaresForms Aux { get; set; } = new AuxiliaresForms();

        public frmBuscarInterno(CertificadoOrigenDigital.frmMain _frmCOD)
        {
            frmCOD = _frmCOD;
            InitializeComponent();
        }

        private void frmBuscarInterno_Load(object sender, EventArgs e)
        {
            UpdateInternos();
        }

        private void UpdateInternos()
        {
            // The anonymous-type property names become the grid columns. The confirm handler reads
            // the cell by the name "Interno", so renaming that property breaks selection.
            gridControlBuscarInterno.DataSource = (from x in frmCOD.Caratulas
                                                   select
                                                   new
                                                   {
                                                       Interno = x.interno,
                                                       CUIT = x.cuitcliente,
                                                       Fecha = x.fecha,
                                                       EstMerc = x.DCEstMerc,
                                                       PaisOrigen = x.DCPaisOrigen,
                                                       forzarEstMerc = x.DCforzarEstMerc,
                                                       ForzarPaisOrigen = x.DCForzarPaisOrigen
                                                   }).OrderBy(y => y.Fecha);
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            Close();
        }

        private void btnConfirm_Click(object sender, EventArgs e)        
        {
            // Busca el código de interno
            string Internovalue = (string)gridViewBuscarInterno.GetRowCellValue(gridViewBuscarInterno.FocusedRowHandle, "Interno");
            // A null or blank value, as when no row is focused, shows an error and keeps the
            // dialog open for another choice.
            if (string.IsNullOrWhiteSpace(Internovalue))
            {
                new frmMessageBox(MessageBoxButtons.OK, "Debe seleccionar un interno.", "Error", false, false).ShowDialog();
                return;
            }

            // ...y busca lo demás con él.
            if (frmCOD.CheckInterno(Internovalue))
                Close();
        }

        /// <summary>
        /// Escape closes without setting DialogResult. Returning true stops the key from reaching
        /// the grid or find panel.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.Escape)
            {
                Close();
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }
        
    }
}
