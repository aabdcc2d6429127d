/*
 * Wraps the management service's routes for process map references, holidays, project reports,
 * machines, activity entries, user group delegates, functionality groups and client app
 * configuration in typed synchronous methods. Each method builds a RestRequest for a relative
 * route and attaches ett as a single parameter through GetParam. It then executes the request on
 * the shared restClient with ExecuteAsPost and returns what TrataRetorno makes of the deserialized
 * ReturnObject<T>. RestSharp's ExecuteAsPost sends the verb named by its string argument, so that
 * string, not the Method given to the RestRequest constructor, decides the HTTP verb on the wire.
 * Methods wrapped in try blocks fold any exception into a returned ReturnObject through
 * AddException, while those without one let exceptions reach the caller.
 */
using System;
using System.Collections.Generic;
using System.Dynamic;

using RestSharp;

using ObdeTro.Core.Caller.Base;
using ObdeTro.Core.Entity;

namespace ObdeTro.Core.Caller
{
    public partial class ManagementServiceCaller : BaseServiceCaller, IDisposable
    {

        #region ProcessMapsReference
        /// <summary>
        /// Sends ett to the process map reference update route with the PUT verb; any exception
        /// from GetParam, the call or TrataRetorno is caught below, so this method returns a
        /// ReturnObject instead of throwing.
        /// </summary>
        public ReturnObject<ProcessMapsReferenceEntity> ProcessMapsReferenceUpdate(ProcessMapsReferenceEntity ett)
        {
            try
            {
                var request = new RestRequest("api/processmapsreference/update", Method.PUT);
                // GetParam packs the whole entity into one Parameter, so ett travels as a single
                // unit rather than as separate fields.
                request.AddParameter(GetParam(ett));
                // The string PUT here matches the Method.PUT above; the deserialized
                // ReturnObject<ProcessMapsReferenceEntity> goes through TrataRetorno and its
                // result is returned unchanged.
                return TrataRetorno<ProcessMapsReferenceEntity>(restClient.ExecuteAsPost<ReturnObject<ProcessMapsReferenceEntity>>(request, "PUT"));
            }
            catch (Exception e)
            {
                // A fresh ReturnObject carries the caught exception, so callers check the returned
                // object for failure rather than wrapping the call in their own try block.
                var retorno = new ReturnObject<ProcessMapsReferenceEntity>();
                retorno.AddException(e);
                return retorno;
            }
        }
        public ReturnObject<ProcessMapsReferenceEntity> ProcessMapsReferenceGetFilteredList(ProcessMapsReferenceEntity ett)
        {
            try
            {
                // No Method is passed here, so RestSharp's default of GET is set on the request,
                // but the POST string given to ExecuteAsPost is the verb actually sent.
                var request = new RestRequest("api/processmapsreference/GetFilteredList");
                request.AddParameter(GetParam(ett));
                // A query route still sends POST, which lets the filter values in ett travel as
                // the request parameter.
                return TrataRetorno<ProcessMapsReferenceEntity>(restClient.ExecuteAsPost<ReturnObject<ProcessMapsReferenceEntity>>(request, "POST"));
            }
            catch (Exception e)
            {
                var retorno = new ReturnObject<ProcessMapsReferenceEntity>();
                retorno.AddException(e);
                return retorno;
            }
        }
        /// <summary>
        /// Lookup by identifier: ett is sent whole, so the fields that identify the record must be
        /// set on it before the call.
        /// </summary>
        public ReturnObject<ProcessMapsReferenceEntity> ProcessMapsReferenceGetByID(ProcessMapsReferenceEntity ett)
        {
            try
            {
                var request = new RestRequest("api/processmapsreference/GetByID");
                request.AddParameter(GetParam(ett));
                // Same pattern as the filtered list: constructor default GET, but POST is sent
                // because of the string argument.
                return TrataRetorno<ProcessMapsReferenceEntity>(restClient.ExecuteAsPost<ReturnObject<ProcessMapsReferenceEntity>>(request, "POST"));
            }
            catch (Exception e)
            {
                var retorno = new ReturnObject<ProcessMapsReferenceEntity>();
                retorno.AddException(e);
                return retorno;
            }
        }
        /// <summary>
        /// Differs from GetFilteredList only in the route; ett is still sent whole, even for an
        /// unfiltered list.
        /// </summary>
        public ReturnObject<ProcessMapsReferenceEntity> ProcessMapsReferenceGetList(ProcessMapsReferenceEntity ett)
        {
            try
            {
                var request = new RestRequest("api/processmapsreference/GetList");
                request.AddParameter(GetParam(ett));
                return TrataRetorno<ProcessMapsReferenceEntity>(restClient.ExecuteAsPost<ReturnObject<ProcessMapsReferenceEntity>>(request, "POST"));
            }
            catch (Exception e)
            {
                var retorno = new ReturnObject<ProcessMapsReferenceEntity>();
                retorno.AddException(e);
                return retorno;
            }
        }
        #endregion

        #region Holiday
        /// <summary>
        /// The one holiday method that also sets Method.POST on the request; constructor method and
        /// verb string agree.
        /// </summary>
        public ReturnObject<HolidayEntity> HolidayInsert(HolidayEntity ett)
        {
            try
            {
                var request = new RestRequest("api/holiday/insert", Method.POST);
                request.AddParameter(GetParam(ett));
                // The deserialized response is typed ReturnObject<HolidayEntity>, so the inserted
                // holiday comes back in the same entity type as the input.
                return TrataRetorno<HolidayEntity>(restClient.ExecuteAsPost<ReturnObject<HolidayEntity>>(request, "POST"));
            }
            catch (Exception e)
            {
                var retorno = new ReturnObject<HolidayEntity>();
                retorno.AddException(e);
                return retorno;
            }
        }
        /// <summary>
        /// Sends PUT both ways: Method.PUT on the request and the PUT string to ExecuteAsPost.
        /// </summary>
        public ReturnObject<HolidayEntity> HolidayUpdate(HolidayEntity ett)
        {
            try
            {
                var request = new RestRequest("api/holiday/update", Method.PUT);
                request.AddParameter(GetParam(ett));
                return TrataRetorno<HolidayEntity>(restClient.ExecuteAsPost<ReturnObject<HolidayEntity>>(request, "PUT"));
            }
            catch (Exception e)
            {
                // Failure path keeps the same return type, so callers of insert and update handle
                // errors in one shape.
                var retorno = new ReturnObject<HolidayEntity>();
                retorno.AddException(e);
                return retorno;
            }
        }
        /// <summary>
        /// The request method is left at its default, and the POST string decides the verb actually
        /// sent.
        /// </summary>
        public ReturnObject<HolidayEntity> HolidayGetFilteredList(HolidayEntity ett)
        {
            try
            {
                var request = new RestRequest("api/holiday/GetFilteredList");
                request.AddParameter(GetParam(ett));
                return TrataRetorno<HolidayEntity>(restClient.ExecuteAsPost<ReturnObject<HolidayEntity>>(request, "POST"));
            }
            catch (Exception e)
            {
                var retorno = new ReturnObject<HolidayEntity>();
                retorno.AddException(e);
                return retorno;
            }
        }
        /// <summary>
        /// Lookup by identifier via POST; the identifying fields of ett must be set before the
        /// call.
        /// </summary>
        public ReturnObject<HolidayEntity> HolidayGetByID(HolidayEntity ett)
        {
            try
            {
                var request = new RestRequest("api/holiday/GetByID");
                request.AddParameter(GetParam(ett));
                return TrataRetorno<HolidayEntity>(restClient.ExecuteAsPost<ReturnObject<HolidayEntity>>(request, "POST"));
            }
            catch (Exception e)
            {
                var retorno = new ReturnObject<HolidayEntity>();
                retorno.AddException(e);
                return retorno;
            }
        }
        #endregion

        #region Project
        /// <summary>
        /// The same ReportProjectEntity type serves as request parameter and as response payload
        /// type.
        /// </summary>
        public ReturnObject<ReportProjectEntity> ReportProject(ReportProjectEntity ett)
        {
            try
            {
                var request = new RestRequest("api/project/ReportProject");
                request.AddParameter(GetParam(ett));
                // The POST verb is taken from the string argument, since no Method is given to the
                // RestRequest.
                return TrataRetorno<ReportProjectEntity>(restClient.ExecuteAsPost<ReturnObject<ReportProjectEntity>>(request, "POST"));
            }
            catch (Exception e)
            {
                var retorno = new ReturnObject<ReportProjectEntity>();
                retorno.AddException(e);
                return retorno;
            }
        }
        /// <summary>
        /// Differs from ReportProject only in the route; the parameter and response handling are
        /// the same.
        /// </summary>
        public ReturnObject<ReportProjectEntity> ReportProjectActivity(ReportProjectEntity ett)
        {
            try
            {
                var request = new RestRequest("api/project/ReportProjectActivity");
                request.AddParameter(GetParam(ett));
                return TrataRetorno<ReportProjectEntity>(restClient.ExecuteAsPost<ReturnObject<ReportProjectEntity>>(request, "POST"));
            }
            catch (Exception e)
            {
                var retorno = new ReturnObject<ReportProjectEntity>();
                retorno.AddException(e);
                return retorno;
            }
        }
        /// <summary>
        /// Third report route sharing ReportProjectEntity; request building and error folding match
        /// the two above.
        /// </summary>
        public ReturnObject<ReportProjectEntity> ReportProjectActivityEmployee(ReportProjectEntity ett)
        {
            try
            {
                var request = new RestRequest("api/project/ReportProjectActivityEmployee");
                request.AddParameter(GetParam(ett));
                return TrataRetorno<ReportProjectEntity>(restClient.ExecuteAsPost<ReturnObject<ReportProjectEntity>>(request, "POST"));
            }
            catch (Exception e)
            {
                var retorno = new ReturnObject<ReportProjectEntity>();
                retorno.AddException(e);
                return retorno;
            }
        }
        #endregion

        #region Machine
        /// <summary>
        /// Machine methods set Method.POST and pass POST to ExecuteAsPost, so constructor and verb
        /// string agree in all four.
        /// </summary>
        public ReturnObject<MachineEntity> MachineGetVersionInfo(MachineEntity ett)
        {
            try
            {
                var request = new RestRequest("api/machine/GetVersionInfo", Method.POST);
                request.AddParameter(GetParam(ett));
                // The result comes back as ReturnObject<MachineEntity>, the same type that was
                // sent.
                return TrataRetorno<MachineEntity>(restClient.ExecuteAsPost<ReturnObject<MachineEntity>>(request, "POST"));
            }
            catch (Exception e)
            {
                var retorno = new ReturnObject<MachineEntity>();
                retorno.AddException(e);
                return retorno;
            }
        }
        /// <summary>
        /// Differs from MachineGetVersionInfo only in the route.
        /// </summary>
        public ReturnObject<MachineEntity> MachineGetVersionInfoDesc(MachineEntity ett)
        {
            try
            {
                var request = new RestRequest("api/machine/GetVersionInfoDesc", Method.POST);
                request.AddParameter(GetParam(ett));
                return TrataRetorno<MachineEntity>(restClient.ExecuteAsPost<ReturnObject<MachineEntity>>(request, "POST"));
            }
            catch (Exception e)
            {
                var retorno = new ReturnObject<MachineEntity>();
                retorno.AddException(e);
                return retorno;
            }
        }
        /// <summary>
        /// Same request shape as the version info calls, pointed at the version change route.
        /// </summary>
        public ReturnObject<MachineEntity> MachineGetVersionChange(MachineEntity ett)
        {
            try
            {
                var request = new RestRequest("api/machine/GetVersionChange", Method.POST);
                request.AddParameter(GetParam(ett));
                return TrataRetorno<MachineEntity>(restClient.ExecuteAsPost<ReturnObject<MachineEntity>>(request, "POST"));
            }
            catch (Exception e)
            {
                var retorno = new ReturnObject<MachineEntity>();
                retorno.AddException(e);
                return retorno;
            }
        }
        /// <summary>
        /// Same request shape again; only the route differs.
        /// </summary>
        public ReturnObject<MachineEntity> MachineGetLastMachine(MachineEntity ett)
        {
            try
            {
                var request = new RestRequest("api/machine/GetLastMachine", Method.POST);
                request.AddParameter(GetParam(ett));
                return TrataRetorno<MachineEntity>(restClient.ExecuteAsPost<ReturnObject<MachineEntity>>(request, "POST"));
            }
            catch (Exception e)
            {
                // As in every method with a try block here, the exception is returned, not
                // rethrown.
                var retorno = new ReturnObject<MachineEntity>();
                retorno.AddException(e);
                return retorno;
            }
        }
        #endregion

        #region ActivityEntryAnalyzer
        /// <summary>
        /// No try block: an exception from GetParam, the call or TrataRetorno propagates to the
        /// caller instead of being folded into a ReturnObject.
        /// </summary>
        public ReturnObject<ActivityEntryAnalyzerEntity> ActivityEntryAnalyzerGetFilteredList(ActivityEntryAnalyzerEntity ett)
        {
            var request = new RestRequest("api/activityentryanalyzer/GetFilteredList", Method.POST);
            request.AddParameter(GetParam(ett));
            return TrataRetorno<ActivityEntryAnalyzerEntity>(restClient.ExecuteAsPost<ReturnObject<ActivityEntryAnalyzerEntity>>(request, "POST"));
        }
        #endregion

        #region ActivityEntryTrace
        /// <summary>
        /// Same unguarded pattern as the analyzer query, so callers must be ready for exceptions as
        /// well as for failures reported inside the ReturnObject.
        /// </summary>
        public ReturnObject<ActivityEntryTraceEntity> ActivityEntryTraceGetFilteredList(ActivityEntryTraceEntity ett)
        {
            var request = new RestRequest("api/activityentrytrace/GetFilteredList", Method.POST);
            request.AddParameter(GetParam(ett));
            return TrataRetorno<ActivityEntryTraceEntity>(restClient.ExecuteAsPost<ReturnObject<ActivityEntryTraceEntity>>(request, "POST"));
        }
        #endregion

        #region ClientUserGroupDelegate
        /// <summary>
        /// All three delegate methods run without a try block, so exceptions reach the caller.
        /// </summary>
        public ReturnObject<ClientUserGroupDelegateEntity> ClientUserGroupDelegateGetFilteredList(ClientUserGroupDelegateEntity ett)
        {
            var request = new RestRequest("api/clientusergroupdelegate/GetFilteredList", Method.POST);
            request.AddParameter(GetParam(ett));
            return TrataRetorno<ClientUserGroupDelegateEntity>(restClient.ExecuteAsPost<ReturnObject<ClientUserGroupDelegateEntity>>(request, "POST"));
        }
        /// <summary>
        /// Lookup by identifier via POST; ett must carry the identifying fields.
        /// </summary>
        public ReturnObject<ClientUserGroupDelegateEntity> ClientUserGroupDelegateGetById(ClientUserGroupDelegateEntity ett)
        {
            var request = new RestRequest("api/clientusergroupdelegate/GetById", Method.POST);
            request.AddParameter(GetParam(ett));
            return TrataRetorno<ClientUserGroupDelegateEntity>(restClient.ExecuteAsPost<ReturnObject<ClientUserGroupDelegateEntity>>(request, "POST"));
        }
        /// <summary>
        /// Method.PUT on the request and the PUT string agree, so PUT is sent.
        /// </summary>
        public ReturnObject<ClientUserGroupDelegateEntity> ClientUserGroupDelegateUpdate(ClientUserGroupDelegateEntity ett)
        {
            var request = new RestRequest("api/clientusergroupdelegate/Update", Method.PUT);
            request.AddParameter(GetParam(ett));
            return TrataRetorno<ClientUserGroupDelegateEntity>(restClient.ExecuteAsPost<ReturnObject<ClientUserGroupDelegateEntity>>(request, "PUT"));
        }
        #endregion

        #region FunctionalityGroup
        /// <summary>
        /// Functionality group routes start with FunctionalityGroup in mixed case, unlike the
        /// lower-case routes elsewhere in this class; each method sets no Method on the request.
        /// </summary>
        public ReturnObject<FunctionalityGroupEntity> FunctionalityGroupInsert(FunctionalityGroupEntity ett)
        {
            try
            {
                var request = new RestRequest("api/FunctionalityGroup/insert");
                request.AddParameter(GetParam(ett));
                // Verb comes only from the string argument, here POST.
                return TrataRetorno<FunctionalityGroupEntity>(restClient.ExecuteAsPost<ReturnObject<FunctionalityGroupEntity>>(request, "POST"));
            }
            catch (Exception e)
            {
                var retorno = new ReturnObject<FunctionalityGroupEntity>();
                retorno.AddException(e);
                return retorno;
            }
        }
        /// <summary>
        /// No Method is given to the RestRequest, yet PUT is sent because the string passed to
        /// ExecuteAsPost names the verb.
        /// </summary>
        public ReturnObject<FunctionalityGroupEntity> FunctionalityGroupUpdate(FunctionalityGroupEntity ett)
        {
            try
            {
                var request = new RestRequest("api/FunctionalityGroup/update");
                request.AddParameter(GetParam(ett));
                // Passing PUT as a string is the only thing that makes this an update by PUT
                // rather than a POST.
                return TrataRetorno<FunctionalityGroupEntity>(restClient.ExecuteAsPost<ReturnObject<FunctionalityGroupEntity>>(request, "PUT"));
            }
            catch (Exception e)
            {
                var retorno = new ReturnObject<FunctionalityGroupEntity>();
                retorno.AddException(e);
                return retorno;
            }
        }
        /// <summary>
        /// Lookup by identifier via POST, caught and folded like the other functionality group
        /// calls.
        /// </summary>
        public ReturnObject<FunctionalityGroupEntity> FunctionalityGroupGetById(FunctionalityGroupEntity ett)
        {
            try
            {
                var request = new RestRequest("api/FunctionalityGroup/GetByID");
                request.AddParameter(GetParam(ett));
                return TrataRetorno<FunctionalityGroupEntity>(restClient.ExecuteAsPost<ReturnObject<FunctionalityGroupEntity>>(request, "POST"));
            }
            catch (Exception e)
            {
                var retorno = new ReturnObject<FunctionalityGroupEntity>();
                retorno.AddException(e);
                return retorno;
            }
        }
        /// <summary>
        /// Lower-case route suffix; the request is otherwise built as in the other queries.
        /// </summary>
        public ReturnObject<FunctionalityGroupEntity> FunctionalityGroupGetFilteredList(FunctionalityGroupEntity ett)
        {
            try
            {
                var request = new RestRequest("api/FunctionalityGroup/getfilteredlist");
                request.AddParameter(GetParam(ett));
                return TrataRetorno<FunctionalityGroupEntity>(restClient.ExecuteAsPost<ReturnObject<FunctionalityGroupEntity>>(request, "POST"));
            }
            catch (Exception e)
            {
                var retorno = new ReturnObject<FunctionalityGroupEntity>();
                retorno.AddException(e);
                return retorno;
            }
        }
        /// <summary>
        /// Unfiltered list route; ett is still sent whole through GetParam.
        /// </summary>
        public ReturnObject<FunctionalityGroupEntity> FunctionalityGroupGetList(FunctionalityGroupEntity ett)
        {
            try
            {
                var request = new RestRequest("api/FunctionalityGroup/getlist");
                request.AddParameter(GetParam(ett));
                return TrataRetorno<FunctionalityGroupEntity>(restClient.ExecuteAsPost<ReturnObject<FunctionalityGroupEntity>>(request, "POST"));
            }
            catch (Exception e)
            {
                var retorno = new ReturnObject<FunctionalityGroupEntity>();
                retorno.AddException(e);
                return retorno;
            }
        }
        #endregion

        #region ClientAppConfig
        /// <summary>
        /// DELETE is set both on the request and as the verb string, and ett still goes through
        /// GetParam as the single parameter; there is no try block, so exceptions propagate.
        /// </summary>
        public ReturnObject<ClientAppConfigEntity> ClientAppConfigDelete(ClientAppConfigEntity ett)
        {
            var request = new RestRequest("api/clientappconfig/Delete", Method.DELETE);
            request.AddParameter(GetParam(ett));
            return TrataRetorno<ClientAppConfigEntity>(restClient.ExecuteAsPost<ReturnObject<ClientAppConfigEntity>>(request, "DELETE"));
        }

        /// <summary>
        /// Plain POST insert with no try block.
        /// </summary>
        public ReturnObject<ClientAppConfigEntity> ClientAppConfigInsert(ClientAppConfigEntity ett)
        {
            var request = new RestRequest("api/clientappconfig/Insert", Method.POST);
            request.AddParameter(GetParam(ett));
            return TrataRetorno<ClientAppConfigEntity>(restClient.ExecuteAsPost<ReturnObject<ClientAppConfigEntity>>(request, "POST"));
        }

        /// <summary>
        /// Unlike the holiday, delegate and functionality group updates, this update sends POST,
        /// both on the request and as the verb string.
        /// </summary>
        public ReturnObject<ClientAppConfigEntity> ClientAppConfigUpdate(ClientAppConfigEntity ett)
        {
            var request = new RestRequest("api/clientappconfig/Update", Method.POST);
            request.AddParameter(GetParam(ett));
            return TrataRetorno<ClientAppConfigEntity>(restClient.ExecuteAsPost<ReturnObject<ClientAppConfigEntity>>(request, "POST"));
        }

        /// <summary>
        /// Lookup by identifier via POST; ett must carry the fields that identify the
        /// configuration.
        /// </summary>
        public ReturnObject<ClientAppConfigEntity> ClientAppConfigGetById(ClientAppConfigEntity ett)
        {
            var request = new RestRequest("api/clientappconfig/GetById", Method.POST);
            request.AddParameter(GetParam(ett));
            return TrataRetorno<ClientAppConfigEntity>(restClient.ExecuteAsPost<ReturnObject<ClientAppConfigEntity>>(request, "POST"));
        }

        /// <summary>
        /// Filtered query via POST with ett as the filter.
        /// </summary>
        public ReturnObject<ClientAppConfigEntity> ClientAppConfigGetFilteredList(ClientAppConfigEntity ett)
        {
            var request = new RestRequest("api/clientappconfig/GetFilteredList", Method.POST);
            request.AddParameter(GetParam(ett));
            return TrataRetorno<ClientAppConfigEntity>(restClient.ExecuteAsPost<ReturnObject<ClientAppConfigEntity>>(request, "POST"));
        }

        /// <summary>
        /// Differs from GetFilteredList only in the route; ett is sent whole.
        /// </summary>
        public ReturnObject<ClientAppConfigEntity> ClientAppConfigGetPending(ClientAppConfigEntity ett)
        {
            var request = new RestRequest("api/clientappconfig/GetPending", Method.POST);
            request.AddParameter(GetParam(ett));
            return TrataRetorno<ClientAppConfigEntity>(restClient.ExecuteAsPost<ReturnObject<ClientAppConfigEntity>>(request, "POST"));
        }

        /// <summary>
        /// The whole list goes through GetParam as one parameter, so all entries travel in a single
        /// request and come back in one ReturnObject&lt;ClientAppConfigEntity&gt;, not one per
        /// entry; nothing here checks the list for emptiness or null before sending it.
        /// </summary>
        public ReturnObject<ClientAppConfigEntity> ClientAppConfigMassiveCreate(List<ClientAppConfigEntity> list)
        {
            var request = new RestRequest("api/clientappconfig/MassiveCreate", Method.POST);
            // GetParam is handed a List here rather than a single entity, so it must accept both
            // shapes.
            request.AddParameter(GetParam(list));
            return TrataRetorno<ClientAppConfigEntity>(restClient.ExecuteAsPost<ReturnObject<ClientAppConfigEntity>>(request, "POST"));
        }

        /// <summary>
        /// Same request shape as GetFilteredList, sent to a separate route.
        /// </summary>
        public ReturnObject<ClientAppConfigEntity> ClientAppConfigGetFilteredListTest(ClientAppConfigEntity ett)
        {
            var request = new RestRequest("api/clientappconfig/GetFilteredListTest", Method.POST);
            request.AddParameter(GetParam(ett));
            return TrataRetorno<ClientAppConfigEntity>(restClient.ExecuteAsPost<ReturnObject<ClientAppConfigEntity>>(request, "POST"));
        }

        /// <summary>
        /// The parameter type and the result type differ: a ReportFilterEntity goes out and a
        /// ReturnObject&lt;ReportAppDetailedEntity&gt; comes back.
        /// </summary>
        public ReturnObject<ReportAppDetailedEntity> ClientAppConfigGetReportAppDetailedExtended(ReportFilterEntity ett)
        {
            var request = new RestRequest("api/clientappconfig/GetReportAppDetailedExtended", Method.POST);
            request.AddParameter(GetParam(ett));
            // TrataRetorno is closed over ReportAppDetailedEntity to match the response type, not
            // the parameter type.
            return TrataRetorno<ReportAppDetailedEntity>(restClient.ExecuteAsPost<ReturnObject<ReportAppDetailedEntity>>(request, "POST"));
        }
        #endregion
    }
}
