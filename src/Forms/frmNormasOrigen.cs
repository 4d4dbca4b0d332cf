/*
 * Lists origin norm rows by REQUISITO and offers an apply-to-all check box. The caller shows it as
 * a dialog and reads Norma and ToAll afterwards. Double-clicking a row accepts the dialog just
 * like the Aceptar button.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using CertificadoOrigenDigitalModel.Entidades;

namespace CertificadoOrigenDigital.Forms
{
    /// <summary>
    /// Selector de normas de origen: devuelve el requisito elegido y si se aplica a todos los ítems.
    /// </summary>
    public class frmNormasOrigen : Form
    {
        private readonly ListBox lstNormas = new ListBox { Location = new Point(12, 12), Size = new Size(560, 300), DisplayMember = "REQUISITO" };
        private readonly CheckBox chkToAll = new CheckBox { Text = "Aplicar a todos los ítems", Location = new Point(12, 320), AutoSize = true };

        /// <summary>
        /// Null when no row is selected, even if the dialog closed with OK, since accepting does
        /// not require a selection.
        /// </summary>
        public string Norma => (lstNormas.SelectedItem as DescripcionNormasOrigen)?.REQUISITO;

        public bool ToAll => chkToAll.Checked;

        public frmNormasOrigen(List<DescripcionNormasOrigen> normas)
        {
            Text = "Normas de origen";
            ClientSize = new Size(584, 385);
            // A null list leaves the box empty instead of throwing.
            if (normas != null)
                lstNormas.Items.AddRange(normas.ToArray());
            Button btnAceptar = new Button { Text = "Aceptar", DialogResult = DialogResult.OK, Location = new Point(416, 350) };
            Button btnCancelar = new Button { Text = "Cancelar", DialogResult = DialogResult.Cancel, Location = new Point(497, 350) };
            lstNormas.DoubleClick += (s, e) => btnAceptar.PerformClick();
            Controls.AddRange(new Control[] { lstNormas, chkToAll, btnAceptar, btnCancelar });
            AcceptButton = btnAceptar;
            CancelButton = btnCancelar;
        }
    }
}
