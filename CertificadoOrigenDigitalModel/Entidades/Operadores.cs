/*
 * Maps the COD operator catalogues, one table per role: exporters, importers, consignees,
 * producers, legal representatives, third-country operators and third operators. Each class pairs
 * a database ID, marked to stay out of the XML, with fields named exactly like the matching flat
 * fields of FormularioPost. This lets values be copied between a catalogue row and the post by
 * property name. Producer differs from the rest: it has a second ID marked both ways, is
 * cloneable, and is the operator that FormularioPost writes as a list.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;

// Catálogos de operadores del COD. Los ID son identidad en la BD; se insertan las [Insertable].
namespace CertificadoOrigenDigitalModel.Entidades
{
    [Table("Exporter", Schema = "COD")]
    public class Exporter
    {
        /// <summary>
        /// The ID is a string here but a nullable decimal in Producer, so code reading IDs has to
        /// follow each class's own type.
        /// </summary>
        [HiddenForXML] public string IDExportador { get; set; }
        [Insertable] public string ExporterBusinessName { get; set; }
        [Insertable] public string ExporterTaxIdentification { get; set; }
        [Insertable] public string ExporterAddress { get; set; }
        [Insertable] public string ExporterCity { get; set; }
        [Insertable] public string ExporterLocality { get; set; }
        /// <summary>
        /// Non-nullable enum: a new exporter starts as N_A_, so a country left unchosen is still
        /// written as N/A.
        /// </summary>
        [Insertable] public CountriesCOD ExporterCountry { get; set; }
        [Insertable] public string ExporterTelephone { get; set; }
        [Insertable] public string ExporterFax { get; set; }
        [Insertable] public string ExporterEmail { get; set; }
        [Insertable] public string ExporterURL { get; set; }
    }

    [Table("Importer", Schema = "COD")]
    public class Importer
    {
        [HiddenForXML] public string IDImportador { get; set; }
        [Insertable] public string ImporterBusinessName { get; set; }
        [Insertable] public string ImporterTaxIdentification { get; set; }
        [Insertable] public string ImporterAddress { get; set; }
        [Insertable] public string ImporterCity { get; set; }
        [Insertable] public string ImporterLocality { get; set; }
        [Insertable] public CountriesCOD ImporterCountry { get; set; }
        [Insertable] public string ImporterTelephone { get; set; }
        [Insertable] public string ImporterFax { get; set; }
        [Insertable] public string ImporterEmail { get; set; }
        [Insertable] public string ImporterURL { get; set; }
    }

    [Table("Consignee", Schema = "COD")]
    public class Consignee
    {
        [HiddenForXML] public string IDConsignatario { get; set; }
        /// <summary>
        /// Consignee has only name, address, city and country, the same four fields FormularioPost
        /// holds for it.
        /// </summary>
        [Insertable] public string ConsigneeBusinessName { get; set; }
        [Insertable] public string ConsigneeAddress { get; set; }
        [Insertable] public string ConsigneeCity { get; set; }
        [Insertable] public CountriesCOD ConsigneeCountry { get; set; }
    }

    [Table("Producer", Schema = "COD")]
    public class Producer : ICloneable
    {
        /// <summary>
        /// Nullable decimal, so a producer not yet stored has no ID rather than 0.
        /// </summary>
        [HiddenForXML] public decimal? IDProductor { get; set; }
        /// <summary>
        /// The only member carrying both markers: it is included in inserted rows but not in the
        /// XML, unlike IDProductor, which is not marked Insertable.
        /// </summary>
        [HiddenForXML, Insertable] public decimal? IDCOD { get; set; }
        [Insertable] public string ProducerBusinessName { get; set; }
        [Insertable] public string ProducerTaxIdentification { get; set; }
        [Insertable] public string ProducerAddress { get; set; }
        [Insertable] public string ProducerCity { get; set; }
        [Insertable] public CountriesCOD ProducerCountry { get; set; }
        [Insertable] public string ProducerTelephone { get; set; }
        [Insertable] public string ProducerFax { get; set; }
        [Insertable] public string ProducerEmail { get; set; }
        [Insertable] public string ProducerURL { get; set; }
        /// <summary>"CONFIDENCIAL" o "NO CONFIDENCIAL".</summary>
        [Insertable] public string ProducerConfidenciality { get; set; }
        /// <summary>"MISMO" o "DIFERENTE" (productor respecto del exportador).</summary>
        [Insertable] public string ProducerExporter { get; set; }

        /// <summary>
        /// MemberwiseClone makes a shallow copy, but every member is a string, a nullable decimal
        /// or an enum, so the copy shares no mutable state with the original.
        /// </summary>
        public object Clone() => MemberwiseClone();
    }

    [Table("Representative", Schema = "COD")]
    public class Representative
    {
        [HiddenForXML] public string IDRepresentanteLegal { get; set; }
        [Insertable] public string RepresentativeBusinessName { get; set; }
        [Insertable] public string RepresentativeSubmitterName { get; set; }
        [Insertable] public string RepresentativeSubmitterTitle { get; set; }
        /// <summary>
        /// Like every country field here, it defaults to N_A_.
        /// </summary>
        [Insertable] public CountriesCOD RepresentativeCountry { get; set; }
        [Insertable] public string RepresentativeTelephone { get; set; }
        [Insertable] public string RepresentativeFax { get; set; }
        [Insertable] public string RepresentativeEmail { get; set; }
        [Insertable] public string RepresentativeURL { get; set; }
    }

    /// <summary>Operador de un tercer país.</summary>
    [Table("OP3C", Schema = "COD")]
    public class OP3C
    {
        [HiddenForXML] public string IDOperadorTercerPais { get; set; }
        /// <summary>
        /// OP3C stores no invoice number or date, so FormularioPost's Op3cInvoiceNo and
        /// Op3cInvoiceDate are not saved with the catalogue entry, unlike ThirdOp's invoice fields.
        /// </summary>
        [Insertable] public string Op3cBusinessName { get; set; }
        [Insertable] public string Op3cAddress { get; set; }
        [Insertable] public CountriesCOD Op3cCountry { get; set; }
    }

    /// <summary>Tercer operador.</summary>
    [Table("ThirdOp", Schema = "COD")]
    public class ThirdOp
    {
        [HiddenForXML] public string IDTercerOperador { get; set; }
        [Insertable] public string ThirdOpBusinessName { get; set; }
        [Insertable] public string ThirdOpAddress { get; set; }
        [Insertable] public CountriesCOD ThirdOpCountry { get; set; }
        [Insertable] public string ThirdOpInvoiceNo { get; set; }
        /// <summary>
        /// Stored as a string, the same way FormularioPost keeps it, so it is written back exactly
        /// as entered.
        /// </summary>
        [Insertable] public string ThirdOpInvoiceDate { get; set; }
        [Insertable] public string ThirdOpStatement { get; set; }
    }
}
