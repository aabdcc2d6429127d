// Stand-in for the product's back end, which is not part of this project: the REST API (api/{controller}/{action})
// and the ML prediction service ({model}/predict, site recommendations at its root), each on an HttpListener of its own,
// over the one store.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace ObdeTro.Backend
{
    public class HttpService : IDisposable
    {
        private readonly Backend backend;
        private readonly bool ml;
        private readonly HttpListener listener = new HttpListener();

        public HttpService(Backend backend, int port, bool ml)
        {
            this.backend = backend;
            this.ml = ml;
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            listener.Start();
            new Thread(Listen) { IsBackground = true }.Start();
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
                    return;
                }
                ThreadPool.QueueUserWorkItem(_ => Serve(context));
            }
        }

        private void Serve(HttpListenerContext context)
        {
            string[] path = context.Request.Url.AbsolutePath.Trim('/').Split(new[] { '/' }, StringSplitOptions.RemoveEmptyEntries);
            string body = new StreamReader(context.Request.InputStream, Encoding.UTF8).ReadToEnd();
            string operation = ml ? "ML " + context.Request.Url.AbsolutePath : "REST " + context.Request.HttpMethod + " " + context.Request.Url.AbsolutePath;
            int status = 200;
            JToken reply;
            try
            {
                JToken request = body.Trim().Length > 0 ? JToken.Parse(body) : Query(context.Request);
                if (ml)
                {
                    // {model}/predict: the stored example of the model that matches the request;
                    // the root (?url=...): the stored site configuration of that Url.
                    string model = path.Length > 0 ? path[0] : "clientsiteconfig";
                    List<JToken> found = backend.Execute(operation, model, "predict", request);
                    if (found.Count == 0)
                        throw new KeyNotFoundException("no data of model '" + model + "' for this input");
                    reply = found[0];
                }
                else
                {
                    if (path.Length < 2 || !path[0].Equals("api", StringComparison.OrdinalIgnoreCase))
                        throw new KeyNotFoundException("no route " + context.Request.Url.AbsolutePath);
                    string controller = (path.Length == 2 ? path[1] : path[path.Length - 2]).ToLowerInvariant();
                    string action = path.Length == 2 ? "" : path[path.Length - 1];
                    // A noun of the action names a part of the controller: report/TranslateInsert → reporttranslate,
                    // journey/InsertJourneyEntries → journeyentries, ClientVersionConfig/ClientVersionConfigGetById → clientversionconfig.
                    Match after = Regex.Match(action, "^(Get|Insert|Update|Delete|Create|Execute)[A-Za-z]*?(" + controller + "[A-Za-z]*)$", RegexOptions.IgnoreCase);
                    Match before = Regex.Match(action, "^(?!Massive)([A-Za-z]+?)(Get|Insert|Update|Delete|Create|Execute)");
                    string noun = after.Success ? after.Groups[2].Value.ToLowerInvariant() : before.Success ? before.Groups[1].Value.ToLowerInvariant() : "";
                    string collection = noun.StartsWith(controller) ? noun : controller + noun;
                    List<JToken> items = backend.Execute(operation, collection, action, request);
                    reply = new JObject { ["List"] = new JArray(items), ["MessageList"] = new JArray() };
                }
            }
            catch (Exception e) when (e is KeyNotFoundException || e is ArgumentException || e is JsonException)
            {
                status = e is KeyNotFoundException ? 404 : 400;
                if (e is JsonException)
                    Console.WriteLine(operation + ": " + e.Message);
                reply = new JObject { ["List"] = new JArray(), ["MessageList"] = new JArray(new JObject { ["MessageText"] = e.Message }) };
            }

            byte[] bytes = Encoding.UTF8.GetBytes(reply.ToString(Formatting.None));
            context.Response.StatusCode = status;
            context.Response.ContentType = "application/json";
            context.Response.ContentLength64 = bytes.Length;
            context.Response.OutputStream.Write(bytes, 0, bytes.Length);
            context.Response.Close();
        }

        private static JToken Query(HttpListenerRequest request)
        {
            if (request.QueryString.Count == 0)
                return null;
            return new JObject(request.QueryString.AllKeys.Select(k => new JProperty(k, request.QueryString[k])));
        }

        public void Dispose()
        {
            listener.Close();
        }
    }
}
