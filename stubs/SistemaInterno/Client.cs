// Stand-in for the SOAP client of the maker's "Sistema Interno" web service (the .asm
// service reference "ServiceReferenceGenaral"), which can't be had. GuardarCOD reports that
// nothing was saved there.
namespace CertificadoOrigenDigital.ServiceReferenceGenaral
{
    public class Client
    {
        public bool GuardarCOD(string xml, uint idCertificado) => false;
    }
}
