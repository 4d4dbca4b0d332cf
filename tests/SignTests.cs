/*
 * Signs a small COD XML through frmSignCOD with the test certificate and checks the output with
 * SignedXml. The signature must verify on the written file and must fail once a signed element's
 * text changes. Files go to a new temp folder on each run, and the Ventanas collection keeps this
 * test from running alongside other window tests.
 */
using System;
using System.IO;
using System.Security.Cryptography.Xml;
using System.Windows.Forms;
using System.Xml;
using Xunit;

namespace CertificadoOrigenDigital.Tests
{
    [Collection("Ventanas")]
    public class SignTests
    {
        [Fact]
        public void ElCODFirmadoVerificaSuFirma()
        {
            string dir = Path.Combine(Path.GetTempPath(), "Firma" + Guid.NewGuid().ToString("N")), cod = Path.Combine(dir, "COD_1.xml");
            Directory.CreateDirectory(dir);
            File.WriteAllText(cod, "<COD><CODVer>4.1.1</CODVer><ExporterBusinessName>Exportadora SA</ExporterBusinessName></COD>");

            using (var form = new frmSignCOD(cod, Path.Combine(dir, "CODFirmado")))
            {
                form.Show();
                Ventanas.Buscar<TextBox>(form, "txtCertificado").Text = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "test.pfx");
                Ventanas.Buscar<TextBox>(form, "txtPassword").Text = "prueba";
                Ventanas.Click(form, "btnFirmar");
                // A successful signing leaves DialogResult set to OK on the still-open form.
                Assert.Equal(DialogResult.OK, form.DialogResult);

                // PreserveWhitespace keeps the document exactly as signed. Without it, the
                // whitespace could change the digest and make a valid signature fail.
                var xml = new XmlDocument { PreserveWhitespace = true };
                // The signed copy keeps the input file name inside the output folder.
                xml.Load(Path.Combine(dir, "CODFirmado", "COD_1.xml"));
                var firma = new SignedXml(xml);
                // Loads the first Signature element in the XML-DSig namespace. CheckSignature with
                // no arguments uses the key information carried inside that element.
                firma.LoadXml((XmlElement)xml.GetElementsByTagName("Signature", SignedXml.XmlDsigNamespaceUrl)[0]);
                Assert.True(firma.CheckSignature());

                // Alterado el contenido, la firma ya no verifica.
                xml.SelectSingleNode("/COD/ExporterBusinessName").InnerText = "Otra";
                Assert.False(firma.CheckSignature());
            }
        }
    }
}
