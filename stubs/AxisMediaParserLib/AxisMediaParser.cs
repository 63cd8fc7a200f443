// Stands in for the AxisMediaParser COM component (a Windows media parser): it reads a controller's metadata
// stream and hands each metadata document to OnMetaDataSample, and reports a broken stream through OnError.
// The stream here is the door-controller stand-in's: an HTTP answer at the media URL (an rtsp:// URL is read
// over HTTP on the same host and port) carrying XML documents, each followed by an empty line.
using System;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;

namespace AxisMediaParserLib
{
    public delegate void ErrorEventHandler(int errorCode);

    public delegate void MetaDataSampleEventHandler(int cookieId, int sampleType, int sampleFlags, ulong startTime, ulong stopTime, string metaData);

    public class AxisMediaParser
    {
        /// <summary>The error codes the parser reports (HRESULTs of its type library).</summary>
        public const int NetProblems = -2147220990;
        public const int NotConnected = -2147220986;
        public const int EndOfStream = -2147219455;

        /// <summary>Sample type of a metadata sample.</summary>
        public const int MetaDataSample = 3;

        private readonly object _lock = new object();
        private HttpWebResponse _response;
        private Thread _reader;
        private volatile bool _started;
        private volatile bool _stopped;
        private volatile bool _connected;
        private int _cookie;

        public string MediaURL { get; set; }
        public string MediaUsername { get; set; }
        public string MediaPassword { get; set; }

        public event ErrorEventHandler OnError;
        public event MetaDataSampleEventHandler OnMetaDataSample;

        /// <summary>
        /// Opens the stream in the background; a failure to open it, like a broken stream, arrives at OnError.
        /// Samples are delivered once Start is called.
        /// </summary>
        public void Connect()
        {
            var uri = new UriBuilder(MediaURL);
            if (uri.Scheme == "rtsp" || uri.Scheme == "rtsps")
                uri.Scheme = uri.Scheme == "rtsp" ? "http" : "https";
            var request = (HttpWebRequest)WebRequest.Create(uri.Uri);
            request.Credentials = new NetworkCredential(MediaUsername, MediaPassword);
            request.KeepAlive = false;
            request.ReadWriteTimeout = Timeout.Infinite;
            lock (_lock)
            {
                _stopped = false;
                _connected = true;
                _cookie++;
                _reader = new Thread(Read) { IsBackground = true };
                _reader.Start(request);
            }
        }

        public void Start()
        {
            if (!_connected)
                throw new InvalidOperationException("Not connected (" + NotConnected + ").");
            _started = true;
        }

        public void Stop()
        {
            _started = false;
        }

        public void Disconnect()
        {
            lock (_lock)
            {
                _stopped = true;
                _started = false;
                _connected = false;
                _response?.Close();
                _response = null;
            }
        }

        private void Read(object state)
        {
            var cookie = _cookie;
            var document = new StringBuilder();
            try
            {
                var response = (HttpWebResponse)((HttpWebRequest)state).GetResponse();
                lock (_lock)
                {
                    if (_stopped)
                    {
                        response.Close();
                        return;
                    }
                    _response = response;
                }
                using (var reader = new StreamReader(response.GetResponseStream(), Encoding.UTF8))
                {
                    string line;
                    while ((line = reader.ReadLine()) != null)
                    {
                        if (line.Length > 0)
                        {
                            document.AppendLine(line);
                            continue;
                        }
                        if (document.Length > 0 && _started && !_stopped)
                        {
                            var now = (ulong)DateTime.UtcNow.Ticks;
                            OnMetaDataSample?.Invoke(cookie, MetaDataSample, 0, now, now, document.ToString());
                        }
                        document.Clear();
                    }
                }
                if (!_stopped)
                    OnError?.Invoke(EndOfStream);
            }
            catch (Exception)
            {
                if (!_stopped)
                    OnError?.Invoke(NetProblems);
            }
        }
    }
}
