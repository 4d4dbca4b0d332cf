/*
 * Starts the Windows Forms application with frmMain, passing the command-line arguments joined
 * into one string, or an empty string.
 */
using CertificadoOrigenDigitalModel;
using CertificadoOrigenDigitalLib;
using System;
using System.Linq;
using System.Windows.Forms;

namespace CertificadoOrigenDigital
{
    internal static class Program
    {
        /// <summary>
        /// Punto de entrada principal para la aplicación.
        /// </summary>
        [STAThread]
        public static void Main(string[] Args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            try
            {
                // Only the first argument decides: if it is blank, any later arguments are
                // dropped; otherwise ["A", "12"] becomes "A 12".
                if (Args.Length > 0 && !string.IsNullOrWhiteSpace(Args[0]))
                    Application.Run(new frmMain(string.Join(" ", Args)));
                else
                    Application.Run(new frmMain(""));
            }
            catch (Exception ex)
            {
                // An exception escaping the message loop is first shown to the user, then passed
                // to Utils.setError with a fixed context label.
                AuxMessages.ReportError(ErrorsEnum.Exception, ex.Message);
                Utils.setError(ex, "Genérico, capturado en Program");
            }

        }
    }
}
