// A stand-in for the app's web service (WebServices/iPhone.asmx), not the service itself: it serves SOAP 1.1
// on PORT for the four operations that the app calls, computing each answer from the request and data.xml;
// any other operation gets a SOAP fault. The app reaches it through the proxy setting, its URLs unchanged:
// mono iPhoneService.exe [PORT] [DATA], then http_proxy=http://127.0.0.1:PORT for the device.
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using System.Xml.Linq;

namespace iPhoneService
{
	public class Server
	{
		static readonly XNamespace Soap = "http://schemas.xmlsoap.org/soap/envelope/", Tempuri = "http://tempuri.org/";
		readonly HttpListener listener = new HttpListener();
		readonly XElement data;

		public Server(int port, string dataPath)
		{
			data = XElement.Load(dataPath);
			// Requests come through the proxy setting, for the app's own host: under Mono only the wildcard takes them.
			listener.Prefixes.Add($"http://*:{port}/");
		}

		public static void Main(string[] args)
		{
			var port = args.Length > 0 ? int.Parse(args[0]) : 8080;
			new Server(port, args.Length > 1 ? args[1] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data.xml")).Start();
			Console.WriteLine($"The web service stand-in listens on port {port}; start the device with http_proxy=http://127.0.0.1:{port}");
			Thread.Sleep(Timeout.Infinite);
		}

		public void Start()
		{
			listener.Start();
			new Thread(() =>
			{
				for (;;)
					Handle(listener.GetContext());
			}) { IsBackground = true }.Start();
		}

		void Handle(HttpListenerContext context)
		{
			XElement body;
			try
			{
				var call = XElement.Load(context.Request.InputStream).Element(Soap + "Body").Elements().First();
				var result = Answer(call.Name.LocalName, name => (string)call.Element(Tempuri + name) ?? "");
				body = new XElement(Tempuri + (call.Name.LocalName + "Response"), new XElement(Tempuri + (call.Name.LocalName + "Result"), result));
			}
			catch (Exception e)
			{
				context.Response.StatusCode = 500;
				body = new XElement(Soap + "Fault", new XElement("faultcode", "soap:Client"), new XElement("faultstring", e.Message));
			}
			var envelope = new XElement(Soap + "Envelope", new XAttribute(XNamespace.Xmlns + "soap", Soap), new XElement(Soap + "Body", body));
			var bytes = Encoding.UTF8.GetBytes(envelope.ToString(SaveOptions.DisableFormatting));
			context.Response.ContentType = "text/xml; charset=utf-8";
			context.Response.ContentLength64 = bytes.Length;
			context.Response.OutputStream.Write(bytes, 0, bytes.Length);
			context.Response.Close();
		}

		XElement Answer(string operation, Func<string, string> parameter)
		{
			switch (operation)
			{
				case "AttemptLogin":
					var user = data.Elements("user").FirstOrDefault(u =>
						(string)u.Attribute("username") == parameter("username") && (string)u.Attribute("password") == parameter("password"));
					if (user == null)
						return new XElement("error");
					user = new XElement(user);
					user.Attribute("password").Remove();
					return user;
				case "GetTopicsXMLByType":
					return new XElement("subjects", data.Elements("subject").Where(s => (string)s.Attribute("type") == parameter("type"))
						.Select(s => new XElement("subject", s.Attribute("N"), s.Elements("topic").Select(t => new XElement("topic", t.Attribute("ID"), t.Attribute("N"))))));
				case "GetSubTopicsXML":
					return new XElement("topic", data.Descendants("topic").Where(t => (string)t.Attribute("ID") == parameter("topicId")).Elements("subtopic")
						.Select(s => new XElement("subtopic", s.Attribute("ID"), s.Attribute("N"), new XAttribute("RC", s.Elements("resource").Count()))));
				case "GetResourcesXML":
					return new XElement("resources", data.Descendants("subtopic").Where(s => (string)s.Attribute("ID") == parameter("subTopicId")).Elements("resource"));
				default:
					throw new ArgumentException("Server did not recognize the operation " + operation + ".");
			}
		}
	}
}
