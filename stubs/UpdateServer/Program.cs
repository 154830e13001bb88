// Stand-in for the update web service that Brimeto.CheckForUpdates asks through
// UpdateService.UpdatesClient. It hosts the IUpdates contract with BasicHttpBinding on localhost,
// answers GetAllUpdates from a catalogue file read at start, and serves the files below the
// catalogue's folder (installer packages, change-log pages) over HTTP on the same port.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Runtime.Serialization;
using System.ServiceModel;
using System.Threading;
using System.Xml.Linq;

namespace Brimeto.UpdateService
{
    [DataContract(Name = "Updates", Namespace = "http://schemas.datacontract.org/2004/07/Brimeto.UpdateService")]
    public class Updates
    {
        [DataMember] public string Name { get; set; }
        [DataMember] public string Description { get; set; }
        [DataMember] public string Url { get; set; }
        [DataMember] public string InstallArgs { get; set; }
        [DataMember] public string FileSize { get; set; }
        [DataMember] public string ProductCode { get; set; }
        [DataMember] public string UpgradeCode { get; set; }
        [DataMember] public string Version { get; set; }
        [DataMember] public string Culture { get; set; }
    }

    [ServiceContract(Name = "IUpdates", Namespace = "http://tempuri.org/")]
    public interface IUpdates
    {
        [OperationContract]
        Updates[] GetAllUpdates(string[] productNames, string culture);
    }

    /// <summary>
    /// The catalogue: &lt;Catalogue&gt; of &lt;Update Products="a;b" Name= Version= Culture= Url=
    /// ProductCode= UpgradeCode= InstallArgs= FileSize=&gt; with an optional &lt;Description&gt;.
    /// A relative Url names a file below the catalogue's folder; FileSize (KB) defaults to that
    /// file's size.
    /// </summary>
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single)]
    public class UpdatesService : IUpdates
    {
        private readonly List<KeyValuePair<string[], Updates>> entries = new List<KeyValuePair<string[], Updates>>();

        public UpdatesService(string cataloguePath, Uri filesBase)
        {
            string folder = Path.GetDirectoryName(Path.GetFullPath(cataloguePath));
            foreach (XElement e in XDocument.Load(cataloguePath).Root.Elements("Update"))
            {
                string url = (string)e.Attribute("Url") ?? "";
                string size = (string)e.Attribute("FileSize");
                if (!Uri.IsWellFormedUriString(url, UriKind.Absolute))
                {
                    string file = Path.Combine(folder, url);
                    if (size == null && File.Exists(file))
                        size = ((new FileInfo(file).Length + 1023) / 1024).ToString();
                    url = new Uri(filesBase, url).ToString();
                }
                var update = new Updates
                {
                    Name = (string)e.Attribute("Name"),
                    Description = (string)e.Element("Description"),
                    Url = url,
                    InstallArgs = (string)e.Attribute("InstallArgs") ?? "",
                    FileSize = size ?? "",
                    ProductCode = (string)e.Attribute("ProductCode"),
                    UpgradeCode = (string)e.Attribute("UpgradeCode"),
                    Version = (string)e.Attribute("Version"),
                    Culture = (string)e.Attribute("Culture") ?? ""
                };
                string[] products = ((string)e.Attribute("Products") ?? "").Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
                entries.Add(new KeyValuePair<string[], Updates>(products, update));
            }
        }

        /// <summary>
        /// The updates of any of the named products whose culture is the asked one or neutral.
        /// </summary>
        public Updates[] GetAllUpdates(string[] productNames, string culture)
        {
            return entries.Where(e => e.Key.Any(p => productNames.Contains(p, StringComparer.OrdinalIgnoreCase))
                                      && (e.Value.Culture.Length == 0 || string.Equals(e.Value.Culture, culture, StringComparison.OrdinalIgnoreCase)))
                          .Select(e => e.Value).ToArray();
        }
    }

    /// <summary>
    /// Hosts UpdatesService at http://localhost:port/UpdateService/Updates.svc and the files of the
    /// catalogue's folder at http://localhost:port/.
    /// </summary>
    public sealed class UpdateServer : IDisposable
    {
        private readonly ServiceHost host;
        private readonly HttpListener files = new HttpListener();
        private readonly string folder;

        public UpdateServer(string cataloguePath, int port)
        {
            folder = Path.GetDirectoryName(Path.GetFullPath(cataloguePath));
            var baseUri = new Uri("http://localhost:" + port + "/");
            ServiceAddress = new Uri(baseUri, "UpdateService/Updates.svc");
            host = new ServiceHost(new UpdatesService(cataloguePath, baseUri));
            host.AddServiceEndpoint(typeof(IUpdates), new BasicHttpBinding { MaxReceivedMessageSize = 1048576 }, ServiceAddress);
            host.Open();
            files.Prefixes.Add("http://*:" + port + "/");
            files.Start();
            new Thread(ServeFiles) { IsBackground = true }.Start();
        }

        public Uri ServiceAddress { get; private set; }

        private void ServeFiles()
        {
            while (files.IsListening)
            {
                HttpListenerContext context;
                try
                {
                    context = files.GetContext();
                }
                catch (Exception)
                {
                    return;
                }
                string file = Path.GetFullPath(Path.Combine(folder, Uri.UnescapeDataString(context.Request.Url.AbsolutePath).TrimStart('/')));
                using (var response = context.Response)
                {
                    if (!file.StartsWith(folder + Path.DirectorySeparatorChar) || !File.Exists(file))
                    {
                        response.StatusCode = 404;
                        continue;
                    }
                    string ext = Path.GetExtension(file).ToLowerInvariant();
                    response.ContentType = ext == ".asp" || ext == ".htm" ? "text/html" : "application/octet-stream";
                    byte[] data = File.ReadAllBytes(file);
                    response.ContentLength64 = data.Length;
                    try
                    {
                        response.OutputStream.Write(data, 0, data.Length);
                    }
                    catch (Exception)
                    {
                        // The client went away, e.g. a canceled download.
                    }
                }
            }
        }

        public void Dispose()
        {
            files.Close();
            host.Close();
        }
    }

    static class Program
    {
        /// <summary>UpdateServer.exe [catalogue.xml] [port]: serves until Ctrl+C.</summary>
        static int Main(string[] args)
        {
            string catalogue = args.Length > 0 ? args[0] : "catalogue.xml";
            int port = args.Length > 1 ? int.Parse(args[1]) : 8731;
            using (var server = new UpdateServer(catalogue, port))
            {
                Console.WriteLine("Update service at {0}, files from {1}", server.ServiceAddress, Path.GetDirectoryName(Path.GetFullPath(catalogue)));
                var stop = new ManualResetEvent(false);
                Console.CancelKeyPress += (s, e) => { e.Cancel = true; stop.Set(); };
                stop.WaitOne();
            }
            return 0;
        }
    }
}
