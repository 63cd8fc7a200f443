// Stands in for the network door controller (a device): the HTTP listener, its login check (HTTP Digest or
// Basic against the configured account) and the SOAP 1.2 envelope (with WS-Addressing when the request has it).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Xml.Linq;

namespace DoorControllerStandIn
{
    /// <summary>A SOAP fault as a device sends it; 400 for Sender faults, 500 for Receiver faults.</summary>
    public class SoapFault : Exception
    {
        public SoapFault(bool sender, string reason, string detail, params string[] subcodes) : base(reason)
        {
            Sender = sender;
            Detail = detail;
            Subcodes = subcodes;
        }

        public bool Sender { get; }
        public string Detail { get; }
        /// <summary>Nested subcodes, outermost first, as "ter:Name" (ONVIF error namespace).</summary>
        public string[] Subcodes { get; }

        /// <summary>The fault a device sends for a token it does not hold.</summary>
        public static SoapFault NotFound(string token)
        {
            return new SoapFault(true, "Item not found", token, "ter:InvalidArgVal", "ter:NotFound");
        }
    }

    public partial class Server
    {
        public static readonly XNamespace Soap12 = "http://www.w3.org/2003/05/soap-envelope";
        public static readonly XNamespace Wsa = "http://www.w3.org/2005/08/addressing";
        public static readonly XNamespace Ter = "http://www.onvif.org/ver10/error";
        public const string ServicePath = "/vapix/services";
        private const string Realm = "AXIS_StandIn";

        private HttpListener _listener;
        private readonly string _nonce = Guid.NewGuid().ToString("N");
        private readonly object _logLock = new object();
        private readonly string _logPath;
        private readonly TextWriter _console;

        public Server(int port, DeviceState state, string logPath, TextWriter console)
        {
            Port = port;
            State = state;
            _logPath = logPath;
            _console = console;
            Operations = new Operations(this);
            if (string.IsNullOrEmpty(state.Uuid))
            {
                using (var md5 = MD5.Create())
                    state.Uuid = new Guid(md5.ComputeHash(Encoding.UTF8.GetBytes(state.SerialNumber ?? ""))).ToString();
            }
            DateTime start;
            if (!string.IsNullOrEmpty(state.DateTime) && DateTime.TryParse(state.DateTime, null,
                    System.Globalization.DateTimeStyles.AdjustToUniversal | System.Globalization.DateTimeStyles.AssumeUniversal, out start))
                ClockOffset = start - DateTime.UtcNow;
        }

        public int Port { get; }
        public DeviceState State { get; }
        public Store Store { get; } = new Store();
        public Operations Operations { get; }
        /// <summary>Device clock minus host clock.</summary>
        public TimeSpan ClockOffset { get; set; }
        public DateTime DeviceUtcNow => DateTime.UtcNow + ClockOffset;
        public string ServiceAddress => "http://127.0.0.1:" + Port + ServicePath;

        /// <summary>Starts listening (again, after Stop: the device comes back with what it stored).</summary>
        public void Start()
        {
            var listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + Port + "/");
            listener.Start();
            _listener = listener;
            new Thread(() =>
            {
                while (listener.IsListening)
                {
                    HttpListenerContext context;
                    try { context = listener.GetContext(); }
                    catch { break; }
                    ThreadPool.QueueUserWorkItem(_ => Handle(context));
                }
            }) { IsBackground = true }.Start();
        }

        /// <summary>Stops listening: the device is gone from the network until Start.</summary>
        public void Stop()
        {
            _listener?.Close();
            Offline();
        }

        /// <summary>Writes one line (and an optional body) to the log file and/or the console.</summary>
        public void Log(string line, string body = null)
        {
            var text = DateTime.UtcNow.ToString("yyyy-MM-ddTHH:mm:ss.fffZ ") + line + (body != null ? Environment.NewLine + body : "");
            lock (_logLock)
            {
                if (_logPath != null)
                    File.AppendAllText(_logPath, text + Environment.NewLine);
                if (_console != null)
                {
                    _console.WriteLine(text);
                    _console.Flush();
                }
            }
        }

        private void Handle(HttpListenerContext context)
        {
            var response = context.Response;
            try
            {
                response.KeepAlive = false;
                if (!Authorized(context.Request))
                {
                    Log("401 " + context.Request.HttpMethod + " " + context.Request.Url.AbsolutePath);
                    response.StatusCode = 401;
                    response.AddHeader("WWW-Authenticate", "Digest realm=\"" + Realm + "\", nonce=\"" + _nonce + "\", qop=\"auth\", algorithm=MD5");
                    response.Close();
                    return;
                }
                var path = context.Request.Url.AbsolutePath;
                if (path.StartsWith(MetadataPath, StringComparison.OrdinalIgnoreCase))
                {
                    ServeMetadata(context);
                    return;
                }
                if (context.Request.HttpMethod == "POST" && (path == FirmwareUploadPath || path == VapixFirmwarePath))
                {
                    ServeFirmwareUpload(context, path == FirmwareUploadPath ? "http" : "vapix");
                    return;
                }
                if (!string.Equals(path.TrimEnd('/'), ServicePath, StringComparison.OrdinalIgnoreCase) || context.Request.HttpMethod != "POST")
                {
                    Log("404 " + context.Request.HttpMethod + " " + path);
                    response.StatusCode = 404;
                    response.Close();
                    return;
                }
                HandleSoap(context);
            }
            catch (Exception ex)
            {
                Log("error: " + ex);
                try { response.Abort(); } catch { }
            }
        }

        private void HandleSoap(HttpListenerContext context)
        {
            var requestBytes = ReadBody(context.Request);
            var mtom = Mtom.IsMtom(context.Request.ContentType);
            var request = mtom ? Mtom.Read(context.Request.ContentType, requestBytes) : XDocument.Load(new MemoryStream(requestBytes));
            var envelopeNs = request.Root.Name.Namespace;
            var header = request.Root.Element(envelopeNs + "Header");
            var body = request.Root.Element(envelopeNs + "Body").Elements().First();
            var action = (string)header?.Element(Wsa + "Action") ?? ContentTypeAction(context.Request);
            var messageId = (string)header?.Element(Wsa + "MessageID");
            var call = new Call(this, body, header, action);
            Log("call " + action + " " + call.Op, body.ToString());

            object content;
            int status = 200;
            string replyAction = action != null ? action + "Response" : null;
            try
            {
                content = new XElement(call.Ns + call.Op + "Response", Operations.Answer(call));
            }
            catch (SoapFault fault)
            {
                content = FaultElement(envelopeNs, fault);
                status = fault.Sender ? 400 : 500;
                replyAction = "http://www.w3.org/2005/08/addressing/soap/fault";
                Log("fault " + fault.Message + " " + fault.Detail);
            }
            catch (Exception ex)
            {
                content = FaultElement(envelopeNs, new SoapFault(false, ex.Message, ex.ToString()));
                status = 500;
                replyAction = "http://www.w3.org/2005/08/addressing/soap/fault";
                Log("fault " + ex);
            }

            var replyHeader = new XElement(envelopeNs + "Header");
            if (header?.Element(Wsa + "Action") != null)
            {
                replyHeader.Add(new XElement(Wsa + "Action", new XAttribute(envelopeNs + "mustUnderstand", "1"), replyAction));
                if (messageId != null)
                    replyHeader.Add(new XElement(Wsa + "RelatesTo", messageId));
            }
            var envelope = new XElement(envelopeNs + "Envelope",
                new XAttribute(XNamespace.Xmlns + "env", envelopeNs),
                new XAttribute(XNamespace.Xmlns + "wsa", Wsa),
                new XAttribute(XNamespace.Xmlns + "ter", Ter),
                replyHeader,
                new XElement(envelopeNs + "Body", content));
            var bytes = new UTF8Encoding(false).GetBytes(envelope.ToString(SaveOptions.DisableFormatting));
            context.Response.StatusCode = status;
            context.Response.ContentType = "application/soap+xml; charset=utf-8";
            if (mtom)
                context.Response.ContentType = Mtom.Write(ref bytes);
            context.Response.ContentLength64 = bytes.Length;
            context.Response.OutputStream.Write(bytes, 0, bytes.Length);
            context.Response.Close();
        }

        private static byte[] ReadBody(HttpListenerRequest request)
        {
            using (var stream = request.InputStream)
            using (var buffer = new MemoryStream())
            {
                stream.CopyTo(buffer);
                return buffer.ToArray();
            }
        }

        private static XElement FaultElement(XNamespace env, SoapFault fault)
        {
            XElement subcode = null;
            foreach (var name in fault.Subcodes.Reverse())
                subcode = new XElement(env + "Subcode", new XElement(env + "Value", name), subcode);
            return new XElement(env + "Fault",
                new XElement(env + "Code", new XElement(env + "Value", fault.Sender ? "env:Sender" : "env:Receiver"), subcode),
                new XElement(env + "Reason", new XElement(env + "Text", new XAttribute(XNamespace.Xml + "lang", "en"), fault.Message)),
                fault.Detail == null ? null : new XElement(env + "Detail", new XElement(env + "Text", fault.Detail)));
        }

        private static string ContentTypeAction(HttpListenerRequest request)
        {
            var soapAction = request.Headers["SOAPAction"];
            if (!string.IsNullOrEmpty(soapAction))
                return soapAction.Trim('"');
            var part = (request.ContentType ?? "").Split(';').Select(p => p.Trim()).FirstOrDefault(p => p.StartsWith("action=", StringComparison.OrdinalIgnoreCase));
            return part?.Substring(7).Trim('"');
        }

        /// <summary>No account configured: every request passes. Otherwise Digest (checked) or Basic.</summary>
        private bool Authorized(HttpListenerRequest request)
        {
            if (string.IsNullOrEmpty(State.Username))
                return true;
            var authorization = request.Headers["Authorization"];
            if (string.IsNullOrEmpty(authorization))
                return false;
            if (authorization.StartsWith("Basic ", StringComparison.OrdinalIgnoreCase))
            {
                var pair = Encoding.UTF8.GetString(Convert.FromBase64String(authorization.Substring(6).Trim()));
                return pair == State.Username + ":" + State.Password;
            }
            if (!authorization.StartsWith("Digest ", StringComparison.OrdinalIgnoreCase))
                return false;
            var values = DigestValues(authorization.Substring(7));
            string Value(string key) => values.TryGetValue(key, out var v) ? v : "";
            if (Value("username") != State.Username)
                return false;
            // In this stub the client's own realm, nonce, nc and uri values go into the hash
            // without being compared with the Realm and _nonce in the challenge or with the
            // request's path, so any nonce passes if the hash matches; an HTTP Digest server as
            // the standard describes it checks that the nonce is one it issued and that the realm
            // is its own.
            var ha1 = Md5(State.Username + ":" + Value("realm") + ":" + State.Password);
            var ha2 = Md5(request.HttpMethod + ":" + Value("uri"));
            var expected = values.ContainsKey("qop")
                ? Md5(ha1 + ":" + Value("nonce") + ":" + Value("nc") + ":" + Value("cnonce") + ":" + Value("qop") + ":" + ha2)
                : Md5(ha1 + ":" + Value("nonce") + ":" + ha2);
            return string.Equals(expected, Value("response"), StringComparison.OrdinalIgnoreCase);
        }

        private static Dictionary<string, string> DigestValues(string text)
        {
            var values = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            int i = 0;
            while (i < text.Length)
            {
                int eq = text.IndexOf('=', i);
                if (eq < 0) break;
                var key = text.Substring(i, eq - i).Trim(' ', ',');
                string value;
                if (eq + 1 < text.Length && text[eq + 1] == '"')
                {
                    int end = text.IndexOf('"', eq + 2);
                    if (end < 0) end = text.Length;
                    value = text.Substring(eq + 2, end - eq - 2);
                    i = end + 1;
                }
                else
                {
                    int end = text.IndexOf(',', eq + 1);
                    if (end < 0) end = text.Length;
                    value = text.Substring(eq + 1, end - eq - 1).Trim();
                    i = end;
                }
                values[key] = value;
                i++;
            }
            return values;
        }

        private static string Md5(string text)
        {
            using (var md5 = MD5.Create())
                return string.Concat(md5.ComputeHash(Encoding.UTF8.GetBytes(text)).Select(b => b.ToString("x2")));
        }
    }
}
