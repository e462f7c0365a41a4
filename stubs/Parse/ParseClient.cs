// Stand-in for the Parse .NET SDK, which no registry here serves: the members this code base
// calls, as a small client of Parse Server's REST API.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Parse
{
    public class ParseClient
    {
        public class Configuration
        {
            /// <summary>
            /// The Parse Server's address; classes are found under {Server}/classes.
            /// </summary>
            public string Server { get; set; }
            public string ApplicationId { get; set; }
            public string WindowsKey { get; set; }
        }

        private static readonly HttpClient http = new HttpClient();
        private static Configuration current;

        public static void Initialize(Configuration configuration)
        {
            current = configuration;
        }

        /// <summary>
        /// Sends one REST request and gives back the answer's JSON; an answer that is not a success
        /// throws ParseException with the server's code and error text.
        /// </summary>
        internal static async Task<JObject> RequestAsync(HttpMethod method, string path, JObject body)
        {
            var request = new HttpRequestMessage(method, current.Server.TrimEnd('/') + "/" + path);
            request.Headers.Add("X-Parse-Application-Id", current.ApplicationId);
            if (current.WindowsKey != null) request.Headers.Add("X-Parse-Windows-Key", current.WindowsKey);
            if (body != null) request.Content = new StringContent(body.ToString(Formatting.None), Encoding.UTF8, "application/json");
            using (HttpResponseMessage response = await http.SendAsync(request).ConfigureAwait(false))
            {
                string text = await response.Content.ReadAsStringAsync().ConfigureAwait(false);
                JObject answer = JsonConvert.DeserializeObject<JObject>(text, new JsonSerializerSettings { DateParseHandling = DateParseHandling.None }) ?? new JObject();
                if (!response.IsSuccessStatusCode)
                {
                    throw new ParseException((ParseException.ErrorCode)(int)(answer["code"] ?? -1), (string)answer["error"] ?? response.ReasonPhrase);
                }
                return answer;
            }
        }

        /// <summary>
        /// A value as Parse Server's JSON holds it: dates as {"__type":"Date","iso":...}, lists as
        /// arrays and dictionaries as objects.
        /// </summary>
        internal static JToken Encode(object value)
        {
            switch (value)
            {
                case null:
                    return JValue.CreateNull();
                case DateTime date:
                    // A date of unspecified kind is taken as UTC.
                    DateTime utc = date.Kind == DateTimeKind.Local ? date.ToUniversalTime() : DateTime.SpecifyKind(date, DateTimeKind.Utc);
                    return new JObject { ["__type"] = "Date", ["iso"] = utc.ToString("yyyy-MM-dd'T'HH:mm:ss.fff'Z'", CultureInfo.InvariantCulture) };
                case string text:
                    return new JValue(text);
                case IDictionary dictionary:
                    var jsonObject = new JObject();
                    foreach (DictionaryEntry entry in dictionary) jsonObject[(string)entry.Key] = Encode(entry.Value);
                    return jsonObject;
                case IEnumerable list:
                    var array = new JArray();
                    foreach (object item in list) array.Add(Encode(item));
                    return array;
                default:
                    return JToken.FromObject(value);
            }
        }

        internal static object Decode(JToken token)
        {
            switch (token)
            {
                case JObject jsonObject when (string)jsonObject["__type"] == "Date":
                    return DateTime.Parse((string)jsonObject["iso"], CultureInfo.InvariantCulture, DateTimeStyles.AdjustToUniversal | DateTimeStyles.AssumeUniversal);
                case JObject jsonObject:
                    var dictionary = new Dictionary<string, object>();
                    foreach (JProperty property in jsonObject.Properties()) dictionary[property.Name] = Decode(property.Value);
                    return dictionary;
                case JArray array:
                    var list = new List<object>();
                    foreach (JToken item in array) list.Add(Decode(item));
                    return list;
                default:
                    return ((JValue)token).Value;
            }
        }
    }
}
