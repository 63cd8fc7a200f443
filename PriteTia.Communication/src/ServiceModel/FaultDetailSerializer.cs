/*
 * Read-only XmlObjectSerializer that turns a SOAP 1.2 fault body into a FaultException<string>.
 * ReadObject loads the reader into an XmlDocument and maps the SOAP-ENV prefix to the SOAP 1.2
 * envelope namespace. It then reads Code, Reason and Detail/Text. Codes are read recursively
 * through nested Subcode elements. The three write overrides and IsStartObject throw
 * NotSupportedException.
 */
using System;
using System.Xml;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.ServiceModel;

namespace PriteTia.Communication.ServiceModel
{
	class FaultDetailSerializer : XmlObjectSerializer
	{
		public override bool IsStartObject(XmlDictionaryReader reader)
		{
			throw new NotSupportedException();
		}

		/// <summary>
		/// Returns null when the node or its Value is missing. A Value "p:Name" becomes code Name,
		/// with a namespace only if p is mapped in manager. Manager holds just the prefixes added
		/// in ReadObject, not the message's own declarations, so other prefixes drop their
		/// namespace.
		/// </summary>
		static FaultCode ReadFaultCode(XmlNode node, XmlNamespaceManager manager)
		{
			if (node == null)
			{
				return null;
			}

			var value = node.SelectSingleNode("SOAP-ENV:Value", manager);

			if (value == null)
			{
				return null;
			}

			var subCode = node.SelectSingleNode("SOAP-ENV:Subcode", manager);
			var name = value.InnerText;

			int index = name.IndexOf(':');

			if (index == -1)
			{
				return new FaultCode(name, ReadFaultCode(subCode, manager));
			}

			var ns = manager.LookupNamespace(name.Substring(0, index));

			return ns != null ? new FaultCode(name.Substring(index + 1), ns, ReadFaultCode(subCode, manager))
							  : new FaultCode(name.Substring(index + 1), ReadFaultCode(subCode, manager));
		}

		static FaultReason ReadFaultReason(XmlNode node, XmlNamespaceManager manager)
		{
			List<FaultReasonText> texts = new List<FaultReasonText>();
			// A missing Reason gives a FaultReason with no texts rather than null.
			if (node == null)
			{
				return new FaultReason(texts);
			}

			foreach (XmlNode textNode in node.SelectNodes("SOAP-ENV:Text", manager))
			{
				if (textNode.Attributes != null)
				{
					var xmlLang = textNode.Attributes["xml:lang"];

					texts.Add(xmlLang == null ? new FaultReasonText(textNode.InnerText) : new FaultReasonText(textNode.InnerText, xmlLang.Value));
				}
			}

			return new FaultReason(texts);
		}

		public override object ReadObject(XmlDictionaryReader reader, bool verifyObjectName)
		{
			var doc = new XmlDocument();
			// The XPath paths below start at the document node, so Fault has to be the root
			// element read from the reader.
			doc.Load(reader);

			var manager = new XmlNamespaceManager(doc.NameTable);
			manager.AddNamespace("SOAP-ENV", "http://www.w3.org/2003/05/soap-envelope");
			manager.AddNamespace("ter", "http://www.onvif.org/ver10/error");

			FaultCode code = ReadFaultCode(doc.SelectSingleNode("SOAP-ENV:Fault/SOAP-ENV:Code", manager), manager);
			FaultReason reason = ReadFaultReason(doc.SelectSingleNode("SOAP-ENV:Fault/SOAP-ENV:Reason", manager), manager);
			// A missing Detail/Text becomes an empty detail string.
			var detail = doc.SelectSingleNode("SOAP-ENV:Fault/SOAP-ENV:Detail/SOAP-ENV:Text", manager);

			return new FaultException<string>(detail != null ? detail.InnerText : string.Empty, reason, code);
		}

		public override void WriteEndObject(XmlDictionaryWriter writer)
		{
			throw new NotSupportedException();
		}

		public override void WriteObjectContent(XmlDictionaryWriter writer, object graph)
		{
			throw new NotSupportedException();
		}

		public override void WriteStartObject(XmlDictionaryWriter writer, object graph)
		{
			throw new NotSupportedException();
		}
	}
}
