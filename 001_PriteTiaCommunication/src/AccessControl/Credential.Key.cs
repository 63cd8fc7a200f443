using System.Xml.Serialization;

namespace PriteTia.Communication.AccessControl
{
    public partial class Credential
    {
        /// <summary>The key the site knows the credential by: its token.</summary>
        [XmlIgnore]
        public string Key => token;
    }
}
