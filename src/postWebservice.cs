using System;
using System.Net;
using System.Text;
using CertificadoOrigenDigitalLib;

namespace CertificadoOrigenDigital
{
    /// <summary>
    /// Tipo de certificado que se registra al enviarlo.
    /// </summary>
    public enum LogCertificateTypeEnum
    {
        COD,
        DJ
    }

    /// <summary>
    /// Envía un certificado por HTTP POST al Sistema Interno (Settings.UrlSistemaInterno).
    /// </summary>
    public class postWebservice
    {
        private readonly string Url, Tipo;

        public postWebservice(string url, string tipo, string xml)
        {
            Url = url;
            Tipo = tipo;
        }

        /// <summary>
        /// Publica el XML en la URL (nada si está vacía); true si el servidor respondió con éxito.
        /// </summary>
        public bool Send(string xml, string id, LogCertificateTypeEnum tipoLog)
        {
            if (string.IsNullOrWhiteSpace(Url))
                return false;
            try
            {
                using (var wc = new WebClient { Encoding = Encoding.UTF8 })
                {
                    wc.Headers[HttpRequestHeader.ContentType] = "application/xml; charset=utf-8";
                    wc.UploadString(Url, "POST", xml);
                }
                Utils.Loguear($"Se envió el {tipoLog} ({Tipo}) con ID {id} a {Url}", "postWebservice");
                return true;
            }
            catch (WebException ex)
            {
                Utils.setError(ex, $"Error al enviar el {tipoLog} con ID {id} a {Url}");
                return false;
            }
        }
    }
}
