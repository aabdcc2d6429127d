using ObdeTro.Core.Caller.Base;
using ObdeTro.Core.Entity;
using ObdeTro.Core.PerfInterface;
using System.Configuration;

namespace ObdeTro.Core.Caller
{
    /// <summary>
    /// Classe que faz a chamada ao serviço de monitoramento, chamando os métodos da interface
    /// PerfInterface/IMonitoringService. Quando o serviço não responde, retorna as cópias
    /// offline (funcionário e configuração) marcadas com OffLine.
    /// </summary>
    public class MonitoringServiceCaller : BaseServiceCaller
    {
        private static string uriEndpoint = ConfigurationManager.AppSettings["MonitoringService"];

        /// <summary>
        /// Construtor que usa o endpoint que está definido no App.config.
        /// </summary>
        public MonitoringServiceCaller() : base(uriEndpoint) { }

        public ReturnObject<ActivityEmployeeEntity> ActivityEmployeeGetByLogin(ActivityEmployeeEntity ettActivityEmployee)
        {
            ettActivityEmployee.UpdateCrypt();
            ReturnObject<ActivityEmployeeEntity> retVal = ExecuteAndReturn<IMonitoringService, ReturnObject<ActivityEmployeeEntity>>(x => x.ActivityEmployeeGetByLogin(ettActivityEmployee));

            if (retVal.Sucess)
                return retVal;

            //Serviço fora do ar: usa a cópia offline do funcionário (ou o próprio filtro, sem cópia).
            ActivityEmployeeEntity ettOffline = ActivityEmployeeEntity.Load(ettActivityEmployee);
            ettOffline.OffLine = true;

            ReturnObject<ActivityEmployeeEntity> retOffline = new ReturnObject<ActivityEmployeeEntity>();
            retOffline.List.Add(ettOffline);
            return retOffline;
        }

        public ReturnObject<ActivityEmployeeEntity> UpdateData(ActivityEmployeeEntity ettActivityEmployee)
        {
            ettActivityEmployee.UpdateCrypt();
            return ExecuteAndReturn<IMonitoringService, ReturnObject<ActivityEmployeeEntity>>(x => x.UpdateData(ettActivityEmployee));
        }

        /// <summary>
        /// Configuração do cliente, projeto e funcionário. A lista do retorno sempre tem um item:
        /// sem resposta do serviço (ou sem configuração nele), o item é a resposta offline.
        /// </summary>
        public ReturnObject<ClientActivityConfigEntity> ClientActivityConfigGetByClientProjectEmployee(ClientActivityConfigEntity ettClientActivityConfig, ClientActivityConfigEntity ettOffline)
        {
            ReturnObject<ClientActivityConfigEntity> retVal = ExecuteAndReturn<IMonitoringService, ReturnObject<ClientActivityConfigEntity>>(x => x.ClientActivityConfigGetByClientProjectEmployee(ettClientActivityConfig));

            if (retVal.Sucess && retVal.Value != null)
                return retVal;

            return ClientActivityConfigOffLine(ettClientActivityConfig, ettOffline);
        }

        /// <summary>
        /// Resposta offline: a cópia salva da configuração ou, sem ela, uma configuração padrão
        /// (DataNotsend) para o filtro; marcada com OffLine.
        /// </summary>
        public ReturnObject<ClientActivityConfigEntity> ClientActivityConfigOffLine(ClientActivityConfigEntity ettClientActivityConfig, ClientActivityConfigEntity ettOffline)
        {
            ClientActivityConfigEntity ettConfig = ettOffline;

            if (ettConfig == null)
            {
                ettConfig = new ClientActivityConfigEntity();
                if (ettClientActivityConfig != null)
                {
                    ettConfig.ClientID = ettClientActivityConfig.ClientID;
                    ettConfig.ProjectID = ettClientActivityConfig.ProjectID;
                    ettConfig.ActivityEmployeeID = ettClientActivityConfig.ActivityEmployeeID;
                }
                ettConfig.MonitorControl = ClientActivityConfigEntity.MonitorType.DataNotsend;
            }

            ettConfig.OffLine = true;

            ReturnObject<ClientActivityConfigEntity> retVal = new ReturnObject<ClientActivityConfigEntity>();
            retVal.List.Add(ettConfig);
            return retVal;
        }
    }
}
