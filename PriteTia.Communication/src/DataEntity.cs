using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;

namespace PriteTia.Communication
{
    /// <summary>
    /// ONVIF base type of every item that is addressed by its token (doors, schedules, id points, users).
    /// </summary>
    [Serializable]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [XmlType(Namespace = "http://www.onvif.org/ver10/pacs")]
    [GeneratedCode("System.Xml", "4.0.30319.33440")]
    public class DataEntity
    {
        [XmlAttribute]
        public string token { get; set; }
    }
}
