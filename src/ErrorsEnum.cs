/// <summary>
/// Error kinds with explicit codes 0 to 14, so casts to or from int keep their meaning.
/// </summary>
public enum ErrorsEnum
{
    NoSubitems = 0,
    Generic = 1,
    NoCountries = 2,
    MissingCountries = 3,
    NoInterno = 4,
    InternoInvalido = 5,
    EstadoMerc = 6,
    NoDestino = 7,
    NoCaratula = 8,
    NoHomologado = 9,
    GenericNotFatal = 10,
    NoProvincias = 11,
    Exception = 12,
    NoXsds = 13,
    IDInternoFormNoPost = 14
}
