using CertificadoOrigenDigital.Properties;
using CertificadoOrigenDigitalLib.Constantes;
using System.Drawing;
using System.Windows.Forms;

namespace CertificadoOrigenDigital
{
    /// <summary>
    /// Cuadro de mensaje del sistema. Con withPanel muestra la opción de no volver a mostrar el
    /// aviso de que los ítems sin país se excluyen del COD, que se guarda en
    /// Settings.DontShowCountriesWillBeExcluded y DontShowChangesWillBeDiscarded (el mismo aviso
    /// en frmCompletarPaises y en la ventana principal).
    /// </summary>
    public class frmMessageBox : Form
    {
        private CheckBox chkNoMostrar;

        public frmMessageBox(MessageBoxButtons buttons, string message, TiposMensaje tipo)
            : this(buttons, message, tipo.ToString(), tipo == TiposMensaje.Error) { }

        public frmMessageBox(MessageBoxButtons buttons, string message, string title, bool error = false, bool withPanel = false)
        {
            Text = title;
            Icon = error ? Resources.Error : Resources.Warning;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
            MinimizeBox = MaximizeBox = false;
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
            var panel = new FlowLayoutPanel { FlowDirection = FlowDirection.TopDown, AutoSize = true, Padding = new Padding(10) };
            panel.Controls.Add(new Label { Text = message, AutoSize = true, MaximumSize = new Size(450, 0) });
            if (withPanel)
                panel.Controls.Add(chkNoMostrar = new CheckBox { Text = "No volver a mostrar este aviso", AutoSize = true });
            var botones = new FlowLayoutPanel { AutoSize = true };
            var ok = new Button { Text = "Aceptar", DialogResult = DialogResult.OK };
            botones.Controls.Add(ok);
            AcceptButton = ok;
            if (buttons == MessageBoxButtons.OKCancel)
            {
                var cancel = new Button { Text = "Cancelar", DialogResult = DialogResult.Cancel };
                botones.Controls.Add(cancel);
                CancelButton = cancel;
            }
            panel.Controls.Add(botones);
            Controls.Add(panel);
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            if (chkNoMostrar != null && chkNoMostrar.Checked)
            {
                Settings.Default.DontShowCountriesWillBeExcluded = Settings.Default.DontShowChangesWillBeDiscarded = true;
                Settings.Default.Save();
            }
            base.OnFormClosed(e);
        }
    }
}
