/*
 * Maps ERP tables to plain property classes. caratulas, subitems and facturas rows each carry an
 * internal-number field. paises, provincias, unidades and COD_DescripcionNormasOrigen supply
 * lookup values that the forms list or compare against subitem fields. Column names are used as
 * property names as they stand, with their mixed casing.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;

// Tablas del ERP: viven en la base que nombra el "Initial Catalog" de la conexión (sin Schema).
namespace CertificadoOrigenDigitalModel.Entidades
{
    [Table("caratulas")]
    public class caratula
    {
        public string interno { get; set; }
        /// <summary>
        /// Nullable, so a row without a date keeps null rather than DateTime.MinValue.
        /// </summary>
        public DateTime? fecha { get; set; }
        public string cuitcliente { get; set; }
        public string idpaisdestino { get; set; }
        public string DCPaisDestino { get; set; }
        public string DCEstMerc { get; set; }
        public string DCforzarEstMerc { get; set; }
        public string DCPaisOrigen { get; set; }
        public string DCForzarPaisOrigen { get; set; }
        public string fobcoddivisas { get; set; }
    }

    [Table("subitems")]
    public class Subitem
    {
        /// <summary>Primera columna de la grilla: la única editable con los subítems agrupados.</summary>
        public bool Incluir { get; set; }
        /// <summary>
        /// The same Interno field appears in caratula, Subitem and Factura.
        /// </summary>
        public string Interno { get; set; }
        public int NroItem { get; set; }
        public string IdArticulo { get; set; }
        public string IdCatalogo { get; set; }
        public string Descripcion { get; set; }
        public string NCM { get; set; }
        public string NALADISA { get; set; }
        public string CStatist { get; set; }
        public string IDNormasOrigenNCM { get; set; }
        public string IDNormasOrigenNALADISA { get; set; }
        public string IdUnidad { get; set; }
        /// <summary>
        /// Quantity and FOB are nullable, so a row missing either keeps null, not 0; code that adds
        /// them up has to decide how to treat null.
        /// </summary>
        public decimal? Cantidad { get; set; }
        public decimal? FOB { get; set; }
        public string IdPais { get; set; }
        public string EstadoMerc { get; set; }
        /// <summary>
        /// Receives the FACTURA value chosen in frmPickFactura for this subitem.
        /// </summary>
        public string FacturaNro { get; set; }
    }

    [Table("facturas")]
    public class Factura
    {
        public string Interno { get; set; }
        public string FACTURA { get; set; }
    }

    [Table("paises")]
    public class CountryEntity
    {
        public string IDPaisMaria { get; set; }
        public string CountryName { get; set; }
        /// <summary>Nombre del país en el COD (CountriesCOD), relacionado en FormAcuerdoPais.</summary>
        public string Country { get; set; }
        public bool Homologado { get; set; }
        /// <summary>
        /// Both lists start empty, so the forms and agreements related to a country can be added
        /// without a null check.
        /// </summary>
        public List<Formulario> Forms { get; set; } = new List<Formulario>();
        public List<Agreement> Agrements { get; set; } = new List<Agreement>();
    }

    /// <summary>Orígenes permitidos: id se compara con Subitem.IdPais.</summary>
    [Table("provincias")]
    public class Provincia
    {
        public string id { get; set; }
        public string descripcion { get; set; }
    }

    [Table("unidades")]
    public class unidades
    {
        public string id { get; set; }
        public string simple { get; set; }
        public string descripcion { get; set; }
    }

    [Table("COD_DescripcionNormasOrigen")]
    public class DescripcionNormasOrigen
    {
        public string IDSintia { get; set; }
        /// <summary>
        /// frmNormasOrigen shows these rows by REQUISITO and returns that value as the chosen norm.
        /// </summary>
        public string REQUISITO { get; set; }
        public string DESCRIPCION { get; set; }
    }
}
