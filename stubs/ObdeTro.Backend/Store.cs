// Stand-in for the product's back end, which is not part of this project: the one in-memory store
// behind its WCF services and its REST API. Every answer is computed from the request and what is stored.
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace ObdeTro.Backend
{
    public class Store
    {
        private readonly Dictionary<string, List<JObject>> collections = new Dictionary<string, List<JObject>>(StringComparer.OrdinalIgnoreCase);
        private readonly object sync = new object();

        /// <summary>Collection of a type: its name without the "Entity" suffix, e.g. ClientEntity → client.</summary>
        public static string CollectionOf(Type type)
        {
            string name = type.Name;
            return (name.EndsWith("Entity") ? name.Substring(0, name.Length - 6) : name).ToLowerInvariant();
        }

        /// <summary>
        /// Key of a collection: {Collection}ID, or ID when the entity of that name (in Evope.Core) has only that one.
        /// </summary>
        private static string KeyOf(string collection)
        {
            string key = collection + "ID";
            bool onlyID = entityProperties[collection]
                .Any(names => names.Contains("ID") && !names.Any(n => n.Equals(key, StringComparison.OrdinalIgnoreCase)));
            return onlyID ? "ID" : key;
        }

        /// <summary>
        /// The ...ID fields of a collection's entity (in Evope.Core) when it has no key of its own; none when it has one.
        /// </summary>
        private static List<string> IdFieldsOf(string collection, string key)
        {
            List<List<string>> types = entityProperties[collection].ToList();
            if (types.Any(names => names.Any(n => n.Equals(key, StringComparison.OrdinalIgnoreCase))))
                return new List<string>();
            return types.SelectMany(names => names).Where(n => n.EndsWith("ID")).Distinct().ToList();
        }

        /// <summary>The property names of Evope.Core's types, by collection.</summary>
        private static readonly ILookup<string, List<string>> entityProperties = typeof(ObdeTro.Core.Entity.ReturnObject<>).Assembly.GetTypes()
            .ToLookup(CollectionOf, t => t.GetProperties().Select(p => p.Name).ToList());

        public void Add(string collection, JObject item)
        {
            lock (sync)
                Items(collection).Add(item);
        }

        public void Clear()
        {
            lock (sync)
                collections.Clear();
        }

        /// <summary>
        /// Carries out an action on a collection (null: the whole store), by the verb in the action's name:
        /// Count counts, Insert/Create/Execute add, Update merges by key, Delete removes, anything else matches.
        /// Throws KeyNotFoundException when the item to update or delete is not stored, ArgumentException when a write carries no item.
        /// </summary>
        public List<JToken> Execute(string collection, string action, JToken request, out string note)
        {
            lock (sync)
            {
                bool count = Has(action, "Count");
                List<JObject> requests = request is JArray ? request.OfType<JObject>().ToList() : new List<JObject> { request as JObject };
                string key = request == null || count ? null : KeyOf(collection);
                bool add = Has(action, "Insert") || Has(action, "Create") || Has(action, "Execute");
                bool change = Has(action, "Update") || Has(action, "Delete");
                if (key != null && (add || change) && requests.Contains(null))
                    throw new ArgumentException("the request carries no " + collection);
                List<string> names = key != null && Has(action, "Execute") ? IdFieldsOf(collection, key) : new List<string>();
                if (names.Count > 0)
                {
                    // An entity without a key of its own: the Execute replaces the item its ID fields name.
                    foreach (JObject r in requests)
                        Items(collection).RemoveAll(i => names.All(n => IsDefault(Property(r, n)) ? IsDefault(Property(i, n)) : Same(Property(i, n), Property(r, n))));
                    Items(collection).AddRange(requests.Select(r => (JObject)r.DeepClone()));
                    note = "set " + string.Join(", ", requests.Select(r => string.Join(" ", names.Select(n => n + "=" + Property(r, n)))));
                    return requests.Cast<JToken>().ToList();
                }
                if (key != null && add)
                {
                    List<JToken> added = requests.Select(r => (JToken)Insert(collection, key, (JObject)r.DeepClone())).ToList();
                    note = "added " + string.Join(", ", added.Select(a => key + "=" + Property((JObject)a, key)));
                    return added;
                }
                if (key != null && change)
                {
                    List<JToken> done = new List<JToken>();
                    foreach (JObject r in requests)
                    {
                        JToken id = Property(r, key);
                        JObject stored = IsDefault(id) ? null : Items(collection).FirstOrDefault(i => Same(Property(i, key), id));
                        if (stored == null)
                            throw new KeyNotFoundException(IsDefault(id) ? "the request carries no " + key : "no " + collection + " with " + key + "=" + id);

                        if (Has(action, "Delete"))
                            Items(collection).Remove(stored);
                        else
                            Merge(stored, r);
                        done.Add(stored);
                    }
                    note = (Has(action, "Delete") ? "deleted " : "updated ") + string.Join(", ", done.Select(a => key + "=" + Property((JObject)a, key)));
                    return done;
                }

                List<JObject> found = request == null ? All(collection) : Match(collection, request);
                note = (count ? "counted " : request == null ? "listed " : "matched ") + found.Count;
                return count ? new List<JToken> { new JValue(found.Count) } : found.Cast<JToken>().ToList();
            }
        }

        private List<JObject> Items(string collection)
        {
            List<JObject> items;
            if (!collections.TryGetValue(collection, out items))
                collections[collection] = items = new List<JObject>();
            return items;
        }

        private List<JObject> All(string collection)
        {
            return collection == null ? collections.Values.SelectMany(c => c).ToList() : Items(collection).ToList();
        }

        private JObject Insert(string collection, string key, JObject item)
        {
            List<JObject> items = Items(collection);
            JToken id = Property(item, key);
            if (IsDefault(id))
            {
                int next = items.Select(i => Property(i, key)).Where(k => k != null && k.Type == JTokenType.Integer).Select(k => (int)k).DefaultIfEmpty(0).Max() + 1;
                item[key] = next;
            }
            else
            {
                items.RemoveAll(i => Same(Property(i, key), id));
            }
            items.Add(item);
            return item;
        }

        /// <summary>
        /// The stored items whose fields equal the request's non-default top-level scalar fields,
        /// counting only the fields the collection's items have. An array request matches any of its items.
        /// </summary>
        private List<JObject> Match(string collection, JToken request)
        {
            List<JObject> items = All(collection);
            List<JObject> examples = request is JArray ? request.OfType<JObject>().ToList() : new List<JObject> { request as JObject ?? new JObject() };
            HashSet<string> known = new HashSet<string>(items.SelectMany(i => i.Properties()).Select(p => p.Name), StringComparer.OrdinalIgnoreCase);

            return items.Where(item => examples.Any(example => example.Properties()
                .Where(p => p.Value is JValue && !IsDefault(p.Value) && known.Contains(p.Name))
                .All(p => Same(Property(item, p.Name), p.Value)))).ToList();
        }

        /// <summary>Each non-default value of the request replaces the stored one; nested objects are merged alike.</summary>
        private static void Merge(JObject stored, JObject request)
        {
            foreach (JProperty p in request.Properties())
            {
                if (IsDefault(p.Value))
                    continue;
                JProperty old = stored.Property(p.Name, StringComparison.OrdinalIgnoreCase);
                if (old != null && old.Value is JObject && p.Value is JObject)
                    Merge((JObject)old.Value, (JObject)p.Value);
                else if (old != null)
                    old.Value = p.Value.DeepClone();
                else
                    stored[p.Name] = p.Value.DeepClone();
            }
        }

        /// <summary>Equal values; numbers by value (7 = 7.0).</summary>
        private static bool Same(JToken a, JToken b)
        {
            bool numbers = a != null && b != null && (a.Type == JTokenType.Integer || a.Type == JTokenType.Float) && (b.Type == JTokenType.Integer || b.Type == JTokenType.Float);
            return numbers ? (decimal)a == (decimal)b : JToken.DeepEquals(a, b);
        }

        private static JToken Property(JObject item, string name)
        {
            JProperty p = item.Property(name, StringComparison.OrdinalIgnoreCase);
            return p == null ? null : p.Value;
        }

        private static bool IsDefault(JToken value)
        {
            if (value == null || value.Type == JTokenType.Null || (value is JArray && !value.HasValues))
                return true;
            if (!(value is JValue))
                return false;
            object v = ((JValue)value).Value;
            return (v is string && (string)v == "") || (v is bool && !(bool)v) || (v is DateTime && (DateTime)v == DateTime.MinValue)
                || ((v is long || v is double || v is decimal) && Convert.ToDecimal(v) == 0);
        }

        private static bool Has(string action, string verb)
        {
            return action != null && action.IndexOf(verb, StringComparison.OrdinalIgnoreCase) >= 0;
        }
    }
}
