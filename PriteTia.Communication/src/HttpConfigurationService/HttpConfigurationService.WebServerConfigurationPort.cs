#pragma warning disable 1591

namespace PriteTia.Communication.HttpConfigurationService {
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.axis.com/vapix/ws/webserver")]
    public enum ConnectionPolicy {
        
        /// <remarks/>
        Http,
        
        /// <remarks/>
        HttpAndHttps,
        
        /// <remarks/>
        Https,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://www.axis.com/vapix/ws/webserver", ConfigurationName="HttpConfigurationService.WebServerConfigurationPort")]
    public interface WebServerConfigurationPort {
        
        // CODEGEN: Generating message contract since the operation SetWebServerTlsConfiguration is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://www.axis.com/vapix/ws/webserver/SetWebServerTlsConfiguration", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.FaultContractAttribute(typeof(UnknownCertificateIdFault), Action="http://www.axis.com/vapix/ws/webserver/SetWebServerTlsConfiguration", Name="UnknownCertificateIdFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(InvalidCertificateConfigurationFault), Action="http://www.axis.com/vapix/ws/webserver/SetWebServerTlsConfiguration", Name="InvalidCertificateConfigurationFault")]
        void SetWebServerTlsConfiguration(Configuration Configuration);
        
        // CODEGEN: Generating message contract since the operation SetWebServerTlsConfiguration is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://www.axis.com/vapix/ws/webserver/SetWebServerTlsConfiguration", ReplyAction="*")]
        System.Threading.Tasks.Task SetWebServerTlsConfigurationAsync(Configuration Configuration);
        
        // CODEGEN: Generating message contract since the operation GetWebServerTlsConfiguration is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://www.axis.com/vapix/ws/webserver/GetWebServerTlsConfiguration", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [return: System.ServiceModel.MessageParameterAttribute(Name="Configuration")]
        Configuration GetWebServerTlsConfiguration(string Name);
        
        // CODEGEN: Generating message contract since the operation GetWebServerTlsConfiguration is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="http://www.axis.com/vapix/ws/webserver/GetWebServerTlsConfiguration", ReplyAction="*")]
        [return: System.ServiceModel.MessageParameterAttribute(Name="Configuration")]
        System.Threading.Tasks.Task<Configuration> GetWebServerTlsConfigurationAsync(string Name);
    }
}
#pragma warning restore 1591
