/*
 * Configures one reader per entity by handing EntidadDA the key column used by GetFromCOD and,
 * when given, the column that GetAllFromCOD(criterio) filters on. Most classes are only that
 * configuration. A few replace or add reads: one reads any named table, CamaraDA attaches
 * catalogue lists to each chamber, GoodsDA fills names from the NCM table, and FormularioDA groups
 * joined rows into FormAcuerdoPais. Every query runs on AccesoDB.Conn, so AccesoDB.Conectar has to
 * have set it first.
 */
using System.Collections.Generic;
using System.Linq;
using CertificadoOrigenDigitalModel.Entidades;

namespace CertificadoOrigenDigitalDA.DA
{
    // ERP (base del "Initial Catalog")
    public class CaratulaDA : EntidadDA<caratula> { public CaratulaDA() : base("interno") { } }
    /// <summary>GetAllFromCOD(interno): los subítems de ese interno.</summary>
    public class SubitemDA : EntidadDA<Subitem> { public SubitemDA() : base("NroItem", "Interno") { } }
    /// <summary>GetAllFromCOD(interno): las facturas de ese interno.</summary>
    public class FacturaDA : EntidadDA<Factura> { public FacturaDA() : base("FACTURA", "Interno") { } }
    public class CountryDA : EntidadDA<CountryEntity> { public CountryDA() : base("IDPaisMaria") { } }
    public class ProvinciaDA : EntidadDA<Provincia> { public ProvinciaDA() : base("id") { } }
    public class UnidadesDA : EntidadDA<unidades> { public UnidadesDA() : base("id") { } }

    public class DescripcionNormasOrigenDA : EntidadDA<DescripcionNormasOrigen>
    {
        /// <summary>
        /// The string given to GetAllFromCOD here is a table name, not a filter value.
        /// DBComun.Nombre turns its bracketed form into backquoted names, and the whole table is
        /// read.
        /// </summary>
        public DescripcionNormasOrigenDA() : base("IDSintia") { }

        /// <summary>Las normas de la tabla dada en T-SQL, p. ej. "[VELVANOR].[dbo].COD_DescripcionNormasOrigen".</summary>
        public override List<DescripcionNormasOrigen> GetAllFromCOD(string tabla) => Leer($"SELECT * FROM {DBComun.Nombre(tabla)}");
    }

    // COD
    public class ExporterDA : EntidadDA<Exporter> { public ExporterDA() : base("IDExportador") { } }
    public class ImporterDA : EntidadDA<Importer> { public ImporterDA() : base("IDImportador") { } }
    public class ConsigneeDA : EntidadDA<Consignee> { public ConsigneeDA() : base("IDConsignatario") { } }
    public class RepresentativeDA : EntidadDA<Representative> { public RepresentativeDA() : base("IDRepresentanteLegal") { } }
    public class OP3CDA : EntidadDA<OP3C> { public OP3CDA() : base("IDOperadorTercerPais") { } }
    public class ThirdOpDA : EntidadDA<ThirdOp> { public ThirdOpDA() : base("IDTercerOperador") { } }
    /// <summary>GetAllFromCOD(IDCOD): los productores de ese COD.</summary>
    public class ProducerDA : EntidadDA<Producer> { public ProducerDA() : base("IDProductor", "IDCOD") { } }
    public class InvoiceDA : EntidadDA<Invoice> { public InvoiceDA() : base("IDInvoice", "IDCOD") { } }
    public class CODBASEDA : EntidadDA<BASE> { public CODBASEDA() : base("IDCOD") { } }
    /// <summary>
    /// Agreements are keyed by acronym. Passing an AcronymsCOD value to GetFromCOD works because
    /// DBComun.Valor sends enums as their names.
    /// </summary>
    public class AgreementDA : EntidadDA<Agreement> { public AgreementDA() : base("AgreementAcronym") { } }

    public class GoodsDA : EntidadDA<Goods>
    {
        public GoodsDA() : base("IDGood", "IDCOD") { }

        /// <summary>
        /// Pone en GoodsItemName la descripción de la NCM (GoodsItemCode) que tenga la tabla NCM del ERP.
        /// </summary>
        public static void GetDescripcionesNCM(List<Goods> goods)
        {
            // A null list does nothing, and items with a blank GoodsItemCode are skipped. ToList
            // copies the filtered items so ForEach can run over them.
            goods?.Where(g => !string.IsNullOrWhiteSpace(g.GoodsItemCode)).ToList().ForEach(g =>
            {
                // One query runs per item. Escalar returns the first column of the first row, or
                // null when the code has no row, and the "as string" cast also yields null for a
                // non-text value.
                var desc = DBComun.Escalar(AccesoDB.Conn, "SELECT Descripcion FROM NCM WHERE NCM = @p0", g.GoodsItemCode) as string;
                // Only a non-blank description replaces the name; otherwise the item keeps what it
                // had.
                if (!string.IsNullOrWhiteSpace(desc))
                    g.GoodsItemName = desc;
            });
        }
    }

    public class CamaraDA : EntidadDA<Camara>
    {
        public CamaraDA() : base("IDCamara") { }

        /// <summary>Cada cámara lleva sus propias listas de tipos de certificado, transportes e inputs.</summary>
        protected override List<Camara> Leer(string sql, params object[] valores)
        {
            // Overriding Leer makes both GetAllFromCOD and GetFromCOD return chambers with their
            // lists filled.
            var camaras = base.Leer(sql, valores);
            camaras.ForEach(c =>
            {
                // The three catalogue queries have no filter and run again for each chamber. Each
                // chamber therefore gets its own copy of the full TipoCertificado, Transporte and
                // FormularioInput tables.
                c.Tipocertificado = DBComun.Leer<TipoCertificado>(AccesoDB.Conn, $"SELECT * FROM {DBComun.Tabla(typeof(TipoCertificado))}");
                c.Transporte = DBComun.Leer<Transporte>(AccesoDB.Conn, $"SELECT * FROM {DBComun.Tabla(typeof(Transporte))}");
                c.FormularioInputs = DBComun.Leer<FormularioInput>(AccesoDB.Conn, $"SELECT * FROM {DBComun.Tabla(typeof(FormularioInput))}");
            });
            return camaras;
        }
    }

    public class FormularioDA : EntidadDA<Formulario>
    {
        public FormularioDA() : base("Name") { }

        /// <summary>
        /// Row shape for the join below; AgreementAcronym is read back from its stored name by
        /// DBComun's case-insensitive enum parse. The inner joins drop links whose form or
        /// agreement does not exist. Grouping by form, acronym and name yields one FormAcuerdoPais
        /// per pair, so rows (F1, X, …, AR) and (F1, X, …, BR) become one entry with Countries [AR,
        /// BR].
        /// </summary>
        private class Fila
        {
            public string Name { get; set; }
            public AcronymsCOD AgreementAcronym { get; set; }
            public string AgreementName { get; set; }
            public string Country { get; set; }
        }

        /// <summary>
        /// Relación formulario/acuerdo/países de COD.FormAcuerdoPais (sólo formularios y acuerdos existentes).
        /// </summary>
        public static List<FormAcuerdoPais> GetFormAcuerdoPais() =>
            DBComun.Leer<Fila>(AccesoDB.Conn,
                "SELECT f.Name, a.AgreementAcronym, a.AgreementName, r.Country FROM COD.FormAcuerdoPais r " +
                "JOIN COD.Formulario f ON f.Name = r.Formulario JOIN COD.Agreement a ON a.AgreementAcronym = r.AgreementAcronym")
            .GroupBy(x => new { x.Name, x.AgreementAcronym, x.AgreementName })
            .Select(g => new FormAcuerdoPais
            {
                Form = new Formulario { Name = g.Key.Name },
                Agreement = new Agreement { AgreementAcronym = g.Key.AgreementAcronym, AgreementName = g.Key.AgreementName },
                Countries = g.Select(x => x.Country).ToList()
            }).ToList();
    }

    // Declaración Jurada
    public class DJProductosProductoDA : EntidadDA<DJProductosProducto> { public DJProductosProductoDA() : base("ProductoCodigo") { } }
    /// <summary>GetAllFromCOD(código de producto): sus materiales.</summary>
    public class DJProductosProductoMaterialADA : EntidadDA<DJProductosProductoMaterialA> { public DJProductosProductoMaterialADA() : base("MaterialNCM", "ProductoCodigo") { } }
    /// <summary>
    /// Materials B and C are keyed and filtered the same way as A, by MaterialNCM and
    /// ProductoCodigo.
    /// </summary>
    public class DJProductosProductoMaterialBDA : EntidadDA<DJProductosProductoMaterialB> { public DJProductosProductoMaterialBDA() : base("MaterialNCM", "ProductoCodigo") { } }
    public class DJProductosProductoMaterialCDA : EntidadDA<DJProductosProductoMaterialC> { public DJProductosProductoMaterialCDA() : base("MaterialNCM", "ProductoCodigo") { } }
}
