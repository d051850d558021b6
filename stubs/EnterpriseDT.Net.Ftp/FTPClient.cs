// Stands in for the EnterpriseDT.Net.Ftp client library (not served), written from the program's
// calls: an FTP client for one server that hands each command on to System.Net.FtpWebRequest.
using System.IO;
using System.Net;

namespace EnterpriseDT.Net.Ftp
{
    public enum FTPConnectMode
    {
        ACTIVE,
        PASV
    }

    public enum FTPTransferType
    {
        BINARY
    }

    public class FTPClient
    {
        private readonly string _remoteHost;
        private NetworkCredential _credentials;

        public FTPConnectMode ConnectMode { get; set; }
        public FTPTransferType TransferType { get; set; }

        public FTPClient(string remoteHost)
        {
            _remoteHost = remoteHost;
            ConnectMode = FTPConnectMode.PASV;
        }

        /// <summary>Logs in by asking for the working folder; a refused log-in throws a WebException.</summary>
        public void Login(string user, string password)
        {
            _credentials = new NetworkCredential(user, password);
            Request("", WebRequestMethods.Ftp.PrintWorkingDirectory).GetResponse().Close();
        }

        /// <summary>Uploads the local file under the remote name.</summary>
        public void Put(string localPath, string remoteFile)
        {
            FtpWebRequest request = Request(remoteFile, WebRequestMethods.Ftp.UploadFile);
            using (Stream remote = request.GetRequestStream())
            using (FileStream local = File.OpenRead(localPath))
                local.CopyTo(remote);
            request.GetResponse().Close();
        }

        /// <summary>Downloads the remote file into the local path.</summary>
        public void Get(string localPath, string remoteFile)
        {
            using (WebResponse response = Request(remoteFile, WebRequestMethods.Ftp.DownloadFile).GetResponse())
            using (FileStream local = File.Create(localPath))
                response.GetResponseStream().CopyTo(local);
        }

        /// <summary>Each command above uses a connection of its own, so nothing stays open.</summary>
        public void Quit()
        {
        }

        private FtpWebRequest Request(string remoteFile, string method)
        {
            FtpWebRequest request = (FtpWebRequest)WebRequest.Create("ftp://" + _remoteHost + "/" + remoteFile);
            request.Method = method;
            request.Credentials = _credentials;
            request.UsePassive = ConnectMode == FTPConnectMode.PASV;
            request.UseBinary = TransferType == FTPTransferType.BINARY;
            request.KeepAlive = false;
            return request;
        }
    }
}
