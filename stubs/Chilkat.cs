// Stand-in for the Chilkat component library (Http, Ftp2, Xml). The work is handed to the
// framework: WebClient, FtpWebRequest and XmlDocument. UnlockComponent is the library's licence
// check; this stand-in holds no licence, so it always refuses.
using System;
using System.IO;
using System.Net;
using System.Xml;

namespace Chilkat
{
    public class Http
    {
        public bool UnlockComponent(string unlockCode)
        {
            return false;
        }

        public string QuickGetStr(string url)
        {
            using (WebClient client = new WebClient())
            {
                // A failed download throws WebException here, where Chilkat returns null.
                return client.DownloadString(url);
            }
        }
    }

    public class Ftp2
    {
        private string remoteDir = string.Empty;

        public string Hostname { get; set; }

        public string Username { get; set; }

        public string Password { get; set; }

        public bool Passive { get; set; }

        public bool UnlockComponent(string unlockCode)
        {
            return false;
        }

        public bool Connect()
        {
            // Connect only lists the root with the stored credentials and keeps no session, where
            // Chilkat opens a login and holds it.
            return List(string.Empty);
        }

        public bool ChangeRemoteDir(string dir)
        {
            if (!List(remoteDir + dir))
            {
                return false;
            }
            // The new directory is appended to the old one as it stands, with no separator added
            // between them.
            remoteDir = remoteDir + dir;
            return true;
        }

        public string GetRemoteFileTextData(string filename)
        {
            try
            {
                using (WebResponse response = Request(remoteDir + filename, WebRequestMethods.Ftp.DownloadFile).GetResponse())
                using (StreamReader reader = new StreamReader(response.GetResponseStream()))
                {
                    return reader.ReadToEnd();
                }
            }
            catch (WebException)
            {
                return null;
            }
        }

        public void Disconnect()
        {
            // Each request here opens its own connection, so Disconnect only forgets the remote
            // directory; Chilkat closes a held session.
            remoteDir = string.Empty;
        }

        private bool List(string dir)
        {
            try
            {
                Request(dir, WebRequestMethods.Ftp.ListDirectory).GetResponse().Close();
                return true;
            }
            catch (WebException)
            {
                return false;
            }
        }

        private FtpWebRequest Request(string path, string method)
        {
            FtpWebRequest request = (FtpWebRequest)WebRequest.Create("ftp://" + Hostname + "/" + path);
            request.Method = method;
            request.UsePassive = Passive;
            request.Credentials = new NetworkCredential(Username, Password);
            return request;
        }
    }

    public class Xml
    {
        private readonly XmlElement element;

        public Xml()
        {
        }

        private Xml(XmlElement element)
        {
            this.element = element;
        }

        public Xml HttpGet(string url)
        {
            XmlDocument document = new XmlDocument();
            using (WebClient client = new WebClient())
            {
                document.LoadXml(client.DownloadString(url));
            }
            return new Xml(document.DocumentElement);
        }

        public string GetChildContent(string tag)
        {
            XmlElement child = element == null ? null : element[tag];
            return child == null ? string.Empty : child.InnerText;
        }

        public Xml FirstChild()
        {
            return Wrap(element == null ? null : element.FirstChild);
        }

        public Xml NextSibling()
        {
            return Wrap(element == null ? null : element.NextSibling);
        }

        private static Xml Wrap(XmlNode node)
        {
            while (node != null && !(node is XmlElement))
            {
                node = node.NextSibling;
            }
            return node == null ? null : new Xml((XmlElement)node);
        }
    }
}
