namespace JalreNex.VisualInstaller.MMInstallUtilities.MMInstallService
{
    using System.ComponentModel;
    using System.Diagnostics;
    using System.ServiceModel;


    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class MMInstallServiceSoapClient : System.ServiceModel.ClientBase<JalreNex.VisualInstaller.MMInstallUtilities.MMInstallService.MMInstallServiceSoap>, JalreNex.VisualInstaller.MMInstallUtilities.MMInstallService.MMInstallServiceSoap
    {

        public MMInstallServiceSoapClient()
        {
        }

        public MMInstallServiceSoapClient(string endpointConfigurationName) : 
                base(endpointConfigurationName)
        {
        }

        public MMInstallServiceSoapClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress)
        {
        }

        public MMInstallServiceSoapClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress)
        {
        }

        public MMInstallServiceSoapClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress)
        {
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        JalreNex.VisualInstaller.MMInstallUtilities.MMInstallService.getMMClientSettingsDllResponse JalreNex.VisualInstaller.MMInstallUtilities.MMInstallService.MMInstallServiceSoap.getMMClientSettingsDll(JalreNex.VisualInstaller.MMInstallUtilities.MMInstallService.getMMClientSettingsDllRequest request)
        {
            return base.Channel.getMMClientSettingsDll(request);
        }

        public byte[] getMMClientSettingsDll(string token, ref string sError)
        {
            JalreNex.VisualInstaller.MMInstallUtilities.MMInstallService.getMMClientSettingsDllRequest inValue = new JalreNex.VisualInstaller.MMInstallUtilities.MMInstallService.getMMClientSettingsDllRequest();
            inValue.Body = new JalreNex.VisualInstaller.MMInstallUtilities.MMInstallService.getMMClientSettingsDllRequestBody();
            inValue.Body.token = token;
            inValue.Body.sError = sError;
            JalreNex.VisualInstaller.MMInstallUtilities.MMInstallService.getMMClientSettingsDllResponse retVal = ((JalreNex.VisualInstaller.MMInstallUtilities.MMInstallService.MMInstallServiceSoap)(this)).getMMClientSettingsDll(inValue);
            sError = retVal.Body.sError;
            return retVal.Body.getMMClientSettingsDllResult;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        JalreNex.VisualInstaller.MMInstallUtilities.MMInstallService.isTokenValidResponse JalreNex.VisualInstaller.MMInstallUtilities.MMInstallService.MMInstallServiceSoap.isTokenValid(JalreNex.VisualInstaller.MMInstallUtilities.MMInstallService.isTokenValidRequest request)
        {
            return base.Channel.isTokenValid(request);
        }

        public bool isTokenValid(string token)
        {
            JalreNex.VisualInstaller.MMInstallUtilities.MMInstallService.isTokenValidRequest inValue = new JalreNex.VisualInstaller.MMInstallUtilities.MMInstallService.isTokenValidRequest();
            inValue.Body = new JalreNex.VisualInstaller.MMInstallUtilities.MMInstallService.isTokenValidRequestBody();
            inValue.Body.token = token;
            JalreNex.VisualInstaller.MMInstallUtilities.MMInstallService.isTokenValidResponse retVal = ((JalreNex.VisualInstaller.MMInstallUtilities.MMInstallService.MMInstallServiceSoap)(this)).isTokenValid(inValue);
            return retVal.Body.isTokenValidResult;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        JalreNex.VisualInstaller.MMInstallUtilities.MMInstallService.CreateNewCloudClientDatabaseResponse JalreNex.VisualInstaller.MMInstallUtilities.MMInstallService.MMInstallServiceSoap.CreateNewCloudClientDatabase(JalreNex.VisualInstaller.MMInstallUtilities.MMInstallService.CreateNewCloudClientDatabaseRequest request)
        {
            return base.Channel.CreateNewCloudClientDatabase(request);
        }

        public string CreateNewCloudClientDatabase(string SqlElasticPoolId, string FirmName, string callback)
        {
            JalreNex.VisualInstaller.MMInstallUtilities.MMInstallService.CreateNewCloudClientDatabaseRequest inValue = new JalreNex.VisualInstaller.MMInstallUtilities.MMInstallService.CreateNewCloudClientDatabaseRequest();
            inValue.Body = new JalreNex.VisualInstaller.MMInstallUtilities.MMInstallService.CreateNewCloudClientDatabaseRequestBody();
            inValue.Body.SqlElasticPoolId = SqlElasticPoolId;
            inValue.Body.FirmName = FirmName;
            inValue.Body.callback = callback;
            JalreNex.VisualInstaller.MMInstallUtilities.MMInstallService.CreateNewCloudClientDatabaseResponse retVal = ((JalreNex.VisualInstaller.MMInstallUtilities.MMInstallService.MMInstallServiceSoap)(this)).CreateNewCloudClientDatabase(inValue);
            return retVal.Body.CreateNewCloudClientDatabaseResult;
        }
    }
}
