// Part of the Parse SDK stand-in (see ParseClient.cs).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Net.Http;
using System.Threading.Tasks;
using Newtonsoft.Json.Linq;

namespace Parse
{
    /// <summary>
    /// One object of a Parse class. Saving sends only the fields set since it was fetched or saved.
    /// </summary>
    public class ParseObject : IEnumerable<KeyValuePair<string, object>>
    {
        private readonly Dictionary<string, object> fields = new Dictionary<string, object>();
        private readonly HashSet<string> changedKeys = new HashSet<string>();
        private readonly HashSet<string> savedKeys = new HashSet<string>();

        public ParseObject(string className)
        {
            ClassName = className;
        }

        public string ClassName { get; }
        public string ObjectId { get; private set; }
        public ICollection<string> Keys => fields.Keys;

        public object this[string key]
        {
            get { return fields[key]; }
            set
            {
                fields[key] = value;
                changedKeys.Add(key);
            }
        }

        public T Get<T>(string key)
        {
            object value = fields[key];
            return value is T typed ? typed : (T)Convert.ChangeType(value, typeof(T), CultureInfo.InvariantCulture);
        }

        public static ParseObject Create(string className)
        {
            return new ParseObject(className);
        }

        public static ParseQuery GetQuery(string className)
        {
            return new ParseQuery(className);
        }

        /// <summary>
        /// A new object is created, one with an ObjectId is updated.
        /// </summary>
        public async Task SaveAsync()
        {
            var body = new JObject();
            foreach (string key in changedKeys)
            {
                // Parse Server on PostgreSQL has no column for a field that never held a value, so
                // a null is sent as the field's removal, and only where the server holds the field.
                if (fields[key] != null) body[key] = ParseClient.Encode(fields[key]);
                else if (savedKeys.Contains(key)) body[key] = new JObject { ["__op"] = "Delete" };
            }
            if (ObjectId == null)
            {
                JObject answer = await ParseClient.RequestAsync(HttpMethod.Post, $"classes/{ClassName}", body).ConfigureAwait(false);
                ObjectId = (string)answer["objectId"];
            }
            else
            {
                await ParseClient.RequestAsync(HttpMethod.Put, $"classes/{ClassName}/{ObjectId}", body).ConfigureAwait(false);
            }
            foreach (string key in changedKeys)
            {
                if (fields[key] != null) savedKeys.Add(key);
                else savedKeys.Remove(key);
            }
            changedKeys.Clear();
        }

        public async Task DeleteAsync()
        {
            await ParseClient.RequestAsync(HttpMethod.Delete, $"classes/{ClassName}/{ObjectId}", null).ConfigureAwait(false);
        }

        internal static ParseObject FromJson(string className, JObject json)
        {
            var parseObject = new ParseObject(className) { ObjectId = (string)json["objectId"] };
            foreach (JProperty property in json.Properties())
            {
                if (property.Name != "objectId" && property.Name != "createdAt" && property.Name != "updatedAt")
                {
                    parseObject.fields[property.Name] = ParseClient.Decode(property.Value);
                    parseObject.savedKeys.Add(property.Name);
                }
            }
            return parseObject;
        }

        public IEnumerator<KeyValuePair<string, object>> GetEnumerator()
        {
            return fields.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
