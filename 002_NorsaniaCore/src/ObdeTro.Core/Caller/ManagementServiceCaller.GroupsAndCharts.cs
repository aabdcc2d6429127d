/*
 * Wraps calls to a management service for client activity employees, activity entries, client
 * activity configs, client groups and report charts, each returning a ReturnObject of the matching
 * payload type. Two transports are mixed. Most methods hand a lambda to the inherited
 * ExecuteAndReturn, which supplies an IManagementService instance x and returns whatever the
 * same-named contract operation returns for the caller's argument. The rest build a RestSharp
 * RestRequest for a fixed relative route, attach the argument through GetParam, run it on the
 * restClient field with ExecuteAsPost, and pass the typed response to TrataRetorno. No method
 * depends on another being called first; the only state they share is restClient and whatever
 * ExecuteAndReturn uses.
 */
using ObdeTro.Core.Caller.Base;
using ObdeTro.Core.Entity;
using ObdeTro.Core.PerfInterface;
using RestSharp;
using System;
using System.Collections.Generic;

namespace ObdeTro.Core.Caller
{
    public partial class ManagementServiceCaller : BaseServiceCaller, IDisposable
    {
        #region Operateions

        /// <summary>
        /// The argument is not checked or altered here; it is captured by the lambda and handed
        /// unchanged to the contract operation, and ExecuteAndReturn's result is returned directly.
        /// </summary>
        public ReturnObject<ClientActivityEmployeeEntity> ClientActivityEmployeeGetByClient(ClientActivityEmployeeEntity ettClientActivityEmployeeEntity)
        {
            return ExecuteAndReturn<IManagementService, ReturnObject<ClientActivityEmployeeEntity>>(x =>
            {
                return x.ClientActivityEmployeeGetByClient(ettClientActivityEmployeeEntity);
            });
        }
        /// <summary>
        /// The same ActivityEntryEntity type serves as the filter sent in and as the element type
        /// of the ReturnObject that comes back.
        /// </summary>
        public ReturnObject<ActivityEntryEntity> ActivityEntryGetFilteredList(ActivityEntryEntity ettActivityEntry)
        {
            return ExecuteAndReturn<IManagementService, ReturnObject<ActivityEntryEntity>>(x =>
            {
                return x.ActivityEntryGetFilteredList(ettActivityEntry);
            });
        }

        #endregion

        /// <summary>
        /// REST wrapper, unlike the contract-based activity methods above: the request is built as
        /// POST on the given route, GetParam(ett) becomes its single parameter, and ExecuteAsPost
        /// deserializes the reply as ReturnObject&lt;ActivityEntryHardwareStatusEntity&gt;.
        /// </summary>
        public ReturnObject<ActivityEntryHardwareStatusEntity> ActivityEntryHardwareStatusGetFilteredList(ActivityEntryHardwareStatusEntity ett)
        {
            RestRequest request = new RestRequest("api/activityentryhardwarestatus/GetFilteredList", Method.POST);
            request.AddParameter(GetParam(ett));
            // TrataRetorno converts the RestSharp response into the ReturnObject the caller gets;
            // every REST wrapper here uses the same entity type for both generic calls, so a new
            // one should do the same.
            return TrataRetorno<ActivityEntryHardwareStatusEntity>(restClient.ExecuteAsPost<ReturnObject<ActivityEntryHardwareStatusEntity>>(request,
                "POST"));
        }

        /// <summary>
        /// The whole list goes out as one parameter in one request, so a batch costs one round trip
        /// and yields a single ReturnObject, not one per item.
        /// </summary>
        public ReturnObject<ClientActivityConfigEntity> ClientActivityConfigExecuteList(List<ClientActivityConfigEntity> clientActivityConfigEntityList)
        {
            RestRequest request = new RestRequest("api/clientactivityconfig/ClientActivityConfigExecuteList", Method.POST);
            request.AddParameter(GetParam(clientActivityConfigEntityList));
            return TrataRetorno<ClientActivityConfigEntity>(restClient.ExecuteAsPost<ReturnObject<ClientActivityConfigEntity>>(request,
                "POST"));
        }
        /// <summary>
        /// Single-item counterpart of the list call above, but it goes through the service contract
        /// rather than the REST route.
        /// </summary>
        public ReturnObject<ClientActivityConfigEntity> ClientActivityConfigExecute(ClientActivityConfigEntity ettClientActivityConfigEntity)
        {
            return ExecuteAndReturn<IManagementService, ReturnObject<ClientActivityConfigEntity>>(x =>
            {
                return x.ClientActivityConfigExecute(ettClientActivityConfigEntity);
            });
        }
        /// <summary>
        /// The full entity is sent, not just an id; which of its fields the service reads as the
        /// key is decided on the service side.
        /// </summary>
        public ReturnObject<ClientActivityConfigEntity> ClientActivityConfigGetById(ClientActivityConfigEntity ettClientActivityConfigEntity)
        {
            return ExecuteAndReturn<IManagementService, ReturnObject<ClientActivityConfigEntity>>(x =>
            {
                return x.ClientActivityConfigGetById(ettClientActivityConfigEntity);
            });
        }
        /// <summary>
        /// Fields set on the passed entity act as the filter for the list the service returns.
        /// </summary>
        public ReturnObject<ClientActivityConfigEntity> ClientActivityConfigGetFilteredList(ClientActivityConfigEntity ettClientActivityConfigEntity)
        {
            return ExecuteAndReturn<IManagementService, ReturnObject<ClientActivityConfigEntity>>(x =>
            {
                return x.ClientActivityConfigGetFilteredList(ettClientActivityConfigEntity);
            });
        }

        /// <summary>
        /// Insert and Update below both return a ReturnObject typed to the group, so the caller
        /// reads the outcome from it rather than from the argument.
        /// </summary>
        public ReturnObject<ClientGroupEntity> ClientGroupInsert(ClientGroupEntity ettClientGroupEntity)
        {
            return ExecuteAndReturn<IManagementService, ReturnObject<ClientGroupEntity>>(x =>
            {
                return x.ClientGroupInsert(ettClientGroupEntity);
            });
        }
        public ReturnObject<ClientGroupEntity> ClientGroupUpdate(ClientGroupEntity ettClientGroupEntity)
        {
            return ExecuteAndReturn<IManagementService, ReturnObject<ClientGroupEntity>>(x =>
            {
                return x.ClientGroupUpdate(ettClientGroupEntity);
            });
        }
        public ReturnObject<ClientGroupEntity> ClientGroupGetById(ClientGroupEntity ettClientGroupEntity)
        {
            return ExecuteAndReturn<IManagementService, ReturnObject<ClientGroupEntity>>(x =>
            {
                return x.ClientGroupGetById(ettClientGroupEntity);
            });
        }
        /// <summary>
        /// Forwards to the contract's ClientGroupGetMaster; what counts as the master group is
        /// decided by the service.
        /// </summary>
        public ReturnObject<ClientGroupEntity> ClientGroupGetMaster(ClientGroupEntity ettClientGroupEntity)
        {
            return ExecuteAndReturn<IManagementService, ReturnObject<ClientGroupEntity>>(x =>
            {
                return x.ClientGroupGetMaster(ettClientGroupEntity);
            });
        }
        public ReturnObject<ClientGroupEntity> ClientGroupGetFilteredList(ClientGroupEntity ettClientGroupEntity)
        {
            return ExecuteAndReturn<IManagementService, ReturnObject<ClientGroupEntity>>(x =>
            {
                return x.ClientGroupGetFilteredList(ettClientGroupEntity);
            });
        }
        /// <summary>
        /// Contract-based lookup by user; the WithoutDelegate variant below reaches the service
        /// over REST instead.
        /// </summary>
        public ReturnObject<ClientGroupEntity> ClientGroupGetByUserId(ClientGroupEntity ettClientGroupEntity)
        {
            return ExecuteAndReturn<IManagementService, ReturnObject<ClientGroupEntity>>(x =>
            {
                return x.ClientGroupGetByUserId(ettClientGroupEntity);
            });
        }
        /// <summary>
        /// The route text is sent exactly as written, so its casing ("GetByUserIDWithoutDelegate")
        /// must be kept as the server expects, whatever the method is called.
        /// </summary>
        public ReturnObject<ClientGroupEntity> ClientGroupGetByUserIdWithoutDelegate(ClientGroupEntity ett)
        {
            RestRequest request = new RestRequest("api/clientgroup/GetByUserIDWithoutDelegate", Method.POST);
            request.AddParameter(GetParam(ett));
            return TrataRetorno<ClientGroupEntity>(restClient.ExecuteAsPost<ReturnObject<ClientGroupEntity>>(request,
                "POST"));
        }
        /// <summary>
        /// REST wrapper built the same way as the other POST routes, differing only in route text.
        /// </summary>
        public ReturnObject<ClientGroupEntity> ClientGroupGetByEmployee(ClientGroupEntity ett)
        {
            RestRequest request = new RestRequest("api/clientgroup/GetByEmployee", Method.POST);
            request.AddParameter(GetParam(ett));
            return TrataRetorno<ClientGroupEntity>(restClient.ExecuteAsPost<ReturnObject<ClientGroupEntity>>(request,
                "POST"));
        }
        /// <summary>
        /// Returns ClientGroupEntity items from the GetGroupsWithQuantities route; the quantities
        /// travel inside those entities.
        /// </summary>
        public ReturnObject<ClientGroupEntity> ClientGroupGetGroupsWithQuantities(ClientGroupEntity ett)
        {
            RestRequest request = new RestRequest("api/clientgroup/GetGroupsWithQuantities", Method.POST);
            request.AddParameter(GetParam(ett));
            return TrataRetorno<ClientGroupEntity>(restClient.ExecuteAsPost<ReturnObject<ClientGroupEntity>>(request,
                "POST"));
        }
        /// <summary>
        /// The only REST wrapper here that uses Method.DELETE on the request and "DELETE" as the
        /// ExecuteAsPost method text; all others use POST for both, and the two values here agree.
        /// </summary>
        public ReturnObject<ClientGroupEntity> ClientGroupDeleteClientGroup(ClientGroupEntity ett)
        {
            RestRequest request = new RestRequest("api/clientgroup/DeleteClientGroup", Method.DELETE);
            request.AddParameter(GetParam(ett));
            return TrataRetorno<ClientGroupEntity>(restClient.ExecuteAsPost<ReturnObject<ClientGroupEntity>>(request,
                "DELETE"));
        }
        /// <summary>
        /// Bulk creation: the list goes out as one parameter in one request and one ReturnObject
        /// comes back for the whole batch.
        /// </summary>
        public ReturnObject<ClientGroupEntity> ClientGroupMassiveCreate(List<ClientGroupEntity> list)
        {
            RestRequest request = new RestRequest("api/clientgroup/MassiveCreate", Method.POST);
            request.AddParameter(GetParam(list));
            return TrataRetorno<ClientGroupEntity>(restClient.ExecuteAsPost<ReturnObject<ClientGroupEntity>>(request,
                "POST"));
        }


        /// <summary>
        /// Report filter sent over REST; the reply is typed as ReportGroupPieChartEntity, while the
        /// other pie-chart reports below use ReportPieChartEntity through the contract.
        /// </summary>
        public ReturnObject<ReportGroupPieChartEntity> GetReportApp(ReportFilterEntity ettReportFilter)
        {
            RestRequest request = new RestRequest("api/report/GetReportApp", Method.POST);
            request.AddParameter(GetParam(ettReportFilter));
            return TrataRetorno<ReportGroupPieChartEntity>(restClient.ExecuteAsPost<ReturnObject<ReportGroupPieChartEntity>>(request,
                "POST"));
        }
        /// <summary>
        /// The CSV heat-hours list comes back as ActivityEntryTraceEntity items over REST, whereas
        /// ReportHeatHoursChartList below returns ReportHeatHourEntity through the contract.
        /// </summary>
        public ReturnObject<ActivityEntryTraceEntity> GetReportHeatHoursCSVList(ReportFilterEntity ettReportFilter)
        {
            RestRequest request = new RestRequest("api/report/GetReportHeatHoursCSVList", Method.POST);
            request.AddParameter(GetParam(ettReportFilter));
            return TrataRetorno<ActivityEntryTraceEntity>(restClient.ExecuteAsPost<ReturnObject<ActivityEntryTraceEntity>>(request,
                "POST"));
        }
        /// <summary>
        /// Passes two extra arguments, 30 and int.MaxValue, to ExecuteAndReturn; only this method
        /// and ReportSummaryGet pass any, and their effect is set by ExecuteAndReturn itself.
        /// </summary>
        public ReturnObject<ReportSummaryCSVEntity> GetReportSummaryCSVList(ReportFilterEntity ettReportFilter)
        {
            return ExecuteAndReturn<IManagementService, ReturnObject<ReportSummaryCSVEntity>>(x =>
            {
                return x.GetReportSummaryCSVList(ettReportFilter);
            }, 30, int.MaxValue);
        }


        /// <summary>
        /// The report chart methods from here on share one shape: a ReportFilterEntity goes to the
        /// same-named contract operation and its typed ReturnObject is returned unchanged.
        /// </summary>
        public ReturnObject<ReportPieChartEntity> ReportAppChartGet(ReportFilterEntity ettReportFilter)
        {
            return ExecuteAndReturn<IManagementService, ReturnObject<ReportPieChartEntity>>(x =>
            {
                return x.ReportAppChartGet(ettReportFilter);
            });
        }
        public ReturnObject<ReportPieChartEntity> ReportCategorizedAppChartList(ReportFilterEntity ettReportFilter)
        {
            return ExecuteAndReturn<IManagementService, ReturnObject<ReportPieChartEntity>>(x =>
            {
                return x.ReportCategorizedAppChartList(ettReportFilter);
            });
        }
        public ReturnObject<ReportPieChartEntity> ReportUsersByAppList(ReportFilterEntity ettReportFilter)
        {
            return ExecuteAndReturn<IManagementService, ReturnObject<ReportPieChartEntity>>(x =>
            {
                return x.ReportUsersByAppList(ettReportFilter);
            });
        }
        /// <summary>
        /// ReportActiveChartGet and ReportAverageTimeChartList share ReportActiveChartEntity as
        /// their result type, so a change to that type affects both.
        /// </summary>
        public ReturnObject<ReportActiveChartEntity> ReportActiveChartGet(ReportFilterEntity ettReportFilter)
        {
            return ExecuteAndReturn<IManagementService, ReturnObject<ReportActiveChartEntity>>(x =>
            {
                return x.ReportActiveChartGet(ettReportFilter);
            });
        }
        public ReturnObject<ReportActiveChartEntity> ReportAverageTimeChartList(ReportFilterEntity ettReportFilter)
        {
            return ExecuteAndReturn<IManagementService, ReturnObject<ReportActiveChartEntity>>(x =>
            {
                return x.ReportAverageTimeChartList(ettReportFilter);
            });
        }
        /// <summary>
        /// Captcha data has its own result type, ReportCaptchaChartEntity, unlike the other chart
        /// calls nearby.
        /// </summary>
        public ReturnObject<ReportCaptchaChartEntity> ReportCaptchaChartGet(ReportFilterEntity ettReportFilter)
        {
            return ExecuteAndReturn<IManagementService, ReturnObject<ReportCaptchaChartEntity>>(x =>
            {
                return x.ReportCaptchaChartGet(ettReportFilter);
            });
        }
        public ReturnObject<ReportPieChartEntity> ReportSiteChartList(ReportFilterEntity ettReportFilter)
        {
            return ExecuteAndReturn<IManagementService, ReturnObject<ReportPieChartEntity>>(x =>
            {
                return x.ReportSiteChartList(ettReportFilter);
            });
        }
        public ReturnObject<ReportPieChartEntity> ReportUsersBySiteList(ReportFilterEntity ettReportFilter)
        {
            return ExecuteAndReturn<IManagementService, ReturnObject<ReportPieChartEntity>>(x =>
            {
                return x.ReportUsersBySiteList(ettReportFilter);
            });
        }
        /// <summary>
        /// ReportTraceChartList and ReportAverageTraceChartList both return ReportTraceEntity and
        /// differ only in the contract operation they call.
        /// </summary>
        public ReturnObject<ReportTraceEntity> ReportTraceChartList(ReportFilterEntity ettReportFilter)
        {
            return ExecuteAndReturn<IManagementService, ReturnObject<ReportTraceEntity>>(x =>
            {
                return x.ReportTraceChartList(ettReportFilter);
            });
        }
        public ReturnObject<ReportTraceEntity> ReportAverageTraceChartList(ReportFilterEntity ettReportFilter)
        {
            return ExecuteAndReturn<IManagementService, ReturnObject<ReportTraceEntity>>(x =>
            {
                return x.ReportAverageTraceChartList(ettReportFilter);
            });
        }
        /// <summary>
        /// Like GetReportSummaryCSVList it passes extra arguments to ExecuteAndReturn, here 10 and
        /// int.MaxValue instead of 30 and int.MaxValue.
        /// </summary>
        public ReturnObject<ReportSummaryEntity> ReportSummaryGet(ReportFilterEntity ettReportFilter)
        {
            return ExecuteAndReturn<IManagementService, ReturnObject<ReportSummaryEntity>>(x => { return x.ReportSummaryGet(ettReportFilter); }, 10, int.MaxValue);
        }
        /// <summary>
        /// Employee counts and average hours share ReportActiveChartEntity with the active and
        /// average-time charts.
        /// </summary>
        public ReturnObject<ReportActiveChartEntity> ReportQtdEmployeeAndAverageHourList(ReportFilterEntity ettReportFilter)
        {
            return ExecuteAndReturn<IManagementService, ReturnObject<ReportActiveChartEntity>>(x => { return x.ReportQtdEmployeeAndAverageHourList(ettReportFilter); });
        }
        public ReturnObject<ReportPieChartEntity> ReportCategorizedSiteChartList(ReportFilterEntity ettReportFilter)
        {
            return ExecuteAndReturn<IManagementService, ReturnObject<ReportPieChartEntity>>(x => { return x.ReportCategorizedSiteChartList(ettReportFilter); });
        }
        public ReturnObject<ReportPieChartEntity> ReportEntertainmentSiteChartList(ReportFilterEntity ettReportFilter)
        {
            return ExecuteAndReturn<IManagementService, ReturnObject<ReportPieChartEntity>>(x => { return x.ReportEntertainmentSiteChartList(ettReportFilter); });
        }
        /// <summary>
        /// Contract-based heat-hours chart; the CSV variant above uses a REST route and another
        /// result type.
        /// </summary>
        public ReturnObject<ReportHeatHourEntity> ReportHeatHoursChartList(ReportFilterEntity ettReportFilter)
        {
            return ExecuteAndReturn<IManagementService, ReturnObject<ReportHeatHourEntity>>(x => { return x.ReportHeatHoursChartList(ettReportFilter); });
        }
        /// <summary>
        /// ReportEmployeeHoursGet and ReportEmployeeMoreThanEightHoursPerDayGet both return
        /// ReportFeaturedEmployeesEntity; the rule for which employees are included is applied by
        /// the service.
        /// </summary>
        public ReturnObject<ReportFeaturedEmployeesEntity> ReportEmployeeHoursGet(ReportFilterEntity ettReportFilter)
        {
            return ExecuteAndReturn<IManagementService, ReturnObject<ReportFeaturedEmployeesEntity>>(x => { return x.ReportEmployeeHoursGet(ettReportFilter); });
        }
        public ReturnObject<ReportFeaturedEmployeesEntity> ReportEmployeeMoreThanEightHoursPerDayGet(ReportFilterEntity ettReportFilter)
        {
            return ExecuteAndReturn<IManagementService, ReturnObject<ReportFeaturedEmployeesEntity>>(x => { return x.ReportEmployeeMoreThanEightHoursPerDayGet(ettReportFilter); });
        }
        /// <summary>
        /// Returns ReportTopEntertainmentSitesEmployeesEntity from the contract operation of the
        /// same name, with the filter passed unchanged.
        /// </summary>
        public ReturnObject<ReportTopEntertainmentSitesEmployeesEntity> ReportTopEntertainmentSitesEmployeesGet(ReportFilterEntity ettReportFilter)
        {
            return ExecuteAndReturn<IManagementService, ReturnObject<ReportTopEntertainmentSitesEmployeesEntity>>(x => { return x.ReportTopEntertainmentSitesEmployeesGet(ettReportFilter); });
        }

        #region Report Hardware

        /// <summary>
        /// Retorna a lista de gráficos da aba hardware.
        /// </summary>
        /// <param name="ettReportFilter">Objeto cotendo os dados que serão utilizados no filtro do relatorio.</param>
        /// <returns>Objeto com a lista de gráficos para a aba hardware.</returns>
        public ReturnObject<ReportHardwareChartEntity> ReportHardwareChartGet(ReportFilterEntity ettReportFilter)
        {
            // Goes through the contract like the other report charts; the filter is not checked
            // before sending.
            return ExecuteAndReturn<IManagementService, ReturnObject<ReportHardwareChartEntity>>(x => { return x.ReportHardwareChartGet(ettReportFilter); });
        }

        /// <summary>
        /// Retorna os dados da máquina para a aba hardware.
        /// </summary>
        /// <param name="ettReportFilter">Objeto cotendo os dados que serão utilizados no filtro do relatorio.</param>
        /// <returns>Objeto contendo os dados da máquina para a aba hardware.</returns>
        public ReturnObject<MachineEntity> ReportHardwareMachineGet(ReportFilterEntity ettReportFilter)
        {
            // The reply is typed to MachineEntity rather than a report entity, so callers read
            // machine details straight from the ReturnObject.
            return ExecuteAndReturn<IManagementService, ReturnObject<MachineEntity>>(x => { return x.ReportHardwareMachineGet(ettReportFilter); });
        }

        /// <summary>
        /// Retorna o tamanho do espaço livre no disco.
        /// </summary>
        /// <param name="ettReportFilter">Objeto cotendo os dados que serão utilizados no filtro do relatorio.</param>
        /// <returns>Objeto contendo o tamanho do espaço livre no disco.</returns>
        public ReturnObject<decimal> ReportHardwareLastDiskFreeSpace(ReportFilterEntity ettReportFilter)
        {
            // The only wrapper here whose ReturnObject carries a plain decimal rather than an
            // entity type.
            return ExecuteAndReturn<IManagementService, ReturnObject<decimal>>(x => { return x.ReportHardwareLastDiskFreeSpace(ettReportFilter); });
        }

        #endregion
    }
}
