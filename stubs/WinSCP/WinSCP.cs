// Sustituto de WinSCP .NET (no disponible): sesión FTP que delega en FluentFTP.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Security;
using System.Text.RegularExpressions;
using FluentFTP;

namespace WinSCP
{
    public enum Protocol { Sftp, Scp, Ftp, Webdav, S3 }
    public enum TransferMode { Binary, Ascii, Automatic }
    public enum FtpSecure { None, Implicit, Explicit }

    public sealed class SessionOptions
    {
        public Protocol Protocol { get; set; }
        public FtpSecure FtpSecure { get; set; }
        public string HostName { get; set; }
        public int PortNumber { get; set; }
        public string UserName { get; set; }
        public string Password { get; set; }
    }

    public sealed class TransferOptions
    {
        public TransferMode TransferMode { get; set; }
    }

    public sealed class SessionRemoteException : Exception
    {
        public SessionRemoteException(string message) : base(message) { }
    }

    public sealed class TransferEventArgs
    {
        public string FileName { get; internal set; }
        public string Destination { get; internal set; }
    }

    public sealed class TransferOperationResult
    {
        public List<TransferEventArgs> Transfers { get; } = new List<TransferEventArgs>();
        public List<SessionRemoteException> Failures { get; } = new List<SessionRemoteException>();
        public bool IsSuccess => Failures.Count == 0;
        public void Check() { if (!IsSuccess) throw Failures[0]; }
    }

    public sealed class RemoteFileInfo
    {
        public string Name { get; internal set; }
        public string FullName { get; internal set; }
        public bool IsDirectory { get; internal set; }
        public DateTime LastWriteTime { get; internal set; }
        public long Length { get; internal set; }
    }

    public sealed class RemoteDirectoryInfo
    {
        public List<RemoteFileInfo> Files { get; } = new List<RemoteFileInfo>();
    }

    public static class RemotePath
    {
        // Como WinSCP: los comodines del nombre de archivo quedan entre corchetes.
        public static string EscapeFileMask(string path)
        {
            int i = path.LastIndexOf('/') + 1;
            return path.Substring(0, i) + Regex.Replace(path.Substring(i), @"[\[*?]", "[$0]");
        }
    }

    public sealed class Session : IDisposable
    {
        FtpClient ftp;

        // HostName admite "host:puerto" cuando PortNumber es 0.
        public void Open(SessionOptions o)
        {
            string host = o.HostName;
            int port = o.PortNumber, i = host.LastIndexOf(':');
            if (port == 0 && i > 0) { port = int.Parse(host.Substring(i + 1)); host = host.Substring(0, i); }
            // Protocol is never read and a port of 0 becomes 21 even with implicit TLS, whereas
            // WinSCP honours Protocol and defaults implicit FTPS to 990.
            ftp = new FtpClient(host, o.UserName, o.Password, port == 0 ? 21 : port);
            ftp.Config.EncryptionMode = o.FtpSecure == FtpSecure.Explicit ? FtpEncryptionMode.Explicit : o.FtpSecure == FtpSecure.Implicit ? FtpEncryptionMode.Implicit : FtpEncryptionMode.None;
            // Con TLS sólo se acepta un certificado válido para el host.
            ftp.ValidateCertificate += (c, e) => e.Accept = e.PolicyErrors == SslPolicyErrors.None;
            ftp.Connect();
        }

        public RemoteDirectoryInfo ListDirectory(string path)
        {
            var r = new RemoteDirectoryInfo();
            foreach (var f in ftp.GetListing(path))
                r.Files.Add(new RemoteFileInfo { Name = f.Name, FullName = f.FullName, IsDirectory = f.Type == FtpObjectType.Directory, LastWriteTime = f.Modified, Length = f.Size });
            return r;
        }

        // Descarga un archivo; una ruta local que termina en separador (o una carpeta existente) es la carpeta destino.
        public TransferOperationResult GetFiles(string remotePath, string localPath, bool remove = false, TransferOptions options = null)
        {
            var r = new TransferOperationResult();
            string remote = Regex.Replace(remotePath, @"\[(.)\]", "$1");
            string local = localPath.Replace('\\', Path.DirectorySeparatorChar);
            if (local.EndsWith(Path.DirectorySeparatorChar.ToString()) || Directory.Exists(local))
                local = Path.Combine(local, remote.Substring(remote.LastIndexOf('/') + 1));
            Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(local)));
            // TransferMode.Automatic falls to binary here, while WinSCP picks ASCII or binary by
            // file mask.
            ftp.Config.DownloadDataType = options?.TransferMode == TransferMode.Ascii ? FtpDataType.ASCII : FtpDataType.Binary;
            // Exactly one file is fetched and any wildcard is taken literally, whereas WinSCP's
            // GetFiles downloads every file or folder matching the mask.
            if (ftp.DownloadFile(local, remote, FtpLocalExists.Overwrite) == FtpStatus.Failed)
                r.Failures.Add(new SessionRemoteException("No se pudo descargar " + remote));
            else
            {
                r.Transfers.Add(new TransferEventArgs { FileName = remote, Destination = local });
                if (remove) ftp.DeleteFile(remote);
            }
            return r;
        }

        public void Dispose() => ftp?.Dispose();
    }
}
