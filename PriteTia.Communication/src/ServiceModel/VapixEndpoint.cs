/*
 * Addresses "vapix/services" resolved against the base URI; a base path lacking a trailing slash
 * loses its last segment.
 */
namespace PriteTia.Communication.ServiceModel
{
    using System;
    using System.ServiceModel;
    using System.ServiceModel.Channels;

    public class VapixEndpoint : EndpointAddress
    {
        public VapixEndpoint(Uri baseUri)
            : base(new Uri(baseUri, new Uri("vapix/services", UriKind.Relative)), new AddressHeader[0])
        {
        }
    }
}
