/*
 * Gathers everything needed to build one COD. One group is context and lookup data for the form:
 * the base, chamber, form, agreement, ERP subitems, and each operator catalogue together with the
 * entry chosen from it. The other group is the flat fields and lists that become the XML. Each
 * party appears twice: as the chosen catalogue object (Exporter, Importer and so on) and as flat
 * fields named exactly like that class's properties. Producers, goods and invoices are the
 * repeated parts and are kept in lists. XMLCertificado.CrearXMLCOD serializes the whole object,
 * builds the file name from Interno and the invoices, and stores the written path back in XMLPath.
 */
using System;
using System.Collections.Generic;

namespace CertificadoOrigenDigitalModel.Entidades
{
    /// <summary>
    /// Datos de un COD tal como se escriben en su XML (XmlSerializer; las [HiddenForXML] no se
    /// escriben). Los nombres de las propiedades son los tags del XSD: el formulario liga cada
    /// control "txt"/"cbo" + tag a la propiedad del mismo nombre.
    /// </summary>
    public class FormularioPost
    {
        [HiddenForXML] public BASE Base { get; set; }
        [HiddenForXML] public Camara Camara { get; set; }
        [HiddenForXML] public Formulario formulario { get; set; }
        [HiddenForXML] public Agreement agreement { get; set; }
        /// <summary>
        /// CrearXMLCOD starts the file name from this value; for example, Interno 123 gives
        /// COD_123.xml when there is not exactly one invoice.
        /// </summary>
        [HiddenForXML] public string Interno { get; set; }
        /// <summary>
        /// CrearXMLCOD sets this to the full path it wrote before it validates, so the path is kept
        /// even when the XML fails the XSD.
        /// </summary>
        [HiddenForXML] public string XMLPath { get; set; }
        /// <summary>
        /// All catalogue and subitem lists start empty, so they can be filled without null checks.
        /// </summary>
        [HiddenForXML] public List<Subitem> Subitems { get; set; } = new List<Subitem>();
        [HiddenForXML] public List<Exporter> Exporters { get; set; } = new List<Exporter>();
        [HiddenForXML] public List<Importer> Importers { get; set; } = new List<Importer>();
        [HiddenForXML] public List<Consignee> Consignees { get; set; } = new List<Consignee>();
        [HiddenForXML] public List<Representative> Representatives { get; set; } = new List<Representative>();
        [HiddenForXML] public List<OP3C> OP3Cs { get; set; } = new List<OP3C>();
        [HiddenForXML] public List<ThirdOp> ThirdOps { get; set; } = new List<ThirdOp>();
        /// <summary>
        /// The chosen entries; their property names match the flat fields below one for one.
        /// </summary>
        [HiddenForXML] public Exporter Exporter { get; set; }
        [HiddenForXML] public Importer Importer { get; set; }
        [HiddenForXML] public Consignee Consignee { get; set; }
        [HiddenForXML] public Representative Representative { get; set; }

        public string CODVer { get; set; }
        public string CODSubmitterType { get; set; }
        /// <summary>
        /// Non-nullable enum: if it is never set, it is written as R252, the first member, so an
        /// unset agreement cannot be told apart in the XML.
        /// </summary>
        public AcronymsCOD AgreementAcronym { get; set; }
        public string AgreementName { get; set; }
        /// <summary>
        /// A null date is written as a nil element.
        /// </summary>
        public DateTime? DeclarationDate { get; set; }
        public string DeclarationRequestNo { get; set; }
        public string HSVer { get; set; }
        public string LocalCurrency { get; set; }
        /// <summary>
        /// Defaults to N_A_, written as N/A, until a country is assigned; the same holds for every
        /// CountriesCOD field below.
        /// </summary>
        public CountriesCOD CountryOfOrigin { get; set; }
        public DateTime? CertificateInitialDate { get; set; }
        public DateTime? CertificateFinalDate { get; set; }

        public string ExporterBusinessName { get; set; }
        public string ExporterTaxIdentification { get; set; }
        public string ExporterAddress { get; set; }
        public string ExporterCity { get; set; }
        public string ExporterLocality { get; set; }
        public CountriesCOD ExporterCountry { get; set; }
        public string ExporterTelephone { get; set; }
        public string ExporterFax { get; set; }
        public string ExporterEmail { get; set; }
        public string ExporterURL { get; set; }

        public string ImporterBusinessName { get; set; }
        public string ImporterTaxIdentification { get; set; }
        public string ImporterAddress { get; set; }
        public string ImporterCity { get; set; }
        public string ImporterLocality { get; set; }
        public CountriesCOD ImporterCountry { get; set; }
        public string ImporterTelephone { get; set; }
        public string ImporterFax { get; set; }
        public string ImporterEmail { get; set; }
        public string ImporterURL { get; set; }

        public string ConsigneeBusinessName { get; set; }
        public string ConsigneeAddress { get; set; }
        public string ConsigneeCity { get; set; }
        public CountriesCOD ConsigneeCountry { get; set; }

        // Los productores van en Producers; estos campos sólo reciben la ficha del productor elegido.
        [HiddenForXML] public string ProducerBusinessName { get; set; }
        [HiddenForXML] public string ProducerTaxIdentification { get; set; }
        [HiddenForXML] public string ProducerAddress { get; set; }
        [HiddenForXML] public string ProducerCity { get; set; }
        [HiddenForXML] public CountriesCOD ProducerCountry { get; set; }
        [HiddenForXML] public string ProducerTelephone { get; set; }
        [HiddenForXML] public string ProducerFax { get; set; }
        [HiddenForXML] public string ProducerEmail { get; set; }
        [HiddenForXML] public string ProducerURL { get; set; }
        [HiddenForXML] public string ProducerConfidenciality { get; set; }

        public string ThirdOpBusinessName { get; set; }
        public string ThirdOpAddress { get; set; }
        public CountriesCOD ThirdOpCountry { get; set; }
        public string ThirdOpInvoiceNo { get; set; }
        /// <summary>
        /// Invoice dates of operators are strings, unlike DeclarationDate, so they are written
        /// exactly as typed, with no date formatting.
        /// </summary>
        public string ThirdOpInvoiceDate { get; set; }
        public string ThirdOpStatement { get; set; }

        public string Op3cBusinessName { get; set; }
        public string Op3cAddress { get; set; }
        public CountriesCOD Op3cCountry { get; set; }
        public string Op3cInvoiceNo { get; set; }
        public string Op3cInvoiceDate { get; set; }

        public string TransportMeans { get; set; }
        public string TransportPortOfLoading { get; set; }
        public CountriesCOD TransportCountryDestination { get; set; }

        public string RepresentativeBusinessName { get; set; }
        public string RepresentativeSubmitterName { get; set; }
        public string RepresentativeSubmitterTitle { get; set; }
        public CountriesCOD RepresentativeCountry { get; set; }
        public string RepresentativeTelephone { get; set; }
        public string RepresentativeFax { get; set; }
        public string RepresentativeEmail { get; set; }
        public string RepresentativeURL { get; set; }
        public string SubscriberSubmitterName { get; set; }

        public string Affidavit { get; set; }
        public string GeneralComments { get; set; }
        public string PACInputsComment { get; set; }
        /// <summary>
        /// Counts are kept as strings and nothing in this class computes them from Producers or
        /// Goods, so their values depend entirely on what was assigned.
        /// </summary>
        public string ProducerQty { get; set; }
        public string GoodsQty { get; set; }

        /// <summary>
        /// Each list is written as a wrapper element (Producers, Goods, Invoices) holding one
        /// element per entry, named after the item class.
        /// </summary>
        public List<Producer> Producers { get; set; } = new List<Producer>();
        public List<Goods> Goods { get; set; } = new List<Goods>();
        /// <summary>
        /// CrearXMLCOD looks only at this list to name the file. With exactly one invoice, its
        /// number is appended after removing invalid file-name characters: Interno 123 with invoice
        /// 0001/5 gives COD_123_00015.xml. With none or several, the name is COD_123.xml.
        /// </summary>
        public List<Invoice> Invoices { get; set; } = new List<Invoice>();
    }
}
