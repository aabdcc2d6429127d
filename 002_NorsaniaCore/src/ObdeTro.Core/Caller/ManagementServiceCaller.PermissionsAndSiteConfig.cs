/*
 * Forwards management operations to remote back ends and hands back their results: reports, logs,
 * functionality permissions, functionalities, client site configuration, category entries,
 * uploaded files and advanced reports. Most methods pass ExecuteAndReturn a lambda that calls the
 * matching IManagementService operation, with the entity forwarded unchanged. The
 * default-permission methods and several site-config methods instead build RestSharp requests on
 * restClient and pass the typed response through TrataRetorno. Only the default-permission REST
 * methods turn exceptions into a ReturnObject; the other REST calls let them propagate. One method
 * queries pythonClient and returns a bare entity, and no method here keeps state between calls.
 */
using ObdeTro.Core.Caller.Base;
using ObdeTro.Core.Entity;
using ObdeTro.Core.PerfInterface;
using RestSharp;
using System;
using System.Collections.Generic;
using System.Drawing.Printing;
using System.Net;
using System.Net.NetworkInformation;
using System.ServiceModel;

namespace ObdeTro.Core.Caller
{
    /// <summary>
    /// Classe com os fonts para acesso ao serviço ManagementService
    /// </summary>
    public partial class ManagementServiceCaller : BaseServiceCaller, IDisposable
    {
        #region Reports

        /// <summary>
        /// Recupera lista e totalizadores para o Report "first_last_active_hours"
        /// </summary>
        /// <param name="ettReportFilter"></param>
        /// <returns></returns>
        public ReturnObject<ReportFirstLastActiveHoursEntity> ReportFirstLastActiveHoursGet(ReportFilterEntity ettReportFilter)
        {
            // The filter entity is captured by the lambda and handed as is to the service
            // operation of the same name; whatever ExecuteAndReturn yields is returned without
            // further checks.
            return ExecuteAndReturn<IManagementService, ReturnObject<ReportFirstLastActiveHoursEntity>>(x => x.ReportFirstLastActiveHoursGet(ettReportFilter));
        }

        /// <summary>
        /// Recupera lista e totalizadores para o Report "employee_overrated_temp"
        /// </summary>
        /// <param name="ettReportFilter"></param>
        /// <returns></returns>
        public ReturnObject<ReportEmployeeOverratedEntity> ReportEmployeeOverratedGet(ReportFilterEntity ettReportFilter)
        {
            // Same shape as the report above: the filter goes straight to the service, and the
            // typed ReturnObject comes back unchanged.
            return ExecuteAndReturn<IManagementService, ReturnObject<ReportEmployeeOverratedEntity>>(x => x.ReportEmployeeOverratedGet(ettReportFilter));
        }

        /// <summary>
        /// Recupera os logs a partir da tabela vw_obdetro_logs
        /// </summary>
        /// <param name="ettLog"></param>
        /// <returns></returns>
        public ReturnObject<LogEntity> LogGetFilteredList(LogEntity ettLog)
        {
            // The LogEntity doubles as the filter criteria, so the fields the caller fills in
            // decide which log rows the service returns.
            return ExecuteAndReturn<IManagementService, ReturnObject<LogEntity>>(x => x.LogGetFilteredList(ettLog));
        }

        /// <summary>
        /// Recupera os logs a partir da tabela vw_obdetro_logs com top 5
        /// </summary>
        /// <param name="ettLog"></param>
        /// <returns></returns>
        public ReturnObject<LogEntity> LogGetFilteredListTop(LogEntity ettLog)
        {
            // Takes the same LogEntity criteria as LogGetFilteredList but calls a distinct service
            // operation, so both results come back in the same ReturnObject<LogEntity> shape.
            return ExecuteAndReturn<IManagementService, ReturnObject<LogEntity>>(x => x.LogGetFilteredListTop(ettLog));
        }

        /// <summary>
        /// Recupera lista e totalizadores para o Report "document_by_project"
        /// </summary>
        /// <param name="ettReportFilter"></param>
        /// <returns></returns>
        public ReturnObject<ReportDocumentEntity> ReportDocumentProjectGet(ReportFilterEntity ettReportFilter)
        {
            // The project report and the detailed report below share ReportDocumentEntity as their
            // result type, so callers can read either with the same code.
            return ExecuteAndReturn<IManagementService, ReturnObject<ReportDocumentEntity>>(x => x.ReportDocumentProjectGet(ettReportFilter));
        }

        /// <summary>
        /// Recupera lista e totalizadores para o Report "document_detailed"
        /// </summary>
        /// <param name="ettReportFilter"></param>
        /// <returns></returns>
        public ReturnObject<ReportDocumentEntity> ReportDocumentDetailedGet(ReportFilterEntity ettReportFilter)
        {
            return ExecuteAndReturn<IManagementService, ReturnObject<ReportDocumentEntity>>(x => x.ReportDocumentDetailedGet(ettReportFilter));
        }

        /// <summary>
        /// Recupera lista e totalizadores para o Report "app_detailed"
        /// </summary>
        /// <param name="ettReportFilter"></param>
        /// <returns></returns>
        public ReturnObject<ReportAppDetailedEntity> ReportAppDetailedGet(ReportFilterEntity ettReportFilter)
        {
            // Last of the report wrappers; like the others it adds no validation of the filter
            // before the call.
            return ExecuteAndReturn<IManagementService, ReturnObject<ReportAppDetailedEntity>>(x => x.ReportAppDetailedGet(ettReportFilter));
        }
        #endregion

        #region Functionality Permission Default

        /// <summary>
        /// Unlike the service-based regions, this region talks to the REST API through restClient,
        /// and every method wraps the call so failures come back as data instead of thrown
        /// exceptions.
        /// </summary>
        public ReturnObject<FunctionalityPermissionDefaultEntity> FunctionalityPermissionDefaultInsert(FunctionalityPermissionDefaultEntity ettFunctionalityPermissionDefault)
        {
            // Anything thrown while building the request, sending it or in TrataRetorno is caught
            // below, so callers must inspect the returned ReturnObject rather than rely on
            // exceptions.
            try
            {
                // The route is relative to restClient's base address; the entity is attached as
                // the single parameter produced by GetParam.
                var request = new RestRequest("api/functionalitypermissiondefault/insert")
                    .AddParameter(GetParam(ettFunctionalityPermissionDefault));
                // The second argument of RestSharp's ExecuteAsPost names the HTTP verb actually
                // sent, here POST; TrataRetorno turns the typed response into the ReturnObject
                // returned to the caller.
                return TrataRetorno<FunctionalityPermissionDefaultEntity>(restClient.ExecuteAsPost<ReturnObject<FunctionalityPermissionDefaultEntity>>(request,"POST"));
            }
            catch (Exception exc)
            {
                // A fresh ReturnObject carries the exception through AddException, so the method
                // returns a value on every path instead of throwing.
                var retorno = new ReturnObject<FunctionalityPermissionDefaultEntity>();
                retorno.AddException(exc);
                return retorno;
            }
        }

        /// <summary>
        /// Same pattern as the insert, with the update route.
        /// </summary>
        public ReturnObject<FunctionalityPermissionDefaultEntity> FunctionalityPermissionDefaultUpdate(FunctionalityPermissionDefaultEntity ettFunctionalityPermissionDefault)
        {
            try
            {
                var request = new RestRequest("api/functionalitypermissiondefault/update")
                    .AddParameter(GetParam(ettFunctionalityPermissionDefault));
                // Here the verb string is PUT, so the update goes out as PUT even though the
                // helper is ExecuteAsPost.
                return TrataRetorno<FunctionalityPermissionDefaultEntity>(restClient.ExecuteAsPost<ReturnObject<FunctionalityPermissionDefaultEntity>>(request, "PUT"));
            }
            catch (Exception exc)
            {
                var retorno = new ReturnObject<FunctionalityPermissionDefaultEntity>();
                retorno.AddException(exc);
                return retorno;
            }
        }

        /// <summary>
        /// Lookup by ID still sends the whole entity as the request parameter, so the server reads
        /// the key from it.
        /// </summary>
        public ReturnObject<FunctionalityPermissionDefaultEntity> FunctionalityPermissionDefaultGetById(FunctionalityPermissionDefaultEntity ettFunctionalityPermissionDefault)
        {
            try
            {
                // Route casing differs from the other routes in this region (GetByID); it is kept
                // exactly as the server path.
                var request = new RestRequest("api/functionalitypermissiondefault/GetByID")
                    .AddParameter(GetParam(ettFunctionalityPermissionDefault));
                return TrataRetorno<FunctionalityPermissionDefaultEntity>(restClient.ExecuteAsPost<ReturnObject<FunctionalityPermissionDefaultEntity>>(request, "POST"));
            }
            catch (Exception exc)
            {
                var retorno = new ReturnObject<FunctionalityPermissionDefaultEntity>();
                retorno.AddException(exc);
                return retorno;
            }
        }

        /// <summary>
        /// The entity's filled fields act as the filter criteria for the list returned in the
        /// ReturnObject.
        /// </summary>
        public ReturnObject<FunctionalityPermissionDefaultEntity> FunctionalityPermissionDefaultGetFilteredList(FunctionalityPermissionDefaultEntity ettFunctionalityPermissionDefault)
        {
            try
            {
                var request = new RestRequest("api/functionalitypermissiondefault/getfilteredlist")
                    .AddParameter(GetParam(ettFunctionalityPermissionDefault));
                return TrataRetorno<FunctionalityPermissionDefaultEntity>(restClient.ExecuteAsPost<ReturnObject<FunctionalityPermissionDefaultEntity>>(request, "POST"));
            }
            catch (Exception exc)
            {
                var retorno = new ReturnObject<FunctionalityPermissionDefaultEntity>();
                retorno.AddException(exc);
                return retorno;
            }
        }
        #endregion

        #region Functionality Permission

        /// <summary>
        /// Back to the service-based path: each method in this region hands its entity to the
        /// IManagementService operation of the same name through ExecuteAndReturn.
        /// </summary>
        public ReturnObject<FunctionalityPermissionEntity> FunctionalityPermissionInsert(FunctionalityPermissionEntity ettFunctionalityPermission)
        {
            return ExecuteAndReturn<IManagementService, ReturnObject<FunctionalityPermissionEntity>>(x => x.FunctionalityPermissionInsert(ettFunctionalityPermission));
        }

        public ReturnObject<FunctionalityPermissionEntity> FunctionalityPermissionUpdate(FunctionalityPermissionEntity ettFunctionalityPermission)
        {
            return ExecuteAndReturn<IManagementService, ReturnObject<FunctionalityPermissionEntity>>(x => x.FunctionalityPermissionUpdate(ettFunctionalityPermission));
        }

        public ReturnObject<FunctionalityPermissionEntity> FunctionalityPermissionGetById(FunctionalityPermissionEntity ettFunctionalityPermission)
        {
            return ExecuteAndReturn<IManagementService, ReturnObject<FunctionalityPermissionEntity>>(x => x.FunctionalityPermissionGetById(ettFunctionalityPermission));
        }

        public ReturnObject<FunctionalityPermissionEntity> FunctionalityPermissionGetFilteredList(FunctionalityPermissionEntity ettFunctionalityPermission)
        {
            return ExecuteAndReturn<IManagementService, ReturnObject<FunctionalityPermissionEntity>>(x => x.FunctionalityPermissionGetFilteredList(ettFunctionalityPermission));
        }

        /// <summary>
        /// Calls a separate list operation from GetFilteredList above, though it takes the same
        /// entity type as input.
        /// </summary>
        public ReturnObject<FunctionalityPermissionEntity> FunctionalityPermissionGetList(FunctionalityPermissionEntity ettFunctionalityPermission)
        {
            return ExecuteAndReturn<IManagementService, ReturnObject<FunctionalityPermissionEntity>>(x => x.FunctionalityPermissionGetList(ettFunctionalityPermission));
        }
        #endregion

        #region Functionality

        /// <summary>
        /// Only update, lookup and filtering are exposed for functionalities; there is no insert
        /// wrapper in this region.
        /// </summary>
        public ReturnObject<FunctionalityEntity> FunctionalityUpdate(FunctionalityEntity ettFunctionality)
        {
            return ExecuteAndReturn<IManagementService, ReturnObject<FunctionalityEntity>>(x => x.FunctionalityUpdate(ettFunctionality));
        }

        public ReturnObject<FunctionalityEntity> FunctionalityGetById(FunctionalityEntity ettFunctionality)
        {
            return ExecuteAndReturn<IManagementService, ReturnObject<FunctionalityEntity>>(x => x.FunctionalityGetById(ettFunctionality));
        }

        public ReturnObject<FunctionalityEntity> FunctionalityGetFilteredList(FunctionalityEntity ettFunctionality)
        {
            return ExecuteAndReturn<IManagementService, ReturnObject<FunctionalityEntity>>(x => x.FunctionalityGetFilteredList(ettFunctionality));
        }
        #endregion

        #region Client Site Config

        /// <summary>
        /// Mixes both paths: delete, mass creation, the test listing and the extended report go
        /// over REST, while the remaining operations use the service contract.
        /// </summary>
        public ReturnObject<ClientSiteConfigEntity> ClientSiteConfigDelete(ClientSiteConfigEntity ett)
        {
            // No try/catch here, so any exception from the request or from TrataRetorno reaches
            // the caller directly.
            var request = new RestRequest("api/clientsiteconfig/Delete", Method.DELETE)
                .AddParameter(GetParam(ett));
            // The verb string DELETE is what RestSharp sends, matching the Method.DELETE given
            // when the request is built.
            return TrataRetorno<ClientSiteConfigEntity>(restClient.ExecuteAsPost<ReturnObject<ClientSiteConfigEntity>>(request, "DELETE"));
        }

        public ReturnObject<ClientSiteConfigEntity> ClientSiteConfigInsert(ClientSiteConfigEntity ettClientSiteConfig)
        {
            return ExecuteAndReturn<IManagementService, ReturnObject<ClientSiteConfigEntity>>(x => x.ClientSiteConfigInsert(ettClientSiteConfig));
        }

        public ReturnObject<ClientSiteConfigEntity> ClientSiteConfigUpdate(ClientSiteConfigEntity ettClientSiteConfig)
        {
            return ExecuteAndReturn<IManagementService, ReturnObject<ClientSiteConfigEntity>>(x => x.ClientSiteConfigUpdate(ettClientSiteConfig));
        }

        public ReturnObject<ClientSiteConfigEntity> ClientSiteConfigGetById(ClientSiteConfigEntity ettClientSiteConfig)
        {
            return ExecuteAndReturn<IManagementService, ReturnObject<ClientSiteConfigEntity>>(x => x.ClientSiteConfigGetById(ettClientSiteConfig));
        }

        public ReturnObject<ClientSiteConfigEntity> ClientSiteConfigGetFilteredList(ClientSiteConfigEntity ettClientSiteConfig)
        {
            return ExecuteAndReturn<IManagementService, ReturnObject<ClientSiteConfigEntity>>(x => x.ClientSiteConfigGetFilteredList(ettClientSiteConfig));
        }

        /// <summary>
        /// Passes the entity to a service operation of its own, in the same way as the other
        /// service-based lookups in this region.
        /// </summary>
        public ReturnObject<ClientSiteConfigEntity> ClientSiteConfigGetPending(ClientSiteConfigEntity ettClientSiteConfig)
        {
            return ExecuteAndReturn<IManagementService, ReturnObject<ClientSiteConfigEntity>>(x => x.ClientSiteConfigGetPending(ettClientSiteConfig));
        }

        /// <summary>
        /// Sends the whole list as one parameter, so every entry travels in a single request and
        /// comes back in one ReturnObject.
        /// </summary>
        public ReturnObject<ClientSiteConfigEntity> ClientSiteConfigMassiveCreate(List<ClientSiteConfigEntity> list)
        {
            var request = new RestRequest("api/clientsiteconfig/MassiveCreate", Method.POST)
                .AddParameter(GetParam(list));
            return TrataRetorno<ClientSiteConfigEntity>(restClient.ExecuteAsPost<ReturnObject<ClientSiteConfigEntity>>(request, "POST"));
        }

        /// <summary>
        /// Same REST route prefix and POST call as MassiveCreate, but with a single entity as the
        /// criteria.
        /// </summary>
        public ReturnObject<ClientSiteConfigEntity> ClientSiteConfigGetFilteredListTest(ClientSiteConfigEntity ett)
        {
            var request = new RestRequest("api/clientsiteconfig/GetFilteredListTest", Method.POST)
                .AddParameter(GetParam(ett));
            return TrataRetorno<ClientSiteConfigEntity>(restClient.ExecuteAsPost<ReturnObject<ClientSiteConfigEntity>>(request, "POST"));
        }

        /// <summary>
        /// Takes a report filter but uses the clientsiteconfig route, and the result is typed as
        /// ReportSiteDetailedEntity instead of the site-config entity.
        /// </summary>
        public ReturnObject<ReportSiteDetailedEntity> ClientSiteConfigGetReportSiteDetailedExtended(ReportFilterEntity ett)
        {
            var request = new RestRequest("api/clientsiteconfig/GetReportSiteDetailedExtended", Method.POST)
                .AddParameter(GetParam(ett));
            return TrataRetorno<ReportSiteDetailedEntity>(restClient.ExecuteAsPost<ReturnObject<ReportSiteDetailedEntity>>(request, "POST"));
        }

        /// <summary>
        /// Goes to pythonClient instead of restClient and returns a plain ClientSiteConfigEntity,
        /// not a ReturnObject, so callers get no error list from this call.
        /// </summary>
        public ClientSiteConfigEntity ClientSiteConfigRecommendation(ClientSiteConfigEntity ett)
        {
            // An empty resource means the request targets pythonClient's base address itself.
            var request = new RestRequest(string.Empty, Method.GET);
            // Only the entity's Url is sent, as the url query-string value; every other field of
            // ett is ignored.
            request.AddParameter("url", ett.Url, ParameterType.QueryString);
            // No try/catch: exceptions from the GET call itself propagate to the caller.
            var response = pythonClient.ExecuteAsGet(request, "GET");
            // Only an exact 200 counts as success; any other status, including other 2xx codes,
            // takes the fallback branch.
            if (response.StatusCode == HttpStatusCode.OK)
            {
                // The JSON body is mapped straight onto a new ClientSiteConfigEntity with
                // Newtonsoft; a body that does not parse makes DeserializeObject throw.
                return Newtonsoft.Json.JsonConvert.DeserializeObject<ClientSiteConfigEntity>(response.Content);
            }
            else
            {
                // On failure the caller gets an empty entity rather than null, so a missing
                // recommendation has to be detected from its unset fields.
                return new ClientSiteConfigEntity();
            }
            
        }
        #endregion

        #region Category Entry

        /// <summary>
        /// Read-only access: only filtered listing of category entries is exposed.
        /// </summary>
        public ReturnObject<CategoryEntryEntity> CategoryEntryGetFilteredList(CategoryEntryEntity ettCategorySites)
        {
            return ExecuteAndReturn<IManagementService, ReturnObject<CategoryEntryEntity>>(x => x.CategoryEntryGetFilteredList(ettCategorySites));
        }

        #endregion

        #region UploadFiles

        /// <summary>
        /// Uploaded files can only be inserted and fetched by ID through this class.
        /// </summary>
        public ReturnObject<UploadFilesEntity> UploadFilesInsert(UploadFilesEntity ettUploadFiles)
        {
            return ExecuteAndReturn<IManagementService, ReturnObject<UploadFilesEntity>>(x => x.UploadFilesInsert(ettUploadFiles));
        }

        public ReturnObject<UploadFilesEntity> UploadFilesGetById(UploadFilesEntity ettUploadFiles)
        {
            return ExecuteAndReturn<IManagementService, ReturnObject<UploadFilesEntity>>(x => x.UploadFilesGetById(ettUploadFiles));
        }

        #endregion
        #region AdvancedReports

        /// <summary>
        /// Advanced report definitions get insert, update, lookup and filtering, all forwarded
        /// unchanged to the service.
        /// </summary>
        public ReturnObject<AdvancedReportsEntity> AdvancedReportsInsert(AdvancedReportsEntity ettAdvancedReports)
        {
            return ExecuteAndReturn<IManagementService, ReturnObject<AdvancedReportsEntity>>(x => x.AdvancedReportsInsert(ettAdvancedReports));
        }

        public ReturnObject<AdvancedReportsEntity> AdvancedReportsUpdate(AdvancedReportsEntity ettAdvancedReports)
        {
            return ExecuteAndReturn<IManagementService, ReturnObject<AdvancedReportsEntity>>(x => x.AdvancedReportsUpdate(ettAdvancedReports));
        }

        public ReturnObject<AdvancedReportsEntity> AdvancedReportsGetById(AdvancedReportsEntity ettAdvancedReports)
        {
            return ExecuteAndReturn<IManagementService, ReturnObject<AdvancedReportsEntity>>(x => x.AdvancedReportsGetById(ettAdvancedReports));
        }

        public ReturnObject<AdvancedReportsEntity> AdvancedReportsGetFilteredList(AdvancedReportsEntity ettAdvancedReports)
        {
            return ExecuteAndReturn<IManagementService, ReturnObject<AdvancedReportsEntity>>(x => x.AdvancedReportsGetFilteredList(ettAdvancedReports));
        }
        #endregion

        #region AdvancedReportsFiles

        /// <summary>
        /// File records attached to advanced reports are created, deleted and listed here; there is
        /// no update wrapper.
        /// </summary>
        public ReturnObject<AdvancedReportsFilesEntity> AdvancedReportsFilesInsert(AdvancedReportsFilesEntity ettAdvancedReportsFiles)
        {
            return ExecuteAndReturn<IManagementService, ReturnObject<AdvancedReportsFilesEntity>>(x => x.AdvancedReportsFilesInsert(ettAdvancedReportsFiles));
        }

        /// <summary>
        /// Deletion takes the whole entity, so which record is removed depends on the fields the
        /// caller fills in.
        /// </summary>
        public ReturnObject<AdvancedReportsFilesEntity> AdvancedReportsFilesDelete(AdvancedReportsFilesEntity ettAdvancedReportsFiles)
        {
            return ExecuteAndReturn<IManagementService, ReturnObject<AdvancedReportsFilesEntity>>(x => x.AdvancedReportsFilesDelete(ettAdvancedReportsFiles));
        }

        public ReturnObject<AdvancedReportsFilesEntity> AdvancedReportsFilesGetFilteredList(AdvancedReportsFilesEntity ettAdvancedReportsFiles)
        {
            // As with the other service wrappers, the result of ExecuteAndReturn is returned as
            // is.
            return ExecuteAndReturn<IManagementService, ReturnObject<AdvancedReportsFilesEntity>>(x => x.AdvancedReportsFilesGetFilteredList(ettAdvancedReportsFiles));
        }
        #endregion
    }
}
