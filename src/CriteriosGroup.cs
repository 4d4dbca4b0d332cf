/*
 * Seven grouping criteria with fixed numeric values, 0 through 6.
 */
namespace CertificadoOrigenDigital
{
    public enum CriteriosGroup
    {
        NCM = 0,
        FacturaNro = 1,
        IdUnidad = 2,
        IdPais = 3,
        IdArticulo = 4,
        EstadoMerc = 5,
        NroItem = 6
    }
}
