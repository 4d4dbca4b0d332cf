/*
 * Appends timestamped lines to a log file next to the executable, formats exceptions into that
 * log, and checks argument lists for nulls.
 */
using System;
using System.IO;

namespace CertificadoOrigenDigitalLib
{
    /// <summary>
    /// Registro de la aplicación en CertificadoOrigenDigital.log, junto al ejecutable.
    /// </summary>
    public static class Utils
    {
        public static string LogPath { get; } = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "CertificadoOrigenDigital.log");

        /// <summary>
        /// The lock makes appends from different threads of this process run one at a time.
        /// </summary>
        private static readonly object Bloqueo = new object();

        public static void Loguear(string Mensaje, string Donde = "")
        {
            // Only IOException and UnauthorizedAccessException are swallowed, so a log that cannot
            // be written does not fail the caller.
            try
            {
                lock (Bloqueo)
                    File.AppendAllText(LogPath, $"{DateTime.Now:yyyy-MM-dd HH:mm:ss} [{Donde}] {Mensaje}{Environment.NewLine}");
            }
            catch (IOException) { }
            catch (UnauthorizedAccessException) { }
        }

        public static void setError(Exception ex, string Mensaje = "")
        {
            // The exception's full text goes into the message, and the name of the method that
            // threw goes in the brackets, empty when unknown.
            Loguear($"ERROR {Mensaje}: {ex}", ex?.TargetSite?.Name ?? "");
        }
    }

    public static class GeneralUtils
    {
        /// <summary>
        /// Lanza ArgumentNullException si alguno de los argumentos es null.
        /// </summary>
        public static void CheckNullArgs(params object[] Args)
        {
            // The first null stops the check, and its zero-based position is the parameter name,
            // e.g. "Argumento 1".
            for (int i = 0; i < Args.Length; i++)
                if (Args[i] == null)
                    throw new ArgumentNullException($"Argumento {i}");
        }
    }
}

namespace CertificadoOrigenDigitalLib.Constantes
{
    public enum TiposMensaje
    {
        Error
    }
}
