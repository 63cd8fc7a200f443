// Stands in for the network door controller (a device): answers each SOAP operation by its name. Generic rules
// (store, list, get by token, remove) serve any service; a method of Operations named after an operation answers
// it instead (see the README of the stand-in in the project README).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;

namespace DoorControllerStandIn
{
    /// <summary>One SOAP call: the request element (the body's first element), its header and action.</summary>
    public class Call
    {
        public Call(Server server, XElement body, XElement header, string action)
        {
            Server = server;
            Body = body;
            Header = header;
            Action = action;
        }

        public Server Server { get; }
        public XElement Body { get; }
        public XElement Header { get; }
        public string Action { get; }
        public string Op => Body.Name.LocalName;
        public XNamespace Ns => Body.Name.Namespace;

        /// <summary>The tokens the request names (child elements Token/token).</summary>
        public IEnumerable<string> Tokens =>
            Body.Elements().Where(e => string.Equals(e.Name.LocalName, "token", StringComparison.OrdinalIgnoreCase)).Select(e => e.Value.Trim());

        /// <summary>The value of a child element (any namespace) or null.</summary>
        public string Value(string localName) => Body.Elements().FirstOrDefault(e => e.Name.LocalName == localName)?.Value;

        /// <summary>An element in the operation's namespace, for building answers.</summary>
        public XElement Element(string localName, params object[] content) => new XElement(Ns + localName, content);
    }

    /// <summary>Items set on the device, per service namespace and kind (e.g. "AccessPoint"), in insertion order.</summary>
    public class Store
    {
        private readonly Dictionary<string, List<KeyValuePair<string, XElement>>> _kinds = new Dictionary<string, List<KeyValuePair<string, XElement>>>();
        private int _nextToken;

        public readonly object Lock = new object();

        /// <summary>The entries of a kind (token null for a plain setting); made on first use.</summary>
        public List<KeyValuePair<string, XElement>> Of(XNamespace ns, string kind)
        {
            var key = ns.NamespaceName + "|" + Canonical(kind);
            if (!_kinds.TryGetValue(key, out var list))
                _kinds[key] = list = new List<KeyValuePair<string, XElement>>();
            return list;
        }

        public string NewToken(string kind) => kind + "_" + (++_nextToken);

        /// <summary>"AccessPoints" and "AccessPoint" name the same kind.</summary>
        private static string Canonical(string kind) => kind.Length > 1 && kind.EndsWith("s") && !kind.EndsWith("ss") ? kind.Substring(0, kind.Length - 1) : kind;

        /// <summary>The token of an item: attribute token or child element token/Token; null when none.</summary>
        public static string TokenOf(XElement item)
        {
            var token = (string)item.Attribute("token") ?? (string)item.Elements().FirstOrDefault(e => string.Equals(e.Name.LocalName, "token", StringComparison.OrdinalIgnoreCase));
            return string.IsNullOrEmpty(token) ? null : token.Trim();
        }
    }

    public partial class Operations
    {
        private static readonly string[] StoreVerbs = { "Set", "Add", "Create", "Modify" };
        private static readonly string[] RemoveVerbs = { "Remove", "Delete" };
        private readonly Dictionary<string, MethodInfo> _special;

        public Operations(Server server)
        {
            Server = server;
            _special = GetType().GetMethods(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly)
                .Where(m => m.GetParameters().Length == 1 && m.GetParameters()[0].ParameterType == typeof(Call))
                .ToDictionary(m => m.Name);
        }

        public Server Server { get; }
        public Store Store => Server.Store;

        /// <summary>
        /// The content of the response element. A method named after the operation answers first (null hands on
        /// to the generic rules); a SoapFault thrown becomes the fault the device sends.
        /// </summary>
        public object Answer(Call call)
        {
            if (_special.TryGetValue(call.Op, out var method))
            {
                try
                {
                    var special = method.Invoke(this, new object[] { call });
                    if (special != null)
                        return special;
                }
                catch (TargetInvocationException ex) when (ex.InnerException != null)
                {
                    System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(ex.InnerException).Throw();
                }
            }
            return Generic(call);
        }

        public object Generic(Call call)
        {
            var op = call.Op;
            lock (Store.Lock)
            {
                var verb = StoreVerbs.FirstOrDefault(v => IsVerb(op, v));
                if (verb != null)
                    return Set(call, op.Substring(verb.Length));
                verb = RemoveVerbs.FirstOrDefault(v => IsVerb(op, v));
                if (verb != null)
                    return Remove(call, op.Substring(verb.Length));
                if (IsVerb(op, "Get"))
                    return Get(call, op.Substring(3));
            }
            return null;
        }

        private static bool IsVerb(string op, string verb) => op.Length > verb.Length && op.StartsWith(verb, StringComparison.Ordinal) && char.IsUpper(op[verb.Length]);

        /// <summary>
        /// Stores each child of the request under its token (one is made for a record that has none); a plain
        /// value (no attributes, no children) is a setting kept by its element name. Answers the tokens.
        /// </summary>
        private object Set(Call call, string kind)
        {
            var list = Store.Of(call.Ns, kind);
            var answer = new List<XElement>();
            var items = call.Body.Elements().ToList();
            var settings = items.Where(IsSetting).Select(e => e.Name).Distinct().ToList();
            if (call.Op.StartsWith("Set", StringComparison.Ordinal))
                list.RemoveAll(p => p.Key == null && settings.Contains(p.Value.Name));
            foreach (var original in items)
            {
                var item = new XElement(original);
                if (IsSetting(item))
                {
                    list.Add(new KeyValuePair<string, XElement>(null, item));
                    continue;
                }
                var token = Store.TokenOf(item);
                if (token == null)
                {
                    token = Store.NewToken(kind);
                    item.SetAttributeValue("token", token);
                }
                var index = list.FindIndex(p => p.Key == token);
                if (index >= 0)
                    list[index] = new KeyValuePair<string, XElement>(token, item);
                else
                    list.Add(new KeyValuePair<string, XElement>(token, item));
                answer.Add(call.Element("Token", token));
            }
            return answer;
        }

        private static bool IsSetting(XElement item) => !item.HasAttributes && !item.HasElements;

        /// <summary>Removes the items the request names by token (an unknown one faults), or else the stored items equal to the records it sends.</summary>
        private object Remove(Call call, string kind)
        {
            var list = Store.Of(call.Ns, kind);
            var tokens = call.Tokens.ToList();
            foreach (var token in tokens)
            {
                if (list.RemoveAll(p => p.Key == token) == 0)
                    throw SoapFault.NotFound(token);
            }
            if (tokens.Count == 0)
            {
                foreach (var record in call.Body.Elements().Where(e => !IsSetting(e)))
                    list.RemoveAll(p => p.Key != null && SameRecord(p.Value, record));
            }
            return new object[0];
        }

        private static bool SameRecord(XElement stored, XElement sent)
        {
            var copy = new XElement(stored);
            if (Store.TokenOf(sent) == null)
                copy.Attribute("token")?.Remove();
            return XNode.DeepEquals(copy, sent);
        }

        /// <summary>
        /// Get{Kind}[Info][List]: by token when the request names tokens (an unknown one faults), else all items;
        /// a list pages by Limit/StartReference and answers NextStartReference while more remain. Info answers the
        /// stored items under the element name {Kind}Info.
        /// </summary>
        private object Get(Call call, string name)
        {
            var isList = name.EndsWith("List", StringComparison.Ordinal) && name.Length > 4;
            if (isList)
                name = name.Substring(0, name.Length - 4);
            var isInfo = name.EndsWith("Info", StringComparison.Ordinal) && name.Length > 4;
            var kind = isInfo ? name.Substring(0, name.Length - 4) : name;
            var list = Store.Of(call.Ns, kind);
            Func<XElement, XElement> shape = e =>
            {
                var copy = new XElement(e);
                if (isInfo)
                    copy.Name = e.Name.Namespace + kind + "Info";
                return copy;
            };

            var tokens = call.Tokens.ToList();
            if (tokens.Count > 0)
            {
                var found = new List<XElement>();
                foreach (var token in tokens)
                {
                    var index = list.FindIndex(p => p.Key == token);
                    if (index < 0)
                        throw SoapFault.NotFound(token);
                    found.Add(shape(list[index].Value));
                }
                return found;
            }

            var all = list.Select(p => p.Value).ToList();
            if (!isList)
                return all.Select(shape).ToList();
            int.TryParse(call.Value("StartReference"), out var start);
            start = Math.Max(0, start); // a client may begin at "-1"
            var limit = int.TryParse(call.Value("Limit"), out var l) && l > 0 ? l : int.MaxValue;
            var page = all.Skip(start).Take(limit).Select(shape).ToList();
            var answer = new List<object>();
            if (start + page.Count < all.Count)
                answer.Add(call.Element("NextStartReference", (start + page.Count).ToString()));
            answer.AddRange(page);
            return answer;
        }
    }
}
