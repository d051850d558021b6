// Stand-in for EnterpriseDT.Net.Ftp (edtFTPnet), an FTP client library that is not served here.
// Each transfer is handed on to the framework's FtpWebRequest. Only the members the program calls.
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
        readonly string host;
        NetworkCredential credentials;

        public FTPClient(string remoteHost)
        {
            host = remoteHost;
        }

        public FTPConnectMode ConnectMode { get; set; }
        public FTPTransferType TransferType { get; set; }

        // The server is asked for its working directory, so a refused login fails here.
        public void Login(string user, string password)
        {
            credentials = new NetworkCredential(user, password);
            Request("", WebRequestMethods.Ftp.PrintWorkingDirectory).GetResponse().Close();
        }

        FtpWebRequest Request(string remoteFile, string method)
        {
            FtpWebRequest request = (FtpWebRequest)WebRequest.Create("ftp://" + host + "/" + remoteFile);
            request.Method = method;
            request.Credentials = credentials;
            request.UsePassive = ConnectMode == FTPConnectMode.PASV;
            request.UseBinary = TransferType == FTPTransferType.BINARY;
            return request;
        }

        public void Put(string localPath, string remoteFile)
        {
            FtpWebRequest request = Request(remoteFile, WebRequestMethods.Ftp.UploadFile);
            using (Stream remote = request.GetRequestStream())
            using (Stream local = File.OpenRead(localPath))
                local.CopyTo(remote);
            request.GetResponse().Close();
        }

        public void Get(string localPath, string remoteFile)
        {
            using (WebResponse response = Request(remoteFile, WebRequestMethods.Ftp.DownloadFile).GetResponse())
            using (Stream remote = response.GetResponseStream())
            using (Stream local = File.Create(localPath))
                remote.CopyTo(local);
        }

        // Each request logs in and out by itself, so there is no session to end.
        public void Quit()
        {
        }
    }
}
