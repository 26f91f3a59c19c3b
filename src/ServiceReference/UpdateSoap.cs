namespace BaiduHelperV2.ServiceReference {
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="ServiceReference.UpdateSoap")]
    public interface UpdateSoap {
        
        // CODEGEN: Generating message contract since element name GetUpdate from namespace http://tempuri.org/ is not marked nillable
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetUpdate", ReplyAction="*")]
        GetUpdateResponse GetUpdate(GetUpdateRequest request);
    }
}
