using System.Xml.Serialization;

namespace CertificadoOrigenDigitalModel.Entidades
{
    /// <summary>
    /// Países del COD (XSD). N_A_ es "no aplica".
    /// </summary>
    public enum CountriesCOD
    {
        [XmlEnum("N/A")] N_A_,
        ARGENTINA, BOLIVIA, BRASIL, CHILE, COLOMBIA, CUBA, ECUADOR, MEXICO, PANAMA, PARAGUAY, PERU, URUGUAY, VENEZUELA
    }

    /// <summary>
    /// Países de la Declaración Jurada; mismos nombres que CountriesCOD (se comparan por nombre).
    /// </summary>
    public enum CountriesDJ
    {
        [XmlEnum("N/A")] N_A_,
        ARGENTINA, BOLIVIA, BRASIL, CHILE, COLOMBIA, CUBA, ECUADOR, MEXICO, PANAMA, PARAGUAY, PERU, URUGUAY, VENEZUELA
    }

    /// <summary>
    /// Siglas de los acuerdos del COD.
    /// </summary>
    public enum AcronymsCOD
    {
        R252, ACE6, ACE13, ACE14, ACE18, ACE24, ACE33, ACE35, ACE36, ACE38, ACE57, ACE58, ACE59, ACE60, ACE65, ACE72
    }
}

namespace CertificadoOrigenDigitalModel.Enums
{
    /// <summary>
    /// Opciones de generación del XML por cámara (Camara.Opcion).
    /// </summary>
    public enum RightsKCOD
    {
        SingleXMLWithPAC = 1,
        SingleXMLWithPAC2 = 2,
        SingleXMLWithoutPAC = 3,
        MultiXML = 4
    }
}
