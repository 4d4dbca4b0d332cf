/*
 * Checks that VersionHandler.OutDated reads its version from the newest file on an FTPS server,
 * judged by last-write time rather than by file name or version number. The test builds that
 * server itself: it takes a free loopback port, makes a self-signed certificate with openssl, and
 * adds it to the Mono trust store. It then runs pyftpdlib under python3 over a temporary directory
 * and points Settings.Default at it. Between the two checks, only the timestamps of the version
 * files change.
 */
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
        /// <summary>
        /// Writes a version XML under the served VersionCOD folder; its last-write time is what
        /// decides which file counts as newest.
        /// </summary>
        private static void Version(string dir, string nombre, string version, DateTime fecha)
        {
            string archivo = Path.Combine(dir, "VersionCOD", nombre);
            // VersionDB is fixed at 1, so only VersionApp differs between files.
            File.WriteAllText(archivo, $"<Version><VersionApp>{version}</VersionApp><VersionDB>1</VersionDB></Version>");
            File.SetLastWriteTime(archivo, fecha);
        }

        [Fact]
        public void OutDatedComparaConLaVersionMasNuevaDelFTP()
        {
            string dir = Path.Combine(Path.GetTempPath(), "FTP" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(dir, "VersionCOD"));
            // Binding to port 0 lets the OS choose a free port; the listener is stopped at once so
            // the FTP server can bind that same number.
            var libre = new TcpListener(IPAddress.Loopback, 0);
            libre.Start();
            int puerto = ((IPEndPoint)libre.LocalEndpoint).Port;
            libre.Stop();

            // Servidor FTPS con un certificado para 127.0.0.1 en el que confía este usuario.
            string cert = Path.Combine(dir, "cert.pem");
            Process.Start("openssl", $"req -x509 -newkey rsa:2048 -nodes -keyout {cert} -out {cert} -days 1 -subj /CN=127.0.0.1 -addext subjectAltName=IP:127.0.0.1").WaitForExit();
            var openssl = Process.Start(new ProcessStartInfo("openssl", $"x509 -hash -noout -in {cert}") { UseShellExecute = false, RedirectStandardOutput = true });
            // The trust-store file name is the subject hash that openssl prints, plus ".0".
            string confianza = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), ".mono", "new-certs", "Trust", openssl.StandardOutput.ReadLine() + ".0");
            Directory.CreateDirectory(Path.GetDirectoryName(confianza));
            File.Copy(cert, confianza, true);
            string servidor = "from pyftpdlib.authorizers import DummyAuthorizer; from pyftpdlib.handlers import TLS_FTPHandler; from pyftpdlib.servers import FTPServer; " +
                $"a = DummyAuthorizer(); a.add_user('u', 'p', '{dir}'); TLS_FTPHandler.authorizer = a; TLS_FTPHandler.certfile = '{cert}'; " +
                $"TLS_FTPHandler.tls_control_required = TLS_FTPHandler.tls_data_required = True; FTPServer(('127.0.0.1', {puerto}), TLS_FTPHandler).serve_forever()";
            using (var ftp = Process.Start(new ProcessStartInfo("/usr/bin/python3", $"-c \"{servidor}\"") { UseShellExecute = false, RedirectStandardError = true }))
            {
                try
                {
                    // Reading stderr asynchronously with an empty handler keeps the pipe drained,
                    // so the server cannot stall on a full buffer.
                    ftp.ErrorDataReceived += (s, e) => { };
                    ftp.BeginErrorReadLine();
                    // Polls up to 50 times, 100 ms apart (about 5 seconds), until the server
                    // accepts a TCP connection.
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
                    // Stops the server and removes the trust-store entry even when an assertion
                    // fails.
                    if (!ftp.HasExited) ftp.Kill();
                    File.Delete(confianza);
                }
            }
        }
    }
}
