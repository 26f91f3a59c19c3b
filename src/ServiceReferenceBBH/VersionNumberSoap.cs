namespace BaiduHelperV2.ServiceReferenceBBH {
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="ServiceReferenceBBH.VersionNumberSoap")]
    public interface VersionNumberSoap {
        
        // CODEGEN: Generating message contract since element name GetLatestEdition from namespace http://tempuri.org/ is not marked nillable
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetLatestEdition", ReplyAction="*")]
        GetLatestEditionResponse GetLatestEdition(GetLatestEditionRequest request);
    }
}
