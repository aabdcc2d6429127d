// Stand-in for the product's back end, which is not part of this project: starts its WCF services
// (every [ServiceContract] of Evope.Core, at /{Name}), its REST API and its ML service, on 127.0.0.1 only.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.ServiceModel;
using System.ServiceModel.Dispatcher;
using System.Xml;
using Newtonsoft.Json.Linq;
using ObdeTro.Core.PerfInterface;

namespace ObdeTro.Backend
{
    public class Backend : IDisposable
    {
        private readonly Store store = new Store();
        private readonly ServiceHost host;
        private readonly List<HttpService> listeners = new List<HttpService>();

        /// <summary>One entry per call: the operation, a space and the request as JSON.</summary>
        public IList<string> Received { get; } = new List<string>();

        public Backend(int wcfPort, int restPort, int mlPort, string seedFile = null)
        {
            if (seedFile != null)
            {
                foreach (JProperty collection in JObject.Parse(File.ReadAllText(seedFile)).Properties())
                    foreach (JObject item in collection.Value)
                        store.Add(collection.Name, item);
            }

            List<Type> contracts = typeof(IManagementService).Assembly.GetTypes().Where(t => t.IsInterface && t.GetCustomAttribute<ServiceContractAttribute>() != null).ToList();
            host = new ServiceHost(new WcfService(this, contracts), new Uri("http://127.0.0.1:" + wcfPort + "/"));
            BasicHttpBinding binding = new BasicHttpBinding { MaxReceivedMessageSize = int.MaxValue, ReaderQuotas = XmlDictionaryReaderQuotas.Max, HostNameComparisonMode = HostNameComparisonMode.Exact };
            host.AddServiceEndpoint(typeof(ICatchAll), binding, "");
            host.Open();
            foreach (ChannelDispatcher dispatcher in host.ChannelDispatchers)
                foreach (EndpointDispatcher endpoint in dispatcher.Endpoints)
                    endpoint.AddressFilter = new MatchAllMessageFilter();
            listeners.Add(new HttpService(this, restPort, false));
            listeners.Add(new HttpService(this, mlPort, true));
        }

        public void Seed(string collection, object item)
        {
            store.Add(collection, JObject.FromObject(item));
        }

        public void Clear()
        {
            store.Clear();
            lock (Received)
                Received.Clear();
        }

        public List<JToken> Execute(string operation, string collection, string action, JToken request)
        {
            lock (Received)
                Received.Add(operation + " " + (request == null ? "" : request.ToString(Newtonsoft.Json.Formatting.None)));
            string note;
            try
            {
                List<JToken> result = store.Execute(collection, action, request, out note);
                Console.WriteLine(operation + " -> " + (collection ?? "*") + ": " + note);
                return result;
            }
            catch (Exception e) when (e is KeyNotFoundException || e is ArgumentException)
            {
                Console.WriteLine(operation + " -> " + (collection ?? "*") + ": " + e.Message);
                throw;
            }
        }

        public void Dispose()
        {
            host.Abort();
            foreach (HttpService listener in listeners)
                listener.Dispose();
        }
    }
}
