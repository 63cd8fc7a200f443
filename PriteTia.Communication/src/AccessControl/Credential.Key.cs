using System.Xml.Serialization;

namespace PriteTia.Communication.AccessControl
{
    public partial class Credential
    {
        /// <summary>The token of the access profile that lets the site manage this controller's cards.</summary>
        public const string SecretAccessProfile = "secretAccessProfile";

        /// <summary>The key the site knows the credential by: its token.</summary>
        [XmlIgnore]
        public string Key => token;
    }
}
