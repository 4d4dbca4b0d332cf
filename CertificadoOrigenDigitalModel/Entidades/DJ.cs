/*
 * Defines the object graph of a sworn declaration that XmlSerializer turns into XML. DJ holds the
 * agreement, the exporter, the place, and wrappers for products and invoices. Each product carries
 * its own invoice and three material lists, one per material class, and all three classes share
 * the fields of an abstract base. The product and material classes also carry table mappings, so
 * the same objects serve both as XML content and as database rows.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using System.Xml.Serialization;

// Declaración Jurada (versión 1.8.2.4), se escribe con XmlSerializer. Los datos de producto y
// materiales por código de producto se guardan en la base COD.
namespace CertificadoOrigenDigitalModel.Entidades
{
    public class DJ
    {
        public DJAcuerdo Acuerdo { get; set; }
        public DJExportador Exportador { get; set; }
        public string Lugar { get; set; }
        /// <summary>
        /// Both wrappers start non-null, so products and invoices can be added right after
        /// construction. An empty wrapper is still written, as an element with no children.
        /// </summary>
        public DJProductos Productos { get; set; } = new DJProductos();
        public DJFacturas Facturas { get; set; } = new DJFacturas();
    }

    public class DJAcuerdo
    {
        public string AcuerdoAcronimo { get; set; }
        public string AcuerdoDescripcion { get; set; }
    }

    public class DJExportador
    {
        public string RazonSocial { get; set; }
        public string Direccion { get; set; }
        public string Localidad { get; set; }
        public string Telefono { get; set; }
        public string Fax { get; set; }
        public string EMail { get; set; }
        /// <summary>
        /// If left unset, this is N_A_, the enum's zero value, which is written as N/A.
        /// </summary>
        public CountriesDJ Pais { get; set; }
    }

    public class DJProductos
    {
        /// <summary>
        /// XmlElement flattens the list: each item becomes a Producto element directly inside
        /// Productos, with no extra wrapper element for the list.
        /// </summary>
        [XmlElement("Producto")]
        public List<DJProductosProducto> Producto { get; set; } = new List<DJProductosProducto>();
    }

    public class DJFacturas
    {
        [XmlElement("Factura")]
        public List<DJFacturasFactura> Factura { get; set; } = new List<DJFacturasFactura>();
    }

    public class DJFacturasFactura
    {
        public string FacturaNumero { get; set; }
        /// <summary>
        /// Null dates and the nullable decimals below are written as nil elements, not dropped.
        /// </summary>
        public DateTime? FacturaFecha { get; set; }
    }

    [Table("DJProductosProducto", Schema = "COD")]
    public class DJProductosProducto
    {
        public string ProductoCodigo { get; set; }
        public string ProductoNCM { get; set; }
        public string ProductoDenominacion { get; set; }
        public decimal? ProductoFOB { get; set; }
        /// <summary>
        /// Unlike the FOB value, the quantity cannot be null, so it is written as 0 when never set.
        /// </summary>
        public decimal ProductoQty { get; set; }
        public string ProductoUM { get; set; }
        public string ProductoDomicilioPlantaIndustrial { get; set; }
        public string ProductoProcesoProductivo { get; set; }
        /// <summary>
        /// The same invoice type used in Facturas, written in full under each product.
        /// </summary>
        public DJFacturasFactura Factura { get; set; }
        /// <summary>
        /// These lists have no XmlElement attribute, so each keeps a wrapper named after the
        /// property, holding items named after their class; for example, ProductoMaterialesA
        /// contains DJProductosProductoMaterialA elements.
        /// </summary>
        public List<DJProductosProductoMaterialA> ProductoMaterialesA { get; set; } = new List<DJProductosProductoMaterialA>();
        public List<DJProductosProductoMaterialB> ProductoMaterialesB { get; set; } = new List<DJProductosProductoMaterialB>();
        public List<DJProductosProductoMaterialC> ProductoMaterialesC { get; set; } = new List<DJProductosProductoMaterialC>();
    }

    /// <summary>Material de un producto; ProductoCodigo lo relaciona y no se escribe.</summary>
    public abstract class DJProductosProductoMaterial
    {
        [HiddenForXML] public string ProductoCodigo { get; set; }
        public string MaterialNCM { get; set; }
        public string MaterialDenominacion { get; set; }
        public string MaterialPais { get; set; }
        public decimal? MaterialValor { get; set; }
    }

    /// <summary>Materiales originarios.</summary>
    [Table("DJProductosProductoMaterialA", Schema = "COD")]
    public class DJProductosProductoMaterialA : DJProductosProductoMaterial { }

    /// <summary>Materiales originarios de otros países del acuerdo.</summary>
    [Table("DJProductosProductoMaterialB", Schema = "COD")]
    public class DJProductosProductoMaterialB : DJProductosProductoMaterial { }

    /// <summary>Materiales no originarios.</summary>
    [Table("DJProductosProductoMaterialC", Schema = "COD")]
    public class DJProductosProductoMaterialC : DJProductosProductoMaterial { }
}
