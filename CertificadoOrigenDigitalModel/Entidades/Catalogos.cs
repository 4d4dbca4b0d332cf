/*
 * Catalogue entities of the COD schema, read by DBComun.Leer, which fills each simple property
 * from the column of the same name, ignoring case. Several override ToString so combos show the
 * right text. Properties of list or dictionary type are not columns: Camara's lists are filled by
 * CamaraDA, and Formulario.Campos is never read from the table. FormAcuerdoPais has no [Table] and
 * is assembled by FormularioDA.GetFormAcuerdoPais.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;

namespace CertificadoOrigenDigitalModel.Entidades
{
    [Table("Camara", Schema = "COD")]
    public class Camara
    {
        public string IDCamara { get; set; }
        public string Nombre { get; set; }
        public string VersionDJ { get; set; }
        /// <summary>Valor de RightsKCOD.</summary>
        public int Opcion { get; set; }
        public bool RequiereFirma { get; set; }
        /// <summary>
        /// The lists start empty, so a chamber that CamaraDA has not filled has empty lists rather
        /// than null.
        /// </summary>
        public List<TipoCertificado> Tipocertificado { get; set; } = new List<TipoCertificado>();
        public List<Transporte> Transporte { get; set; } = new List<Transporte>();
        public List<FormularioInput> FormularioInputs { get; set; } = new List<FormularioInput>();
    }

    [Table("TipoCertificado", Schema = "COD")]
    public class TipoCertificado
    {
        public string COD_IdDescripcionTipoCertificadoOrigen { get; set; }
        public string COD_DescripcionTipoCertificadoOrigen { get; set; }

        // CODSubmitterType toma el ToString() del ítem elegido en el combo.
        public override string ToString() => COD_IdDescripcionTipoCertificadoOrigen;
    }

    [Table("Transporte", Schema = "COD")]
    public class Transporte
    {
        /// <summary>
        /// Numeric columns are converted with Convert.ChangeType under the invariant culture.
        /// </summary>
        public int ID_Transporte { get; set; }
        public string TRANSPORTE { get; set; }
    }

    [Table("FormularioInput", Schema = "COD")]
    public class FormularioInput
    {
        public string id_formularioInput { get; set; }
        public string pagina { get; set; }
        public int activo { get; set; }
        public int visible { get; set; }
    }

    [Table("Formulario", Schema = "COD")]
    public class Formulario
    {
        public string Name { get; set; }
        /// <summary>Especificación del formulario (tag del XSD → M/O/F/NC) tomada del mapeo.</summary>
        public Dictionary<string, string> Campos { get; set; }

        public override string ToString() => Name;
    }

    [Table("Agreement", Schema = "COD")]
    public class Agreement
    {
        /// <summary>
        /// ToString gives the enum member's name, which is the same text stored in the
        /// AgreementAcronym column.
        /// </summary>
        public AcronymsCOD AgreementAcronym { get; set; }
        public string AgreementName { get; set; }

        // ConcatFormulariosAcuerdos arma "<sigla> - <formulario>".
        public override string ToString() => AgreementAcronym.ToString();
    }

    /// <summary>
    /// Un formulario de un acuerdo y los países (CountryEntity.Country) para los que vale.
    /// </summary>
    public class FormAcuerdoPais
    {
        public Formulario Form { get; set; }
        public Agreement Agreement { get; set; }
        /// <summary>
        /// Starts empty, so an entry built without countries still has a usable list.
        /// </summary>
        public List<string> Countries { get; set; } = new List<string>();
    }
}
