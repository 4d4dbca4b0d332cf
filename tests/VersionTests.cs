using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using CertificadoOrigenDigital.Auxiliares;
using CertificadoOrigenDigital.Properties;
using Xunit;

namespace CertificadoOrigenDigital.Tests
{
    public class VersionTests
    {
        private static void Version(string dir, string nombre, string version, DateTime fecha)
        {
            string archivo = Path.Combine(dir, "VersionCOD", nombre);
            File.WriteAllText(archivo, $"<Version><VersionApp>{version}</VersionApp><VersionDB>1</VersionDB></Version>");
            File.SetLastWriteTime(archivo, fecha);
        }

        [Fact]
        public void OutDatedComparaConLaVersionMasNuevaDelFTP()
        {
            string dir = Path.Combine(Path.GetTempPath(), "FTP" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(dir, "VersionCOD"));
            var libre = new TcpListener(IPAddress.Loopback, 0);
            libre.Start();
            int puerto = ((IPEndPoint)libre.LocalEndpoint).Port;
            libre.Stop();

            using (var ftp = Process.Start(new ProcessStartInfo("/usr/bin/python3", $"-m pyftpdlib -i 127.0.0.1 -p {puerto} -u u -P p -d {dir}") { UseShellExecute = false, RedirectStandardError = true }))
            {
                try
                {
                    ftp.ErrorDataReceived += (s, e) => { };
                    ftp.BeginErrorReadLine();
                    for (int i = 0; i < 50; i++)
                        try { new TcpClient("127.0.0.1", puerto).Close(); break; }
                        catch (SocketException) { Thread.Sleep(100); }
                    Settings.Default.FtpHost = "127.0.0.1:" + puerto;
                    Settings.Default.FtpUser = "u";
                    Settings.Default.FtpPassword = "p";

                    // La más nueva (por fecha) es una versión posterior a la del programa.
                    Version(dir, "v1.xml", "0.9.0.0", DateTime.Now.AddDays(-10));
                    Version(dir, "v99.xml", "99.0.0.0", DateTime.Now.AddDays(-1));
                    Assert.True(VersionHandler.OutDated());
                    Assert.Equal("99.0.0.0", VersionHandler.VersionAppSistemas);

                    // La más nueva es anterior a la del programa.
                    Version(dir, "v99.xml", "99.0.0.0", DateTime.Now.AddDays(-20));
                    Assert.False(VersionHandler.OutDated());
                    Assert.Equal("0.9.0.0", VersionHandler.VersionAppSistemas);
                }
                finally
                {
                    if (!ftp.HasExited) ftp.Kill();
                }
            }
        }
    }
}
