using System;
using System.Configuration;
using System.Net;
using System.ServiceModel;
using System.Xml;
using Newtonsoft.Json;
using ObdeTro.Core.Entity;
using RestSharp;

namespace ObdeTro.Core.Caller.Base
{
    /// <summary>
    /// Base dos callers: chama os serviços WCF pelo endpoint do caller,
    /// a API REST (RestService) e o serviço de predição (PythonService).
    /// </summary>
    public class BaseServiceCaller
    {
        private readonly string urlEndpoint;
        private readonly string urlRest = ConfigurationManager.AppSettings["RestService"];

        protected RestClient restClient;
        protected RestClient pythonClient;

        public BaseServiceCaller(string urlEndpoint)
        {
            this.urlEndpoint = urlEndpoint;
            restClient = CreateClient(urlRest);
            pythonClient = CreateClient(ConfigurationManager.AppSettings["PythonService"]);
        }

        private static RestClient CreateClient(string url)
        {
            return string.IsNullOrEmpty(url) ? new RestClient() : new RestClient(url);
        }

        public bool HasRest()
        {
            return !string.IsNullOrEmpty(urlRest);
        }

        /// <summary>
        /// Abre o canal do serviço no endpoint do caller, executa a chamada e fecha o canal.
        /// Uma falha aborta o canal; num retorno ReturnObject ela vira a mensagem de erro.
        /// </summary>
        /// <param name="timeout">Tempo limite da chamada, em minutos.</param>
        /// <param name="maxReceivedMessageSize">Tamanho máximo da resposta, em bytes.</param>
        public TResult ExecuteAndReturn<TService, TResult>(Func<TService, TResult> call, int timeout = 1, long maxReceivedMessageSize = 65536)
        {
            BasicHttpBinding binding = new BasicHttpBinding();
            binding.SendTimeout = TimeSpan.FromMinutes(timeout);
            binding.MaxReceivedMessageSize = maxReceivedMessageSize;
            binding.ReaderQuotas = XmlDictionaryReaderQuotas.Max;

            ChannelFactory<TService> factory = null;
            ICommunicationObject channel = null;
            try
            {
                factory = new ChannelFactory<TService>(binding, new EndpointAddress(urlEndpoint));
                TService service = factory.CreateChannel();
                channel = (ICommunicationObject)service;

                TResult result = call(service);

                channel.Close();
                factory.Close();
                return result;
            }
            catch (Exception ex)
            {
                if (channel != null)
                    channel.Abort();
                if (factory != null)
                    factory.Abort();

                if (!typeof(TResult).IsGenericType || typeof(TResult).GetGenericTypeDefinition() != typeof(ReturnObject<>))
                    throw;

                TResult ret = Activator.CreateInstance<TResult>();
                typeof(TResult).GetMethod("AddException").Invoke(ret, new object[] { ex });
                return ret;
            }
        }

        /// <summary>
        /// Corpo JSON da requisição REST.
        /// </summary>
        public Parameter GetParam(object value)
        {
            return new Parameter("application/json", JsonConvert.SerializeObject(value), ParameterType.RequestBody);
        }

        /// <summary>
        /// Converte a resposta REST no ReturnObject; os erros viram mensagens.
        /// </summary>
        public ReturnObject<T> TrataRetorno<T>(IRestResponse<ReturnObject<T>> response)
        {
            if (response.ErrorException == null && response.StatusCode == HttpStatusCode.OK && response.Data != null)
                return response.Data;

            ReturnObject<T> ret = new ReturnObject<T>();
            if (response.ErrorException != null)
                ret.AddException(response.ErrorException);
            else
                ret.MessageList.Add(new Message() { MessageText = ((int)response.StatusCode) + " " + response.StatusDescription + " " + response.Content });

            return ret;
        }
    }
}
