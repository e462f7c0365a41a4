// Part of the Parse SDK stand-in (see ParseClient.cs).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Parse
{
    /// <summary>
    /// A query on one class; each WhereEqualTo gives a new query with one more equality filter.
    /// </summary>
    public class ParseQuery
    {
        private readonly string className;
        private readonly JObject where;
        private readonly int skip;

        internal ParseQuery(string className) : this(className, new JObject(), 0) { }

        private ParseQuery(string className, JObject where, int skip)
        {
            this.className = className;
            this.where = where;
            this.skip = skip;
        }

        public ParseQuery WhereEqualTo(string key, object value)
        {
            var narrowed = (JObject)where.DeepClone();
            narrowed[key] = ParseClient.Encode(value);
            return new ParseQuery(className, narrowed, skip);
        }

        /// <summary>
        /// Gives the same query, passing over its first count matches.
        /// </summary>
        public ParseQuery Skip(int count)
        {
            return new ParseQuery(className, where, count);
        }

        /// <summary>
        /// Gives the matching objects, up to the server's result limit.
        /// </summary>
        public async Task<IEnumerable<ParseObject>> FindAsync()
        {
            return await FindAsync("").ConfigureAwait(false);
        }

        /// <summary>
        /// Throws ParseException ObjectNotFound when nothing matches.
        /// </summary>
        public async Task<ParseObject> FirstAsync()
        {
            ParseObject first = await FirstOrDefaultAsync().ConfigureAwait(false);
            if (first == null) throw new ParseException(ParseException.ErrorCode.ObjectNotFound, "No results matched the query.");
            return first;
        }

        /// <summary>
        /// Gives null when nothing matches.
        /// </summary>
        public async Task<ParseObject> FirstOrDefaultAsync()
        {
            return (await FindAsync("&limit=1").ConfigureAwait(false)).FirstOrDefault();
        }

        private async Task<IList<ParseObject>> FindAsync(string limit)
        {
            string path = $"classes/{className}?where={Uri.EscapeDataString(where.ToString(Formatting.None))}&skip={skip}{limit}";
            JObject answer = await ParseClient.RequestAsync(HttpMethod.Get, path, null).ConfigureAwait(false);
            return answer["results"].Select(result => ParseObject.FromJson(className, (JObject)result)).ToList();
        }
    }
}
