using System.Text.RegularExpressions;

namespace CertificadoOrigenDigital.Constantes
{
    // Expresiones regulares de validación de los campos de los formularios; un correo o teléfono
    // vacío es válido (los obligatorios pasan además por NotEmptyValidation).
    public static class RegExp
    {
        public static readonly Regex Email = new Regex(@"^([^@\s]+@[^@\s]+\.[^@\s]+)?$");
        public static readonly Regex URL = new Regex(@"^https?://[^\s/$.?#][^\s]*$", RegexOptions.IgnoreCase);
        public static readonly Regex PhoneFax = new Regex(@"^(\+?[0-9() -]+)?$");
    }
}
