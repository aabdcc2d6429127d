/*
 * Builds one audit record of a user action. It stamps the user, client, page, action code and
 * local time, then fills browser, IP and host from the current web request when one exists. The
 * constructors decide what goes into Information: the whole new object on insert, the whole old
 * object for every other non-update action, or a reflection-based diff text for updates.
 * AreObjectsEqual walks public readable properties. It compares simple values through
 * AreValuesEqual, steps into collections element by element and recurses into nested class
 * properties, appending one text line per difference. All JSON written here uses GetJsonSettings,
 * which drops nulls, default values and empty collections.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using System.Web;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;

namespace ObdeTro.Core.Entity
{
    /// <summary>
    /// Every member below uses EmitDefaultValue = false, so zero, false, null and default DateTime
    /// values are left out when this record goes through a data contract serializer.
    /// </summary>
    [Serializable]
    [DataContract]
    public class UserAuditEntity
    {
        #region Enums
        /// <summary>
        /// These codes are stored as plain integers in Action. Numbering starts at 1, so an unset
        /// Action of 0 matches no member.
        /// </summary>
        public enum ActionType
        {
            Login = 1,
            Access = 2,
            Search = 3,
            Insert = 4,
            Update = 5,
            Report = 6,
            Delete = 7,
            MailAccess = 8,
            LinkClick = 9

        }
        #endregion

        #region Properties

        [DataMember(EmitDefaultValue = false)]
        public int UserID { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public DateTime Date { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public string Page { get; set; }

        /// <summary>
        /// Holds the integer value of an ActionType rather than the enum, so any integer can be
        /// stored here; ActionName maps it back to a label.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public int Action { get; set; }

        /// <summary>
        /// Set only by the audit constructors. It holds either the compact JSON of one whole object
        /// or a JSON string literal containing the diff text. It stays null when neither value
        /// survives the action rules.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public string Information { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public string AddrIP { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public string Brownser { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public int ClientID { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public string MachineName { get; set; }

        /// <summary>
        /// Non-null after any constructor runs, since each one creates a fresh Columns first.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public Columns ExtendedColumn {get;set;}

        /// <summary>
        /// Computed only and carries no DataMember, so it is not part of the data contract. For
        /// example, Action = 6 gives Report, while 0 or 42 give the fallback label.
        /// </summary>
        public string ActionName
        {
            get
            {
                switch (Action)
                {
                    case (int)ActionType.Login:
                        return "Login";
                    case (int)ActionType.Access:
                        return "Access";
                    case (int)ActionType.Search:
                        return "Search";
                    case (int)ActionType.Insert:
                        return "Insert";
                    case (int)ActionType.Update:
                        return "Update";
                    case (int)ActionType.Report:
                        return "Report";
                    case (int)ActionType.Delete:
                        return "Delete";
                    case (int)ActionType.MailAccess:
                        return "MailAccess";
                    case (int)ActionType.LinkClick:
                        return "LinkClick";
                    default:
                        return "Desconhecido";
                }
            }
        }
        #endregion

        /// <summary>
        /// Construtor padrão
        /// </summary>
        public UserAuditEntity()
        {
            ExtendedColumn = new Columns();
        }


        /// <summary>
        /// Construtor da classe
        /// </summary>
        public UserAuditEntity(int user, int client, string page, ActionType action, Object oldValue, Object newValue)
        {
            // Identity, page, action and time are set before GetContextData and the value rules,
            // so the record is fully stamped even when request data is unavailable.
            ExtendedColumn = new Columns();
            UserID = user;
            ClientID = client;
            Page = page;
            Action = (int)action;
            // Uses local server time through DateTime.Now, not UTC.
            Date = DateTime.Now;

            // Outside a web request, Brownser, AddrIP and MachineName stay null and construction
            // continues normally.
            GetContextData();

            // An Insert has no prior state, so only newValue is kept, and it is serialized whole.
            if (Action == (int)ActionType.Insert) oldValue = null;

            // Every action other than Update and Insert drops newValue. For example, a Delete with
            // an old object records that whole old object in Information.
            if (Action != (int)ActionType.Update && Action != (int)ActionType.Insert) newValue = null;

            // Properties with these exact names are skipped by AreObjectsEqual at every nesting
            // level, so they never appear in the diff text. The whole-object serialization
            // branches do not consult this list.
            var ignoreList = new string[] {"EncryptName", "EncryptNameCore", "EncryptEmail", "EncryptEmailCore", "EncryptLogin", "EncryptLoginCore"};

            // When both values end up null, Information stays null.
            if (newValue == null)
            {
                if (oldValue != null)
                    Information = JsonConvert.SerializeObject(oldValue, GetJsonSettings());
            }
            else
            {
                if (oldValue == null)
                    Information = JsonConvert.SerializeObject(newValue, GetJsonSettings());
                else
                {
                    // Passing null for forceList makes AreObjectsEqual fall back to its built-in
                    // pair, ActivityEmployeeID and ClientID.
                    string changes = AreObjectsEqual(oldValue, newValue, ignoreList, null);
                    
                    // Shortens every type full name in the diff text. For example,
                    // ObdeTro.Core.Entity.UserEntity.Name becomes UserEntity.Name.
                    changes =  changes.Replace("ObdeTro.Core.Entity.", string.Empty);
                    
                    // Serializing a string gives a quoted JSON string with escaped line breaks, so
                    // Information holds JSON in every branch.
                    Information = JsonConvert.SerializeObject(changes, GetJsonSettings());
                }
            }

        }

        /// <summary>
        /// Construtor da classe com a lista de campos que serão gravados
        /// </summary>
        /// <param name="user">ID do usuário</param>
        /// <param name="client">Cliente</param>
        /// <param name="page">Página</param>
        /// <param name="action">Ação</param>
        /// <param name="oldValue">Valor antigo</param>
        /// <param name="newValue">Novo valor</param>
        /// <param name="forceList">Lista campos que serão adiconados na string de auditoria</param>
        public UserAuditEntity(int user, int client, string page, ActionType action, Object oldValue, Object newValue, string[] forceList)
        {
            // Same flow as the six-argument constructor. The only difference is that forceList
            // reaches AreObjectsEqual, naming properties whose old value is written even when
            // unchanged.
            ExtendedColumn = new Columns();
            UserID = user;
            ClientID = client;
            Page = page;
            Action = (int)action;
            Date = DateTime.Now;

            GetContextData();

            if (Action == (int)ActionType.Insert) oldValue = null;

            if (Action != (int)ActionType.Update && Action != (int)ActionType.Insert) newValue = null;

            string[] ignoreList = new string[] { "EncryptName", "EncryptNameCore", "EncryptEmail", "EncryptEmailCore", "EncryptLogin", "EncryptLoginCore" };

            if (newValue == null)
            {
                if (oldValue != null)
                    Information = JsonConvert.SerializeObject(oldValue, GetJsonSettings());
            }
            else
            {
                if (oldValue == null)
                    Information = JsonConvert.SerializeObject(newValue, GetJsonSettings());
                else
                {
                    // A null or empty forceList still falls back to the default pair inside
                    // AreObjectsEqual.
                    string changes = AreObjectsEqual(oldValue, newValue, ignoreList, forceList);

                    changes = changes.Replace("ObdeTro.Core.Entity.", string.Empty);

                    Information = JsonConvert.SerializeObject(changes, GetJsonSettings());
                }
            }
        }

        /// <summary>
        /// Definição de propriedades do arquivo Json
        /// </summary>
        protected static JsonSerializerSettings GetJsonSettings()
        {
            // Returns a new settings object on each call. Nulls, defaults such as 0, false or
            // DateTime.MinValue, and empty collections are omitted; reference loops are skipped
            // instead of throwing; output is a single line.
            return new JsonSerializerSettings()
            {
                Formatting = Formatting.None,
                NullValueHandling = NullValueHandling.Ignore,
                DefaultValueHandling = DefaultValueHandling.Ignore,
                ReferenceLoopHandling = ReferenceLoopHandling.Ignore,
                ContractResolver = new IgnoreEmptyEnumerablesResolver(),
            };
        }

        /// <summary>
        /// Contract resolver that hides collection-typed properties with no items. Strings are
        /// excluded from this test because they are also enumerable.
        /// </summary>
        public class IgnoreEmptyEnumerablesResolver : DefaultContractResolver
        {
            protected override JsonProperty CreateProperty(MemberInfo member, MemberSerialization memberSerialization)
            {
                JsonProperty property = base.CreateProperty(member, memberSerialization);

                // Only non-string IEnumerable property types get the predicate; every other
                // property keeps the base resolver's behaviour.
                if (property.PropertyType != typeof(string) && typeof(IEnumerable).IsAssignableFrom(property.PropertyType))
                {
                    property.ShouldSerialize =
                        instance =>
                        {
                            IEnumerable enumerable = property.ValueProvider.GetValue(instance) as IEnumerable;

                            // A null value passes this check and is then dropped by
                            // NullValueHandling.Ignore. A non-null collection is written only if
                            // its enumerator yields at least one item, so an empty list is omitted
                            // and a one-item list is kept.
                            return enumerable == null || enumerable.GetEnumerator().MoveNext();
                        };
                }
                return property;
            }
        }

        /// <summary>
        /// Captura informações do Browser
        /// </summary>
        protected void GetContextData()
        {
            // HttpContext.Current is null outside a request, so the first member access throws
            // NullReferenceException. The catch swallows it and leaves the fields unset, while a
            // failure partway keeps whatever was already assigned.
            try
            {
                HttpContext context = HttpContext.Current;

                Brownser = string.Format("{0} {1}", context.Request.Browser.Browser, context.Request.Browser.Version);

                // A forwarded-for header takes precedence over REMOTE_ADDR. It can carry a
                // comma-separated chain, and only the first entry is stored; a value of the form
                // "first, second" gives "first".
                string ip = context.Request.ServerVariables["HTTP_X_FORWARDED_FOR"];

                if (!string.IsNullOrEmpty(ip))
                {
                    string[] ipRange = ip.Split(',');

                    if (ipRange.Length > 0)
                    {
                        this.AddrIP = ipRange[0];
                    }
                }
                else
                {
                    this.AddrIP = context.Request.ServerVariables["REMOTE_ADDR"];
                }

                this.MachineName = context.Request.UserHostName;
            }
            catch (NullReferenceException)
            {
                
            }
        }

        /// <summary>
        /// Percorre dois objetos, do mesmo tipo, selecionando as propriedades passiveis de comparação,
        /// ou seja, não calcula propriedades que não estejam relacionadas com o contexto do projeto.
        /// </summary>
        /// <param name="objectA">Objeto anterior</param>
        /// <param name="objectB">Objeto posterior</param>
        /// <param name="ignoreList">Propriedades que não serão salvas na auditoria</param>
        /// <param name="forceList">Campos que serão adiconados na string de auditoria</param>
        public static string AreObjectsEqual(object objectA, object objectB, string[] ignoreList, string[] forceList)
        {
            // Accumulates all difference lines and returns an empty string when nothing differs.
            // Each change line reads TypeFullName.Property: old -> new. followed by a newline.
            string Return_Msg = string.Empty;

            // With both objects present, properties come from objectA's runtime type and are read
            // from objectB through the same PropertyInfo, so GetValue throws if objectB is not of
            // a compatible type.
            if (objectA != null && objectB != null)
            {
                Type type = objectA.GetType();

                //percorrer as propriedades passiveis de comparação            
                foreach (PropertyInfo pi in type.GetProperties(BindingFlags.Public | BindingFlags.Instance)
                    .Where(p => p.CanRead && !ignoreList.Contains(p.Name)))
                {                    
                    //capturar os valores das propriedades
                    object valueA = pi.GetValue(objectA); 
                    object valueB = pi.GetValue(objectB);
                    
                    //identificar se as propriedades são passiveis de comparação                                       
                    if (CanDirectlyCompare(pi.PropertyType))
                    {
                        // Simple values land here, including strings, which are IComparable and so
                        // never reach the collection branch. For example, a Name changing from "x"
                        // to "y" appends one line showing x -> y.
                        if (!AreValuesEqual(valueA, valueB))
                        {
                            //montando a string de auditoria
                            Return_Msg += string.Format("{0}.{1}: {2} -> {3}.{4}",
                                type.FullName, pi.Name, valueA, valueB, Environment.NewLine);
                        }

                        // A null or empty forceList is replaced by the default pair when the first
                        // simple property is reached. The replacement holds for the rest of this
                        // call and for recursive calls made after it.
                        if (forceList == null || forceList.Length == 0)
                        {
                            forceList = new string[]
                            {
                                "ActivityEmployeeID",
                                "ClientID"
                            };
                        }

                        // Forced names are written with their old value whether or not they
                        // changed, so a changed forced property produces two lines.
                        if (forceList.Contains(pi.Name))
                        {
                            Return_Msg += string.Format("{0}.{1}: {2}.{3}",
                                type.FullName, pi.Name, valueA, Environment.NewLine);
                        }
                    }
                    else if (typeof(IEnumerable).IsAssignableFrom(pi.PropertyType))
                    {
                        // When exactly one side is null, a line is written only if the non-null
                        // side has items, so null versus an empty list counts as no change.
                        if ((valueA == null && valueB != null) || (valueA != null && valueB == null))
                        {
                            if ((valueA != null && Enumerable.Cast<object>((IEnumerable)valueA).Any()) || (valueB != null &&  Enumerable.Cast<object>((IEnumerable)valueB).Any()))
                            {
                                Return_Msg += string.Format("{0}.{1}: {2} -> {3}.{4}",
                                    type.FullName, pi.Name, valueA, valueB, Environment.NewLine);
                            }
                        }
                        else if (valueA != null && valueB != null)
                        {
                            IEnumerable<object> originalValues = Enumerable.Cast<object>((IEnumerable)valueA);
                            IEnumerable<object> newValues = Enumerable.Cast<object>((IEnumerable)valueB);

                            int originalCount = originalValues.Count();
                            int newCount = newValues.Count();

                            // Different counts write a Counts line, then each element past the old
                            // count as JSON. For example, a change from 2 to 4 lists indices 2 and
                            // 3, while a shrink from 4 to 2 writes only the Counts line.
                            if (originalCount != newCount)
                            {
                                //montando a string de auditoria
                                Return_Msg += string.Format("{0}.{1}: Counts {2} -> {3}.{4}",
                                    type.FullName, pi.Name, originalCount, newCount, Environment.NewLine);

                                for (int index = originalCount; index < newCount; index++)
                                {
                                    Return_Msg += string.Format("{0}.{1}[{2}]: {3}.{4}", type.FullName, pi.Name, index, JsonConvert.SerializeObject(newValues.ElementAt(index), GetJsonSettings()), Environment.NewLine);
                                }
                            }
                            else
                            {
                                // With equal counts, elements are paired by position, and
                                // ElementAt re-enumerates the source for each index.
                                for (int index = 0; index < originalCount; index++)
                                {
                                    object originalValue = originalValues.ElementAt(index);
                                    object newValue = newValues.ElementAt(index);

                                    // The element type comes from whichever side is non-null, or
                                    // object when both are null.
                                    Type elementType = (originalValue ?? newValue)?.GetType() ?? typeof(object);
                                    string diffMsg = string.Empty;
                                    string header = string.Format("{0}[{1}]", elementType.FullName, index);

                                    // Simple elements are compared directly, and complex elements
                                    // recurse. A header naming the element type and index is
                                    // prepended only when that element produced text.
                                    if (CanDirectlyCompare(elementType))
                                    {
                                        if (!AreValuesEqual(originalValue, newValue))
                                        {
                                            diffMsg += string.Format("{0}.{1}: {2} -> {3}.{4}",
                                                type.FullName, pi.Name, originalValue, newValue, Environment.NewLine);
                                        }
                                    }
                                    else
                                    {
                                        diffMsg += AreObjectsEqual(originalValue, newValue, ignoreList, forceList);
                                    }

                                    //montando a string de auditoria
                                    if (!string.IsNullOrEmpty(diffMsg))
                                    {
                                        Return_Msg += header + Environment.NewLine + diffMsg;
                                    }
                                }
                            }
                        }
                    }
                    else if (pi.PropertyType.IsClass)
                    {
                        // Nested class properties recurse with the same lists. When both are null
                        // nothing is written; when one is null, the recursive call writes a line
                        // with empty type and property parts.
                        Return_Msg += AreObjectsEqual(pi.GetValue(objectA), pi.GetValue(objectB), ignoreList, forceList);
                    }
                    else
                    {
                        // Reached by property types that are neither directly comparable,
                        // enumerable nor classes, such as interface types. Only a marker line
                        // naming the property is written, without values.
                        Return_Msg += string.Format(CultureInfo.InvariantCulture, "CCP '{0}.{1}'.{2}", type.FullName, pi.Name, Environment.NewLine);
                    }
                }
            }
            else if (!Object.Equals(objectA, objectB))
            {
                //montando a string de auditoria
                Return_Msg += string.Format("{0}.{1}: {2} -> {3}.{4}", string.Empty, string.Empty, objectA, objectB, Environment.NewLine);
            }

            return Return_Msg;
        }

        /// <summary>
        /// Identifica se as propriedades possuem relação com o contexto, ou seja, se serão utilizadas na auditoria
        /// </summary>
        /// <param name="type">Tipo de objeto</param>
        private static bool CanDirectlyCompare(Type type)
        {
            // True for every value type (structs and enums included) and for IComparable types
            // such as string and DateTime; such values are compared as a whole instead of being
            // walked.
            return typeof(IComparable).IsAssignableFrom(type) || type.IsPrimitive || type.IsValueType;
        }

        /// <summary>
        /// Compara dois dados de proriedades
        /// </summary>
        /// <param name="valueA">Valor da propriedade anterior</param>
        /// <param name="valueB">Valor da propriedade posterior</param>
        private static bool AreValuesEqual(object valueA, object valueB)
        {
            bool Return_Val;

            // Null and empty strings count as equal: null vs "" returns true, while null vs "x"
            // falls through as unequal.
            IComparable selfValueComparer = valueA as IComparable;
            if (valueA is string || valueB is string)
            {
                if ((valueA == null && string.IsNullOrEmpty((string)valueB))
                    || (string.IsNullOrEmpty((string)valueA) && valueB == null))
                {
                    return true;
                }
            }

            // For non-null values, CompareTo must return 0 and Object.Equals must also agree. For
            // example, 5 vs 5 is equal, while 5 vs 6 fails at CompareTo.
            if (valueA == null && valueB != null || valueA != null && valueB == null)
            {
                Return_Val = false;
            }
            else if (selfValueComparer != null && selfValueComparer.CompareTo(valueB) != 0)
            {
                Return_Val = false;
            }
            else if (!Object.Equals(valueA, valueB))
            {
                Return_Val =  false;
            }
            else 
            {
                Return_Val = true;
            }

            return Return_Val;
        }


        /// <summary>
        /// Classe com propriedades extras usadas nas consultas de logs
        /// </summary>
        [Serializable]
        [DataContract]
        public class Columns
        {
            /// <summary>
            /// Nome do Login de Avaliação
            /// </summary>
            [DataMember(EmitDefaultValue = false)]
            public string UserName { get; set; }

            /// <summary>
            /// ID do Login de Avaliação
            /// </summary>
            [DataMember(EmitDefaultValue = false)]
            public int ActivityEmployeeID { get; set; }

            /// <summary>
            /// Data inicial do Login de Avaliação
            /// </summary>
            [DataMember(EmitDefaultValue = false)]
            public DateTime DataInicial { get; set; }

            /// <summary>
            /// Data final do Login de Avaliação
            /// </summary>
            [DataMember(EmitDefaultValue = false)]
            public DateTime DataFinal { get; set; }

        }
    }
}
