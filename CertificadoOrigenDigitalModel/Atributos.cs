using System;
using System.Xml.Serialization;

namespace CertificadoOrigenDigitalModel
{
    /// <summary>
    /// Marca las propiedades que se insertan en la BD (InsertEntityByAttribute con typeof(Insertable)).
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class Insertable : Attribute
    {
    }

    /// <summary>
    /// Marca las propiedades que no se escriben en el XML del COD ni se copian al FormularioPost.
    /// Deriva de XmlIgnoreAttribute para que XmlSerializer también las omita.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field)]
    public class HiddenForXML : XmlIgnoreAttribute
    {
    }

    public static class useful
    {
        /// <summary>
        /// Texto entre la primera aparición de desde y la siguiente de hasta; "" si no se encuentra.
        /// Ej.: ("http://x/Certificados/12/a.asm", "Certificados/", "/") da "12".
        /// </summary>
        public static string GetStrSubstring(string texto, string desde, string hasta)
        {
            int ini = texto.IndexOf(desde);
            if (ini < 0) return "";
            ini += desde.Length;
            int fin = texto.IndexOf(hasta, ini);
            return fin < 0 ? texto.Substring(ini) : texto.Substring(ini, fin - ini);
        }
    }
}
