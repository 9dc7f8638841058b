namespace IxmeRa.Stdlib.Internet {
    using System;
    using System.Net; // For the webclient

    // Extends the web client to circumvent a WebClient issue.
    // Problem - WebClient hangs if the protocol is 1.1, this passes
    // down to the http-session object - HttpWebRequest.
    public class CustomWebClient : WebClient {
        /// <summary>
        /// Only HTTP requests are changed. Other WebRequest kinds pass through as the base class
        /// created them.
        /// </summary>
        protected override WebRequest GetWebRequest(Uri address) {
            WebRequest myWebRequest = base.GetWebRequest(address);
            if (myWebRequest is HttpWebRequest) {
                ((HttpWebRequest)(myWebRequest)).ProtocolVersion = HttpVersion.Version10;
                ((HttpWebRequest)(myWebRequest)).KeepAlive = false;
            }
            return myWebRequest;
        }
    }
}
