using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;
using CertificadoOrigenDigitalModel.Entidades;

namespace CertificadoOrigenDigital
{
    /// <summary>
    /// Resultado de validar el XML del COD contra el XSD.
    /// </summary>
    public enum ValidateXMLState
    {
        [Description("Válido")] Valid,
        [Description("Inválido")] Invalid
    }

    public static class XMLCertificado
    {
        /// <summary>
        /// Descripción ([Description]) del valor, o su nombre si no la tiene.
        /// </summary>
        public static string ToDescriptionString(this Enum val)
        {
            var attr = (DescriptionAttribute)val.GetType().GetField(val.ToString()).GetCustomAttributes(typeof(DescriptionAttribute), false).FirstOrDefault();
            return attr?.Description ?? val.ToString();
        }

        /// <summary>
        /// Escribe f como XML del COD en la carpeta, lo valida contra el XSD y devuelve la
        /// descripción de Valid o los errores de validación. archivo (y f.XMLPath) es el XML escrito.
        /// Con una sola factura su número va en el nombre, para que haya un archivo por factura.
        /// </summary>
        public static string CrearXMLCOD(FormularioPost f, string carpeta, string xsd, out string archivo)
        {
            string nombre = "COD_" + f.Interno + (f.Invoices?.Count == 1 ? "_" + f.Invoices[0].InvoiceNo : "");
            nombre = string.Concat(nombre.Split(Path.GetInvalidFileNameChars()));
            archivo = f.XMLPath = Path.Combine(carpeta, nombre + ".xml");
            using (var w = new StreamWriter(archivo))
                new XmlSerializer(typeof(FormularioPost)).Serialize(w, f);

            var settings = new XmlReaderSettings { ValidationType = System.Xml.ValidationType.Schema };
            settings.Schemas.Add(null, xsd);
            string errores = "";
            settings.ValidationEventHandler += (s, e) => errores += $"{e.Message} (línea {e.Exception?.LineNumber})\n";
            using (var r = XmlReader.Create(archivo, settings))
                while (r.Read()) { }
            return errores == "" ? ValidateXMLState.Valid.ToDescriptionString() : $"El XML {archivo} no valida contra {xsd}:\n{errores}";
        }
    }
}
