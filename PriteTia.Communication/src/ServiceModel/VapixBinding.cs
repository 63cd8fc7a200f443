/*
 * Builds a custom WCF binding from two elements: a SOAP 1.2 message encoder, and an HTTP or HTTPS
 * transport with Digest authentication. Three constructor flags choose between them. The element
 * collection is built once in the constructor. Each later request for elements gets a clone, so
 * changes made to returned elements do not reach the stored ones.
 */
namespace PriteTia.Communication.ServiceModel
{
    using System;
    using System.ServiceModel;
    using System.ServiceModel.Channels;
    using System.Xml;

    public class VapixBinding : Binding
    {
        private readonly BindingElementCollection _bindingElements;

        /// <summary>
        /// The defaults are text encoding, WS-Addressing 1.0 headers and plain HTTP without TLS.
        /// </summary>
        public VapixBinding()
            : this(false, true, false)
        {
        }

        public VapixBinding(bool mtomEncoding, bool wsAddressing, bool useTls)
        {
            var bindingElements = this.CreateBindingElements(mtomEncoding, wsAddressing, useTls);
            this._bindingElements = new BindingElementCollection(bindingElements);

            this.CloseTimeout = TimeSpan.FromSeconds(30);
            this.OpenTimeout = TimeSpan.FromSeconds(30);
            this.SendTimeout = TimeSpan.FromMinutes(10);
            this.ReceiveTimeout = TimeSpan.FromMinutes(3);
        }

        private BindingElement CreateMessageEncodingElement(bool mtomEncoding, bool wsAddressing)
        {
            // Without WS-Addressing, messages use plain SOAP 1.2 with no addressing headers.
            var messageVersion = wsAddressing ? MessageVersion.Soap12WSAddressing10 : MessageVersion.Soap12;
            if (mtomEncoding)
            {
                var mtom = new MtomMessageEncodingBindingElement(messageVersion, System.Text.Encoding.UTF8)
                               {
                                   MaxBufferSize = int.MaxValue
                               };

                // Only the string-length reader quota is raised, and every other quota keeps its
                // default. The text encoder below behaves the same way, because its fresh quota
                // object sets only this one limit.
                mtom.ReaderQuotas.MaxStringContentLength = int.MaxValue;
                return mtom;
            }

            return new TextMessageEncodingBindingElement
                       {
                           MessageVersion = messageVersion, 
                           ReaderQuotas = new XmlDictionaryReaderQuotas
                                              {
                                                  MaxStringContentLength = int.MaxValue
                                              }
                       };
        }

        private BindingElement CreateTransportElement(bool useTls)
        {
            // The cast gives both branches one common type. The HTTPS variant does not ask the
            // client for a certificate.
            var httpTransport = useTls ? 
                (HttpTransportBindingElement)new HttpsTransportBindingElement
                                                 {
                                                     RequireClientCertificate = false
                                                 } : 
                new HttpTransportBindingElement();

            httpTransport.AuthenticationScheme = System.Net.AuthenticationSchemes.Digest;
            httpTransport.MaxReceivedMessageSize = int.MaxValue;
            // With keep-alive off, each request opens a new connection rather than reusing one.
            httpTransport.KeepAliveEnabled = false;
            httpTransport.MaxBufferSize = int.MaxValue;
            httpTransport.ProxyAddress = null;
            httpTransport.BypassProxyOnLocal = true;
            // A null ProxyAddress combined with UseDefaultWebProxy means the system proxy settings
            // apply, and local addresses bypass the proxy.
            httpTransport.UseDefaultWebProxy = true;
            // Requests are buffered while responses are read as streams.
            httpTransport.TransferMode = TransferMode.StreamedResponse;
            return httpTransport;
        }

        private BindingElement[] CreateBindingElements(bool mtomEncoding, bool wsAddressing, bool useTls)
        {
            // The encoder comes first and the transport last, which is the order WCF expects in a
            // binding stack. The transport is wrapped by
            // HttpRequestTransportBindingElement.Create, which also receives the MTOM flag.
            var bindingElements = new BindingElement[]
                                      {
                                          this.CreateMessageEncodingElement(mtomEncoding, wsAddressing), 
                                          HttpRequestTransportBindingElement.Create((HttpTransportBindingElement)this.CreateTransportElement(useTls), mtomEncoding)
                                      };

            return bindingElements;
        }

        public override BindingElementCollection CreateBindingElements()
        {
            return this._bindingElements.Clone();
        }

        public override string Scheme
        {
            get
            {
                // Reports the scheme of the first transport element in the stored collection, or
                // an empty string when the collection has none.
                var httpTransport = this._bindingElements.Find<TransportBindingElement>();
                if (httpTransport != null)
                {
                    return httpTransport.Scheme;
                }

                return string.Empty;
            }
        }
    }
}
