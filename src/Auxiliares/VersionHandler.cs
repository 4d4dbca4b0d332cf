/*
 * Checks whether the running build is older than the one published on an FTPS server, and
 * downloads files from it through WinSCP. OutDated compares the executing assembly version with
 * VersionApp, read from the newest .xml in the remote VersionCOD folder. As a side effect it
 * stores that value and VersionDB in the public static fields, so those fields are filled only
 * after OutDated runs. Downloads go to an ArchivosVersion folder under the application directory.
 */
using System;
using System.IO;
using System.Linq;
using System.Xml;
using WinSCP;
using CertificadoOrigenDigital.Properties;

namespace CertificadoOrigenDigital.Auxiliares
{
    public static class VersionHandler
    {
        private static string FilePath = AppDomain.CurrentDomain.BaseDirectory + "\\VersionCOD";
        private static string remotePath = "VersionCOD/";
        private static string LocalPath = AppDomain.CurrentDomain.BaseDirectory;
        public static string VersionAppSistemas = string.Empty;
        public static string VersionDBSistemas = string.Empty;

        public static bool OutDated()
        {
            return CompareVersions() < 0;
        }

        public static string GetLatest(string FileName)
        {
            SessionOptions sessionOptions = new SessionOptions
            {
                Protocol = WinSCP.Protocol.Ftp,
                // Credenciales y datos de versión viajan cifrados (FTPS), con el certificado del servidor verificado.
                FtpSecure = FtpSecure.Explicit,
                HostName = Settings.Default.FtpHost,
                UserName = Settings.Default.FtpUser,
                Password = Settings.Default.FtpPassword
            };

            using (Session session = new Session())
            {
                session.Open(sessionOptions);

                TransferOptions transferOptions = new TransferOptions();
                transferOptions.TransferMode = TransferMode.Binary;

                // The false argument leaves the remote file in place. Check throws if any transfer
                // failed, and the method returns the local path of the first transfer.
                TransferOperationResult resultado = session.GetFiles(FileName, LocalPath + "ArchivosVersion\\", false, transferOptions);
                resultado.Check();
                return resultado.Transfers.FirstOrDefault().Destination;
            }
        }

        private static int CompareVersions()
        {
            var currVersion = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString();

            GetLatestVersion();

            Version OldVersion = new Version(currVersion);
            // Version's constructor throws if the text read from the file is empty or not a dotted
            // version.
            Version NewVersion = new Version(VersionAppSistemas);

            return OldVersion.CompareTo(NewVersion);
        }

        private static void GetLatestVersion()
        {
            var NewFile = GetLatestVersionFile();

            VersionAppSistemas = GetNode(NewFile, "/Version/VersionApp");
            VersionDBSistemas = GetNode(NewFile, "/Version/VersionDB");
        }

        private static string GetLatestVersionFile()
        {
            SessionOptions sessionOptions = new SessionOptions
            {
                Protocol = WinSCP.Protocol.Ftp,
                // Credenciales y datos de versión viajan cifrados (FTPS), con el certificado del servidor verificado.
                FtpSecure = FtpSecure.Explicit,
                HostName = Settings.Default.FtpHost,
                UserName = Settings.Default.FtpUser,
                Password = Settings.Default.FtpPassword
            };

            using (Session session = new Session())
            {
                session.Open(sessionOptions);

                // The newest file is chosen by its modification time on the server, not by the
                // version in its name.
                RemoteFileInfo lastFile =
                    session.ListDirectory(remotePath).Files
                    .Where(file => !file.IsDirectory && file.Name.EndsWith(".xml"))
                    .OrderByDescending(file => file.LastWriteTime)
                    .FirstOrDefault();

                if (lastFile == null)
                {
                    throw new FileNotFoundException("No file found");
                }

                // The name is escaped so characters such as * or [ are taken literally rather than
                // as a file mask.
                session.GetFiles(RemotePath.EscapeFileMask(lastFile.FullName), LocalPath + "ArchivosVersion\\").Check();

                return LocalPath + "ArchivosVersion\\" + lastFile.Name;
            }
        }

        private static string GetNode(string XMLPath, string NodeName)
        {
            using (FileStream fs = File.Open(XMLPath, FileMode.Open))
            {
                XmlDocument xml = new XmlDocument();
                // With no resolver, external DTDs and entities in the downloaded file are not
                // fetched.
                xml.XmlResolver = null;
                xml.Load(fs);

                // NodeName is an XPath evaluated from the document root.
                return xml.SelectSingleNode(NodeName).InnerText;
            }
        }
    }
}
