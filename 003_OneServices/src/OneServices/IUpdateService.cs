namespace ObdeTro.Monitor.Update.OneServices {
    using System.ServiceModel;
    using System.Collections.Generic;
    using ObdeTro.Core.Entity;
    using ObdeTro.Core.Entity.Utils;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="OneServices.IUpdateService")]
    public interface IUpdateService {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IUpdateService/GetCount", ReplyAction="http://tempuri.org/IUpdateService/GetCountResponse")]
        string GetCount();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IUpdateService/GetCount", ReplyAction="http://tempuri.org/IUpdateService/GetCountResponse")]
        System.Threading.Tasks.Task<string> GetCountAsync();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IUpdateService/GetAllUpdateInfo", ReplyAction="http://tempuri.org/IUpdateService/GetAllUpdateInfoResponse")]
        List<UpdateInfo> GetAllUpdateInfo();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IUpdateService/GetAllUpdateInfo", ReplyAction="http://tempuri.org/IUpdateService/GetAllUpdateInfoResponse")]
        System.Threading.Tasks.Task<List<UpdateInfo>> GetAllUpdateInfoAsync();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IUpdateService/GetAllUpdateInfoParam", ReplyAction="http://tempuri.org/IUpdateService/GetAllUpdateInfoParamResponse")]
        UpdateInfo[] GetAllUpdateInfoParam(UpdateInfo uInfo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IUpdateService/GetAllUpdateInfoParam", ReplyAction="http://tempuri.org/IUpdateService/GetAllUpdateInfoParamResponse")]
        System.Threading.Tasks.Task<UpdateInfo[]> GetAllUpdateInfoParamAsync(UpdateInfo uInfo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IUpdateService/UpdateList", ReplyAction="http://tempuri.org/IUpdateService/UpdateListResponse")]
        ReturnObject<ClientVersionConfigEntity> UpdateList();
    }
}
