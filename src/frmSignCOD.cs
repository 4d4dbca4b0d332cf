using System;
using System.IO;
using System.Security.Cryptography.X509Certificates;
using System.Security.Cryptography.Xml;
using System.Windows.Forms;
using System.Xml;
using CertificadoOrigenDigitalLib;

namespace CertificadoOrigenDigital
{
    // Firma digital (XML-DSig envuelta) de un COD con el certificado del token. El token se
    // representa con su archivo de certificado (.pfx/.p12) y su contraseña.
    public partial class frmSignCOD : Form
    {
        private string Unsigned;
        private string SignedFolder;

        // Ruta del COD firmado, una vez firmado.
        public string SignedPath { get; private set; }

        // Unsigned es el COD a firmar o la carpeta donde buscarlo; SignedFolder, donde va el firmado.
        public frmSignCOD(string Unsigned, string SignedFolder)
        {
            InitializeComponent();
            this.Unsigned = Unsigned;
            this.SignedFolder = SignedFolder;
            if (File.Exists(Unsigned))
                txtCOD.Text = Unsigned;
        }

        private void btnCOD_Click(object sender, EventArgs e)
        {
            using (var dialog = new OpenFileDialog { Filter = "COD (*.xml)|*.xml", InitialDirectory = Directory.Exists(Unsigned) ? Unsigned : Path.GetDirectoryName(Unsigned) })
                if (dialog.ShowDialog() == DialogResult.OK)
                    txtCOD.Text = dialog.FileName;
        }

        private void btnCertificado_Click(object sender, EventArgs e)
        {
            using (var dialog = new OpenFileDialog { Filter = "Certificado (*.pfx;*.p12)|*.pfx;*.p12" })
                if (dialog.ShowDialog() == DialogResult.OK)
                    txtCertificado.Text = dialog.FileName;
        }

        private void btnFirmar_Click(object sender, EventArgs e)
        {
            try
            {
                var certificado = new X509Certificate2(txtCertificado.Text, txtPassword.Text);
                var xml = new XmlDocument { PreserveWhitespace = true };
                xml.Load(txtCOD.Text);

                // La firma cubre todo el documento y va dentro de su elemento raíz.
                var firma = new SignedXml(xml) { SigningKey = certificado.GetRSAPrivateKey() };
                var referencia = new Reference("");
                referencia.AddTransform(new XmlDsigEnvelopedSignatureTransform());
                firma.AddReference(referencia);
                firma.KeyInfo = new KeyInfo();
                firma.KeyInfo.AddClause(new KeyInfoX509Data(certificado));
                firma.ComputeSignature();
                xml.DocumentElement.AppendChild(xml.ImportNode(firma.GetXml(), true));

                Directory.CreateDirectory(SignedFolder);
                SignedPath = Path.Combine(SignedFolder, Path.GetFileName(txtCOD.Text));
                xml.Save(SignedPath);
                DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                Utils.setError(ex, "Error al firmar el COD");
                AuxMessages.ReportError(ErrorsEnum.Exception, ex.Message);
            }
        }
    }
}
