#pragma warning disable 1591

namespace PriteTia.Communication.IdPointAxis {
    using System;
    using System.ServiceModel;
    using System.Xml;
    using System.Xml.Serialization;

    [MessageContract(WrapperName="GetIdPointConfigurationList", WrapperNamespace="http://www.axis.com/vapix/ws/IdPoint", IsWrapped=true)]
    public partial class GetIdPointConfigurationListRequest {

        /// <summary>
        /// Order makes Limit the first element in the wrapper and StartReference the second.
        /// </summary>
        [MessageBodyMember(Namespace="http://www.axis.com/vapix/ws/IdPoint", Order=0)]
        public int Limit;

        [MessageBodyMember(Namespace="http://www.axis.com/vapix/ws/IdPoint", Order=1)]
        public string StartReference;

        /// <summary>
        /// The parameterless constructor leaves Limit at 0 and StartReference null.
        /// </summary>
        public GetIdPointConfigurationListRequest() { }

        /// <summary>
        /// The parameters are lower case, so they cannot clash with the fields.
        /// </summary>
        public GetIdPointConfigurationListRequest(int limit, string startReference) {
            this.Limit = limit;
            this.StartReference = startReference;
        }
    }

    [MessageContract(WrapperName="GetIdPointConfigurationListResponse", WrapperNamespace="http://www.axis.com/vapix/ws/IdPoint", IsWrapped=true)]
    public partial class GetIdPointConfigurationListResponse {

        /// <summary>
        /// Unlike the requests, the responses here declare no constructors; they are only filled
        /// from the received XML.
        /// </summary>
        [MessageBodyMember(Namespace="http://www.axis.com/vapix/ws/IdPoint", Order=0)]
        public string NextStartReference;

        /// <summary>
        /// Each configuration is written as a repeated IdPointConfiguration element directly in the
        /// wrapper, with no array element around it.
        /// </summary>
        [MessageBodyMember(Namespace="http://www.axis.com/vapix/ws/IdPoint", Order=1)]
        [XmlElement("IdPointConfiguration")]
        public IdPointConfiguration[] IdPointConfiguration;
    }

    [MessageContract(WrapperName="GetIdPointConfiguration", WrapperNamespace="http://www.axis.com/vapix/ws/IdPoint", IsWrapped=true)]
    public partial class GetIdPointConfigurationRequest {

        /// <summary>
        /// One Token element is written per array entry, so several configurations can be fetched
        /// in one call.
        /// </summary>
        [MessageBodyMember(Namespace="http://www.axis.com/vapix/ws/IdPoint", Order=0)]
        [XmlElement("Token")]
        public string[] Token;

        public GetIdPointConfigurationRequest() { }

        public GetIdPointConfigurationRequest(string[] token) {
            this.Token = token;
        }
    }

    [MessageContract(WrapperName="GetIdPointConfigurationResponse", WrapperNamespace="http://www.axis.com/vapix/ws/IdPoint", IsWrapped=true)]
    public partial class GetIdPointConfigurationResponse {

        [MessageBodyMember(Namespace="http://www.axis.com/vapix/ws/IdPoint", Order=0)]
        [XmlElement("IdPointConfiguration")]
        public IdPointConfiguration[] IdPointConfiguration;
    }

    [MessageContract(WrapperName="SetIdPointConfiguration", WrapperNamespace="http://www.axis.com/vapix/ws/IdPoint", IsWrapped=true)]
    public partial class SetIdPointConfigurationRequest {

        /// <summary>
        /// Configurations sent here round-trip their Any and AnyAttr content, so a configuration
        /// read earlier keeps the device's extra elements.
        /// </summary>
        [MessageBodyMember(Namespace="http://www.axis.com/vapix/ws/IdPoint", Order=0)]
        [XmlElement("IdPointConfiguration")]
        public IdPointConfiguration[] IdPointConfiguration;

        public SetIdPointConfigurationRequest() { }

        public SetIdPointConfigurationRequest(IdPointConfiguration[] idPointConfiguration) {
            this.IdPointConfiguration = idPointConfiguration;
        }
    }

    [MessageContract(WrapperName="SetIdPointConfigurationResponse", WrapperNamespace="http://www.axis.com/vapix/ws/IdPoint", IsWrapped=true)]
    public partial class SetIdPointConfigurationResponse {

        /// <summary>
        /// The service answers a Set with tokens, one Token element each.
        /// </summary>
        [MessageBodyMember(Namespace="http://www.axis.com/vapix/ws/IdPoint", Order=0)]
        [XmlElement("Token")]
        public string[] Token;
    }

    [MessageContract(WrapperName="RemoveIdPointConfiguration", WrapperNamespace="http://www.axis.com/vapix/ws/IdPoint", IsWrapped=true)]
    public partial class RemoveIdPointConfigurationRequest {

        /// <summary>
        /// Removal takes repeated Token elements, and its response declares no members.
        /// </summary>
        [MessageBodyMember(Namespace="http://www.axis.com/vapix/ws/IdPoint", Order=0)]
        [XmlElement("Token")]
        public string[] Token;

        public RemoveIdPointConfigurationRequest() { }

        public RemoveIdPointConfigurationRequest(string[] token) {
            this.Token = token;
        }
    }

    [MessageContract(WrapperName="RemoveIdPointConfigurationResponse", WrapperNamespace="http://www.axis.com/vapix/ws/IdPoint", IsWrapped=true)]
    public partial class RemoveIdPointConfigurationResponse {
    }

    [MessageContract(WrapperName="GetIdPointConfigurationInfo", WrapperNamespace="http://www.axis.com/vapix/ws/IdPoint", IsWrapped=true)]
    public partial class GetIdPointConfigurationInfoRequest {

        /// <summary>
        /// This request takes one token as a plain string, not an array.
        /// </summary>
        [MessageBodyMember(Namespace="http://www.axis.com/vapix/ws/IdPoint", Order=0)]
        public string Token;

        public GetIdPointConfigurationInfoRequest() { }

        public GetIdPointConfigurationInfoRequest(string token) {
            this.Token = token;
        }
    }

    [MessageContract(WrapperName="GetIdPointConfigurationInfoResponse", WrapperNamespace="http://www.axis.com/vapix/ws/IdPoint", IsWrapped=true)]
    public partial class GetIdPointConfigurationInfoResponse {

        /// <summary>
        /// The answer holds repeated ConfigurationInfo elements, each a Name and Value pair.
        /// </summary>
        [MessageBodyMember(Namespace="http://www.axis.com/vapix/ws/IdPoint", Order=0)]
        [XmlElement("ConfigurationInfo")]
        public ConfigurationInfo[] ConfigurationInfo;
    }

    [MessageContract(WrapperName="GetLastCredential", WrapperNamespace="http://www.axis.com/vapix/ws/IdPoint", IsWrapped=true)]
    public partial class GetLastCredentialRequest {

        /// <summary>
        /// The last credential is asked for one id point by a single token.
        /// </summary>
        [MessageBodyMember(Namespace="http://www.axis.com/vapix/ws/IdPoint", Order=0)]
        public string Token;

        public GetLastCredentialRequest() { }

        public GetLastCredentialRequest(string token) {
            this.Token = token;
        }
    }

    [MessageContract(WrapperName="GetLastCredentialResponse", WrapperNamespace="http://www.axis.com/vapix/ws/IdPoint", IsWrapped=true)]
    public partial class GetLastCredentialResponse {

        /// <summary>
        /// The credential comes back as repeated IdData name and value pairs.
        /// </summary>
        [MessageBodyMember(Namespace="http://www.axis.com/vapix/ws/IdPoint", Order=0)]
        [XmlElement("IdData")]
        public IdData[] IdData;
    }

    [MessageContract(WrapperName="GetIdDataConfigurationList", WrapperNamespace="http://www.axis.com/vapix/ws/IdPoint", IsWrapped=true)]
    public partial class GetIdDataConfigurationListRequest {

        /// <summary>
        /// Order fixes the element order in the wrapper, so Limit is written before StartReference,
        /// as in the IdPoint list request.
        /// </summary>
        [MessageBodyMember(Namespace="http://www.axis.com/vapix/ws/IdPoint", Order=0)]
        public int Limit;

        [MessageBodyMember(Namespace="http://www.axis.com/vapix/ws/IdPoint", Order=1)]
        public string StartReference;

        public GetIdDataConfigurationListRequest() { }

        public GetIdDataConfigurationListRequest(int limit, string startReference) {
            this.Limit = limit;
            this.StartReference = startReference;
        }
    }

    [MessageContract(WrapperName="GetIdDataConfigurationListResponse", WrapperNamespace="http://www.axis.com/vapix/ws/IdPoint", IsWrapped=true)]
    public partial class GetIdDataConfigurationListResponse {

        /// <summary>
        /// NextStartReference is written before the items because of Order.
        /// </summary>
        [MessageBodyMember(Namespace="http://www.axis.com/vapix/ws/IdPoint", Order=0)]
        public string NextStartReference;

        [MessageBodyMember(Namespace="http://www.axis.com/vapix/ws/IdPoint", Order=1)]
        [XmlElement("IdDataConfiguration")]
        public IdDataConfiguration[] IdDataConfiguration;
    }

    [MessageContract(WrapperName="GetIdDataConfiguration", WrapperNamespace="http://www.axis.com/vapix/ws/IdPoint", IsWrapped=true)]
    public partial class GetIdDataConfigurationRequest {

        /// <summary>
        /// Each token becomes its own Token element in the request.
        /// </summary>
        [MessageBodyMember(Namespace="http://www.axis.com/vapix/ws/IdPoint", Order=0)]
        [XmlElement("Token")]
        public string[] Token;

        public GetIdDataConfigurationRequest() { }

        public GetIdDataConfigurationRequest(string[] token) {
            this.Token = token;
        }
    }

    [MessageContract(WrapperName="GetIdDataConfigurationResponse", WrapperNamespace="http://www.axis.com/vapix/ws/IdPoint", IsWrapped=true)]
    public partial class GetIdDataConfigurationResponse {

        [MessageBodyMember(Namespace="http://www.axis.com/vapix/ws/IdPoint", Order=0)]
        [XmlElement("IdDataConfiguration")]
        public IdDataConfiguration[] IdDataConfiguration;
    }

    [MessageContract(WrapperName="SetIdDataConfiguration", WrapperNamespace="http://www.axis.com/vapix/ws/IdPoint", IsWrapped=true)]
    public partial class SetIdDataConfigurationRequest {

        /// <summary>
        /// Configurations sent here carry their Any and AnyAttr content back to the device.
        /// </summary>
        [MessageBodyMember(Namespace="http://www.axis.com/vapix/ws/IdPoint", Order=0)]
        [XmlElement("IdDataConfiguration")]
        public IdDataConfiguration[] IdDataConfiguration;

        public SetIdDataConfigurationRequest() { }

        public SetIdDataConfigurationRequest(IdDataConfiguration[] idDataConfiguration) {
            this.IdDataConfiguration = idDataConfiguration;
        }
    }

    [MessageContract(WrapperName="SetIdDataConfigurationResponse", WrapperNamespace="http://www.axis.com/vapix/ws/IdPoint", IsWrapped=true)]
    public partial class SetIdDataConfigurationResponse {

        /// <summary>
        /// The service answers a Set with repeated Token elements.
        /// </summary>
        [MessageBodyMember(Namespace="http://www.axis.com/vapix/ws/IdPoint", Order=0)]
        [XmlElement("Token")]
        public string[] Token;
    }

    [MessageContract(WrapperName="RemoveIdDataConfiguration", WrapperNamespace="http://www.axis.com/vapix/ws/IdPoint", IsWrapped=true)]
    public partial class RemoveIdDataConfigurationRequest {

        [MessageBodyMember(Namespace="http://www.axis.com/vapix/ws/IdPoint", Order=0)]
        [XmlElement("Token")]
        public string[] Token;

        public RemoveIdDataConfigurationRequest() { }

        public RemoveIdDataConfigurationRequest(string[] token) {
            this.Token = token;
        }
    }

    [MessageContract(WrapperName="RemoveIdDataConfigurationResponse", WrapperNamespace="http://www.axis.com/vapix/ws/IdPoint", IsWrapped=true)]
    public partial class RemoveIdDataConfigurationResponse {
    }

    [Serializable]
    [XmlType(Namespace="http://www.axis.com/vapix/ws/IdPoint")]
    public partial class IdPointConfiguration : DataEntity {

        /// <summary>
        /// These are plain strings written as repeated IdDataConfiguration elements, not the
        /// IdDataConfiguration class below.
        /// </summary>
        [XmlElement("IdDataConfiguration", Order=0)]
        public string[] IdDataConfiguration { get; set; }

        /// <summary>
        /// Once one element member has an Order, XmlSerializer requires one on every element
        /// member; without Order=1 here, building the serializer throws. Any keeps the remaining
        /// elements.
        /// </summary>
        [XmlAnyElement(Order=1)]
        public XmlElement[] Any { get; set; }

        /// <summary>
        /// Attributes carry no order, so AnyAttr needs no Order.
        /// </summary>
        [XmlAnyAttribute]
        public XmlAttribute[] AnyAttr { get; set; }
    }

    [Serializable]
    [XmlType(Namespace="http://www.axis.com/vapix/ws/IdPoint")]
    public partial class IdDataConfiguration : DataEntity {

        /// <summary>
        /// Name comes first because of Order, and Any after it holds every other element.
        /// </summary>
        [XmlElement(Order=0)]
        public string Name { get; set; }

        [XmlAnyElement(Order=1)]
        public XmlElement[] Any { get; set; }

        [XmlAnyAttribute]
        public XmlAttribute[] AnyAttr { get; set; }

        /// <summary>The configuration's token (a card format), read under the names the models use.</summary>
        [XmlIgnore]
        public string Id { get { return token; } set { token = value; } }

        /// <summary>
        /// Id and CardFormatID read and write the same inherited token, so setting one changes what
        /// the other returns; XmlIgnore keeps both out of the XML.
        /// </summary>
        [XmlIgnore]
        public string CardFormatID { get { return token; } set { token = value; } }
    }

    [Serializable]
    [XmlType(Namespace="http://www.axis.com/vapix/ws/IdPoint")]
    public partial class IdData {

        /// <summary>
        /// The name and value are written in that order as plain strings, with no further content
        /// kept.
        /// </summary>
        [XmlElement(Order=0)]
        public string Name { get; set; }

        [XmlElement(Order=1)]
        public string Value { get; set; }
    }

    [Serializable]
    [XmlType(Namespace="http://www.axis.com/vapix/ws/IdPoint")]
    public partial class ConfigurationInfo {

        /// <summary>
        /// This type has the same Name and Value shape as IdData.
        /// </summary>
        [XmlElement(Order=0)]
        public string Name { get; set; }

        [XmlElement(Order=1)]
        public string Value { get; set; }
    }
}
