using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Serialization;
using CertificadoOrigenDigital.Auxiliares;
using CertificadoOrigenDigital.Properties;
using CertificadoOrigenDigitalLib;
using CertificadoOrigenDigitalModel.Entidades;

namespace CertificadoOrigenDigital
{
    // Declaración Jurada: se arma con PreparaDJ, el usuario la completa (exportador, lugar,
    // productos y sus materiales) y se escribe en la carpeta Settings.DJ validada contra el XSD.
    public partial class frmDeclaracionJurada : Form
    {
        public DJ DJ { get; set; }
        public List<CountryEntity> Countries { get; set; }
        // Ruta del último XML escrito.
        public string XMLPath { get; private set; }

        static frmDeclaracionJurada()
        {
            // Las partes de la DJ se despliegan en la grilla de propiedades.
            foreach (Type t in new[] { typeof(DJAcuerdo), typeof(DJExportador), typeof(DJProductos), typeof(DJFacturas), typeof(DJFacturasFactura) })
                TypeDescriptor.AddAttributes(t, new TypeConverterAttribute(typeof(ExpandableObjectConverter)));
        }

        // Desde la ventana principal: subítems elegidos del interno.
        public frmDeclaracionJurada(List<Subitem> Subitems, Tuple<Formulario, Agreement> FormAndAgree, Camara camara, List<CountryEntity> Countries, List<Factura> Facturas)
        {
            InitializeComponent();
            this.Countries = Countries;
            DJ = PreparaDJ.SetDJ(Subitems, FormAndAgree, camara, Facturas);
        }

        // Después de generar un COD: sus datos.
        public frmDeclaracionJurada(FormularioPost formulario, Camara camara, List<CountryEntity> Countries)
        {
            InitializeComponent();
            this.Countries = Countries;
            DJ = PreparaDJ.SetDJ(formulario, camara);
        }

        private void frmDeclaracionJurada_Load(object sender, EventArgs e)
        {
            if (DJ == null)
            {
                new frmMessageBox(MessageBoxButtons.OK, "No se pudo armar la Declaración Jurada para la versión de DJ de la cámara.", "Error").ShowDialog();
                Close();
                return;
            }
            DJ.Exportador = DJ.Exportador ?? new DJExportador();
            pgDJ.SelectedObject = DJ;
            pgDJ.ExpandAllGridItems();
        }

        private void btnGenerar_Click(object sender, EventArgs e)
        {
            try
            {
                // El XSD de la configuración, o el que se instala junto al ejecutable.
                string xsd = File.Exists(Settings.Default.XSDDJ) ? Settings.Default.XSDDJ : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "dj_1.8.2.4.xsd");
                Directory.CreateDirectory(Settings.Default.DJ);
                XMLPath = Path.Combine(Settings.Default.DJ, $"DJ_{DJ.Acuerdo?.AcuerdoAcronimo}_{DateTime.Now:yyyyMMddHHmmss}.xml");
                using (var w = new StreamWriter(XMLPath))
                    new XmlSerializer(typeof(DJ)).Serialize(w, DJ);

                var settings = new XmlReaderSettings { ValidationType = System.Xml.ValidationType.Schema };
                settings.Schemas.Add(null, xsd);
                string errores = "";
                settings.ValidationEventHandler += (s, a) => errores += $"{a.Message} (línea {a.Exception?.LineNumber})\n";
                using (var r = XmlReader.Create(XMLPath, settings))
                    while (r.Read()) { }

                if (errores != "")
                    new frmMessageBox(MessageBoxButtons.OK, $"La DJ {XMLPath} no valida contra {xsd}:\n{errores}", "Error").ShowDialog();
                else
                {
                    new frmMessageBox(MessageBoxButtons.OK, "Se generó la Declaración Jurada en:\n" + XMLPath, "DJ Generada").ShowDialog();
                    DialogResult = DialogResult.OK;
                    Close();
                }
            }
            catch (Exception ex)
            {
                Utils.setError(ex, "Error al generar la DJ");
                AuxMessages.ReportError(ErrorsEnum.Exception, ex.Message);
            }
        }

        private void btnCancelar_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
