using System.Windows.Forms;

namespace CertificadoOrigenDigital
{
    // TextBox con el nombre a mostrar en los mensajes de validación y la marca de campo requerido.
    public class CustomTextBox : TextBox
    {
        public string DisplayName { get; set; }
        public bool IsRequired { get; set; }
        public Label Label { get; set; }
        public System.Drawing.Color WaterMarkColor { get; set; }
        public string WaterMarkText { get; set; }
    }
}
