namespace JalreNex.VisualInstaller.MMInstallUtilities.MMInstallService {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="getMMClientSettingsDll", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class getMMClientSettingsDllRequest {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public getMMClientSettingsDllRequestBody Body;
        
        public getMMClientSettingsDllRequest() {
        }
        
        public getMMClientSettingsDllRequest(string token, [System.ServiceModel.MessageParameterAttribute(Name="getMMClientSettingsDllResult")] System.Byte[] getMMClientSettingsDllResult, ref string sError) {
            this.Body = new getMMClientSettingsDllRequestBody(token, getMMClientSettingsDllResult, sError);
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="getMMClientSettingsDllResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class getMMClientSettingsDllResponse {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public getMMClientSettingsDllResponseBody Body;
        
        public getMMClientSettingsDllResponse() {
        }
        
        public getMMClientSettingsDllResponse(System.Byte[] getMMClientSettingsDllResult, string sError) {
            this.Body = new getMMClientSettingsDllResponseBody(getMMClientSettingsDllResult, sError);
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="isTokenValid", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class isTokenValidRequest {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public isTokenValidRequestBody Body;
        
        public isTokenValidRequest() {
        }
        
        public isTokenValidRequest(string token) {
            this.Body = new isTokenValidRequestBody(token);
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="isTokenValidResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class isTokenValidResponse {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public isTokenValidResponseBody Body;
        
        public isTokenValidResponse() {
        }
        
        public isTokenValidResponse(bool isTokenValidResult) {
            this.Body = new isTokenValidResponseBody(isTokenValidResult);
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="CreateNewCloudClientDatabase", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class CreateNewCloudClientDatabaseRequest {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public CreateNewCloudClientDatabaseRequestBody Body;
        
        public CreateNewCloudClientDatabaseRequest() {
        }
        
        public CreateNewCloudClientDatabaseRequest(string SqlElasticPoolId, string FirmName, string callback) {
            this.Body = new CreateNewCloudClientDatabaseRequestBody(SqlElasticPoolId, FirmName, callback);
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="CreateNewCloudClientDatabaseResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class CreateNewCloudClientDatabaseResponse {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public CreateNewCloudClientDatabaseResponseBody Body;
        
        public CreateNewCloudClientDatabaseResponse() {
        }
        
        public CreateNewCloudClientDatabaseResponse(string CreateNewCloudClientDatabaseResult) {
            this.Body = new CreateNewCloudClientDatabaseResponseBody(CreateNewCloudClientDatabaseResult);
        }
    }
}

namespace JalreNex.VisualInstaller.MMInstallUtilities.MMInstallService {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class getMMClientSettingsDllRequestBody {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Order=0)]
        public string token;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Order=1)]
        [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] getMMClientSettingsDllResult;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Order=2)]
        public string sError;
        
        public getMMClientSettingsDllRequestBody() {
        }
        
        public getMMClientSettingsDllRequestBody(string token, byte[] getMMClientSettingsDllResult, string sError) {
            this.token = token;
            this.getMMClientSettingsDllResult = getMMClientSettingsDllResult;
            this.sError = sError;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class getMMClientSettingsDllResponseBody {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] getMMClientSettingsDllResult;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Order=1)]
        public string sError;
        
        public getMMClientSettingsDllResponseBody() {
        }
        
        public getMMClientSettingsDllResponseBody(byte[] getMMClientSettingsDllResult, string sError) {
            this.getMMClientSettingsDllResult = getMMClientSettingsDllResult;
            this.sError = sError;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class isTokenValidRequestBody {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Order=0)]
        public string token;
        
        public isTokenValidRequestBody() {
        }
        
        public isTokenValidRequestBody(string token) {
            this.token = token;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class isTokenValidResponseBody {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Order=0)]
        public bool isTokenValidResult;
        
        public isTokenValidResponseBody() {
        }
        
        public isTokenValidResponseBody(bool isTokenValidResult) {
            this.isTokenValidResult = isTokenValidResult;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class CreateNewCloudClientDatabaseRequestBody {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Order=0)]
        public string SqlElasticPoolId;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Order=1)]
        public string FirmName;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Order=2)]
        public string callback;
        
        public CreateNewCloudClientDatabaseRequestBody() {
        }
        
        public CreateNewCloudClientDatabaseRequestBody(string SqlElasticPoolId, string FirmName, string callback) {
            this.SqlElasticPoolId = SqlElasticPoolId;
            this.FirmName = FirmName;
            this.callback = callback;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class CreateNewCloudClientDatabaseResponseBody {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Order=0)]
        public string CreateNewCloudClientDatabaseResult;
        
        public CreateNewCloudClientDatabaseResponseBody() {
        }
        
        public CreateNewCloudClientDatabaseResponseBody(string CreateNewCloudClientDatabaseResult) {
            this.CreateNewCloudClientDatabaseResult = CreateNewCloudClientDatabaseResult;
        }
    }
}
