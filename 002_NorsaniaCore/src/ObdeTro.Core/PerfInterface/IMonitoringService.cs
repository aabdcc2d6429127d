/*
 * Declares the three operations the monitoring service exposes over WCF. Each operation takes one
 * entity and answers with a ReturnObject, whose List holds the results and whose MessageList holds
 * the errors.
 */
using ObdeTro.Core.Entity;
using System.ServiceModel;

namespace ObdeTro.Core.PerfInterface
{
    /// <summary>
    /// Contrato WCF do serviço de monitoramento, chamado pelo MonitoringServiceCaller (coletor).
    /// </summary>
    [ServiceContract]
    public interface IMonitoringService
    {
        /// <summary>
        /// MonitoringServiceCaller calls UpdateCrypt on the entity before this call and before
        /// UpdateData, but not before the configuration lookup.
        /// </summary>
        [OperationContract]
        ReturnObject<ActivityEmployeeEntity> ActivityEmployeeGetByLogin(ActivityEmployeeEntity ett);
        [OperationContract]
        ReturnObject<ActivityEmployeeEntity> UpdateData(ActivityEmployeeEntity ett);
        [OperationContract]
        ReturnObject<ClientActivityConfigEntity> ClientActivityConfigGetByClientProjectEmployee(ClientActivityConfigEntity ett);
    }
}
