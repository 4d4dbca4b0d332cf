using System.Drawing;
using System.Windows.Forms;
using CertificadoOrigenDigitalModel.Entidades;

namespace CertificadoOrigenDigital
{
    /// <summary>
    /// Pide el factor que convierte el FOB de la divisa de la carátula a dólares.
    /// </summary>
    public class frmChangeCurrency : Form
    {
        private readonly NumericUpDown numFactor = new NumericUpDown { Location = new Point(12, 40), Width = 150, DecimalPlaces = 6, Minimum = 0.000001m, Maximum = 1000000m, Value = 1m };

        public decimal FactorConversion => numFactor.Value;

        public frmChangeCurrency(caratula Caratula)
        {
            Text = "Cambio de moneda";
            ClientSize = new Size(360, 110);
            Label lbl = new Label { AutoSize = true, Location = new Point(12, 12), Text = $"FOB en {Caratula?.fobcoddivisas}: factor de conversión a dólares (DOL)" };
            Button btnAceptar = new Button { Text = "Aceptar", DialogResult = DialogResult.OK, Location = new Point(192, 75) };
            Button btnCancelar = new Button { Text = "Cancelar", DialogResult = DialogResult.Cancel, Location = new Point(273, 75) };
            Controls.AddRange(new Control[] { lbl, numFactor, btnAceptar, btnCancelar });
            AcceptButton = btnAceptar;
            CancelButton = btnCancelar;
        }
    }
}
