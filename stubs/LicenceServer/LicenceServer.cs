// A stand-in for the Ixmera licence server and its admin web service (the SOAP service
// services.asmx that IxmeRaAdminServices calls), which can't be had. It listens on 127.0.0.1 only,
// answers the service's operations as a server that is up, and grants no licence: activation,
// deactivation and every other call it does not know get a SOAP fault saying they are refused.
//
// It also stands in for the update server, which can't be had either: given a folder (--files),
// it serves that folder's files to GET requests, so an update is downloaded for real.
//
// Start:  mono bin/Release/LicenceServer.exe [--port 18731] [--reports DIR] [--files DIR]
//         (stop it with Ctrl+C or kill); tests start it in-process: new LicenceServer(port).Start().
// Protocol: SOAP 1.1 over HTTP POST to http://127.0.0.1:<port>/services.asmx, document/literal,
// namespace http://services.example/_admin/services.asmx; the operation is the element in
// soap:Body. Answers:
//   Test                          -> "<TestResult>" with a line saying the stand-in is up and refuses licences
//   GetIPAddress                  -> the caller's address
//   GetIssueTickets               -> no tickets (empty array)
//   GetAnalysisState              -> fault: no analysis state for the ticket
//   UploadCombinedx86x64MSIBuilds -> false (no build is taken)
//   SubmitSupportReport           -> accepted; saved to --reports DIR when given
//   anything else (activation, deactivation, ...) -> fault "... refused ..."
// GET /<name> answers with the file <name> of the --files folder; other requests get 404.
using System;
using System.Globalization;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;
using System.Xml;

namespace LicenceServer
{
	public sealed class LicenceServer : IDisposable
	{
		public const string ServiceNamespace = "http://services.example/_admin/services.asmx";
		public const int DefaultPort = 18731;
		private const string SoapNamespace = "http://schemas.xmlsoap.org/soap/envelope/";

		private readonly HttpListener listener = new HttpListener();
		private readonly string reportsFolder;
		private readonly string filesFolder;
		private Thread thread;

		public LicenceServer(int port, string reportsFolder = null, string filesFolder = null)
		{
			Port = port;
			this.reportsFolder = reportsFolder;
			this.filesFolder = filesFolder;
			listener.Prefixes.Add(string.Format(CultureInfo.InvariantCulture, "http://127.0.0.1:{0}/", port));
		}

		public int Port { get; private set; }

		/// <summary>The service URL to put in a client's settings.</summary>
		public string Url
		{
			get { return string.Format(CultureInfo.InvariantCulture, "http://127.0.0.1:{0}/services.asmx", Port); }
		}

		public void Start()
		{
			listener.Start();
			thread = new Thread(Listen) { IsBackground = true, Name = "LicenceServer" };
			thread.Start();
		}

		public void Stop()
		{
			if (listener.IsListening)
				listener.Stop();
			listener.Close();
		}

		public void Dispose()
		{
			Stop();
		}

		private void Listen()
		{
			while (listener.IsListening)
			{
				HttpListenerContext context;
				try
				{
					context = listener.GetContext();
				}
				catch (Exception)
				{
					// Stop() ends the wait with an exception.
					return;
				}
				ThreadPool.QueueUserWorkItem(state => Handle(context));
			}
		}

		private void Handle(HttpListenerContext context)
		{
			try
			{
				if (context.Request.HttpMethod == "GET" && ServeFile(context))
					return;
				if (context.Request.HttpMethod != "POST")
				{
					Send(context.Response, 404, "text/plain", "Not found");
					return;
				}

				var request = new XmlDocument();
				using (var reader = new StreamReader(context.Request.InputStream, context.Request.ContentEncoding ?? Encoding.UTF8))
					request.LoadXml(reader.ReadToEnd());
				var ns = new XmlNamespaceManager(request.NameTable);
				ns.AddNamespace("soap", SoapNamespace);
				var body = request.SelectSingleNode("/soap:Envelope/soap:Body", ns);
				XmlElement operation = null;
				if (body != null)
					foreach (XmlNode node in body.ChildNodes)
						if (node is XmlElement)
						{
							operation = (XmlElement)node;
							break;
						}
				if (operation == null)
				{
					Fault(context.Response, "soap:Client", "The request has no SOAP body.");
					return;
				}

				string name = operation.LocalName;
				Console.WriteLine("{0:HH:mm:ss} {1}", DateTime.Now, name);
				switch (name)
				{
					case "Test":
						Answer(context.Response, name, "Ixmera licence server stand-in: up; it grants no licence.");
						break;
					case "GetIPAddress":
						Answer(context.Response, name, context.Request.RemoteEndPoint.Address.ToString());
						break;
					case "GetIssueTickets":
						Answer(context.Response, name, "");
						break;
					case "GetAnalysisState":
						Fault(context.Response, "soap:Server", "No analysis state for ticket " + Parameter(operation, "ticketID") + ".");
						break;
					case "UploadCombinedx86x64MSIBuilds":
						Answer(context.Response, name, "false");
						break;
					case "SubmitSupportReport":
						SaveReport(Parameter(operation, "report"));
						Answer(context.Response, name, null);
						break;
					default:
						Fault(context.Response, "soap:Server", name + " refused: this licence server grants, activates and deactivates no licence.");
						break;
				}
			}
			catch (Exception ex)
			{
				try
				{
					Fault(context.Response, "soap:Server", ex.Message);
				}
				catch
				{
				}
			}
		}

		/// <summary>Sends the file of the files folder the request names; false when there is none.</summary>
		private bool ServeFile(HttpListenerContext context)
		{
			if (string.IsNullOrEmpty(filesFolder))
				return false;
			string folder = Path.GetFullPath(filesFolder);
			string path = Path.GetFullPath(Path.Combine(folder, Uri.UnescapeDataString(context.Request.Url.AbsolutePath).TrimStart('/')));
			// Only files inside the folder are served.
			if (!path.StartsWith(folder + Path.DirectorySeparatorChar, StringComparison.Ordinal) || !File.Exists(path))
				return false;
			byte[] bytes = File.ReadAllBytes(path);
			Console.WriteLine("{0:HH:mm:ss} GET {1}, {2} bytes", DateTime.Now, context.Request.Url.AbsolutePath, bytes.Length);
			context.Response.StatusCode = 200;
			context.Response.ContentType = "application/octet-stream";
			context.Response.ContentLength64 = bytes.Length;
			context.Response.OutputStream.Write(bytes, 0, bytes.Length);
			context.Response.Close();
			return true;
		}

		private static string Parameter(XmlElement operation, string name)
		{
			foreach (XmlNode node in operation.ChildNodes)
				if (node is XmlElement && node.LocalName == name)
					return node.InnerText;
			return "";
		}

		private void SaveReport(string report)
		{
			Console.WriteLine("  support report, {0} characters", report.Length);
			if (string.IsNullOrEmpty(reportsFolder))
				return;
			Directory.CreateDirectory(reportsFolder);
			File.WriteAllText(Path.Combine(reportsFolder, "report-" + DateTime.Now.ToString("yyyyMMdd-HHmmss-fff", CultureInfo.InvariantCulture) + ".txt"), report);
		}

		/// <summary>Sends "nameResponse" holding "nameResult" (left out when result is null).</summary>
		private static void Answer(HttpListenerResponse response, string name, string result)
		{
			Envelope(response, 200, writer =>
			{
				writer.WriteStartElement(name + "Response", ServiceNamespace);
				if (result != null)
					writer.WriteElementString(name + "Result", ServiceNamespace, result);
				writer.WriteEndElement();
			});
		}

		private static void Fault(HttpListenerResponse response, string code, string message)
		{
			Envelope(response, 500, writer =>
			{
				writer.WriteStartElement("soap", "Fault", SoapNamespace);
				writer.WriteElementString("faultcode", code);
				writer.WriteElementString("faultstring", message);
				// A fault with a detail element is a fault of the call itself (SoapException),
				// not of a SOAP header.
				writer.WriteElementString("detail", "");
				writer.WriteEndElement();
			});
		}

		private static void Envelope(HttpListenerResponse response, int status, Action<XmlWriter> body)
		{
			var text = new StringBuilder();
			using (var writer = XmlWriter.Create(text, new XmlWriterSettings { OmitXmlDeclaration = true }))
			{
				writer.WriteStartElement("soap", "Envelope", SoapNamespace);
				writer.WriteStartElement("soap", "Body", SoapNamespace);
				body(writer);
				writer.WriteEndElement();
				writer.WriteEndElement();
			}
			Send(response, status, "text/xml; charset=utf-8", text.ToString());
		}

		private static void Send(HttpListenerResponse response, int status, string contentType, string text)
		{
			byte[] bytes = new UTF8Encoding(false).GetBytes(text);
			response.StatusCode = status;
			response.ContentType = contentType;
			response.ContentLength64 = bytes.Length;
			response.OutputStream.Write(bytes, 0, bytes.Length);
			response.Close();
		}

		public static int Main(string[] args)
		{
			int port = DefaultPort;
			string reports = null;
			string files = null;
			for (int i = 0; i < args.Length; i += 2)
			{
				if (i + 1 < args.Length && args[i] == "--port")
					port = int.Parse(args[i + 1], CultureInfo.InvariantCulture);
				else if (i + 1 < args.Length && args[i] == "--reports")
					reports = args[i + 1];
				else if (i + 1 < args.Length && args[i] == "--files")
					files = args[i + 1];
				else
				{
					Console.Error.WriteLine("usage: LicenceServer.exe [--port N] [--reports DIR] [--files DIR]");
					return 2;
				}
			}
			var server = new LicenceServer(port, reports, files);
			server.Start();
			Console.WriteLine("Licence server stand-in at {0}; it refuses every licence. Stop with Ctrl+C.", server.Url);
			if (files != null)
				Console.WriteLine("Update files of {0} at http://127.0.0.1:{1}/<name>.", Path.GetFullPath(files), port);
			Thread.Sleep(Timeout.Infinite);
			return 0;
		}
	}
}
