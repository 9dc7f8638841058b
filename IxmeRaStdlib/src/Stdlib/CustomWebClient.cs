using System;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;
using System.Drawing.Drawing2D;

namespace IxmeRa.Stdlib
{
    /// <summary>
    /// Simple derived WebClient to workaround a bug in this framework version where low speed servers stall WebClient.DownloadString/FileAsync etc
    /// </summary>
    public class CustomWebClient : WebClient
    {
        protected override WebRequest GetWebRequest(Uri address)
        {
            var wr = base.GetWebRequest(address);

            // HTTP/1.0 without keep-alive gets a fresh connection for each request; other schemes,
            // such as FTP or file, are left as they are.
            if (wr is HttpWebRequest)
            {
                ((HttpWebRequest)wr).ProtocolVersion = HttpVersion.Version10;
                ((HttpWebRequest)wr).KeepAlive = false;
            }

            return wr;
        }
    }
}
