using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace ObdeTro.Core.Entity
{
    /// <summary>
    /// Retorno de toda chamada aos serviços: a lista de itens e as mensagens de erro.
    /// </summary>
    [Serializable()]
    [DataContract()]
    public class ReturnObject<T>
    {
        public ReturnObject()
        {
            List = new List<T>();
            MessageList = new List<Message>();
        }

        [DataMember(EmitDefaultValue = false)]
        public List<T> List { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public List<Message> MessageList { get; set; }

        /// <summary>
        /// Primeiro item da lista, ou o valor padrão quando vazia.
        /// </summary>
        public T Value
        {
            get
            {
                if (List == null || List.Count == 0)
                    return default(T);

                return List[0];
            }
        }

        /// <summary>
        /// Verdadeiro quando nenhuma mensagem de erro foi registrada.
        /// </summary>
        public bool Sucess
        {
            get { return MessageList == null || MessageList.Count == 0; }
        }

        public void AddException(Exception ex)
        {
            MessageList.Add(new Message() { MessageText = ex.Message });
        }
    }

    [Serializable()]
    [DataContract()]
    public class Message
    {
        [DataMember(EmitDefaultValue = false)]
        public string MessageText { get; set; }
    }
}
