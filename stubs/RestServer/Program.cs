// A stand-in of the back-end server, for trying the library: it is not the real server. It keeps
// JSON objects in memory, in collections named by the request path, and answers the REST calls the
// repositories make. Usage: RestServer <port> [token]
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace RestServer
{
    public class Program
    {
        private static readonly StringComparison IgnoreCase = StringComparison.OrdinalIgnoreCase;

        /// <summary>
        /// The one condition form the library sends, "Field eq 'value'".
        /// </summary>
        private static readonly Regex ConditionForm = new Regex(@"^(\w+) eq '(.*)'$");

        private static readonly Dictionary<string, List<JObject>> Collections = new Dictionary<string, List<JObject>>(StringComparer.OrdinalIgnoreCase);

        private static int _lastId;

        public static void Main(string[] args)
        {
            var token = args.Length > 1 ? args[1] : null;
            var listener = new HttpListener();
            listener.Prefixes.Add($"http://127.0.0.1:{args[0]}/");
            listener.Start();
            Console.WriteLine($"Listening on http://127.0.0.1:{args[0]}/");

            while (true)
            {
                var context = listener.GetContext();
                var request = context.Request;
                Console.WriteLine($"{request.HttpMethod} {request.RawUrl}");

                (int Status, JToken Body) reply = (401, null);
                if (token == null || request.Headers["Authorization"] == "Bearer " + token)
                {
                    try
                    {
                        reply = Handle(request);
                    }
                    catch (JsonException)
                    {
                        reply = (400, null);
                    }
                }

                var bytes = Encoding.UTF8.GetBytes(reply.Body?.ToString(Formatting.None) ?? "");
                context.Response.StatusCode = reply.Status;
                context.Response.ContentType = "application/json";
                context.Response.OutputStream.Write(bytes, 0, bytes.Length);
                context.Response.Close();
            }
        }

        private static (int, JToken) Handle(HttpListenerRequest request)
        {
            var segments = request.RawUrl.Split('?')[0].Split('/', StringSplitOptions.RemoveEmptyEntries).Select(Uri.UnescapeDataString).ToList();
            var path = string.Join("/", segments);
            var last = segments.LastOrDefault();
            var parent = string.Join("/", segments.Take(segments.Count - 1));
            var body = new StreamReader(request.InputStream).ReadToEnd();

            switch (request.HttpMethod)
            {
                case "GET":
                    var item = Find(parent, last, "Id");
                    return item != null ? (200, item) : Query(Items(path), request.QueryString);

                case "POST":
                    var added = JObject.Parse(body);
                    var id = Value(added, "Id");
                    if (id == null || id.Type == JTokenType.Null || id.ToString() == "" || id.ToString() == "0")
                    {
                        Set(added, "Id", ++_lastId);
                    }
                    Items(path).Add(added);
                    return (200, added);

                case "PUT":
                    if (segments.Count == 3 && segments[0].Equals("UserClasses", IgnoreCase) && segments[2].Equals("WebExtensions", IgnoreCase))
                    {
                        var extensions = Value(JObject.Parse(body), "Extensions") as JArray ?? new JArray();
                        Collections[path] = extensions.Cast<JObject>().ToList();
                        return (200, extensions);
                    }
                    var stored = JObject.Parse(body);
                    Set(stored, "Id", last);
                    Items(parent).Remove(Find(parent, last, "Id"));
                    Items(parent).Add(stored);
                    return (200, stored);

                case "PATCH":
                    // Settings are patched by name, so the key may be the Name as well as the Id.
                    var patched = Find(parent, last, "Id") ?? Find(parent, last, "Name");
                    if (patched == null)
                    {
                        return (404, null);
                    }
                    foreach (JObject operation in JArray.Parse(body))
                    {
                        var name = Value(operation, "path").ToString().TrimStart('/');
                        if (Value(operation, "op").ToString() == "remove")
                        {
                            patched.Properties().FirstOrDefault(p => p.Name.Equals(name, IgnoreCase))?.Remove();
                        }
                        else
                        {
                            Set(patched, name, Value(operation, "value") ?? JValue.CreateNull());
                        }
                    }
                    return (200, patched);

                case "DELETE":
                    // The library deletes a favorite as user 0, so any user's favorites may hold it.
                    var parents = segments.Count == 4 && segments[0].Equals("Users", IgnoreCase) && segments[2].Equals("Favorites", IgnoreCase)
                        ? Collections.Keys.Where(key => Regex.IsMatch(key, "^users/[^/]+/favorites$", RegexOptions.IgnoreCase)).ToList()
                        : new List<string> { parent };
                    foreach (var key in parents)
                    {
                        var doomed = Find(key, last, "Id");
                        if (doomed != null)
                        {
                            Items(key).Remove(doomed);
                            return (200, null);
                        }
                    }
                    return (404, null);
            }
            return (405, null);
        }

        /// <summary>
        /// The items of a collection filtered by "ids" and "condition", then paged by "page" and
        /// "pageSize".
        /// </summary>
        private static (int, JToken) Query(IEnumerable<JObject> items, NameValueCollection query)
        {
            if (query["ids"] != null)
            {
                var ids = query["ids"].Split(',');
                items = items.Where(item => ids.Contains(Value(item, "Id")?.ToString()));
            }
            if (query["condition"] != null)
            {
                var condition = ConditionForm.Match(query["condition"]);
                if (!condition.Success)
                {
                    return (400, null);
                }
                items = items.Where(item => Value(item, condition.Groups[1].Value)?.ToString() == condition.Groups[2].Value);
            }
            if (int.TryParse(query["pageSize"], out var pageSize))
            {
                var page = int.TryParse(query["page"], out var number) ? number : 1;
                items = items.Skip((page - 1) * pageSize).Take(pageSize);
            }
            return (200, new JArray(items));
        }

        private static List<JObject> Items(string collection)
        {
            if (!Collections.TryGetValue(collection, out var items))
            {
                Collections[collection] = items = new List<JObject>();
            }
            return items;
        }

        private static JObject Find(string collection, string key, string keyName)
        {
            return Items(collection).FirstOrDefault(item => Value(item, keyName)?.ToString() == key);
        }

        private static JToken Value(JObject item, string name)
        {
            return item.GetValue(name, IgnoreCase);
        }

        /// <summary>
        /// Sets a top-level property, replacing one of the same name in any case.
        /// </summary>
        private static void Set(JObject item, string name, JToken value)
        {
            var property = item.Properties().FirstOrDefault(p => p.Name.Equals(name, IgnoreCase));
            if (property != null)
            {
                property.Value = value;
            }
            else
            {
                item[name] = value;
            }
        }
    }
}
