// Stand-in for the product's back end, which is not part of this project: one catch-all WCF service for the
// contracts of Evope.Core. It finds the called operation on the project's own contract by the SOAP action,
// reads its parameter with DataContractSerializer and writes the reply the WCF client reads.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Threading.Tasks;
using System.Xml;
using Newtonsoft.Json.Linq;
using ObdeTro.Core.Entity;
using Message = System.ServiceModel.Channels.Message;

namespace ObdeTro.Backend
{
    /// <summary>
    /// Serves every WCF call through one operation with the action "*". The constructor maps each
    /// SOAP action to its contract method, skipping methods that return a Task. That action is the
    /// operation's own Action or, when it has none, the contract namespace (tempuri.org when
    /// unset), contract name and method name. Process reads only the first parameter and hands it
    /// to the back end as JSON, with the collection named by the result's generic argument. It
    /// turns the items into the result type. A KeyNotFoundException or ArgumentException becomes a
    /// result that carries the error through AddException.
    /// </summary>
    [ServiceContract]
    public interface ICatchAll
    {
        [OperationContract(Action = "*", ReplyAction = "*")]
        Message Process(Message request);
    }

    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single, ConcurrencyMode = ConcurrencyMode.Multiple)]
    public class WcfService : ICatchAll
    {
        private readonly Backend backend;
        private readonly Dictionary<string, MethodInfo> operations = new Dictionary<string, MethodInfo>();

        public WcfService(Backend backend, IEnumerable<Type> contracts)
        {
            this.backend = backend;
            foreach (Type contract in contracts)
            {
                ServiceContractAttribute sc = contract.GetCustomAttribute<ServiceContractAttribute>();
                foreach (MethodInfo op in contract.GetMethods().Where(m => !typeof(Task).IsAssignableFrom(m.ReturnType)))
                {
                    OperationContractAttribute oc = op.GetCustomAttribute<OperationContractAttribute>();
                    operations[oc.Action ?? Namespace(op) + (sc.Name ?? contract.Name) + "/" + op.Name] = op;
                }
            }
        }

        private static string Namespace(MethodInfo op)
        {
            return op.DeclaringType.GetCustomAttribute<ServiceContractAttribute>().Namespace ?? "http://tempuri.org/";
        }

        public Message Process(Message request)
        {
            string action = request.Headers.Action;
            MethodInfo op = operations[action];
            string ns = Namespace(op);
            ParameterInfo[] parameters = op.GetParameters();
            object argument = null;

            using (XmlDictionaryReader reader = request.GetReaderAtBodyContents())
            {
                if (parameters.Length > 0 && !reader.IsEmptyElement)
                {
                    reader.ReadStartElement(op.Name, ns);
                    reader.MoveToContent();
                    if (reader.IsStartElement(parameters[0].Name, ns))
                        argument = new DataContractSerializer(parameters[0].ParameterType, parameters[0].Name, ns).ReadObject(reader, false);
                }
            }

            Type resultType = op.ReturnType;
            Type itemType = resultType.IsGenericType ? resultType.GetGenericArguments()[0] : null;
            string collection = itemType == null ? null : Store.CollectionOf(itemType);

            object result;
            try
            {
                List<JToken> items = backend.Execute("WCF " + op.DeclaringType.Name.Substring(1) + "." + op.Name, collection, op.Name,
                    argument != null ? JToken.FromObject(argument) : parameters.Length > 0 ? JValue.CreateNull() : null);
                if (itemType == null)
                    result = items.Count == 0 ? null : items[0].ToObject(resultType);
                else if (resultType.GetGenericTypeDefinition() == typeof(ReturnObject<>))
                    result = new JObject { ["List"] = new JArray(items) }.ToObject(resultType);
                else
                    result = new JArray(items).ToObject(resultType);
            }
            catch (Exception e) when (e is KeyNotFoundException || e is ArgumentException)
            {
                // O erro volta nas mensagens do ReturnObject.
                result = Activator.CreateInstance(resultType);
                resultType.GetMethod("AddException").Invoke(result, new object[] { e });
            }

            OperationContractAttribute oc = op.GetCustomAttribute<OperationContractAttribute>();
            string replyAction = oc.ReplyAction ?? action + "Response";
            return Message.CreateMessage(request.Version, replyAction, new ReplyWriter(op.Name, ns, resultType, result));
        }

        private class ReplyWriter : BodyWriter
        {
            private readonly string operation;
            private readonly string ns;
            private readonly Type type;
            private readonly object result;

            public ReplyWriter(string operation, string ns, Type type, object result) : base(true)
            {
                this.operation = operation;
                this.ns = ns;
                this.type = type;
                this.result = result;
            }

            protected override void OnWriteBodyContents(XmlDictionaryWriter writer)
            {
                writer.WriteStartElement(operation + "Response", ns);
                new DataContractSerializer(type, operation + "Result", ns).WriteObject(writer, result);
                writer.WriteEndElement();
            }
        }
    }
}
