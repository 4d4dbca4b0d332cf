/*
 * Pairs each of seven CriteriosGroup values with a Spanish display label, in one static list.
 */
using System.Collections.Generic;

namespace CertificadoOrigenDigital
{
    public class GroupingHolder
    {
        /// <summary>
        /// A single list is shared across the application, and its entries keep the order written
        /// here, from NCM to Nro de ítem.
        /// </summary>
        public static List<GroupingCriteria> Groups = new List<GroupingCriteria>()
                {
                    new GroupingCriteria(){  Tipo = CriteriosGroup.NCM, Name = "NCM"},
                    new GroupingCriteria(){  Tipo = CriteriosGroup.FacturaNro, Name = "Factura"},
                    new GroupingCriteria(){  Tipo = CriteriosGroup.IdUnidad, Name = "Unidad"},
                    new GroupingCriteria(){  Tipo = CriteriosGroup.IdPais, Name = "País"},
                    new GroupingCriteria(){  Tipo = CriteriosGroup.IdArticulo, Name = "Artículo"},
                    new GroupingCriteria(){  Tipo = CriteriosGroup.EstadoMerc, Name = "Estado de mercadería"},
                    new GroupingCriteria(){  Tipo = CriteriosGroup.NroItem, Name = "Nro de ítem"}
                };
    }

    /// <summary>
    /// Tipo holds the criterion value and Name holds the text shown for it.
    /// </summary>
    public class GroupingCriteria
    {
        public CriteriosGroup Tipo { get; set; }
        public string Name { get; set; }
    }

}
