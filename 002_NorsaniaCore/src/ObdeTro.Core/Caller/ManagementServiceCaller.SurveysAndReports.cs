/*
 * Client calls to the management service for reports, surveys, report scripts, translations,
 * sharing charts, waiting lists, work steps and process-map references. Most methods send their
 * argument as a JSON body to a path under api/. The path is relative to restClient, which the base
 * class builds from the RestService setting. Each response goes to TrataRetorno, which returns the
 * server's ReturnObject only when the status is 200 and the body parsed, and otherwise a
 * ReturnObject that holds an error message. These methods catch any exception and return it inside
 * a ReturnObject, so callers check the result instead of catching. A few report summaries open a
 * WCF channel through ExecuteAndReturn with IManagementService, and the base class turns a failure
 * there into a message in the same way.
 */
using System;

using RestSharp;

using ObdeTro.Core.Caller.Base;
using ObdeTro.Core.Entity;
using ObdeTro.Core.PerfInterface;

namespace ObdeTro.Core.Caller
{
	public partial class ManagementServiceCaller : BaseServiceCaller
	{
		/// <summary>
		/// Posts the report filter to the download route. The same build, send and catch steps
		/// repeat in every REST method below; only the path, entity type and verb change.
		/// </summary>
		public ReturnObject<ProcessMapEntity> ProcessMapsPreProcessedEmployeeDownloadGet(ReportFilterEntity ett)
		{
			try
			{
				// The resource is relative to the base URL read from the RestService setting.
				// HasRest on the base class tells whether that setting is present.
				var request = new RestRequest("api/report/ProcessMapsPreProcessedEmployeeDownloadGet");
				// GetParam serializes the whole entity to JSON and adds it as the request body
				// with content type application/json. A serialization error is caught below.
				request.AddParameter(GetParam(ett));
				// ExecuteAsPost sends the request and deserializes the reply into
				// ReturnObject<ProcessMapEntity>. TrataRetorno passes that object through only
				// when there was no transport error, the status is 200 and Data is not null.
				return TrataRetorno(restClient.ExecuteAsPost<ReturnObject<ProcessMapEntity>>(request, "POST"));
			}
			catch (Exception ex)
			{
				// This block runs only for exceptions thrown in the try block, not for HTTP
				// errors, which TrataRetorno already turns into messages. AddException stores the
				// exception in the returned object, so callers must check the result.
				var retObj = new ReturnObject<ProcessMapEntity>();
				retObj.AddException(ex);
				return retObj;
			}
		}

		public ReturnObject<GroupsReportSummaryEntity> GroupsReportsGet(ReportFilterEntity ettReportFilter)
		{
			// This call uses WCF instead of REST. ExecuteAndReturn opens a channel to the caller's
			// endpoint with its defaults: a one-minute send timeout and a 65,536-byte response
			// cap. Because the result type is ReturnObject<>, a failure comes back as a message
			// instead of being thrown.
			return ExecuteAndReturn((IManagementService x) => x.GroupsReportsGet(ettReportFilter));
		}

		public ReturnObject<ProgressReportEntity> ProgressReportGet(ReportFilterEntity ettReportFilter)
		{
			return ExecuteAndReturn((IManagementService x) => x.ProgressReportGet(ettReportFilter));
		}

		public ReturnObject<ClientOverviewEntity> GetClientOverview(ClientOverviewEntity ettFilter)
		{
			return ExecuteAndReturn((IManagementService x) => x.GetClientOverview(ettFilter));
		}

		/// <summary>
		/// The filter is still a ClientOverviewEntity, but the result items are of the nested type
		/// EmployeeActiveHour.
		/// </summary>
		public ReturnObject<ClientOverviewEntity.EmployeeActiveHour> GetClientOverviewEmployeeActiveHour(ClientOverviewEntity ettFilter)
		{
			return ExecuteAndReturn((IManagementService x) => x.GetClientOverviewEmployeeActiveHour(ettFilter));
		}


        /// <summary>
        /// Salvar entidade form.Survey
        /// </summary>
        /// <param name="ett"></param>
        /// <returns></returns>
        public ReturnObject<SurveyEntity> SurveyInsert(SurveyEntity ett)
        {
            try
            {
                // Method.POST in the constructor matches the verb string passed to ExecuteAsPost.
                // A failed save shows up as a message in the returned object, not as an exception.
                var request = new RestRequest("api/survey/Insert", Method.POST);
                request.AddParameter(GetParam(ett));
                return TrataRetorno(restClient.ExecuteAsPost<ReturnObject<SurveyEntity>>(request, "POST"));
            }
            catch (Exception ex)
            {
                var retObj = new ReturnObject<SurveyEntity>();
                retObj.AddException(ex);
                return retObj;
            }
        }

        /// <summary>
        /// Atualiza entidade form.Survey
        /// </summary>
        /// <param name="ett"></param>
        /// <returns></returns>
        public ReturnObject<SurveyEntity> SurveyUpdate(SurveyEntity ett)
        {
            try
            {
                // Updates use Method.PUT and pass "PUT" to ExecuteAsPost. That string is the verb
                // RestSharp writes on the wire, and the body is sent the same way as for a POST,
                // so the server's update route must accept PUT.
                var request = new RestRequest("api/survey/update", Method.PUT);
                request.AddParameter(GetParam(ett));
                return TrataRetorno(restClient.ExecuteAsPost<ReturnObject<SurveyEntity>>(request, "PUT"));
            }
            catch (Exception ex)
            {
                var retObj = new ReturnObject<SurveyEntity>();
                retObj.AddException(ex);
                return retObj;
            }
        }

        /// <summary>
        /// Buscar entidade form.Survey
        /// </summary>
        /// <param name="ett"></param>
        /// <returns></returns>
        public ReturnObject<SurveyEntity> SurveyGetFilteredList(SurveyEntity ett)
        {
            try
            {
                // Although this is a read, the filter travels as a POST body. No Method is given
                // in the constructor, so the verb comes from the "POST" string passed to
                // ExecuteAsPost.
                var request = new RestRequest("api/survey/GetFilteredList");
                request.AddParameter(GetParam(ett));
                return TrataRetorno(restClient.ExecuteAsPost<ReturnObject<SurveyEntity>>(request, "POST"));
            }
            catch (Exception ex)
            {
                var retObj = new ReturnObject<SurveyEntity>();
                retObj.AddException(ex);
                return retObj;
            }
        }

        /// <summary>
        /// Buscar entidade form.Survey
        /// </summary>
        /// <param name="ett"></param>
        /// <returns></returns>
        public ReturnObject<SurveyEntity> SurveyGetByID(SurveyEntity ett)
        {
            try
            {
                // GetByID takes a whole SurveyEntity rather than a bare key, so the identifier is
                // expected among the serialized properties of ett.
                var request = new RestRequest("api/survey/GetByID");
                request.AddParameter(GetParam(ett));
                return TrataRetorno(restClient.ExecuteAsPost<ReturnObject<SurveyEntity>>(request, "POST"));
            }
            catch (Exception ex)
            {
                var retObj = new ReturnObject<SurveyEntity>();
                retObj.AddException(ex);
                return retObj;
            }
        }

        /// <summary>
        /// Buscar entidade form.SurveyPeriodicity
        /// </summary>
        /// <returns></returns>
        public ReturnObject<SurveyEntity.SurveyPeriodicity> SurveyGetPeriodicity()
        {
            try
            {
                // This is the only call with no argument: a plain request to the survey root
                // route, with no body parameter added.
                var request = new RestRequest("api/survey");
                // ExecuteAsGet with "GET" sends the request and deserializes the reply into the
                // periodicity result. TrataRetorno then applies the same check for status 200 and
                // non-null data as it does for posts.
                return TrataRetorno(restClient.ExecuteAsGet< ReturnObject<SurveyEntity.SurveyPeriodicity>>(request, "GET"));
            }
            catch (Exception ex)
            {
                var retObj = new ReturnObject<SurveyEntity.SurveyPeriodicity>();
                retObj.AddException(ex);
                return retObj;
            }
        }

        /// <summary>
        /// Retorna a lista de entidades com os relatorios das respostas das pesquisas
        /// </summary>
        /// <param name="ett"></param>
        /// <returns></returns>
        public ReturnObject<SurveyEntity.SurveyAnswerReport> GetAnswerReportListByID(SurveyEntity ett)
        {
            try
            {
                // The request type and the result type differ here: a SurveyEntity goes out as the
                // filter, and SurveyAnswerReport items come back.
                var request = new RestRequest("api/survey/GetAnswerReportListByID");
                request.AddParameter(GetParam(ett));
                return TrataRetorno(restClient.ExecuteAsPost<ReturnObject<SurveyEntity.SurveyAnswerReport>>(request, "POST"));
            }
            catch (Exception ex)
            {
                var retObj = new ReturnObject<SurveyEntity.SurveyAnswerReport>();
                retObj.AddException(ex);
                return retObj;
            }
        }


		/// <summary>
		/// Salvar entidade form.Report
		/// </summary>
		/// <param name="ett"></param>
		/// <returns></returns>
		public ReturnObject<ReportEntity> ReportInsert(ReportEntity ett)
		{
			try
			{
				// Route names differ in case from method to method (Insert here, update below).
				// RestSharp sends them as written, so matching them depends on the server's
				// routing.
				var request = new RestRequest("api/report/Insert", Method.POST);
				request.AddParameter(GetParam(ett));
				return TrataRetorno(restClient.ExecuteAsPost<ReturnObject<ReportEntity>>(request, "POST"));
			}
			catch (Exception ex)
			{
				var retObj = new ReturnObject<ReportEntity>();
				retObj.AddException(ex);
				return retObj;
			}
		}


		public ReturnObject<ReportEntity> ReportUpdate(ReportEntity ett)
		{
			try
			{
				var request = new RestRequest("api/report/update", Method.PUT);
				request.AddParameter(GetParam(ett));
				// As in SurveyUpdate, the "PUT" string decides the verb on the wire, and the
				// Method.PUT set above agrees with it.
				return TrataRetorno(restClient.ExecuteAsPost<ReturnObject<ReportEntity>>(request, "PUT"));
			}
			catch (Exception ex)
			{
				var retObj = new ReturnObject<ReportEntity>();
				retObj.AddException(ex);
				return retObj;
			}
		}

		/// <summary>
		/// Buscar entidade form.Report
		/// </summary>
		/// <param name="ett"></param>
		/// <returns></returns>
		public ReturnObject<ReportEntity> ReportGetFilteredList(ReportEntity ett)
		{
			try
			{
				var request = new RestRequest("api/report/GetFilteredList");
				request.AddParameter(GetParam(ett));
				return TrataRetorno(restClient.ExecuteAsPost<ReturnObject<ReportEntity>>(request, "POST"));
			}
			catch (Exception ex)
			{
				var retObj = new ReturnObject<ReportEntity>();
				retObj.AddException(ex);
				return retObj;
			}
		}


		public ReturnObject<ReportEntity> ReportGetByID(ReportEntity ett)
		{
			try
			{
				var request = new RestRequest("api/report/GetByID");
				request.AddParameter(GetParam(ett));
				return TrataRetorno(restClient.ExecuteAsPost<ReturnObject<ReportEntity>>(request, "POST"));
			}
			catch (Exception ex)
			{
				var retObj = new ReturnObject<ReportEntity>();
				retObj.AddException(ex);
				return retObj;
			}
		}


		/// <summary>
		/// Buscar entidade form.Report
		/// </summary>
		/// <param name="ett"></param>
		/// <returns></returns>
		public ReturnObject<ReportEntity> ReportGetList(ReportEntity ett)
		{
			try
			{
				// GetList and GetFilteredList post the same entity type to different routes, so
				// only the route tells the server which query to run.
				var request = new RestRequest("api/report/GetList");
				request.AddParameter(GetParam(ett));
				return TrataRetorno(restClient.ExecuteAsPost<ReturnObject<ReportEntity>>(request, "POST"));
			}
			catch (Exception ex)
			{
				var retObj = new ReturnObject<ReportEntity>();
				retObj.AddException(ex);
				return retObj;
			}
		}

		/// <summary>
		/// Buscar entidade form.ReportScript
		/// </summary>
		/// <param name="ett"></param>
		/// <returns></returns>
		public ReturnObject<ReportEntity.ReportScript> ReportScriptGetFilteredList(ReportEntity.ReportScript ett)
		{
			try
			{
				// Nested types such as ReportScript use prefixed routes on the report controller,
				// for example ScriptGetFilteredList, not a controller of their own.
				var request = new RestRequest("api/report/ScriptGetFilteredList");
				request.AddParameter(GetParam(ett));
				return TrataRetorno(restClient.ExecuteAsPost<ReturnObject<ReportEntity.ReportScript>>(request, "POST"));
			}
			catch (Exception ex)
			{
				var retObj = new ReturnObject<ReportEntity.ReportScript>();
				retObj.AddException(ex);
				return retObj;
			}
		}

		public ReturnObject<ReportEntity.ReportScript> ReportScriptGetByID(ReportEntity.ReportScript ett)
		{
			try
			{
				var request = new RestRequest("api/report/ScriptGetByID");
				request.AddParameter(GetParam(ett));
				return TrataRetorno(restClient.ExecuteAsPost<ReturnObject<ReportEntity.ReportScript>>(request, "POST"));
			}
			catch (Exception ex)
			{
				var retObj = new ReturnObject<ReportEntity.ReportScript>();
				retObj.AddException(ex);
				return retObj;
			}
		}

		/// <summary>
		/// Buscar entidade form.ReportTranslate
		/// </summary>
		/// <param name="ett"></param>
		/// <returns></returns>
		public ReturnObject<ReportEntity.ReportTranslate> ReportTranslateGetFilteredList(ReportEntity.ReportTranslate ett)
		{
			try
			{
				var request = new RestRequest("api/report/TranslateGetFilteredList");
				request.AddParameter(GetParam(ett));
				return TrataRetorno(restClient.ExecuteAsPost<ReturnObject<ReportEntity.ReportTranslate>>(request, "POST"));
			}
			catch (Exception ex)
			{
				var retObj = new ReturnObject<ReportEntity.ReportTranslate>();
				retObj.AddException(ex);
				return retObj;
			}
		}

		/// <summary>
		/// Buscar entidade form.ReportTranslate
		/// </summary>
		/// <param name="ett"></param>
		/// <returns></returns>
		public ReturnObject<ReportEntity.ReportTranslate> ReportTranslateGetByID(ReportEntity.ReportTranslate ett)
		{
			try
			{
				var request = new RestRequest("api/report/TranslateGetByID");
				request.AddParameter(GetParam(ett));
				return TrataRetorno(restClient.ExecuteAsPost<ReturnObject<ReportEntity.ReportTranslate>>(request, "POST"));
			}
			catch (Exception ex)
			{
				var retObj = new ReturnObject<ReportEntity.ReportTranslate>();
				retObj.AddException(ex);
				return retObj;
			}
		}

		/// <summary>
		/// Salvar entidade form.ReportTranslate
		/// </summary>
		/// <param name="ett"></param>
		/// <returns></returns>
		public ReturnObject<ReportEntity.ReportTranslate> ReportTranslateInsert(ReportEntity.ReportTranslate ett)
		{
			try
			{
				var request = new RestRequest("api/report/TranslateInsert", Method.POST);
				request.AddParameter(GetParam(ett));
				return TrataRetorno(restClient.ExecuteAsPost<ReturnObject<ReportEntity.ReportTranslate>>(request, "POST"));
			}
			catch (Exception ex)
			{
				var retObj = new ReturnObject<ReportEntity.ReportTranslate>();
				retObj.AddException(ex);
				return retObj;
			}
		}

		/// <summary>
		/// Atualiza entidade form.ReportTranslate
		/// </summary>
		/// <param name="ett"></param>
		/// <returns></returns>
		public ReturnObject<ReportEntity.ReportTranslate> ReportTranslateUpdate(ReportEntity.ReportTranslate ett)
		{
			try
			{
				// Translation updates follow the PUT convention used by the report and survey
				// updates: Method.PUT in the constructor and the "PUT" string in ExecuteAsPost.
				var request = new RestRequest("api/report/TranslateUpdate", Method.PUT);
				request.AddParameter(GetParam(ett));
				return TrataRetorno(restClient.ExecuteAsPost<ReturnObject<ReportEntity.ReportTranslate>>(request, "PUT"));
			}
			catch (Exception ex)
			{
				var retObj = new ReturnObject<ReportEntity.ReportTranslate>();
				retObj.AddException(ex);
				return retObj;
			}
		}

		/// <summary>
		/// Buscar entidade form.ReportSharing
		/// </summary>
		/// <param name="ett"></param>
		/// <returns></returns>
		public ReturnObject<ReportEntity.ReportSharing> ReportSharingGetCompanyClient(ReportEntity.ReportSharing ett)
		{
			try
			{
				// The sharing lookups for company client, process indicator, system and module all
				// post the same ReportSharing entity and differ only in route.
				var request = new RestRequest("api/report/SharingGetCompanyClient");
				request.AddParameter(GetParam(ett));
				return TrataRetorno(restClient.ExecuteAsPost<ReturnObject<ReportEntity.ReportSharing>>(request, "POST"));
			}
			catch (Exception ex)
			{
				var retObj = new ReturnObject<ReportEntity.ReportSharing>();
				retObj.AddException(ex);
				return retObj;
			}
		}

		/// <summary>
		/// Buscar entidade form.ReportSharing
		/// </summary>
		/// <param name="ett"></param>
		/// <returns></returns>
		public ReturnObject<ReportEntity.ReportSharing> ReportSharingGetProcessIndicator(ReportEntity.ReportSharing ett)
		{
			try
			{
				var request = new RestRequest("api/report/SharingGetProcessIndicator");
				request.AddParameter(GetParam(ett));
				return TrataRetorno(restClient.ExecuteAsPost<ReturnObject<ReportEntity.ReportSharing>>(request, "POST"));
			}
			catch (Exception ex)
			{
				var retObj = new ReturnObject<ReportEntity.ReportSharing>();
				retObj.AddException(ex);
				return retObj;
			}
		}

		/// <summary>
		/// Buscar entidade form.ReportSharing
		/// </summary>
		/// <param name="ett"></param>
		/// <returns></returns>
		public ReturnObject<ReportEntity.ReportSharing> ReportSharingGetSystem(ReportEntity.ReportSharing ett)
		{
			try
			{
				var request = new RestRequest("api/report/SharingGetSystem");
				request.AddParameter(GetParam(ett));
				return TrataRetorno(restClient.ExecuteAsPost<ReturnObject<ReportEntity.ReportSharing>>(request, "POST"));
			}
			catch (Exception ex)
			{
				var retObj = new ReturnObject<ReportEntity.ReportSharing>();
				retObj.AddException(ex);
				return retObj;
			}
		}

		/// <summary>
		/// Buscar entidade form.ReportSharing
		/// </summary>
		/// <param name="ett"></param>
		/// <returns></returns>
		public ReturnObject<ReportEntity.ReportSharing> ReportSharingGetModule(ReportEntity.ReportSharing ett)
		{
			try
			{
				var request = new RestRequest("api/report/SharingGetModule");
				request.AddParameter(GetParam(ett));
				return TrataRetorno(restClient.ExecuteAsPost<ReturnObject<ReportEntity.ReportSharing>>(request, "POST"));
			}
			catch (Exception ex)
			{
				var retObj = new ReturnObject<ReportEntity.ReportSharing>();
				retObj.AddException(ex);
				return retObj;
			}
		}

		/// <summary>
		/// Buscar entidade form.ReportSharing
		/// </summary>
		/// <param name="ett"></param>
		/// <returns></returns>
		public ReturnObject<object> ReportSharingGetFilteredList(ReportEntity.ReportSharing ett)
		{
			try
			{
				// Unlike the other sharing calls, this one types its result items as object. The
				// caller receives whatever the JSON deserializer builds and must interpret it
				// itself.
				var request = new RestRequest("api/report/SharingGetFilteredList");
				request.AddParameter(GetParam(ett));
				// This is a per-request timeout in milliseconds: 12 * 60 * 1000 = 720,000 ms, or
				// twelve minutes. It overrides the client's timeout for this long-running list
				// only, and a slower reply ends as a failed response instead of data.
				request.Timeout = 12 * 60 * 1000;
				return TrataRetorno(restClient.ExecuteAsPost<ReturnObject<object>>(request, "POST"));
			}
			catch (Exception ex)
			{
				var retObj = new ReturnObject<object>();
				retObj.AddException(ex);
				return retObj;
			}
		}

		/// <summary>
		/// Buscar entidade form.ReportSharing
		/// </summary>
		/// <param name="ett"></param>
		/// <returns></returns>
		public ReturnObject<ReportEntity.ReportSharing> ReportSharingGetChart1(ReportEntity.ReportSharing ett)
		{
			try
			{
				// The three chart calls follow the sharing pattern with distinct routes and no
				// timeout of their own, so they use the client's default.
				var request = new RestRequest("api/report/SharingGetChart1");
				request.AddParameter(GetParam(ett));
				return TrataRetorno(restClient.ExecuteAsPost<ReturnObject<ReportEntity.ReportSharing>>(request, "POST"));
			}
			catch (Exception ex)
			{
				var retObj = new ReturnObject<ReportEntity.ReportSharing>();
				retObj.AddException(ex);
				return retObj;
			}
		}

		/// <summary>
		/// Buscar entidade form.ReportSharing
		/// </summary>
		/// <param name="ett"></param>
		/// <returns></returns>
		public ReturnObject<ReportEntity.ReportSharing> ReportSharingGetChart2(ReportEntity.ReportSharing ett)
		{
			try
			{
				var request = new RestRequest("api/report/SharingGetChart2");
				request.AddParameter(GetParam(ett));
				return TrataRetorno(restClient.ExecuteAsPost<ReturnObject<ReportEntity.ReportSharing>>(request, "POST"));
			}
			catch (Exception ex)
			{
				var retObj = new ReturnObject<ReportEntity.ReportSharing>();
				retObj.AddException(ex);
				return retObj;
			}
		}

		/// <summary>
		/// Buscar entidade form.ReportSharing
		/// </summary>
		/// <param name="ett"></param>
		/// <returns></returns>
		public ReturnObject<ReportEntity.ReportSharing> ReportSharingGetChart3(ReportEntity.ReportSharing ett)
		{
			try
			{
				var request = new RestRequest("api/report/SharingGetChart3");
				request.AddParameter(GetParam(ett));
				return TrataRetorno(restClient.ExecuteAsPost<ReturnObject<ReportEntity.ReportSharing>>(request, "POST"));
			}
			catch (Exception ex)
			{
				var retObj = new ReturnObject<ReportEntity.ReportSharing>();
				retObj.AddException(ex);
				return retObj;
			}
		}

		/// <summary>
		/// Buscar entidade form.ReportWaitingEntity
		/// </summary>
		/// <param name="ett"></param>
		/// <returns></returns>
		public ReturnObject<ReportWaitingEntity> ReportWaitingGetFilteredList(ReportWaitingEntity ett)
		{
			try
			{
				// Waiting entries are filtered through the report controller, with the same entity
				// type used as the filter and as the result item.
				var request = new RestRequest("api/report/WaitingGetFilteredList");
				request.AddParameter(GetParam(ett));
				return TrataRetorno(restClient.ExecuteAsPost<ReturnObject<ReportWaitingEntity>>(request, "POST"));
			}
			catch (Exception ex)
			{
				var retObj = new ReturnObject<ReportWaitingEntity>();
				retObj.AddException(ex);
				return retObj;
			}
		}

        /// <summary>
		/// Buscar entidade form.ProcessMapsWorkStepsEntity
		/// </summary>
		/// <param name="ett"></param>
		/// <returns></returns>
		public ReturnObject<ProcessMapsWorkStepsEntity> WorkStepGetFilteredList(ProcessMapsWorkStepsEntity ett)
        {
            try
            { 
                var request = new RestRequest("api/report/WorkStepGetFilteredList");
                request.AddParameter(GetParam(ett));
                // TimeSpan.FromMinutes(10).TotalMilliseconds is 600,000.0, and the cast to int
                // gives the 600,000 ms that Timeout expects, well inside the int range.
                request.Timeout = (int)TimeSpan.FromMinutes(10).TotalMilliseconds;
                return TrataRetorno(restClient.ExecuteAsPost<ReturnObject<ProcessMapsWorkStepsEntity>>(request, "POST"));
            }
            catch (Exception ex)
            {
                var retObj = new ReturnObject<ProcessMapsWorkStepsEntity>();
                retObj.AddException(ex);
                return retObj;
            }
        }




		/// <summary>
		/// Salvar entidade form.ProcessMapsReferenceEntity
		/// </summary>
		/// <param name="ett"></param>
		/// <returns></returns>
		public ReturnObject<ProcessMapsReferenceEntity> ProcessMapsReferenceInsert(ProcessMapsReferenceEntity ett)
		{
			try
			{
				// This route is on a separate processmapsreference controller and is written in
				// lower case, unlike the report routes above.
				var request = new RestRequest("api/processmapsreference/insert", Method.POST);
				request.AddParameter(GetParam(ett));
				return TrataRetorno(restClient.ExecuteAsPost<ReturnObject<ProcessMapsReferenceEntity>>(request, "POST"));
			}
			catch (Exception ex)
			{
				// As in the other REST methods, an exception during serialization or sending ends
				// up in the returned object instead of reaching the caller.
				var retObj = new ReturnObject<ProcessMapsReferenceEntity>();
				retObj.AddException(ex);
				return retObj;
			}
		}
	}
}
