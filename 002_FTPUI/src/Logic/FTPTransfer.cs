/*
 * Reads folder names and uploads files for a profile, over SFTP when SFTP is set and otherwise
 * through FtpWebRequest. Folder normalises the profile's directory for both paths, and the FTP
 * path builds each request's URI from the server, that folder and a file name. SFTP connections
 * are opened per call and disposed when the call ends.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using Renci.SshNet;

namespace FTP.Logic
{
    /// <summary>
    /// The work on the server: plain FTP, FTPS when SSLTLSEncryption is set, SFTP when SFTP is set.
    /// Errors come back as exceptions.
    /// </summary>
    public static class FTPTransfer
    {
        /// <summary>
        /// The names of the folders in the profile's directory.
        /// </summary>
        public static List<string> ListDirectories(FTPSetting setting)
        {
            if (setting.SFTP)
            {
                using (var client = ConnectSftp(setting))
                {
                    // Drops the "." and ".." entries and sorts the names that remain.
                    return client.ListDirectory(Folder(setting.Directories))
                        .Where(f => f.IsDirectory && f.Name != "." && f.Name != "..")
                        .Select(f => f.Name).OrderBy(n => n).ToList();
                }
            }

            // An empty file name makes the URI end in "/", so the listing is of the folder itself.
            var request = CreateRequest(setting, "", WebRequestMethods.Ftp.ListDirectoryDetails);
            // Keeps only lines starting with "d" and splits each into at most nine parts. The
            // ninth part is the name, so spaces inside it survive: "drwxr-xr-x 1 o g 0 Jan 01
            // 10:00 my docs" gives "my docs".
            using (var response = request.GetResponse())
            using (var reader = new StreamReader(response.GetResponseStream()))
            {
                // Unix listing: "drwxr-xr-x 1 owner group 0 Jan 01 10:00 name"
                return reader.ReadToEnd().Split(new[] { "\r\n", "\n" }, StringSplitOptions.RemoveEmptyEntries)
                    .Where(l => l.StartsWith("d"))
                    .Select(l => string.Join(" ", l.Split(new[] { ' ' }, 9, StringSplitOptions.RemoveEmptyEntries).Skip(8)))
                    .Where(n => n != "." && n != "..").OrderBy(n => n).ToList();
            }
        }

        /// <summary>
        /// Uploads the local file into the profile's directory under the given name.
        /// </summary>
        public static void Upload(FTPSetting setting, string localFile, string fileName)
        {
            if (setting.SFTP)
            {
                using (var client = ConnectSftp(setting))
                using (var stream = File.OpenRead(localFile))
                {
                    // TrimEnd keeps the root from doubling its slash: "/" plus "a.txt" gives
                    // "/a.txt".
                    client.UploadFile(stream, Folder(setting.Directories).TrimEnd('/') + "/" + fileName);
                }
                return;
            }

            var request = CreateRequest(setting, fileName, WebRequestMethods.Ftp.UploadFile);
            // The whole file is read into memory so that ContentLength can be set before writing.
            byte[] bytes = File.ReadAllBytes(localFile);
            request.ContentLength = bytes.Length;
            using (var stream = request.GetRequestStream())
            {
                stream.Write(bytes, 0, bytes.Length);
            }
            // The upload only completes, and server errors only surface as a WebException, once
            // the response is fetched.
            using (request.GetResponse())
            {
            }
        }

        private static FtpWebRequest CreateRequest(FTPSetting setting, string fileName, string method)
        {
            string uri = "ftp://" + setting.Servername.Trim() + Folder(setting.Directories).TrimEnd('/') + "/" + Uri.EscapeDataString(fileName);
            var request = (FtpWebRequest)WebRequest.Create(uri);
            request.Method = method;
            request.Credentials = new NetworkCredential(setting.Username, setting.Password);
            request.EnableSsl = setting.SSLTLSEncryption;
            request.UsePassive = true;
            request.KeepAlive = false;
            request.Timeout = 15000;
            return request;
        }

        private static SftpClient ConnectSftp(FTPSetting setting)
        {
            string[] hostPort = setting.Servername.Trim().Split(':');
            // "host:2222" connects to port 2222; without a colon, port 22 is used.
            int port = hostPort.Length > 1 ? int.Parse(hostPort[1]) : 22;
            var client = new SftpClient(hostPort[0], port, setting.Username, setting.Password);
            client.Connect();
            return client;
        }

        private static string Folder(string directories)
        {
            // A null folder becomes "/", and "docs\img" becomes "/docs/img".
            string folder = (directories ?? "").Trim().Replace('\\', '/');
            return folder.StartsWith("/") ? folder : "/" + folder;
        }
    }
}
