// Stand-in for the store's web service (webser.asmx, namespace http://tempuri.org/) that Help > valdeLio Store
// and Template > Online Import call through calbeRel.com.evritor.api.webser: it answers the SOAP 1.1 call
// valdeLioStoreDownload with the template stored as <ID_eLifestore>.SBT in its folder, and any other request
// (an ID it does not hold, another call) with a SOAP fault (HTTP 500), whose faultstring the client shows.
// Run: mono StoreService.exe <template folder> [service address, default http://127.0.0.1:8095/webser.asmx]
using System;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;
using System.Xml.Linq;

namespace StoreService
{
    public class Store : IDisposable
    {
        static readonly XNamespace Soap = "http://schemas.xmlsoap.org/soap/envelope/", Tempuri = "http://tempuri.org/";
        readonly HttpListener listener = new HttpListener();
        readonly string folder;

        /// <summary>Serves the templates in folder on the host and port of address (the URL the client posts to).</summary>
        public Store(string address, string folder)
        {
            this.folder = folder;
            listener.Prefixes.Add(new Uri(address).GetLeftPart(UriPartial.Authority) + "/");
            listener.Start();
            new Thread(() =>
            {
                while (true)
                {
                    HttpListenerContext context;
                    try { context = listener.GetContext(); }
                    catch (Exception) { return; }
                    Answer(context);
                }
            }) { IsBackground = true }.Start();
        }

        void Answer(HttpListenerContext context)
        {
            XElement body;
            try
            {
                XElement call = XDocument.Load(context.Request.InputStream).Root.Element(Soap + "Body").Element(Tempuri + "valdeLioStoreDownload");
                if (call == null) throw new InvalidOperationException("The store serves valdeLioStoreDownload only.");
                int id = (int)call.Element(Tempuri + "ID_eLifestore");
                string file = Path.Combine(folder, id + ".SBT");
                if (!File.Exists(file)) throw new InvalidOperationException("There is no template " + id + " in the store.");
                body = new XElement(Tempuri + "valdeLioStoreDownloadResponse", new XElement(Tempuri + "valdeLioStoreDownloadResult", File.ReadAllText(file)));
            }
            catch (Exception error)
            {
                context.Response.StatusCode = 500;
                body = new XElement(Soap + "Fault", new XElement("faultcode", "soap:Client"), new XElement("faultstring", error.Message));
            }
            var envelope = new XElement(Soap + "Envelope", new XAttribute(XNamespace.Xmlns + "soap", Soap), new XElement(Soap + "Body", body));
            byte[] bytes = Encoding.UTF8.GetBytes("<?xml version=\"1.0\" encoding=\"utf-8\"?>" + envelope.ToString(SaveOptions.DisableFormatting));
            context.Response.ContentType = "text/xml; charset=utf-8";
            context.Response.ContentLength64 = bytes.Length;
            context.Response.OutputStream.Write(bytes, 0, bytes.Length);
            context.Response.Close();
        }

        public void Dispose()
        {
            listener.Close();
        }

        static void Main(string[] args)
        {
            string address = args.Length > 1 ? args[1] : "http://127.0.0.1:8095/webser.asmx";
            new Store(address, args[0]);
            Console.WriteLine("The store serves the templates in " + args[0] + " at " + address);
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
