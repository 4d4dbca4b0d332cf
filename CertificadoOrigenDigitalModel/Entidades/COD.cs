/*
 * Entities of the COD schema, mapped to tables by DBComun through their [Table] attribute and
 * property names. Insertable marks what the attribute-based insert writes, so generated keys stay
 * out, and HiddenForXML keeps internal keys out of the XML. Goods adds two separate validation
 * paths: Validate checks the fields named in its Requeridos table, while per-column errors set
 * from outside reach the grid through IDataErrorInfo. GoodsCollection wraps goods in a BindingList
 * for that grid.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace CertificadoOrigenDigitalModel.Entidades
{
    /// <summary>
    /// Cabecera de un COD guardado (regenerable desde frmCODHistorico). IDCOD es la identidad.
    /// </summary>
    [Table("BASE", Schema = "COD")]
    public class BASE
    {
        /// <summary>
        /// Without Insertable, this column is not written by the attribute-based insert; its value
        /// comes back through the GetID variants.
        /// </summary>
        public decimal? IDCOD { get; set; }
        [Insertable] public string Interno { get; set; }
        [Insertable] public string NombreFormulario { get; set; }
        [Insertable] public string CODVer { get; set; }
        [Insertable] public string CODSubmitterType { get; set; }
        /// <summary>
        /// Enum columns are stored as the member's name and parsed back case-insensitively when
        /// read.
        /// </summary>
        [Insertable] public AcronymsCOD AgreementAcronym { get; set; }
        [Insertable] public DateTime? CertificateInitialDate { get; set; }
        [Insertable] public DateTime? CertificateFinalDate { get; set; }
        [Insertable] public string ProducerQty { get; set; }
        [Insertable] public string InvoiceQty { get; set; }
        [Insertable] public string GoodsQty { get; set; }
        [Insertable] public string TransportPortOfLoading { get; set; }
        [Insertable] public string TransportMeans { get; set; }
        [Insertable] public CountriesCOD TransportCountryDestination { get; set; }
        [Insertable] public CountriesCOD CountryOfOrigin { get; set; }
        [Insertable] public DateTime? DeclarationDate { get; set; }
        [Insertable] public string DeclarationRequestNo { get; set; }
        [Insertable] public DateTime? FechaDeCreacion { get; set; }
        [Insertable] public string IDExportador { get; set; }
        [Insertable] public string IDImportador { get; set; }
        [Insertable] public string IDConsignatario { get; set; }
        [Insertable] public string IDRepresentanteLegal { get; set; }
        [Insertable] public string IDCamara { get; set; }
    }

    [Table("Invoice", Schema = "COD")]
    public class Invoice
    {
        /// <summary>
        /// This key is neither inserted nor written to the XML. It is read back from the table, and
        /// InvoiceDA finds a single row by it.
        /// </summary>
        [HiddenForXML] public decimal? IDInvoice { get; set; }
        /// <summary>
        /// Links the invoice to its BASE row; InvoiceDA.GetAllFromCOD filters on this column.
        /// </summary>
        [HiddenForXML, Insertable] public decimal? IDCOD { get; set; }
        [HiddenForXML, Insertable] public string Interno { get; set; }
        [Insertable] public string InvoiceNo { get; set; }
        [Insertable] public DateTime? InvoiceDate { get; set; }
    }

    /// <summary>
    /// Mercadería del COD. Los campos requeridos por el formulario (clave "M" del mapeo) llegan en
    /// la tabla compartida Requeridos y se validan como regla de la clase; los errores por columna
    /// se muestran en la grilla por IDataErrorInfo.
    /// </summary>
    [Table("Goods", Schema = "COD")]
    public class Goods : IDataErrorInfo, IValidatableObject
    {
        /// <summary>
        /// Only the long constructor sets this. DBComun.Leer builds goods with the parameterless
        /// one, so rows read from the database have no required fields and Validate reports nothing
        /// for them.
        /// </summary>
        private Hashtable Requeridos;
        /// <summary>
        /// Keyed by column name with the default case-sensitive comparison, so the name the grid
        /// asks for must match exactly.
        /// </summary>
        private readonly Dictionary<string, string> Errores = new Dictionary<string, string>();

        public Goods() { }

        /// <summary>
        /// Many arguments share a type (string, decimal?, DateTime?), so passing them in the wrong
        /// order still compiles and fills the wrong properties.
        /// </summary>
        public Goods(string InvoiceNo, DateTime? InvoiceDate, decimal? GoodsItemFOB, string GoodsItemRVC, string GoodsItemOriginRules,
            string GoodsProducerOrderNo, DateTime? GoodsDeclarationDate, string GoodsItemCode, string GoodsItemName, string GoodsItemSeriesNo,
            string GoodsItemMeasureUnit, decimal? GoodsItemValue, decimal? GoodsItemWeightAmount, decimal? IDCOD, decimal? IDGood,
            string IDArticulo, string IDCatalogo, string GoodsItemOtherInstances, Hashtable Requeridos, string GoodsDeclarationNumber)
        {
            this.InvoiceNo = InvoiceNo;
            this.InvoiceDate = InvoiceDate;
            this.GoodsItemFOB = GoodsItemFOB;
            this.GoodsItemRVC = GoodsItemRVC;
            this.GoodsItemOriginRules = GoodsItemOriginRules;
            this.GoodsProducerOrderNo = GoodsProducerOrderNo;
            this.GoodsDeclarationDate = GoodsDeclarationDate;
            this.GoodsItemCode = GoodsItemCode;
            this.GoodsItemName = GoodsItemName;
            this.GoodsItemSeriesNo = GoodsItemSeriesNo;
            this.GoodsItemMeasureUnit = GoodsItemMeasureUnit;
            this.GoodsItemValue = GoodsItemValue;
            this.GoodsItemWeightAmount = GoodsItemWeightAmount;
            this.IDCOD = IDCOD;
            this.IDGood = IDGood;
            this.IDArticulo = IDArticulo;
            this.IDCatalogo = IDCatalogo;
            this.GoodsItemOtherInstances = GoodsItemOtherInstances;
            // The caller's table itself is kept, not a copy, so later changes to it affect
            // Validate.
            this.Requeridos = Requeridos;
            this.GoodsDeclarationNumber = GoodsDeclarationNumber;
        }

        [Insertable] public string GoodsItemCode { get; set; }
        [Insertable] public string GoodsItemName { get; set; }
        [Insertable] public string GoodsItemMeasureUnit { get; set; }
        [Insertable] public decimal? GoodsItemWeightAmount { get; set; }
        [Insertable] public decimal? GoodsItemValue { get; set; }
        [Insertable] public decimal? GoodsItemFOB { get; set; }
        [Insertable] public string GoodsItemOriginRules { get; set; }
        [Insertable] public string GoodsItemRVC { get; set; }
        [Insertable] public string GoodsItemOtherInstances { get; set; }
        [Insertable] public string GoodsItemSeriesNo { get; set; }
        [Insertable] public string GoodsProducerOrderNo { get; set; }
        [Insertable] public string GoodsDeclarationNumber { get; set; }
        [Insertable] public DateTime? GoodsDeclarationDate { get; set; }
        [Insertable] public string InvoiceNo { get; set; }
        [Insertable] public DateTime? InvoiceDate { get; set; }
        /// <summary>
        /// IDGood has no Insertable and is left to the database; GoodsDA.GetFromCOD looks goods up
        /// by it.
        /// </summary>
        [HiddenForXML] public decimal? IDGood { get; set; }
        [HiddenForXML, Insertable] public decimal? IDCOD { get; set; }
        [HiddenForXML, Insertable] public string Interno { get; set; }
        [HiddenForXML, Insertable] public string IDArticulo { get; set; }
        [HiddenForXML, Insertable] public string IDCatalogo { get; set; }

        /// <summary>
        /// A later error for the same column replaces the earlier one.
        /// </summary>
        public void SetColumnError(string Column, string Error) => Errores[Column] = Error;

        public void ClearErrors() => Errores.Clear();

        /// <summary>
        /// Returns all current messages, one per line, and is empty when there are none.
        /// </summary>
        string IDataErrorInfo.Error => string.Join("\n", Errores.Values);

        /// <summary>
        /// Null tells the binding that the column has no error.
        /// </summary>
        string IDataErrorInfo.this[string Column] => Errores.TryGetValue(Column, out string e) ? e : null;

        public IEnumerable<ValidationResult> Validate(ValidationContext validationContext)
        {
            if (Requeridos == null) yield break;
            // Only the keys of Requeridos matter, and a key that names no public property of Goods
            // is skipped. Convert.ToString turns null into "", so GoodsItemFOB left null yields
            // "El campo es requerido" for member GoodsItemFOB. These results never touch Errores.
            foreach (string campo in Requeridos.Keys)
            {
                var p = GetType().GetProperty(campo);
                if (p != null && string.IsNullOrWhiteSpace(Convert.ToString(p.GetValue(this, null))))
                    yield return new ValidationResult("El campo es requerido", new[] { campo });
            }
        }
    }

    /// <summary>
    /// Origen de datos de la grilla de mercaderías del COD.
    /// </summary>
    public class GoodsCollection : BindingList<Goods>
    {
        /// <summary>
        /// Returns a new list holding the same Goods objects, so adding or removing grid rows
        /// afterwards does not change it.
        /// </summary>
        public List<Goods> GetList() => new List<Goods>(this);
    }
}
