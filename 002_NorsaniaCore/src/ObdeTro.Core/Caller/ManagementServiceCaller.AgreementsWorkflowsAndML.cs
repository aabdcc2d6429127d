/*
 * Client-side calls to two HTTP services for a partial ManagementServiceCaller. Most methods build
 * a RestSharp request under an api/ route on restClient, attach a parameter that GetParam builds
 * from the argument, and execute it with a verb string. They then hand the typed ReturnObject
 * reply to TrataRetorno and return its result. The three predict methods use pythonClient instead:
 * they check the raw IRestResponse themselves and deserialize its body with Newtonsoft.Json into a
 * one-item ReturnObject. Some methods catch any exception and return it inside a ReturnObject
 * through AddException, while the others let exceptions reach the caller. No method here keeps
 * state between calls.
 */
using ObdeTro.Core.Caller.Base;
using ObdeTro.Core.Entity;
using RestSharp;
using System;
using System.Collections.Generic;
using static ObdeTro.Core.Caller.Base.BaseServiceCaller;
using ML = ObdeTro.Core.Entity.ML;

namespace ObdeTro.Core.Caller
{
    public partial class ManagementServiceCaller : BaseServiceCaller, IDisposable
    {
        #region EmployeeAgreement Maintenance Service

        /// <summary>
        /// Posts the agreement to the insert route and returns what TrataRetorno makes of the typed
        /// reply. If building or sending the request throws, the caller still gets a ReturnObject,
        /// with the exception recorded in it.
        /// </summary>
        public ReturnObject<EmployeeAgreementEntity> EmployeeAgreementInsert(EmployeeAgreementEntity ett)
        {
            // Assigned only in the catch block, because the success path returns from inside the
            // try, so it is read only after an exception.
            ReturnObject<EmployeeAgreementEntity> rtn;
            try
            {
                RestRequest request = new RestRequest("api/EmployeeAgreement/insert", Method.POST);
                // ett is not checked for null here, so a null argument behaves however GetParam
                // handles it.
                request.AddParameter(GetParam(ett));
                // The verb string passed to ExecuteAsPost is the one RestSharp sends, so it must
                // match what the route expects. Here it agrees with the Method.POST given to the
                // constructor.
                return TrataRetorno<EmployeeAgreementEntity>(restClient.ExecuteAsPost<ReturnObject<EmployeeAgreementEntity>>(request, "POST"));
            }
            catch (Exception ex)
            {
                // A fresh ReturnObject carries the exception, so callers check one result type
                // instead of catching.
                rtn = new ReturnObject<EmployeeAgreementEntity>();
                rtn.AddException(ex);
            }
            return rtn;
        }

        /// <summary>
        /// Same flow as the insert, but the request is sent as PUT to the update route. The verb
        /// comes from the "PUT" string handed to ExecuteAsPost, which matches Method.PUT in the
        /// constructor.
        /// </summary>
        public ReturnObject<EmployeeAgreementEntity> EmployeeAgreementUpdate(EmployeeAgreementEntity ett)
        {
            ReturnObject<EmployeeAgreementEntity> rtn;
            try
            {
                RestRequest request = new RestRequest("api/EmployeeAgreement/update", Method.PUT);
                request.AddParameter(GetParam(ett));
                return TrataRetorno<EmployeeAgreementEntity>(restClient.ExecuteAsPost<ReturnObject<EmployeeAgreementEntity>>(request, "PUT"));
            }
            catch (Exception ex)
            {
                rtn = new ReturnObject<EmployeeAgreementEntity>();
                rtn.AddException(ex);
            }
            return rtn;
        }

        /// <summary>
        /// Asks for every agreement; no parameter is attached, so the service gets only the route.
        /// </summary>
        public ReturnObject<EmployeeAgreementEntity> EmployeeAgreementGetList()
        {
            ReturnObject<EmployeeAgreementEntity> rtn;
            try
            {
                // The constructor is given no Method, but ExecuteAsPost below still sends the
                // request with the POST verb.
                RestRequest request = new RestRequest("api/EmployeeAgreement/GetList");
               
                return TrataRetorno<EmployeeAgreementEntity>(restClient.ExecuteAsPost<ReturnObject<EmployeeAgreementEntity>>(request, "POST"));
            }
            catch (Exception ex)
            {
                rtn = new ReturnObject<EmployeeAgreementEntity>();
                rtn.AddException(ex);
            }
            return rtn;
        }

        /// <summary>
        /// Same as GetList apart from the route; which agreements count as active is decided by the
        /// service.
        /// </summary>
        public ReturnObject<EmployeeAgreementEntity> EmployeeAgreementGetListActive()
        {
            ReturnObject<EmployeeAgreementEntity> rtn;
            try
            {
                RestRequest request = new RestRequest("api/EmployeeAgreement/GetListActive");
               
                return TrataRetorno<EmployeeAgreementEntity>(restClient.ExecuteAsPost<ReturnObject<EmployeeAgreementEntity>>(request, "POST"));
            }
            catch (Exception ex)
            {
                rtn = new ReturnObject<EmployeeAgreementEntity>();
                rtn.AddException(ex);
            }
            return rtn;
        }


        /// <summary>
        /// The whole entity travels as the filter, and the service picks out the client from
        /// whatever fields it reads; this code reads none of them.
        /// </summary>
        public ReturnObject<EmployeeAgreementEntity> EmployeeAgreementGetListUsedAgreementByClient(EmployeeAgreementEntity ett)
        {
            ReturnObject<EmployeeAgreementEntity> rtn;
            try
            {
                RestRequest request = new RestRequest("api/EmployeeAgreement/GetListUsedAgreementByClient");
                request.AddParameter(GetParam(ett));
                return TrataRetorno<EmployeeAgreementEntity>(restClient.ExecuteAsPost<ReturnObject<EmployeeAgreementEntity>>(request, "POST"));
            }
            catch (Exception ex)
            {
                rtn = new ReturnObject<EmployeeAgreementEntity>();
                rtn.AddException(ex);
            }
            return rtn;
        }

        /// <summary>
        /// The full entity is sent rather than a bare id, so the caller must fill whichever key
        /// field the service looks up.
        /// </summary>
        public ReturnObject<EmployeeAgreementEntity> EmployeeAgreementGetByID(EmployeeAgreementEntity ett)
        {
            ReturnObject<EmployeeAgreementEntity> rtn;
            try
            {
                RestRequest request = new RestRequest("api/EmployeeAgreement/GetByID");
                request.AddParameter(GetParam(ett));
                return TrataRetorno<EmployeeAgreementEntity>(restClient.ExecuteAsPost<ReturnObject<EmployeeAgreementEntity>>(request, "POST"));
            }
            catch (Exception ex)
            {
                rtn = new ReturnObject<EmployeeAgreementEntity>();
                rtn.AddException(ex);
            }
            return rtn;
        }

        #endregion

        #region Report Management Service

        /// <summary>
        /// Same guarded pattern as the agreement methods, posting the report filter in ett to the
        /// report route and returning the typed reply through TrataRetorno.
        /// </summary>
        public ReturnObject<ReportEmployeeEntity> ActivityEmployeeReport(ReportEmployeeEntity ett)
        {
            ReturnObject<ReportEmployeeEntity> rtn;
            try
            {
                RestRequest request = new RestRequest("api/report/ActivityEmployeeReport");
                request.AddParameter(GetParam(ett));
                return TrataRetorno<ReportEmployeeEntity>(restClient.ExecuteAsPost<ReturnObject<ReportEmployeeEntity>>(request, "POST"));
            }
            catch (Exception ex)
            {
                rtn = new ReturnObject<ReportEmployeeEntity>();
                rtn.AddException(ex);
            }
            return rtn;

        }
        #endregion

        #region Reboot Collector

        // ==================================================== //
        // == Insert                                            //
        // ==================================================== //
        public ReturnObject<RebootCollectorEntity> RebootCollectorInsert(RebootCollectorEntity ett)
        {
            // Unlike the guarded methods above, there is no try/catch here, so any exception
            // thrown while sending reaches the caller instead of being stored in a ReturnObject.
            RestRequest request = new RestRequest("api/RebootCollector/Insert", Method.POST);
            request.AddParameter(GetParam(ett));
            return TrataRetorno<RebootCollectorEntity>(restClient.ExecuteAsPost<ReturnObject<RebootCollectorEntity>>(request, "POST"));
        }
        #endregion

        #region Report Workflow Service

        /// <summary>
        /// The workflow report searches share one pattern: the filter in ett is posted, the
        /// per-request timeout is raised, and exceptions are folded into the result.
        /// </summary>
        public ReturnObject<ReportWorkflowEntity> ReportWorkflowSearchDayList(ReportFilterEntity ett)
        {
            ReturnObject<ReportWorkflowEntity> rtn;
            try
            {
                RestRequest request = new RestRequest("api/reportworkflow/SearchDayList");
                request.AddParameter(GetParam(ett));
                // Ten minutes is 600000 ms, which fits in an int. The value is set on this request
                // only, so other calls through restClient keep their usual timeout.
                request.Timeout = (int) TimeSpan.FromMinutes(10).TotalMilliseconds;

                return TrataRetorno<ReportWorkflowEntity>(restClient.ExecuteAsPost<ReturnObject<ReportWorkflowEntity>>(request, "POST"));
            }
            catch (Exception ex)
            {
                rtn = new ReturnObject<ReportWorkflowEntity>();
                rtn.AddException(ex);
            }
            return rtn;

        }



        /// <summary>
        /// Same long-timeout search as SearchDayList, posted to the employees-by-day route with the
        /// same ReportFilterEntity shape.
        /// </summary>
        public ReturnObject<ReportWorkflowEntity> ReportWorkflowSearchEmployeesByDayList(ReportFilterEntity ett)
        {
            ReturnObject<ReportWorkflowEntity> rtn;
            try
            {
                RestRequest request = new RestRequest("api/reportworkflow/SearchEmployeesByDayList");
                request.AddParameter(GetParam(ett));
                // Must stay set before the call below, or this search falls back to the client's
                // normal timeout.
                request.Timeout = (int)TimeSpan.FromMinutes(10).TotalMilliseconds;

                return TrataRetorno<ReportWorkflowEntity>(restClient.ExecuteAsPost<ReturnObject<ReportWorkflowEntity>>(request, "POST"));
            }
            catch (Exception ex)
            {
                rtn = new ReturnObject<ReportWorkflowEntity>();
                rtn.AddException(ex);
            }
            return rtn;

        }



        /// <summary>
        /// Same pattern again for the day-hours-by-employee route; only the route differs from the
        /// two searches above.
        /// </summary>
        public ReturnObject<ReportWorkflowEntity> ReportWorkflowSearchDayHoursByEmployeeDayList(ReportFilterEntity ett)
        {
            ReturnObject<ReportWorkflowEntity> rtn;
            try
            {
                RestRequest request = new RestRequest("api/reportworkflow/SearchDayHoursByEmployeeDayList");
                request.AddParameter(GetParam(ett));
                request.Timeout = (int)TimeSpan.FromMinutes(10).TotalMilliseconds;

                return TrataRetorno<ReportWorkflowEntity>(restClient.ExecuteAsPost<ReturnObject<ReportWorkflowEntity>>(request, "POST"));
            }
            catch (Exception ex)
            {
                rtn = new ReturnObject<ReportWorkflowEntity>();
                rtn.AddException(ex);
            }
            return rtn;

        }

        

        /// <summary>
        /// Same long-timeout pattern for the detailed-steps route, returning ReportWorkflowEntity
        /// items like the other searches.
        /// </summary>
        public ReturnObject<ReportWorkflowEntity> ReportWorkflowSearchDetailedStepsList(ReportFilterEntity ett)
        {
            ReturnObject<ReportWorkflowEntity> rtn;
            try
            {
                RestRequest request = new RestRequest("api/reportworkflow/SearchDetailedStepsList");
                request.AddParameter(GetParam(ett));
                request.Timeout = (int)TimeSpan.FromMinutes(10).TotalMilliseconds;

                return TrataRetorno<ReportWorkflowEntity>(restClient.ExecuteAsPost<ReturnObject<ReportWorkflowEntity>>(request, "POST"));
            }
            catch (Exception ex)
            {
                rtn = new ReturnObject<ReportWorkflowEntity>();
                rtn.AddException(ex);
            }
            return rtn;
        }


        /// <summary>
        /// Same filter and timeout as the other workflow searches, but the reply is read as
        /// ProcessMapEntity items.
        /// </summary>
        public ReturnObject<ProcessMapEntity> ReportWorkflowSearchProcessMapList(ReportFilterEntity ett)
        {
            ReturnObject<ProcessMapEntity> rtn;
            try
            {
                RestRequest request = new RestRequest("api/reportworkflow/SearchProcessMapList");
                request.AddParameter(GetParam(ett));
                request.Timeout = (int)TimeSpan.FromMinutes(10).TotalMilliseconds;

                return TrataRetorno<ProcessMapEntity>(restClient.ExecuteAsPost<ReturnObject<ProcessMapEntity>>(request, "POST"));
            }
            catch (Exception ex)
            {
                rtn = new ReturnObject<ProcessMapEntity>();
                rtn.AddException(ex);
            }
            return rtn;
        }



        #endregion



        #region appCategoryEntry

        /// <summary>
        /// Calls the prediction service on pythonClient and skips TrataRetorno. The body is parsed
        /// directly as one MLOutput, so the service must answer with a single JSON object of that
        /// shape.
        /// </summary>
        public ReturnObject<ClientAppConfigEntity.MLOutput> AppCategoryEntryPredict(ClientAppConfigEntity.MLInput ett)
        {
            // The route has no api/ prefix, unlike the restClient routes, and is resolved against
            // pythonClient's base address.
            RestRequest request = new RestRequest("appcategoryentry/predict", Method.POST);

            request.AddParameter(GetParam(ett));
            // The non-generic ExecuteAsPost returns the raw response, so the status can be checked
            // before any parsing.
            IRestResponse response = pythonClient.ExecuteAsPost(request, "POST");
            ReturnObject<ClientAppConfigEntity.MLOutput> ret = new ReturnObject<ClientAppConfigEntity.MLOutput>();

            // Only status 200 passes. Any other code takes the error path, including other 2xx
            // codes and the zero status RestSharp reports when no response arrived.
            if (response.StatusCode != System.Net.HttpStatusCode.OK)
            {
                // The body, status text and transport error are stored as three separate messages
                // in that order; any of them may be empty or null. List gets no item on this path.
                ret.MessageList.Add(new Message() { MessageText = response.Content });
                ret.MessageList.Add(new Message() { MessageText = response.StatusDescription });
                ret.MessageList.Add(new Message() { MessageText = response.ErrorMessage });
                return ret;
            }

            // Deserialization is not guarded, so malformed JSON surfaces as an exception to the
            // caller rather than as a message.
            ClientAppConfigEntity.MLOutput output = Newtonsoft.Json.JsonConvert.DeserializeObject<ClientAppConfigEntity.MLOutput>(response.Content);
            // The single prediction becomes the only item in List.
            ret.List.Add(output);
            
            return ret;
        }

        #endregion

        #region siteCategoryEntry

        /// <summary>
        /// Mirrors AppCategoryEntryPredict for site categories, with the same status check, the
        /// same three error messages and the same single-item result, but uses the site route and
        /// types.
        /// </summary>
        public ReturnObject<ClientSiteConfigEntity.MLOutput> SiteCategoryEntryPredict(ClientSiteConfigEntity.MLInput ett)
        {
            RestRequest request = new RestRequest("sitecategoryentry/predict", Method.POST);

            request.AddParameter(GetParam(ett));
            // Sent through pythonClient, so restClient settings do not affect this call.
            IRestResponse response = pythonClient.ExecuteAsPost(request, "POST");
            ReturnObject<ClientSiteConfigEntity.MLOutput> ret = new ReturnObject<ClientSiteConfigEntity.MLOutput>();

            // A non-200 reply returns early with messages only, so the JSON parse below runs only
            // on a 200 body.
            if (response.StatusCode != System.Net.HttpStatusCode.OK)
            {
                ret.MessageList.Add(new Message() { MessageText = response.Content });
                ret.MessageList.Add(new Message() { MessageText = response.StatusDescription });
                ret.MessageList.Add(new Message() { MessageText = response.ErrorMessage });
                return ret;
            }

            // Unguarded like the app version, so a parse failure is thrown to the caller.
            ClientSiteConfigEntity.MLOutput output = Newtonsoft.Json.JsonConvert.DeserializeObject<ClientSiteConfigEntity.MLOutput>(response.Content);
            ret.List.Add(output);

            return ret;
        }

        #endregion


        #region ProcessMapsLink


        // ==================================================== //
        // == Insert                                            //
        // ==================================================== //
        public ReturnObject<ProcessMapsLinkEntity> ProcessMapsLinkInsert(ProcessMapsLinkEntity ett)
        {
            ReturnObject<ProcessMapsLinkEntity> rtn;
            try
            {
                // ProcessMapsLink calls use the guarded pattern: each posts ett to its route and
                // returns TrataRetorno's result, or a ReturnObject holding the exception.
                RestRequest request = new RestRequest("api/ProcessMapsLink/insert", Method.POST);
                request.AddParameter(GetParam(ett));
                return TrataRetorno<ProcessMapsLinkEntity>(restClient.ExecuteAsPost<ReturnObject<ProcessMapsLinkEntity>>(request, "POST"));
            }
            catch (Exception ex)
            {
                rtn = new ReturnObject<ProcessMapsLinkEntity>();
                rtn.AddException(ex);
            }
            return rtn;
        }

        // ==================================================== //
        // == Update                                            //
        // ==================================================== //
        public ReturnObject<ProcessMapsLinkEntity> ProcessMapsLinkUpdate(ProcessMapsLinkEntity ett)
        {
            ReturnObject<ProcessMapsLinkEntity> rtn;
            try
            {
                // Sent as PUT through the "PUT" string below, which must stay in step with the
                // update route.
                RestRequest request = new RestRequest("api/ProcessMapsLink/update", Method.PUT);
                request.AddParameter(GetParam(ett));
                return TrataRetorno<ProcessMapsLinkEntity>(restClient.ExecuteAsPost<ReturnObject<ProcessMapsLinkEntity>>(request, "PUT"));
            }
            catch (Exception ex)
            {
                rtn = new ReturnObject<ProcessMapsLinkEntity>();
                rtn.AddException(ex);
            }
            return rtn;
        }

        // ==================================================== //
        // == GetFilteredList                                       //
        // ==================================================== //
        public ReturnObject<ProcessMapsLinkEntity> ProcessMapsLinkGetFilteredList(ProcessMapsLinkEntity ett)
        {
            ReturnObject<ProcessMapsLinkEntity> rtn;
            try
            {
                // ett acts as the filter; which fields narrow the list is up to the service.
                RestRequest request = new RestRequest("api/ProcessMapsLink/GetFilteredList");
                request.AddParameter(GetParam(ett));
                return TrataRetorno<ProcessMapsLinkEntity>(restClient.ExecuteAsPost<ReturnObject<ProcessMapsLinkEntity>>(request, "POST"));
            }
            catch (Exception ex)
            {
                rtn = new ReturnObject<ProcessMapsLinkEntity>();
                rtn.AddException(ex);
            }
            return rtn;
        }

        // ==================================================== //
        // == GetById                                           //
        // ==================================================== //
        public ReturnObject<ProcessMapsLinkEntity> ProcessMapsLinkGetByID(ProcessMapsLinkEntity ett)
        {
            ReturnObject<ProcessMapsLinkEntity> rtn;
            try
            {
                // As with the other GetByID calls, the full entity is sent, so its key field must
                // be filled.
                RestRequest request = new RestRequest("api/ProcessMapsLink/GetByID");
                request.AddParameter(GetParam(ett));
                return TrataRetorno<ProcessMapsLinkEntity>(restClient.ExecuteAsPost<ReturnObject<ProcessMapsLinkEntity>>(request, "POST"));
            }
            catch (Exception ex)
            {
                rtn = new ReturnObject<ProcessMapsLinkEntity>();
                rtn.AddException(ex);
            }
            return rtn;
        }

        // ==================================================== //
        // == GetByUser                                           //
        // ==================================================== //
        public ReturnObject<ProcessMapsLinkEntity> ProcessMapsLinkGetByUser(ProcessMapsLinkEntity ett)
        {
            ReturnObject<ProcessMapsLinkEntity> rtn;
            try
            {
                // Sends the entity to the by-user route; the user is identified from fields in
                // ett.
                RestRequest request = new RestRequest("api/ProcessMapsLink/GetByUser");
                request.AddParameter(GetParam(ett));
                return TrataRetorno<ProcessMapsLinkEntity>(restClient.ExecuteAsPost<ReturnObject<ProcessMapsLinkEntity>>(request, "POST"));
            }
            catch (Exception ex)
            {
                rtn = new ReturnObject<ProcessMapsLinkEntity>();
                rtn.AddException(ex);
            }
            return rtn;
        }

        #endregion

        #region MachineIP

        public ReturnObject<MachineIPEntity> MachineIPGetFilteredList(MachineIPEntity ett)
        {
            // The MachineIP calls have no try/catch, so exceptions from sending or deserializing
            // reach the caller directly.
            RestRequest request = new RestRequest("api/machineip/GetFilteredList", Method.POST);
            request.AddParameter(GetParam(ett));
            return TrataRetorno<MachineIPEntity>(restClient.ExecuteAsPost<ReturnObject<MachineIPEntity>>(request, "POST"));
        }

        public ReturnObject<MachineIPEntity> MachineIPGetFilteredDailyList(MachineIPEntity ett)
        {
            // Same as GetFilteredList except for the route; the daily grouping is applied by the
            // service.
            RestRequest request = new RestRequest("api/machineip/GetFilteredDailyList", Method.POST);
            request.AddParameter(GetParam(ett));
            return TrataRetorno<MachineIPEntity>(restClient.ExecuteAsPost<ReturnObject<MachineIPEntity>>(request, "POST"));
        }


        public ReturnObject<MachineIPEntity> MachineIPGetFilteredDownload(MachineIPEntity ett)
        {
            // Goes through the same typed path as the filters above, so the reply is read as
            // MachineIPEntity items.
            RestRequest request = new RestRequest("api/machineip/GetFilteredDownload", Method.POST);
            request.AddParameter(GetParam(ett));
            return TrataRetorno<MachineIPEntity>(restClient.ExecuteAsPost<ReturnObject<MachineIPEntity>>(request, "POST"));
        }

        public ReturnObject<MachineIPEntity> MachineIPGetFilteredDownloadWithPerson(MachineIPEntity ett)
        {
            // Same typed path for the with-person route.
            RestRequest request = new RestRequest("api/machineip/GetFilteredDownloadWithPerson", Method.POST);
            request.AddParameter(GetParam(ett));
            return TrataRetorno<MachineIPEntity>(restClient.ExecuteAsPost<ReturnObject<MachineIPEntity>>(request, "POST"));
        }

        #endregion


        #region ClientVersionConfig

        public ReturnObject<ClientVersionConfigEntity> ClientVersionConfigExecuteList(List<ClientVersionConfigEntity> list)
        {
            // The whole list goes out as one parameter built by GetParam, so one call covers every
            // entity in it. An empty list is still sent, since nothing here checks the count.
            RestRequest request = new RestRequest("api/ClientVersionConfig/ClientVersionConfigExecuteList", Method.POST);
            request.AddParameter(GetParam(list));
            return TrataRetorno<ClientVersionConfigEntity>(restClient.ExecuteAsPost<ReturnObject<ClientVersionConfigEntity>>(request, "POST"));
        }

        public ReturnObject<ClientVersionConfigEntity> ClientVersionConfigExecute(ClientVersionConfigEntity ett)
        {
            // Single-entity counterpart of ExecuteList on its own route, with no exception
            // handling.
            RestRequest request = new RestRequest("api/ClientVersionConfig/ClientVersionConfigExecute", Method.POST);
            request.AddParameter(GetParam(ett));
            return TrataRetorno<ClientVersionConfigEntity>(restClient.ExecuteAsPost<ReturnObject<ClientVersionConfigEntity>>(request, "POST"));
        }

        public ReturnObject<ClientVersionConfigEntity> ClientVersionConfigGetById(ClientVersionConfigEntity ett)
        {
            // The full entity is sent as the lookup key.
            RestRequest request = new RestRequest("api/ClientVersionConfig/ClientVersionConfigGetById", Method.POST);
            request.AddParameter(GetParam(ett));
            return TrataRetorno<ClientVersionConfigEntity>(restClient.ExecuteAsPost<ReturnObject<ClientVersionConfigEntity>>(request, "POST"));
        }

        public ReturnObject<ClientVersionConfigEntity> ClientVersionConfigGetFilteredList(ClientVersionConfigEntity ett)
        {
            // ett carries the filter values for the service.
            RestRequest request = new RestRequest("api/ClientVersionConfig/ClientVersionConfigGetFilteredList", Method.POST);
            request.AddParameter(GetParam(ett));
            return TrataRetorno<ClientVersionConfigEntity>(restClient.ExecuteAsPost<ReturnObject<ClientVersionConfigEntity>>(request, "POST"));
        }

        

        #endregion

        #region MLExtraHour

        public ReturnObject<ML.MLExtraHourEntity.ModelInputReport> MLExtraHourGetFilteredList(ML.MLExtraHourEntity.ModelInputReport ett)
        {
            // Both the filter and the result use the ModelInputReport type, so the caller fills
            // one in and receives items of the same type back.
            RestRequest request = new RestRequest("api/ml/extrahour/GetFilteredList", Method.POST);
            request.AddParameter(GetParam(ett));
            return TrataRetorno<ML.MLExtraHourEntity.ModelInputReport>(restClient.ExecuteAsPost<ReturnObject<ML.MLExtraHourEntity.ModelInputReport>>(request, "POST"));
        }

        #endregion


        #region MLDynamicJourney

        public ReturnObject<ML.MLDynamicJourneyEntity.ModelInputReport> MLDynamicJourneyGetFilteredList(ML.MLDynamicJourneyEntity.ModelInputReport ett)
        {
            // Same pattern as the extra-hour list, using the dynamic-journey route and types.
            RestRequest request = new RestRequest("api/ml/DynamicJourney/GetFilteredList", Method.POST);
            request.AddParameter(GetParam(ett));
            return TrataRetorno<ML.MLDynamicJourneyEntity.ModelInputReport>(restClient.ExecuteAsPost<ReturnObject<ML.MLDynamicJourneyEntity.ModelInputReport>>(request, "POST"));
        }

        public ReturnObject<ML.MLDynamicJourneyEntity.ModelOutput> MLDynamicJourneyPredict(ML.MLDynamicJourneyEntity.ModelInput ett)
        {
            // Prediction goes to pythonClient on a route without the api/ prefix, like the two
            // category predictions.
            RestRequest request = new RestRequest("dynamicjourney/predict", Method.POST);

            request.AddParameter(GetParam(ett));
            IRestResponse response = pythonClient.ExecuteAsPost(request, "POST");
            ReturnObject<ML.MLDynamicJourneyEntity.ModelOutput> ret = new ReturnObject<ML.MLDynamicJourneyEntity.ModelOutput>();

            // Only status 200 leads to parsing; anything else returns the three messages and no
            // item in List.
            if (response.StatusCode != System.Net.HttpStatusCode.OK)
            {
                ret.MessageList.Add(new Message() { MessageText = response.Content });
                ret.MessageList.Add(new Message() { MessageText = response.StatusDescription });
                ret.MessageList.Add(new Message() { MessageText = response.ErrorMessage });
                return ret;
            }

            // Parsed directly as a ModelOutput, so the service must answer with a single JSON
            // object of that shape. Parse errors are thrown to the caller.
            ML.MLDynamicJourneyEntity.ModelOutput output = Newtonsoft.Json.JsonConvert.DeserializeObject<ML.MLDynamicJourneyEntity.ModelOutput>(response.Content);
            ret.List.Add(output);

            return ret;
        }

        #endregion



        #region ManualReport


        public ReturnObject<ManualReportEntity> ManualReportGetByID(ManualReportEntity ett)
        {
            // No try/catch, so a failure while sending reaches the caller. The full entity is
            // sent, so its key field must be filled.
            RestRequest request = new RestRequest("api/ManualReport/GetByID", Method.POST);
            request.AddParameter(GetParam(ett));
            return TrataRetorno<ManualReportEntity>(restClient.ExecuteAsPost<ReturnObject<ManualReportEntity>>(request, "POST"));
        }

        #endregion
    }
}
