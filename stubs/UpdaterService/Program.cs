// Stand-in for the vendor's update and licence web service, which can't be had.
// It answers the SOAP calls of the proxy Updater.UpdaterService and refuses every licence, always.
// Start: UpdaterService.exe <HttpListener prefix, e.g. http://localhost:8765/> <folder of files by program id>
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Xml.Linq;

namespace UpdaterService
{
    class Program
    {
        static readonly XNamespace Soap = "http://schemas.xmlsoap.org/soap/envelope/";
        static readonly XNamespace Tempuri = "http://tempuri.org/";

        static void Main(string[] args)
        {
            HttpListener listener = new HttpListener();
            listener.Prefixes.Add(args[0]);
            listener.Start();
            while (true)
            {
                HttpListenerContext context = listener.GetContext();
                XElement body;
                try
                {
                    XElement call = XDocument.Load(context.Request.InputStream).Root.Element(Soap + "Body").Elements().First();
                    string name = call.Name.LocalName;
                    Console.WriteLine(name);
                    body = new XElement(Tempuri + (name + "Response"), new XElement(Tempuri + (name + "Result"), Answer(name, call, args[1])));
                }
                catch (Exception ex)
                {
                    context.Response.StatusCode = 500;
                    body = new XElement(Soap + "Fault", new XElement("faultcode", "soap:Server"), new XElement("faultstring", ex.Message), new XElement("detail"));
                }
                XDocument envelope = new XDocument(new XElement(Soap + "Envelope", new XAttribute(XNamespace.Xmlns + "soap", Soap), new XElement(Soap + "Body", body)));
                context.Response.ContentType = "text/xml; charset=utf-8";
                using (StreamWriter writer = new StreamWriter(context.Response.OutputStream))
                {
                    envelope.Save(writer);
                }
            }
        }

        static string Answer(string name, XElement call, string folder)
        {
            switch (name)
            {
                case "OvereniLicence":
                case "OvereniModulu":
                case "AktivaceLicence":
                    return "False";
                case "Ping":
                    return "false";
                case "NazevSouboruNoveVerze":
                    string programId = (string)call.Element(Tempuri + "programId");
                    return Directory.GetFiles(Path.Combine(folder, programId)).OrderBy(f => f, StringComparer.Ordinal).Last();
                default:
                    throw new NotSupportedException(name);
            }
        }
    }
}
