namespace CertificadoOrigenDigital
{
    /// <summary>
    /// Datos de autenticación del formulario.
    /// </summary>
    public static class Authvalidate
    {
        /// <summary>
        /// Código interno del formulario (código de flujo) que se muestra en el COD.
        /// </summary>
        public static string CodigoInternoFormulario { get; set; } = "";
    }
}
