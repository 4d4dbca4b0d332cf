using System.Windows.Forms;

namespace CertificadoOrigenDigital.Forms
{
    // Ventana de espera sin botones: título y mensaje de lo que se está haciendo.
    public class frmProgress : Form
    {
        public frmProgress(string title, string message)
        {
            Text = title;
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            StartPosition = FormStartPosition.CenterScreen;
            ControlBox = false;
            ClientSize = new System.Drawing.Size(300, 60);
            Controls.Add(new Label { Text = message, Dock = DockStyle.Fill, TextAlign = System.Drawing.ContentAlignment.MiddleCenter });
        }
    }
}
