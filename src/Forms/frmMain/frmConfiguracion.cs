/*
 * Builds a two-column settings editor from the Campos table. Each row gets a label and a text box
 * named "txt" plus the setting key, loaded from Settings.Default. Guardar copies each box back
 * into the setting with the same key, saves, and closes the form with OK.
 */
using CertificadoOrigenDigital.Properties;
using System.Windows.Forms;

namespace CertificadoOrigenDigital.Forms.frmMain
{
    // Muestra y guarda las configuraciones que usa el programa.
    public class frmConfiguracion : Form
    {
        /// <summary>
        /// Each row is a setting key followed by its label. Every key must name a string setting,
        /// because loading casts the value to string and saving finds the box by "txt" + key; for
        /// example, FtpHost is read from and written to txtFtpHost.
        /// </summary>
        private static readonly string[,] Campos =
        {
            { "COD", "Carpeta de los COD" }, { "CODFirmado", "Carpeta de los COD firmados" },
            { "XSDCOD", "Carpeta del XSD del COD" }, { "XSDDJ", "XSD de la DJ" }, { "DJ", "Carpeta de las DJ" },
            { "Man", "Manual" }, { "Camara", "Cámara (ID)" }, { "UrlSistemaInterno", "URL del Sistema Interno" },
            { "FtpHost", "Servidor de actualizaciones" }, { "FtpUser", "Usuario FTP" }, { "FtpPassword", "Contraseña FTP" }
        };

        public frmConfiguracion()
        {
            Text = "Configuración";
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new System.Drawing.Size(600, 340);
            var tabla = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2, AutoScroll = true };
            tabla.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            tabla.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));
            for (int i = 0; i < Campos.GetLength(0); i++)
            {
                tabla.Controls.Add(new Label { Text = Campos[i, 1], AutoSize = true, Anchor = AnchorStyles.Left });
                // Only the FtpPassword box hides what is typed.
                tabla.Controls.Add(new TextBox { Name = "txt" + Campos[i, 0], Text = (string)Settings.Default[Campos[i, 0]], Dock = DockStyle.Fill, UseSystemPasswordChar = Campos[i, 0] == "FtpPassword" });
            }
            var guardar = new Button { Text = "Guardar", Dock = DockStyle.Bottom };
            guardar.Click += (s, e) =>
            {
                for (int i = 0; i < Campos.GetLength(0); i++)
                    Settings.Default[Campos[i, 0]] = tabla.Controls["txt" + Campos[i, 0]].Text;
                Settings.Default.Save();
                DialogResult = DialogResult.OK;
            };
            Controls.Add(tabla);
            Controls.Add(guardar);
        }
    }
}
