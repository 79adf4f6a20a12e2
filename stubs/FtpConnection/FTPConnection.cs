// Replacement for the commercial FTP component the program was written against, which is not
// served: only the members FtpTool calls, each handing the work on to FluentFTP.
using System;
using FluentFTP;

namespace EnterpriseDT.Net.Ftp
{
    public class FTPConnection
    {
        private FtpClient client;

        public string ServerAddress { get; set; }
        public int ServerPort { get; set; } = 21;
        public string UserName { get; set; }
        public string Password { get; set; }
        /// <summary>Milliseconds, for the connection and for each read.</summary>
        public int Timeout { get; set; }

        public bool IsConnected
        {
            get { return client != null && client.IsConnected; }
        }

        public void Connect()
        {
            FtpConfig config = new FtpConfig();
            if (Timeout > 0)
            {
                config.ConnectTimeout = Timeout;
                config.ReadTimeout = Timeout;
                config.DataConnectionConnectTimeout = Timeout;
                config.DataConnectionReadTimeout = Timeout;
            }
            client = new FtpClient(ServerAddress, UserName, Password, ServerPort, config, null);
            client.Connect();
        }

        public void ChangeWorkingDirectory(string directory)
        {
            client.SetWorkingDirectory(directory);
        }

        public void DownloadFile(string localPath, string remoteFile)
        {
            Check(client.DownloadFile(localPath, remoteFile, FtpLocalExists.Overwrite, FtpVerify.None, null), remoteFile);
        }

        public void UploadFile(string localPath, string remoteFile)
        {
            UploadFile(localPath, remoteFile, false);
        }

        public void UploadFile(string localPath, string remoteFile, bool append)
        {
            FtpRemoteExists mode = append ? FtpRemoteExists.AddToEnd : FtpRemoteExists.Overwrite;
            Check(client.UploadFile(localPath, remoteFile, mode, false, FtpVerify.None, null), remoteFile);
        }

        public void DeleteFile(string remoteFile)
        {
            client.DeleteFile(remoteFile);
        }

        public void RenameFile(string from, string to)
        {
            client.Rename(from, to);
        }

        public void Close()
        {
            if (client == null) return;
            client.Disconnect();
            client.Dispose();
            client = null;
        }

        private static void Check(FtpStatus status, string remoteFile)
        {
            if (status == FtpStatus.Failed)
                throw new System.IO.IOException("FTP transfer failed: " + remoteFile);
        }
    }
}
