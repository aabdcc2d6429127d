/*
 * Wraps the journey-related endpoints of a management service as synchronous calls, each returning
 * a ReturnObject of the entity type involved. Most methods follow one path: build a RestRequest
 * for a relative route under api/journey or api/report, attach the argument through GetParam, run
 * it on restClient with an explicit verb string, and pass the typed response to TrataRetorno. Two
 * report methods instead go through ExecuteAndReturn with a lambda over IManagementService. Every
 * REST method from JourneyUpdate onward catches any exception and returns it inside a new
 * ReturnObject, while the six POST methods before it let exceptions reach the caller.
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
        /// <summary>
        /// Calls IManagementService through ExecuteAndReturn rather than building a RestRequest,
        /// and nothing here catches, so failures surface however ExecuteAndReturn reports them.
        /// </summary>
        public ReturnObject<ReportSiteDetailedEntity> ReportSiteDetailedGet(ReportFilterEntity ettReportFilter)
        {
            return ExecuteAndReturn<IManagementService, ReturnObject<ReportSiteDetailedEntity>>(x => x.ReportSiteDetailedGet(ettReportFilter));
        }

        # region Journey

        /// <summary>
        /// Posts the entity to RemoveBlockMachine and returns whatever TrataRetorno makes of the
        /// typed response. There is no try/catch, so an exception from GetParam, the request or
        /// TrataRetorno reaches the caller instead of coming back inside a ReturnObject.
        /// </summary>
        public ReturnObject<JourneyEntity> JourneyRemoveBlockMachine(JourneyEntity ett)
        {
            // The route is relative, so the final URL depends on the base address restClient was
            // set up with.
            var request = new RestRequest("api/journey/RemoveBlockMachine", Method.POST);
            // GetParam turns the argument into the single Parameter added to the request; the same
            // helper serves single entities and lists throughout.
            request.AddParameter(GetParam(ett));
            // ExecuteAsPost deserializes the response into ReturnObject<JourneyEntity>; its string
            // argument is the HTTP verb RestSharp sends, so it must match what the route accepts.
            return TrataRetorno<JourneyEntity>(restClient.ExecuteAsPost<ReturnObject<JourneyEntity>>(request, "POST"));
        }

        /// <summary>
        /// Same flow as JourneyRemoveBlockMachine against the RemoveBlockMachineTemporary route,
        /// with the same lack of exception handling.
        /// </summary>
        public ReturnObject<JourneyEntity> JourneyRemoveBlockMachineTemporary(JourneyEntity ett)
        {
            var request = new RestRequest("api/journey/RemoveBlockMachineTemporary", Method.POST);
            request.AddParameter(GetParam(ett));
            return TrataRetorno<JourneyEntity>(restClient.ExecuteAsPost<ReturnObject<JourneyEntity>>(request, "POST"));
        }

        /// <summary>
        /// Same flow again; only the RemoveAmountRest route differs.
        /// </summary>
        public ReturnObject<JourneyEntity> JourneyRemoveAmountRest(JourneyEntity ett)
        {
            var request = new RestRequest("api/journey/RemoveAmountRest", Method.POST);
            request.AddParameter(GetParam(ett));
            return TrataRetorno<JourneyEntity>(restClient.ExecuteAsPost<ReturnObject<JourneyEntity>>(request, "POST"));
        }
        
        /// <summary>
        /// Sends the whole list as one parameter in one request, so 50 entities make one round
        /// trip; the result is still a single ReturnObject of JourneyEntity, not one per item.
        /// </summary>
        public ReturnObject<JourneyEntity> JourneyMassiveCreate(List<JourneyEntity> list)
        {
            var request = new RestRequest("api/journey/MassiveCreate", Method.POST);
            request.AddParameter(GetParam(list));
            return TrataRetorno<JourneyEntity>(restClient.ExecuteAsPost<ReturnObject<JourneyEntity>>(request, "POST"));
        }

        /// <summary>
        /// Posts one entity to MassiveCreateException despite the name; the list-taking variant is
        /// JourneyMassiveCreate above.
        /// </summary>
        public ReturnObject<JourneyEntity> JourneyMassiveCreateException(JourneyEntity ett)
        {
            var request = new RestRequest("api/journey/MassiveCreateException", Method.POST);
            request.AddParameter(GetParam(ett));
            return TrataRetorno<JourneyEntity>(restClient.ExecuteAsPost<ReturnObject<JourneyEntity>>(request, "POST"));
        }

        /// <summary>
        /// Same call shape as JourneyMassiveCreateException, aimed at the Dynamic route.
        /// </summary>
        public ReturnObject<JourneyEntity> JourneyMassiveCreateExceptionDynamic(JourneyEntity ett)
        {
            var request = new RestRequest("api/journey/MassiveCreateExceptionDynamic", Method.POST);
            request.AddParameter(GetParam(ett));
            return TrataRetorno<JourneyEntity>(restClient.ExecuteAsPost<ReturnObject<JourneyEntity>>(request, "POST"));
        }
        
        /// <summary>
        /// PUTs a list of journeys. From here on each REST call sits in a try/catch, so callers
        /// have to inspect the returned ReturnObject for errors rather than catch exceptions.
        /// </summary>
        public ReturnObject<JourneyEntity> JourneyUpdate(List<JourneyEntity> list)
        {
            try { 
            var request = new RestRequest("api/journey/update", Method.PUT);
            request.AddParameter(GetParam(list));
            // The Method.PUT given to the constructor and the PUT string given to ExecuteAsPost
            // agree; the string passed to ExecuteAsPost is what selects the verb sent.
            return TrataRetorno<JourneyEntity>(restClient.ExecuteAsPost<ReturnObject<JourneyEntity>>(request, "PUT"));
            }catch(Exception e)
            {
                // On failure a fresh ReturnObject is built so the caller still gets a non-null
                // result, and AddException records the caught exception on it.
                var ret = new ReturnObject<JourneyEntity>();
                ret.AddException(e);
                return ret;
            }
        } 
        
        /// <summary>
        /// Sends one journey as the parameter of a DELETE to DeleteJourney, going through
        /// ExecuteAsPost with the DELETE string so the entity accompanies the request.
        /// </summary>
        public ReturnObject<JourneyEntity> JourneyDelete(JourneyEntity item)
        {
            try { 
            var request = new RestRequest("api/journey/DeleteJourney", Method.DELETE);
            request.AddParameter(GetParam(item));
            return TrataRetorno<JourneyEntity>(restClient.ExecuteAsPost<ReturnObject<JourneyEntity>>(request, "DELETE"));
            }catch(Exception e)
            {
                var ret = new ReturnObject<JourneyEntity>();
                ret.AddException(e);
                return ret;
            }
        }

        /// <summary>
        /// Like JourneyUpdate but against updateMassive; both take a list and return one
        /// ReturnObject.
        /// </summary>
        public ReturnObject<JourneyEntity> JourneyUpdateMassive(List<JourneyEntity> list)
        {
            try { 
            var request = new RestRequest("api/journey/updateMassive", Method.PUT);
            request.AddParameter(GetParam(list));
            return TrataRetorno<JourneyEntity>(restClient.ExecuteAsPost<ReturnObject<JourneyEntity>>(request, "PUT"));
            }catch(Exception e)
            {
                var ret = new ReturnObject<JourneyEntity>();
                ret.AddException(e);
                return ret;
            }
        }

        /// <summary>
        /// PUTs to UpdateException; despite the parameter name ett it takes a list, like the other
        /// update methods.
        /// </summary>
        public ReturnObject<JourneyEntity> JourneyUpdateException(List<JourneyEntity> ett)
        {
            try { 
            var request = new RestRequest("api/journey/UpdateException", Method.PUT);
            request.AddParameter(GetParam(ett));
            return TrataRetorno<JourneyEntity>(restClient.ExecuteAsPost<ReturnObject<JourneyEntity>>(request, "PUT"));
            }catch(Exception e)
            {
                var ret = new ReturnObject<JourneyEntity>();
                ret.AddException(e);
                return ret;
            }
        }
        /// <summary>
        /// The RestRequest gets no Method here, but the POST string passed to ExecuteAsPost decides
        /// the verb, which lets the filter entity be sent with the lookup.
        /// </summary>
        public ReturnObject<JourneyEntity> JourneyGetByClientUser(JourneyEntity ett)
        {
            try { 
            var request = new RestRequest("api/journey/GetByClientUser");
            request.AddParameter(GetParam(ett));
            return TrataRetorno<JourneyEntity>(restClient.ExecuteAsPost<ReturnObject<JourneyEntity>>(request, "POST"));
            }catch(Exception e)
            {
                var ret = new ReturnObject<JourneyEntity>();
                ret.AddException(e);
                return ret;
            }
        }

        /// <summary>
        /// Sends the entity as a filter to GetFilteredList, in the same POST-as-query shape as
        /// JourneyGetByClientUser.
        /// </summary>
        public ReturnObject<JourneyEntity> JourneyGetFilteredList(JourneyEntity ett)
        {
            try { 
            var request = new RestRequest("api/journey/GetFilteredList");
            request.AddParameter(GetParam(ett));
            return TrataRetorno<JourneyEntity>(restClient.ExecuteAsPost<ReturnObject<JourneyEntity>>(request, "POST"));
            }catch(Exception e)
            {
                var ret = new ReturnObject<JourneyEntity>();
                ret.AddException(e);
                return ret;
            }
        }

        /// <summary>
        /// Differs from JourneyGetFilteredList only by route, so any difference in the returned
        /// data comes from the service.
        /// </summary>
        public ReturnObject<JourneyEntity> JourneyGetFilteredListComplete(JourneyEntity ett)
        {
            try { 
            var request = new RestRequest("api/journey/GetFilteredListComplete");
            request.AddParameter(GetParam(ett));
            return TrataRetorno<JourneyEntity>(restClient.ExecuteAsPost<ReturnObject<JourneyEntity>>(request, "POST"));
            }catch(Exception e)
            {
                var ret = new ReturnObject<JourneyEntity>();
                ret.AddException(e);
                return ret;
            }
        }
        
        /// <summary>
        /// Lookup by ID in the same POST shape; the key travels inside the entity, as there is no
        /// separate id argument.
        /// </summary>
        public ReturnObject<JourneyEntity> JourneyGetByID(JourneyEntity ett)
        {
            try { 
            var request = new RestRequest("api/journey/GetByID");
            request.AddParameter(GetParam(ett));
            return TrataRetorno<JourneyEntity>(restClient.ExecuteAsPost<ReturnObject<JourneyEntity>>(request, "POST"));
            }catch(Exception e)
            {
                var ret = new ReturnObject<JourneyEntity>();
                ret.AddException(e);
                return ret;
            }
        }

        /// <summary>
        /// Date-based lookup, again passing the whole entity as the filter.
        /// </summary>
        public ReturnObject<JourneyEntity> JourneyGetByDate(JourneyEntity ett)
        {
            try { 
            var request = new RestRequest("api/journey/GetByDate");
            request.AddParameter(GetParam(ett));
            return TrataRetorno<JourneyEntity>(restClient.ExecuteAsPost<ReturnObject<JourneyEntity>>(request, "POST"));
            }catch(Exception e)
            {
                var ret = new ReturnObject<JourneyEntity>();
                ret.AddException(e);
                return ret;
            }
        }
        
        /// <summary>
        /// Takes no input and reads the bare api/journey route, typed as JourneyEntity.JourneyType.
        /// </summary>
        public ReturnObject<JourneyEntity.JourneyType> JourneyGetType()
        {
            try
            {
                var request = new RestRequest("api/journey");
                // The only call in this group that adds no parameter and uses ExecuteAsGet;
                // TrataRetorno handles the result the same way as for the POST calls.
                return TrataRetorno<JourneyEntity.JourneyType>(restClient.ExecuteAsGet<ReturnObject<JourneyEntity.JourneyType>>(request, "GET"));
            }
            catch (Exception e)
            {
                var ret = new ReturnObject<JourneyEntity.JourneyType>();
                ret.AddException(e);
                return ret;
            }
        }
        
        /// <summary>
        /// Both argument and result use the nested JourneyPreview type rather than JourneyEntity.
        /// </summary>
        public ReturnObject<JourneyEntity.JourneyPreview> JourneyPreviewGet(JourneyEntity.JourneyPreview ett)
        {
            try { 
            var request = new RestRequest("api/journey/GetJourneyPreview");
            request.AddParameter(GetParam(ett));
            return TrataRetorno<JourneyEntity.JourneyPreview>(restClient.ExecuteAsPost<ReturnObject<JourneyEntity.JourneyPreview>>(request, "POST"));
            }catch(Exception e)
            {
                var ret = new ReturnObject<JourneyEntity.JourneyPreview>();
                ret.AddException(e);
                return ret;
            }
        }

        /// <summary>
        /// Same as JourneyPreviewGet against the GetJourneyPreviewReport route.
        /// </summary>
        public ReturnObject<JourneyEntity.JourneyPreview> JourneyPreviewReportGet(JourneyEntity.JourneyPreview ett)
        {
            try { 
            var request = new RestRequest("api/journey/GetJourneyPreviewReport");
            request.AddParameter(GetParam(ett));
            return TrataRetorno<JourneyEntity.JourneyPreview>(restClient.ExecuteAsPost<ReturnObject<JourneyEntity.JourneyPreview>>(request, "POST"));
            }catch(Exception e)
            {
                var ret = new ReturnObject<JourneyEntity.JourneyPreview>();
                ret.AddException(e);
                return ret;
            }
        }

        # region JourneyLockHistory

        /// <summary>
        /// Inserts a single entries record by POST, where the update below takes a list.
        /// </summary>
        public ReturnObject<JourneyEntriesEntity> JourneyEntriesInsert(JourneyEntriesEntity ett)
        {
            try { 
            var request = new RestRequest("api/journey/InsertJourneyEntries");
            request.AddParameter(GetParam(ett));
            return TrataRetorno<JourneyEntriesEntity>(restClient.ExecuteAsPost<ReturnObject<JourneyEntriesEntity>>(request, "POST"));
            }catch(Exception e)
            {
                var ret = new ReturnObject<JourneyEntriesEntity>();
                ret.AddException(e);
                return ret;
            }
        }

        /// <summary>
        /// PUTs a list of entries records in one request, matching the verb given to the
        /// constructor.
        /// </summary>
        public ReturnObject<JourneyEntriesEntity> JourneyEntriesUpdate(List<JourneyEntriesEntity> list)
        {
            try { 
            var request = new RestRequest("api/journey/UpdateJourneyEntries", Method.PUT);
            request.AddParameter(GetParam(list));
            return TrataRetorno<JourneyEntriesEntity>(restClient.ExecuteAsPost<ReturnObject<JourneyEntriesEntity>>(request, "PUT"));
            }catch(Exception e)
            {
                var ret = new ReturnObject<JourneyEntriesEntity>();
                ret.AddException(e);
                return ret;
            }
        }
        
        /// <summary>
        /// Single-record fetch for entries, with the key carried by the entity passed in.
        /// </summary>
        public ReturnObject<JourneyEntriesEntity> JourneyEntriesGetById(JourneyEntriesEntity ett)
        {
            try { 
            var request = new RestRequest("api/journey/GetByIdJourneyEntries");
            request.AddParameter(GetParam(ett));
            return TrataRetorno<JourneyEntriesEntity>(restClient.ExecuteAsPost<ReturnObject<JourneyEntriesEntity>>(request, "POST"));
            }catch(Exception e)
            {
                var ret = new ReturnObject<JourneyEntriesEntity>();
                ret.AddException(e);
                return ret;
            }
        }

        /// <summary>
        /// Filtered list of entries records, shaped like the journey filters above.
        /// </summary>
        public ReturnObject<JourneyEntriesEntity> JourneyEntriesGetFilteredList(JourneyEntriesEntity ett)
        {
            try { 
            var request = new RestRequest("api/journey/GetFilteredListJourneyEntries");
            request.AddParameter(GetParam(ett));
            return TrataRetorno<JourneyEntriesEntity>(restClient.ExecuteAsPost<ReturnObject<JourneyEntriesEntity>>(request, "POST"));
            }catch(Exception e)
            {
                var ret = new ReturnObject<JourneyEntriesEntity>();
                ret.AddException(e);
                return ret;
            }
        }

        /// <summary>
        /// Takes a JourneyEntriesEntity as the filter but returns JourneyEntity.JourneyException
        /// items; input and output types also differ in the three methods below.
        /// </summary>
        public ReturnObject<JourneyEntity.JourneyException> JourneyGetFilteredListJourneyException(JourneyEntriesEntity ett)
        {
            try { 
            var request = new RestRequest("api/journey/GetFilteredListJourneyException");
            request.AddParameter(GetParam(ett));
            return TrataRetorno<JourneyEntity.JourneyException>(restClient.ExecuteAsPost<ReturnObject<JourneyEntity.JourneyException>>(request, "POST"));
            }catch(Exception e)
            {
                var ret = new ReturnObject<JourneyEntity.JourneyException>();
                ret.AddException(e);
                return ret;
            }
        }

        /// <summary>
        /// Vacation list, filtered by the same JourneyEntriesEntity shape.
        /// </summary>
        public ReturnObject<JourneyEntity.JourneyVacation> JourneyGetFilteredListJourneyVacation(JourneyEntriesEntity ett)
        {
            try { 
            var request = new RestRequest("api/journey/GetFilteredListJourneyVacation");
            request.AddParameter(GetParam(ett));
            return TrataRetorno<JourneyEntity.JourneyVacation>(restClient.ExecuteAsPost<ReturnObject<JourneyEntity.JourneyVacation>>(request, "POST"));
            }catch(Exception e)
            {
                var ret = new ReturnObject<JourneyEntity.JourneyVacation>();
                ret.AddException(e);
                return ret;
            }
        }
        
        /// <summary>
        /// Day-off list, filtered the same way.
        /// </summary>
        public ReturnObject<JourneyEntity.JourneyDayOff> JourneyGetFilteredListJourneyDayOff(JourneyEntriesEntity ett)
        {
            try { 
            var request = new RestRequest("api/journey/GetFilteredListJourneyDayOff");
            request.AddParameter(GetParam(ett));
            return TrataRetorno<JourneyEntity.JourneyDayOff>(restClient.ExecuteAsPost<ReturnObject<JourneyEntity.JourneyDayOff>>(request, "POST"));
            }catch(Exception e)
            {
                var ret = new ReturnObject<JourneyEntity.JourneyDayOff>();
                ret.AddException(e);
                return ret;
            }
        }

        /// <summary>
        /// Lock history list, returned as JourneyLockHistory rather than a type nested in
        /// JourneyEntity.
        /// </summary>
        public ReturnObject<JourneyLockHistory> JourneyGetFilteredListJourneyLockHistory(JourneyEntriesEntity ett)
        {
            try { 
            var request = new RestRequest("api/journey/GetFilteredListJourneyLockHistory");
            request.AddParameter(GetParam(ett));
            return TrataRetorno<JourneyLockHistory>(restClient.ExecuteAsPost<ReturnObject<JourneyLockHistory>>(request, "POST"));
            }catch(Exception e)
            {
                var ret = new ReturnObject<JourneyLockHistory>();
                ret.AddException(e);
                return ret;
            }
        }

        #endregion JourneyLockHistory
        
        /// <summary>
        /// Uses the given entity as input to GetDefaultJourney, with the same catch-and-wrap
        /// handling.
        /// </summary>
        public ReturnObject<JourneyEntity> JourneyGetDefault(JourneyEntity ett)
        {
            try { 
            var request = new RestRequest("api/journey/GetDefaultJourney");
            request.AddParameter(GetParam(ett));
            return TrataRetorno<JourneyEntity>(restClient.ExecuteAsPost<ReturnObject<JourneyEntity>>(request, "POST"));
            }catch(Exception e)
            {
                var ret = new ReturnObject<JourneyEntity>();
                ret.AddException(e);
                return ret;
            }
        }
        
        /// <summary>
        /// User-side update of an exception request by PUT; the approver side below goes to its own
        /// route, so each side reaches a separate endpoint.
        /// </summary>
        public ReturnObject<JourneyEntity.JourneyExceptionRequest> JourneyExceptionRequestUpdateUser(JourneyEntity.JourneyExceptionRequest ett)
        {
            try { 
                var request = new RestRequest("api/journey/UpdateUserJourneyExceptionRequest", Method.PUT);
            request.AddParameter(GetParam(ett));
            return TrataRetorno<JourneyEntity.JourneyExceptionRequest>(restClient.ExecuteAsPost<ReturnObject<JourneyEntity.JourneyExceptionRequest>>(request, "PUT"));
            }catch(Exception e)
            {
                var ret = new ReturnObject<JourneyEntity.JourneyExceptionRequest>();
                ret.AddException(e);
                return ret;
            }
        }

        /// <summary>
        /// Approver-side counterpart of the method above, with the same PUT flow.
        /// </summary>
        public ReturnObject<JourneyEntity.JourneyExceptionRequest> JourneyExceptionRequestUpdateApprover(JourneyEntity.JourneyExceptionRequest ett)
        {
            try { 
                var request = new RestRequest("api/journey/UpdateApproverJourneyExceptionRequest", Method.PUT);
            request.AddParameter(GetParam(ett));
            return TrataRetorno<JourneyEntity.JourneyExceptionRequest>(restClient.ExecuteAsPost<ReturnObject<JourneyEntity.JourneyExceptionRequest>>(request, "PUT"));
            }catch(Exception e)
            {
                var ret = new ReturnObject<JourneyEntity.JourneyExceptionRequest>();
                ret.AddException(e);
                return ret;
            }
        }
        
        /// <summary>
        /// Filtered list of exception requests, sent by POST with the request entity as the filter.
        /// </summary>
        public ReturnObject<JourneyEntity.JourneyExceptionRequest> JourneyExceptionRequestGetFilteredList(JourneyEntity.JourneyExceptionRequest ett)
        {
            try { 
            var request = new RestRequest("api/journey/GetFilteredListJourneyExceptionRequest");
            request.AddParameter(GetParam(ett));
            return TrataRetorno<JourneyEntity.JourneyExceptionRequest>(restClient.ExecuteAsPost<ReturnObject<JourneyEntity.JourneyExceptionRequest>>(request, "POST"));
            }catch(Exception e)
            {
                var ret = new ReturnObject<JourneyEntity.JourneyExceptionRequest>();
                ret.AddException(e);
                return ret;
            }
        }
        #endregion Journey



        /// <summary>
        /// Same ExecuteAndReturn path as ReportSiteDetailedGet plus an extra argument of 30;
        /// nothing here catches exceptions.
        /// </summary>
        public ReturnObject<ProcessMapEntity> ProcessMapsPreProcessedGet(ReportFilterEntity ettReportFilter)
        {
            return ExecuteAndReturn<IManagementService, ReturnObject<ProcessMapEntity>>(x => x.ProcessMapsPreProcessedGet(ettReportFilter), 30);
        }

        /// <summary>
        /// Employee variant of the call above, but made as a REST POST under api/report instead of
        /// through ExecuteAndReturn, and wrapped so failures come back inside the ReturnObject.
        /// </summary>
        public ReturnObject<ProcessMapEntity> ProcessMapsPreProcessedEmployeeGet(ReportFilterEntity ett)
        {
            try
            {
                var request = new RestRequest("api/report/ProcessMapsPreProcessedEmployeeGet");

                request.AddParameter(GetParam(ett));
                return TrataRetorno<ProcessMapEntity>(restClient.ExecuteAsPost<ReturnObject<ProcessMapEntity>>(request, "POST"));
            }
            catch (Exception e)
            {
                var ret = new ReturnObject<ProcessMapEntity>();
                ret.AddException(e);
                return ret;
            }
        }
    }
}
