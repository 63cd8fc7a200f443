/*
 * Message contracts and payload classes for the action1 service's template and configuration
 * calls, and the detail types of the faults it reports. Each request and response is wrapped in an
 * element named by WrapperName. The two Add requests each carry a NewActionConfiguration or
 * NewRecipientConfiguration and get back a ConfigurationID string, and the two Remove requests
 * send only a ConfigurationID. The payload classes map no elements of their own: their content
 * sits in Any and AnyAttr as raw XML that callers build and read. Warning 1591 is off from the top
 * of the file until its end.
 */
#pragma warning disable 1591

namespace PriteTia.Communication.ActionService {
    using System;
    using System.ServiceModel;
    using System.Xml;
    using System.Xml.Serialization;

    [MessageContract(WrapperName="GetActionTemplates", WrapperNamespace="http://www.axis.com/vapix/ws/action1", IsWrapped=true)]
    public partial class GetActionTemplatesRequest {
    }

    [MessageContract(WrapperName="GetActionTemplatesResponse", WrapperNamespace="http://www.axis.com/vapix/ws/action1", IsWrapped=true)]
    public partial class GetActionTemplatesResponse {

        /// <summary>
        /// XmlArrayItem keeps a list wrapper: the templates arrive inside one ActionTemplates
        /// element, each as an ActionTemplate child, unlike the flattened arrays of the PACS
        /// messages. IsNullable=false means a null entry is never written as an xsi:nil item.
        /// </summary>
        [MessageBodyMember(Namespace="http://www.axis.com/vapix/ws/action1", Order=0)]
        [XmlArrayItem(IsNullable=false)]
        public ActionTemplate[] ActionTemplates;
    }

    [MessageContract(WrapperName="AddActionConfiguration", WrapperNamespace="http://www.axis.com/vapix/ws/action1", IsWrapped=true)]
    public partial class AddActionConfigurationRequest {

        /// <summary>
        /// The body holds a single NewActionConfiguration element; everything inside it comes from
        /// the object's Any and AnyAttr arrays.
        /// </summary>
        [MessageBodyMember(Namespace="http://www.axis.com/vapix/ws/action1", Order=0)]
        public NewActionConfiguration NewActionConfiguration;

        /// <summary>
        /// Restores the parameterless constructor that declaring the one-argument constructor
        /// removed, so an empty request can be filled later.
        /// </summary>
        public AddActionConfigurationRequest() { }

        public AddActionConfigurationRequest(NewActionConfiguration newActionConfiguration) {
            this.NewActionConfiguration = newActionConfiguration;
        }
    }

    [MessageContract(WrapperName="AddActionConfigurationResponse", WrapperNamespace="http://www.axis.com/vapix/ws/action1", IsWrapped=true)]
    public partial class AddActionConfigurationResponse {

        /// <summary>
        /// The new configuration's ID comes back as a string, and is null if the response lacks the
        /// element.
        /// </summary>
        [MessageBodyMember(Namespace="http://www.axis.com/vapix/ws/action1", Order=0)]
        public string ConfigurationID;
    }

    [MessageContract(WrapperName="RemoveActionConfiguration", WrapperNamespace="http://www.axis.com/vapix/ws/action1", IsWrapped=true)]
    public partial class RemoveActionConfigurationRequest {

        /// <summary>
        /// Only the ID travels; the configuration's content is not needed to remove it.
        /// </summary>
        [MessageBodyMember(Namespace="http://www.axis.com/vapix/ws/action1", Order=0)]
        public string ConfigurationID;

        public RemoveActionConfigurationRequest() { }

        public RemoveActionConfigurationRequest(string configurationID) {
            this.ConfigurationID = configurationID;
        }
    }

    [MessageContract(WrapperName="RemoveActionConfigurationResponse", WrapperNamespace="http://www.axis.com/vapix/ws/action1", IsWrapped=true)]
    public partial class RemoveActionConfigurationResponse {
    }

    [MessageContract(WrapperName="GetActionConfigurations", WrapperNamespace="http://www.axis.com/vapix/ws/action1", IsWrapped=true)]
    public partial class GetActionConfigurationsRequest {
    }

    [MessageContract(WrapperName="GetActionConfigurationsResponse", WrapperNamespace="http://www.axis.com/vapix/ws/action1", IsWrapped=true)]
    public partial class GetActionConfigurationsResponse {

        /// <summary>
        /// Same wrapped layout as ActionTemplates: one ActionConfigurations element holding
        /// ActionConfiguration children.
        /// </summary>
        [MessageBodyMember(Namespace="http://www.axis.com/vapix/ws/action1", Order=0)]
        [XmlArrayItem(IsNullable=false)]
        public ActionConfiguration[] ActionConfigurations;
    }

    [MessageContract(WrapperName="GetRecipientTemplates", WrapperNamespace="http://www.axis.com/vapix/ws/action1", IsWrapped=true)]
    public partial class GetRecipientTemplatesRequest {
    }

    [MessageContract(WrapperName="GetRecipientTemplatesResponse", WrapperNamespace="http://www.axis.com/vapix/ws/action1", IsWrapped=true)]
    public partial class GetRecipientTemplatesResponse {

        /// <summary>
        /// RecipientTemplates follows the same wrapped layout.
        /// </summary>
        [MessageBodyMember(Namespace="http://www.axis.com/vapix/ws/action1", Order=0)]
        [XmlArrayItem(IsNullable=false)]
        public RecipientTemplate[] RecipientTemplates;
    }

    [MessageContract(WrapperName="AddRecipientConfiguration", WrapperNamespace="http://www.axis.com/vapix/ws/action1", IsWrapped=true)]
    public partial class AddRecipientConfigurationRequest {

        [MessageBodyMember(Namespace="http://www.axis.com/vapix/ws/action1", Order=0)]
        public NewRecipientConfiguration NewRecipientConfiguration;

        public AddRecipientConfigurationRequest() { }

        public AddRecipientConfigurationRequest(NewRecipientConfiguration newRecipientConfiguration) {
            // The object is stored by reference, so changes to it before the call reach the
            // request.
            this.NewRecipientConfiguration = newRecipientConfiguration;
        }
    }

    [MessageContract(WrapperName="AddRecipientConfigurationResponse", WrapperNamespace="http://www.axis.com/vapix/ws/action1", IsWrapped=true)]
    public partial class AddRecipientConfigurationResponse {

        /// <summary>
        /// As with actions, a new recipient configuration's ID returns as a string.
        /// </summary>
        [MessageBodyMember(Namespace="http://www.axis.com/vapix/ws/action1", Order=0)]
        public string ConfigurationID;
    }

    [MessageContract(WrapperName="RemoveRecipientConfiguration", WrapperNamespace="http://www.axis.com/vapix/ws/action1", IsWrapped=true)]
    public partial class RemoveRecipientConfigurationRequest {

        [MessageBodyMember(Namespace="http://www.axis.com/vapix/ws/action1", Order=0)]
        public string ConfigurationID;

        public RemoveRecipientConfigurationRequest() { }

        public RemoveRecipientConfigurationRequest(string configurationID) {
            this.ConfigurationID = configurationID;
        }
    }

    [MessageContract(WrapperName="RemoveRecipientConfigurationResponse", WrapperNamespace="http://www.axis.com/vapix/ws/action1", IsWrapped=true)]
    public partial class RemoveRecipientConfigurationResponse {
    }

    [Serializable]
    [XmlType(Namespace="http://www.axis.com/vapix/ws/action1")]
    public partial class ActionTemplate {
        /// <summary>
        /// Every child element of an ActionTemplate, whatever its name or namespace, is kept here
        /// in document order. Nothing is typed, so reading a template means walking these
        /// XmlElement nodes.
        /// </summary>
        [XmlAnyElement(Order=0)]
        public XmlElement[] Any { get; set; }

        /// <summary>
        /// Attributes on the ActionTemplate element itself go here, not into Any.
        /// </summary>
        [XmlAnyAttribute]
        public XmlAttribute[] AnyAttr { get; set; }
    }

    [Serializable]
    [XmlType(Namespace="http://www.axis.com/vapix/ws/action1")]
    public partial class ActionConfiguration {
        [XmlAnyElement(Order=0)]
        public XmlElement[] Any { get; set; }

        [XmlAnyAttribute]
        public XmlAttribute[] AnyAttr { get; set; }
    }

    [Serializable]
    [XmlType(Namespace="http://www.axis.com/vapix/ws/action1")]
    public partial class NewActionConfiguration {
        /// <summary>
        /// With no typed properties, the caller has to build the new configuration's content as
        /// XmlElement nodes, which are created through an XmlDocument, and place them here in the
        /// order the service expects.
        /// </summary>
        [XmlAnyElement(Order=0)]
        public XmlElement[] Any { get; set; }

        [XmlAnyAttribute]
        public XmlAttribute[] AnyAttr { get; set; }
    }

    [Serializable]
    [XmlType(Namespace="http://www.axis.com/vapix/ws/action1")]
    public partial class RecipientTemplate {
        /// <summary>
        /// RecipientTemplate has the same untyped layout as ActionTemplate.
        /// </summary>
        [XmlAnyElement(Order=0)]
        public XmlElement[] Any { get; set; }

        [XmlAnyAttribute]
        public XmlAttribute[] AnyAttr { get; set; }
    }

    [Serializable]
    [XmlType(Namespace="http://www.axis.com/vapix/ws/action1")]
    public partial class RecipientConfiguration {
        [XmlAnyElement(Order=0)]
        public XmlElement[] Any { get; set; }

        [XmlAnyAttribute]
        public XmlAttribute[] AnyAttr { get; set; }
    }

    [Serializable]
    [XmlType(Namespace="http://www.axis.com/vapix/ws/action1")]
    public partial class NewRecipientConfiguration {
        /// <summary>
        /// The recipient counterpart of NewActionConfiguration; its content is likewise built by
        /// the caller as XmlElement nodes.
        /// </summary>
        [XmlAnyElement(Order=0)]
        public XmlElement[] Any { get; set; }

        [XmlAnyAttribute]
        public XmlAttribute[] AnyAttr { get; set; }
    }

    [Serializable]
    [XmlType(Namespace="http://www.axis.com/vapix/ws/action1")]
    public partial class ActionConfigurationIsInUseFault {
        /// <summary>
        /// Fault detail types keep only child elements: the detail's content lands in Any as raw
        /// XML, and with no AnyAttr the attributes on the detail element itself are not kept. The
        /// class name alone tells which fault arrived.
        /// </summary>
        [XmlAnyElement]
        public XmlElement[] Any { get; set; }
    }

    [Serializable]
    [XmlType(Namespace="http://www.axis.com/vapix/ws/action1")]
    public partial class ActionConfigurationNotFoundFault {
        [XmlAnyElement]
        public XmlElement[] Any { get; set; }
    }

    [Serializable]
    [XmlType(Namespace="http://www.axis.com/vapix/ws/action1")]
    public partial class ActionRuleNotFoundFault {
        [XmlAnyElement]
        public XmlElement[] Any { get; set; }
    }

    [Serializable]
    [XmlType(Namespace="http://www.axis.com/vapix/ws/action1")]
    public partial class ActionTemplateNotFoundFault {
        [XmlAnyElement]
        public XmlElement[] Any { get; set; }
    }

    [Serializable]
    [XmlType(Namespace="http://www.axis.com/vapix/ws/action1")]
    public partial class InsufficientActivationRuleFault {
        [XmlAnyElement]
        public XmlElement[] Any { get; set; }
    }

    [Serializable]
    [XmlType(Namespace="http://www.axis.com/vapix/ws/action1")]
    public partial class InvalidActionConfigurationFault {
        /// <summary>
        /// Like the other detail types here it holds no typed fields, so its content must be read
        /// from the XmlElement nodes in Any.
        /// </summary>
        [XmlAnyElement]
        public XmlElement[] Any { get; set; }
    }

    [Serializable]
    [XmlType(Namespace="http://www.axis.com/vapix/ws/action1")]
    public partial class InvalidActivationTimeoutFault {
        [XmlAnyElement]
        public XmlElement[] Any { get; set; }
    }

    [Serializable]
    [XmlType(Namespace="http://www.axis.com/vapix/ws/action1")]
    public partial class InvalidConditionFilterFault {
        [XmlAnyElement]
        public XmlElement[] Any { get; set; }
    }

    [Serializable]
    [XmlType(Namespace="http://www.axis.com/vapix/ws/action1")]
    public partial class ParametersMissmatchFault {
        [XmlAnyElement]
        public XmlElement[] Any { get; set; }
    }

    [Serializable]
    [XmlType(Namespace="http://www.axis.com/vapix/ws/action1")]
    public partial class RecipientConfigurationNotFoundFault {
        [XmlAnyElement]
        public XmlElement[] Any { get; set; }
    }

    [Serializable]
    [XmlType(Namespace="http://www.axis.com/vapix/ws/action1")]
    public partial class RecipientTemplateNotFoundFault {
        [XmlAnyElement]
        public XmlElement[] Any { get; set; }
    }

    [Serializable]
    [XmlType(Namespace="http://docs.oasis-open.org/wsn/b-2")]
    public partial class InvalidFilterFaultType {
        /// <summary>
        /// This type and the three after it sit in the WS-BaseNotification namespace rather than
        /// action1, so the serializer matches them only to fault details in that namespace.
        /// </summary>
        [XmlAnyElement]
        public XmlElement[] Any { get; set; }
    }

    [Serializable]
    [XmlType(Namespace="http://docs.oasis-open.org/wsn/b-2")]
    public partial class InvalidMessageContentExpressionFaultType {
        [XmlAnyElement]
        public XmlElement[] Any { get; set; }
    }

    [Serializable]
    [XmlType(Namespace="http://docs.oasis-open.org/wsn/b-2")]
    public partial class InvalidTopicExpressionFaultType {
        [XmlAnyElement]
        public XmlElement[] Any { get; set; }
    }

    [Serializable]
    [XmlType(Namespace="http://docs.oasis-open.org/wsn/b-2")]
    public partial class TopicExpressionDialectUnknownFaultType {
        /// <summary>
        /// Turns warning 1591 back on for anything after this point in the file.
        /// </summary>
        [XmlAnyElement]
        public XmlElement[] Any { get; set; }
    }
}
#pragma warning restore 1591
