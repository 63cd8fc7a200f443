// Stands in for the network door controller (a device): reads an MTOM (XOP multipart) request and answers in
// MTOM as well, as a device does for a client that sends MTOM.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml.Linq;

namespace DoorControllerStandIn
{
    public static class Mtom
    {
        private static readonly XNamespace Xop = "http://www.w3.org/2004/08/xop/include";

        public static bool IsMtom(string contentType) =>
            contentType != null && contentType.StartsWith("multipart/related", StringComparison.OrdinalIgnoreCase);

        private static string Parameter(string contentType, string name)
        {
            foreach (var part in contentType.Split(';').Select(p => p.Trim()))
            {
                if (part.StartsWith(name + "=", StringComparison.OrdinalIgnoreCase))
                    return part.Substring(name.Length + 1).Trim('"');
            }
            return null;
        }

        /// <summary>The root part as XML, each xop:Include replaced by its part's content in base64.</summary>
        public static XDocument Read(string contentType, byte[] body)
        {
            if (Parameter(contentType, "boundary") == null)
            {
                // Mono's client sends the MIME header (with the boundary) at the start of the body.
                var headerEnd = IndexOf(body, Encoding.ASCII.GetBytes("\r\n\r\n"), 0);
                contentType = Encoding.ASCII.GetString(body, 0, headerEnd).Split(new[] { "\r\n" }, StringSplitOptions.None)
                    .Where(h => h.StartsWith("Content-Type:", StringComparison.OrdinalIgnoreCase)).Select(h => h.Substring(13).Trim()).First();
            }
            var start = Parameter(contentType, "start");
            var parts = Parts(contentType, body);
            string Id(Dictionary<string, string> headers) => headers.TryGetValue("content-id", out var id) ? id.Trim('<', '>') : null;
            var root = parts.FirstOrDefault(p => start != null && Id(p.Key) == start.Trim('<', '>'));
            if (root.Key == null)
                root = parts.First();
            var document = XDocument.Load(new MemoryStream(root.Value));
            foreach (var include in document.Descendants(Xop + "Include").ToList())
            {
                var href = ((string)include.Attribute("href") ?? "");
                var cid = Uri.UnescapeDataString(href.StartsWith("cid:") ? href.Substring(4) : href);
                var part = parts.FirstOrDefault(p => Id(p.Key) == cid);
                include.ReplaceWith(Convert.ToBase64String(part.Value ?? new byte[0]));
            }
            return document;
        }

        /// <summary>The content of the first file part of a form upload (multipart/form-data); null when none.</summary>
        public static byte[] FormFile(string contentType, byte[] body)
        {
            if (contentType == null || !contentType.StartsWith("multipart/form-data", StringComparison.OrdinalIgnoreCase))
                return null;
            return Parts(contentType, body).FirstOrDefault(p => p.Key.TryGetValue("content-disposition", out var d) && d.Contains("filename=")).Value;
        }

        private static List<KeyValuePair<Dictionary<string, string>, byte[]>> Parts(string contentType, byte[] body)
        {
            var boundary = Encoding.ASCII.GetBytes("--" + Parameter(contentType, "boundary"));
            var parts = new List<KeyValuePair<Dictionary<string, string>, byte[]>>();
            var index = IndexOf(body, boundary, 0);
            while (index >= 0)
            {
                var from = index + boundary.Length;
                if (from + 1 < body.Length && body[from] == '-' && body[from + 1] == '-')
                    break;
                var next = IndexOf(body, boundary, from);
                if (next < 0)
                    break;
                var headerEnd = IndexOf(body, Encoding.ASCII.GetBytes("\r\n\r\n"), from);
                var headers = Encoding.ASCII.GetString(body, from, headerEnd - from)
                    .Split(new[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries)
                    .Select(h => h.Split(new[] { ':' }, 2)).Where(h => h.Length == 2)
                    .ToDictionary(h => h[0].Trim().ToLowerInvariant(), h => h[1].Trim());
                var contentStart = headerEnd + 4;
                var contentEnd = next - 2; // the CRLF before the boundary
                parts.Add(new KeyValuePair<Dictionary<string, string>, byte[]>(headers, body.Skip(contentStart).Take(Math.Max(0, contentEnd - contentStart)).ToArray()));
                index = next;
            }
            return parts;
        }

        /// <summary>Wraps the envelope as the single (root) part of an MTOM answer; returns its content type.</summary>
        public static string Write(ref byte[] envelope)
        {
            // The answer always carries the whole envelope as its single root part with no
            // attachments. MTOM also lets a sender move base64 content into separate binary parts,
            // which this stub never does.
            var boundary = "uuid:" + Guid.NewGuid();
            const string rootId = "<root.message@stand-in>";
            var head = Encoding.ASCII.GetBytes("--" + boundary + "\r\n" +
                "Content-ID: " + rootId + "\r\n" +
                "Content-Transfer-Encoding: 8bit\r\n" +
                "Content-Type: application/xop+xml;charset=utf-8;type=\"application/soap+xml\"\r\n\r\n");
            var tail = Encoding.ASCII.GetBytes("\r\n--" + boundary + "--\r\n");
            envelope = head.Concat(envelope).Concat(tail).ToArray();
            return "multipart/related;type=\"application/xop+xml\";start=\"" + rootId + "\";boundary=\"" + boundary + "\";start-info=\"application/soap+xml\"";
        }

        private static int IndexOf(byte[] data, byte[] pattern, int from)
        {
            for (var i = from; i <= data.Length - pattern.Length; i++)
            {
                var j = 0;
                while (j < pattern.Length && data[i + j] == pattern[j])
                    j++;
                if (j == pattern.Length)
                    return i;
            }
            return -1;
        }
    }
}
