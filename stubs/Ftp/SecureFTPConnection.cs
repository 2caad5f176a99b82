/*
 * Stand-in for the FTP client library's connection class, which the cluster code uses to reach
 * other servers and which can't be had here. It holds the credentials that the config data set reads
 * and the connection settings that the cluster request reads from its XML; connecting is not available.
 */
using System;
using System.Xml;
using EnterpriseDT.Util.Debug;

namespace EnterpriseDT.Net.Ftp
{
    /// <summary>
    /// Client connection to a server: credentials and settings only.
    /// </summary>
    public class SecureFTPConnection
    {
        public string UserName { get; set; }

        public string Password { get; set; }

        public string ServerAddress { get; set; }

        public int Timeout { get; set; }

        public ILogTag LogTag { get; set; }

        public void ReadXml(string xml)
        {
            XmlDocument document = new XmlDocument();
            document.LoadXml(xml);
            foreach (XmlNode node in document.DocumentElement.ChildNodes)
            {
                if (node.Name == "ServerAddress") ServerAddress = node.InnerText;
                else if (node.Name == "UserName") UserName = node.InnerText;
                else if (node.Name == "Password") Password = node.InnerText;
            }
        }

        public void Connect()
        {
            throw new NotSupportedException("The cluster client is not available in this build");
        }

        public void Close(bool abruptly)
        {
        }
    }
}
