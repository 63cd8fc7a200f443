using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;

namespace PriteTia.Communication.IoConf
{
    [Serializable]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [GeneratedCode("System.Xml", "4.0.30319.33440")]
    [XmlType(Namespace = "http://www.axis.com/vapix/ws/AxisIo")]
    public class IoAssignment : INotifyPropertyChanged
    {
        private string ioNameField;
        private IoUser[] ioUserField;
        private string ioModeField;
        private System.Xml.XmlElement[] anyField;
        private System.Xml.XmlAttribute[] anyAttrField;

        [XmlElement(Order = 0)]
        public string IoName
        {
            get
            {
                return this.ioNameField;
            }
            set
            {
                this.ioNameField = value;
                this.RaisePropertyChanged("IoName");
            }
        }

        [XmlElement("IoUser", Order = 1)]
        public IoUser[] IoUser
        {
            get
            {
                return this.ioUserField;
            }
            set
            {
                this.ioUserField = value;
                this.RaisePropertyChanged("IoUser");
            }
        }

        [XmlElement(Order = 2)]
        public string IoMode
        {
            get
            {
                return this.ioModeField;
            }
            set
            {
                this.ioModeField = value;
                this.RaisePropertyChanged("IoMode");
            }
        }

        [XmlAnyElement(Order = 3)]
        public System.Xml.XmlElement[] Any
        {
            get
            {
                return this.anyField;
            }
            set
            {
                this.anyField = value;
                this.RaisePropertyChanged("Any");
            }
        }

        [XmlAnyAttribute]
        public System.Xml.XmlAttribute[] AnyAttr
        {
            get
            {
                return this.anyAttrField;
            }
            set
            {
                this.anyAttrField = value;
                this.RaisePropertyChanged("AnyAttr");
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName)
        {
            var propertyChanged = this.PropertyChanged;
            if (propertyChanged != null)
            {
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }

    [Serializable]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [GeneratedCode("System.Xml", "4.0.30319.33440")]
    [XmlType(Namespace = "http://www.axis.com/vapix/ws/AxisIo")]
    public class IoUser : INotifyPropertyChanged
    {
        private string typeField;
        private string tokenField;
        private string usageField;
        private bool multiIoField;
        private System.Xml.XmlElement[] anyField;
        private System.Xml.XmlAttribute[] anyAttrField;

        [XmlElement(Order = 0)]
        public string Type
        {
            get
            {
                return this.typeField;
            }
            set
            {
                this.typeField = value;
                this.RaisePropertyChanged("Type");
            }
        }

        [XmlElement(Order = 1)]
        public string token
        {
            get
            {
                return this.tokenField;
            }
            set
            {
                this.tokenField = value;
                this.RaisePropertyChanged("token");
            }
        }

        [XmlElement(Order = 2)]
        public string Usage
        {
            get
            {
                return this.usageField;
            }
            set
            {
                this.usageField = value;
                this.RaisePropertyChanged("Usage");
            }
        }

        [XmlElement(Order = 3)]
        public bool MultiIo
        {
            get
            {
                return this.multiIoField;
            }
            set
            {
                this.multiIoField = value;
                this.RaisePropertyChanged("MultiIo");
            }
        }

        [XmlAnyElement(Order = 4)]
        public System.Xml.XmlElement[] Any
        {
            get
            {
                return this.anyField;
            }
            set
            {
                this.anyField = value;
                this.RaisePropertyChanged("Any");
            }
        }

        [XmlAnyAttribute()]
        public System.Xml.XmlAttribute[] AnyAttr
        {
            get
            {
                return this.anyAttrField;
            }
            set
            {
                this.anyAttrField = value;
                this.RaisePropertyChanged("AnyAttr");
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName)
        {
            var propertyChanged = this.PropertyChanged;
            if (propertyChanged != null)
            {
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }

    [Serializable]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [GeneratedCode("System.Xml", "4.0.30319.33440")]
    [XmlType(Namespace = "http://www.axis.com/vapix/ws/AxisIo")]
    public class IoAssignmentError : INotifyPropertyChanged
    {
        private string ioNameField;
        private string ioModeField;
        private IoUser ioUserField;
        private IoAssignmentErrorCode errorField;
        private System.Xml.XmlElement[] anyField;
        private System.Xml.XmlAttribute[] anyAttrField;

        [XmlElement(Order = 0)]
        public string IoName
        {
            get
            {
                return this.ioNameField;
            }
            set
            {
                this.ioNameField = value;
                this.RaisePropertyChanged("IoName");
            }
        }

        [XmlElement(Order = 1)]
        public string IoMode
        {
            get
            {
                return this.ioModeField;
            }
            set
            {
                this.ioModeField = value;
                this.RaisePropertyChanged("IoMode");
            }
        }

        [XmlElement(Order = 2)]
        public IoUser IoUser
        {
            get
            {
                return this.ioUserField;
            }
            set
            {
                this.ioUserField = value;
                this.RaisePropertyChanged("IoUser");
            }
        }

        [XmlElement(Order = 3)]
        public IoAssignmentErrorCode Error
        {
            get
            {
                return this.errorField;
            }
            set
            {
                this.errorField = value;
                this.RaisePropertyChanged("Error");
            }
        }

        [XmlAnyElement(Order = 4)]
        public System.Xml.XmlElement[] Any
        {
            get
            {
                return this.anyField;
            }
            set
            {
                this.anyField = value;
                this.RaisePropertyChanged("Any");
            }
        }

        [XmlAnyAttribute()]
        public System.Xml.XmlAttribute[] AnyAttr
        {
            get
            {
                return this.anyAttrField;
            }
            set
            {
                this.anyAttrField = value;
                this.RaisePropertyChanged("AnyAttr");
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName)
        {
            var propertyChanged = this.PropertyChanged;
            if (propertyChanged != null)
            {
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }

    [Serializable]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [GeneratedCode("System.Xml", "4.0.30319.33440")]
    [XmlType(Namespace = "http://www.axis.com/vapix/ws/AxisIo")]
    public class PinInfo : INotifyPropertyChanged
    {
        private string nameField;
        private string descriptionField;
        private System.Xml.XmlElement[] anyField;
        private System.Xml.XmlAttribute[] anyAttrField;

        [XmlElement(Order = 0)]
        public string Name
        {
            get
            {
                return this.nameField;
            }
            set
            {
                this.nameField = value;
                this.RaisePropertyChanged("Name");
            }
        }

        [XmlElement(Order = 1)]
        public string Description
        {
            get
            {
                return this.descriptionField;
            }
            set
            {
                this.descriptionField = value;
                this.RaisePropertyChanged("Description");
            }
        }

        [XmlAnyElement(Order = 2)]
        public System.Xml.XmlElement[] Any
        {
            get
            {
                return this.anyField;
            }
            set
            {
                this.anyField = value;
                this.RaisePropertyChanged("Any");
            }
        }

        [XmlAnyAttribute()]
        public System.Xml.XmlAttribute[] AnyAttr
        {
            get
            {
                return this.anyAttrField;
            }
            set
            {
                this.anyAttrField = value;
                this.RaisePropertyChanged("AnyAttr");
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName)
        {
            var propertyChanged = this.PropertyChanged;
            if (propertyChanged != null)
            {
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }

    [Serializable]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [GeneratedCode("System.Xml", "4.0.30319.33440")]
    [XmlType(Namespace = "http://www.axis.com/vapix/ws/AxisIo")]
    public class IoInfo : INotifyPropertyChanged
    {
        private string ioNameField;
        private string[] ioModeField;
        private PinInfo[] pinInfoField;
        private System.Xml.XmlAttribute[] anyAttrField;

        [XmlElement(Order = 0)]
        public string IoName
        {
            get
            {
                return this.ioNameField;
            }
            set
            {
                this.ioNameField = value;
                this.RaisePropertyChanged("IoName");
            }
        }

        [XmlElement("IoMode", Order = 1)]
        public string[] IoMode
        {
            get
            {
                return this.ioModeField;
            }
            set
            {
                this.ioModeField = value;
                this.RaisePropertyChanged("IoMode");
            }
        }

        [XmlElement("PinInfo", Order = 2)]
        public PinInfo[] PinInfo
        {
            get
            {
                return this.pinInfoField;
            }
            set
            {
                this.pinInfoField = value;
                this.RaisePropertyChanged("PinInfo");
            }
        }

        [XmlAnyAttribute()]
        public System.Xml.XmlAttribute[] AnyAttr
        {
            get
            {
                return this.anyAttrField;
            }
            set
            {
                this.anyAttrField = value;
                this.RaisePropertyChanged("AnyAttr");
            }
        }
        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName)
        {
            var propertyChanged = this.PropertyChanged;
            if (propertyChanged != null)
            {
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
