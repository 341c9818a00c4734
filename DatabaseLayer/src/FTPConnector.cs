using System;
using System.IO;
using System.Net;

namespace DatabaseLayer
{
    /// <summary>
    /// Downloads files from one FTP server with the given login, over FtpWebRequest.
    /// </summary>
    public class FTPConnector
    {
        private string url_;
        private string user_;
        private string password_;

        public FTPConnector(string url, string user, string password)
        {
            url_ = url;
            user_ = user;
            password_ = password;
        }

        /// <summary>
        /// Fetches remotePath, taken relative to the url, into the file localPath. When the server
        /// refuses it (e.g. no such file) it returns false and writes no file: the callers check
        /// File.Exists themselves.
        /// </summary>
        public bool download(string remotePath, string localPath)
        {
            try
            {
                FtpWebRequest request = (FtpWebRequest)WebRequest.Create(url_.TrimEnd('/') + "/" + remotePath.TrimStart('/'));
                request.Method = WebRequestMethods.Ftp.DownloadFile;
                request.Credentials = new NetworkCredential(user_, password_);

                using (FtpWebResponse response = (FtpWebResponse)request.GetResponse())
                using (Stream source = response.GetResponseStream())
                using (FileStream target = File.Create(localPath))
                {
                    source.CopyTo(target);
                }
                return true;
            }
            catch (WebException)
            {
                return false;
            }
        }
    }
}
