namespace JalreNex.VisualInstaller.MMInstallUtilities.MMInstallService {
    using System;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="MMInstallService.MMInstallServiceSoap")]
    public interface MMInstallServiceSoap {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/getMMClientSettingsDll", ReplyAction="*")]
        getMMClientSettingsDllResponse getMMClientSettingsDll(getMMClientSettingsDllRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/isTokenValid", ReplyAction="*")]
        isTokenValidResponse isTokenValid(isTokenValidRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/CreateNewCloudClientDatabase", ReplyAction="*")]
        CreateNewCloudClientDatabaseResponse CreateNewCloudClientDatabase(CreateNewCloudClientDatabaseRequest request);
    }
}
