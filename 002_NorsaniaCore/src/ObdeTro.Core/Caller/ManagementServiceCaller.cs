/*
 * Forwards management operations on clients, projects, activities, users and activity-employee
 * records to a remote service, and returns each result as a ReturnObject. Each method takes one of
 * two routes. The first hands a lambda over IManagementService to the inherited ExecuteAndReturn.
 * The second builds a RestSharp RestRequest with a relative api path, attaches the entity through
 * GetParam, sends it through the inherited restClient and passes the response through
 * TrataRetorno. ClientInsert is the only method that picks its route at run time, through HasRest.
 * Some methods prepare the entity first (password encryption, UpdateCrypt), and
 * ActivityEntryPrintGetById post-processes its result by decrypting an image.
 */
using ObdeTro.Core.Caller.Base;
using ObdeTro.Core.Entity;
using ObdeTro.Core.PerfInterface;
using ObdeTro.Core.Security;
using RestSharp;
using System;
using System.Collections.Generic;
using System.Configuration;

namespace ObdeTro.Core.Caller
{

    /// <summary>
    /// Classe que faz a chamada ao serviço de gerenciamento de clientes, 
    /// chamando os métodos da interface PerfInterface/IManagementService, 
    /// dado o endereço do endpoint do serviço.
    /// </summary>
    public partial class ManagementServiceCaller : BaseServiceCaller, IDisposable
    {

        /// <summary>
        /// Read once, when the type is first initialized, from the ManagementService key in
        /// appSettings. A missing key yields null, which the parameterless constructor then passes
        /// to the base class. Configuration changes made after that point are not picked up.
        /// </summary>
        private static string uriEndpoint = ConfigurationManager.AppSettings["ManagementService"];

        private bool disposedValue = false; // Para detectar chamadas redundantes

        /// <summary>
        /// Construtor que usa o endpoint que está definido no App.config.
        /// </summary>
        public ManagementServiceCaller() : base(uriEndpoint) { }

        /// <summary>
        /// Construtor que recebe o endereço do endpoint.
        /// </summary>
        /// <param name="urlEndpoint">Uri do endpoint do serviço.</param>
        public ManagementServiceCaller(string urlEndpoint) : base(urlEndpoint) { }

        #region "Client"        

        #region Count

        /// <summary>
        /// The only operation that returns a plain string rather than a ReturnObject; it takes no
        /// input and goes straight through the service interface.
        /// </summary>
        public string GetCount()
        {
            return
                ExecuteAndReturn<IManagementService, String>(x => x.GetCount());
        }

        #endregion

        /// <summary>
        /// The lambda captures ettClient, so the entity reaches the service method that
        /// ExecuteAndReturn invokes without any change here; the other interface-based methods
        /// follow the same pattern.
        /// </summary>
        public ReturnObject<ClientEntity> ClientGetById(ClientEntity ettClient)
        {
            //Executa o método passando a referência do método do serviço.
            return ExecuteAndReturn<IManagementService, ReturnObject<ClientEntity>>(x => x.ClientGetById(ettClient));
        }

        public ReturnObject<ClientEntity> ClientGetFilteredList(ClientEntity ettClient)
        {
            //Executa o método passando a referência do método do serviço.
            return ExecuteAndReturn<IManagementService, ReturnObject<ClientEntity>>(x => x.ClientGetFilteredList(ettClient));
        }

        public ReturnObject<ClientEntity> ClientGetByUserID(ClientEntity ettClient)
        {
            //Executa o método passando a referência do método do serviço.
            return ExecuteAndReturn<IManagementService, ReturnObject<ClientEntity>>(x => x.ClientGetByUserID(ettClient));
        }

        /// <summary>
        /// Sends the new client over REST or through the service interface, depending on HasRest.
        /// The nested user's password is encrypted in both branches before anything is sent, so
        /// ExtendedFilter and its User must be non-null or a NullReferenceException is thrown.
        /// </summary>
        public ReturnObject<ClientEntity> ClientInsert(ClientEntity ettClient)
        {
            if (HasRest())
            {
                //Encrypta a senha. 
                ettClient.ExtendedFilter.User.EncryptPasswd();

                // The relative api path is combined with the base address of the inherited
                // restClient, and GetParam turns the entity into the request parameter.
                RestRequest request = new RestRequest("api/client/Insert", Method.POST);
                request.AddParameter(GetParam(ettClient));

                // The verb string given to ExecuteAsPost is the method RestSharp actually uses for
                // the call, and here it matches the POST set on the request; TrataRetorno then
                // turns the typed response into the returned ReturnObject.
                return TrataRetorno<ClientEntity>(restClient.ExecuteAsPost<ReturnObject<ClientEntity>>(request, "POST"));
            }
            else
            {
                ettClient.ExtendedFilter.User.EncryptPasswd();

                //Executa o método passando a referência do método do serviço.
                return ExecuteAndReturn<IManagementService, ReturnObject<ClientEntity>>(x => x.ClientInsert(ettClient));
            }
        }

        public ReturnObject<ClientEntity> ClientUpdateExtendedData(ClientEntity ettClient)
        {
            //Executa o método passando a referência do método do serviço.
            return ExecuteAndReturn<IManagementService, ReturnObject<ClientEntity>>(x => x.ClientUpdateExtendedData(ettClient));
        }

        public ReturnObject<ClientEntity> ClientGetByExceededLicenses()
        {
            //Executa o método passando a referência do método do serviço.
            return ExecuteAndReturn<IManagementService, ReturnObject<ClientEntity>>(x => x.ClientGetByExceededLicenses());
        }

        /// <summary>
        /// Always uses the REST route, with no HasRest check and no encryption step, unlike
        /// ClientInsert.
        /// </summary>
        public ReturnObject<ClientEntity> ClientUpdate(ClientEntity ettClient)
        {
            RestRequest request = new RestRequest("api/client/Update", Method.PUT);
            request.AddParameter(GetParam(ettClient));

            // ExecuteAsPost receives "PUT", matching Method.PUT on the request, so the call goes
            // out as a PUT that still carries the entity as its parameter.
            return TrataRetorno<ClientEntity>(restClient.ExecuteAsPost<ReturnObject<ClientEntity>>(request, "PUT"));
        }

        /// <summary>
        /// Same REST PUT pattern as ClientUpdate, sent to the Rebuild path.
        /// </summary>
        public ReturnObject<ClientEntity> ClientUpdateRebuild(ClientEntity ett)
        {
            RestRequest request = new RestRequest("api/client/Rebuild", Method.PUT);
            request.AddParameter(GetParam(ett));

            return TrataRetorno<ClientEntity>(restClient.ExecuteAsPost<ReturnObject<ClientEntity>>(request, "PUT"));
        }

        #endregion

        #region Project

        /// <summary>
        /// Project operations use only the service interface route and pass the entity with no
        /// preparation step.
        /// </summary>
        public ReturnObject<ProjectEntity> ProjectGetFilteredList(ProjectEntity ettProject)
        {
            //Executa o método passando a referência do método do serviço.
            return ExecuteAndReturn<IManagementService, ReturnObject<ProjectEntity>>(x => x.ProjectGetFilteredList(ettProject));
        }

        public ReturnObject<ProjectEntity> ProjectInsert(ProjectEntity ettProject)
        {
            //Executa o método passando a referência do método do serviço.
            return ExecuteAndReturn<IManagementService, ReturnObject<ProjectEntity>>(x => x.ProjectInsert(ettProject));
        }

        public ReturnObject<ProjectEntity> ProjectUpdate(ProjectEntity ettProject)
        {
            //Executa o método passando a referência do método do serviço.
            return ExecuteAndReturn<IManagementService, ReturnObject<ProjectEntity>>(x => x.ProjectUpdate(ettProject));
        }

        public ReturnObject<ProjectEntity> ProjectGetByID(ProjectEntity ettProject)
        {
            //Executa o método passando a referência do método do serviço.
            return ExecuteAndReturn<IManagementService, ReturnObject<ProjectEntity>>(x => x.ProjectGetByID(ettProject));
        }

        #endregion

        #region ProjectActivity

        /// <summary>
        /// Takes the nested ProjectActivityEntity type and, like the project calls, forwards it
        /// unchanged.
        /// </summary>
        public ReturnObject<ProjectEntity.ProjectActivityEntity> ProjectActivityGetFilteredList(ProjectEntity.ProjectActivityEntity ettActivity)
        {
            return ExecuteAndReturn<IManagementService, ReturnObject<ProjectEntity.ProjectActivityEntity>>(x => x.ProjectActivityGetFilteredList(ettActivity));
        }

        #endregion

        #region User

        /// <summary>
        /// Chooses insert or update from UserID: zero means a new user, and any other value means
        /// an existing one. For example, a user with UserID 0 has EncryptPasswd called and goes to
        /// UserInsert, while a user with UserID 42 goes to UserUpdate with no encryption call.
        /// </summary>
        public ReturnObject<UserEntity> UserExecute(UserEntity ettUser)
        {
            if (ettUser.UserID == 0)
            {
                //Encrypta a senha. 
                ettUser.EncryptPasswd();

                //Executa o método passando a referência do método do serviço.
                return ExecuteAndReturn<IManagementService, ReturnObject<UserEntity>>(x => x.UserInsert(ettUser));
            }
            else
            {
                return ExecuteAndReturn<IManagementService, ReturnObject<UserEntity>>(x => x.UserUpdate(ettUser));
            }
        }

        public ReturnObject<UserEntity> UserGetFilteredList(UserEntity ettUser)
        {
            return ExecuteAndReturn<IManagementService, ReturnObject<UserEntity>>(x => x.UserGetFilteredList(ettUser));
        }

        /// <summary>
        /// REST-only lookup. The path segment is usuario, as in the other user REST calls, so it
        /// must match the server route exactly as written.
        /// </summary>
        public ReturnObject<UserEntity> UserGetFilteredListWithoutAcess(UserEntity ett)
        {
            RestRequest request = new RestRequest("api/usuario/GetFilteredListWithoutAcess", Method.POST);
            request.AddParameter(GetParam(ett));

            return TrataRetorno<UserEntity>(restClient.ExecuteAsPost<ReturnObject<UserEntity>>(request, "POST"));
        }

        public ReturnObject<UserEntity> UserGetById(UserEntity ettUser)
        {
            //Executa o método passando a referência do método do serviço.
            return ExecuteAndReturn<IManagementService, ReturnObject<UserEntity>>(x => x.UserGetById(ettUser));
        }

        /// <summary>
        /// Every user in the list is encrypted first, and then the whole list goes out as a single
        /// POST. A null list throws before any request is built, and an empty list still sends a
        /// request with no items.
        /// </summary>
        public ReturnObject<UserEntity> UserCreateMassive(List<UserEntity> list)
        {
            foreach (var x in list)
            {
                x.EncryptPasswd();
            }
            RestRequest request = new RestRequest("api/usuario/CreateMassive", Method.POST);
            request.AddParameter(GetParam(list));

            return TrataRetorno<UserEntity>(restClient.ExecuteAsPost<ReturnObject<UserEntity>>(request, "POST"));
        }

        #endregion

        #region ActivityEntry

        /// <summary>
        /// Plain interface call; unlike ActivityEntryPrintGetById, its results are returned without
        /// any decryption.
        /// </summary>
        public ReturnObject<ActivityEntryPrintEntity> ActivityEntryPrintGetFilteredList(ActivityEntryPrintEntity ettActivityEntryPrint)
        {
            return ExecuteAndReturn<IManagementService, ReturnObject<ActivityEntryPrintEntity>>(x => x.ActivityEntryPrintGetFilteredList(ettActivityEntryPrint));
        }

        public ReturnObject<ActivityEntryPrintEntity> ActivityEntryPrintGetRandom(ActivityEntryPrintEntity ettActivityEntryPrint)
        {
            return ExecuteAndReturn<IManagementService, ReturnObject<ActivityEntryPrintEntity>>(x => x.ActivityEntryPrintGetRandom(ettActivityEntryPrint));
        }

        /// <summary>
        /// Fetches one print record and, when it is flagged as encrypted, decrypts its image before
        /// returning.
        /// </summary>
        public ReturnObject<ActivityEntryPrintEntity> ActivityEntryPrintGetById(ActivityEntryPrintEntity ettActivityEntryPrint)
        {
            ReturnObject<ActivityEntryPrintEntity> ret = ExecuteAndReturn<IManagementService, ReturnObject<ActivityEntryPrintEntity>>(x => x.ActivityEntryPrintGetById(ettActivityEntryPrint));

            // The conditions are evaluated left to right so each guards the next: an unsuccessful
            // result or an empty List skips decryption before any indexing, and a null first item
            // stops the IsCrypt read. Only List[0] is ever decrypted, and any further items are
            // returned as received. ret is dereferenced directly, so ExecuteAndReturn must hand
            // back a non-null object here.
            if (ret.Sucess && ret.List.Count > 0 && ret.List[0] != null && ret.List[0].IsCrypt)
            {
                Cryptography cryptography = new Cryptography();
                // The image is read, decrypted and written back into the same item, so the caller
                // receives the decrypted content in place of the stored one.
                ret.List[0].SetImage(cryptography.ContentDecrypt(ret.List[0].GetImage()));
            }

            return ret;
        }

        public ReturnObject<ActivityEntryRobotizationEntity> ActivityEntryRobotizationGetFilteredList(ActivityEntryRobotizationEntity ettActivityEntryRobotization)
        {
            return ExecuteAndReturn<IManagementService, ReturnObject<ActivityEntryRobotizationEntity>>(x => x.ActivityEntryRobotizationGetFilteredList(ettActivityEntryRobotization));
        }

        #endregion

        #region ActivityEmployee

        /// <summary>
        /// Uses a DELETE that still carries the entity as a parameter; the verb string and
        /// Method.DELETE have to stay in agreement.
        /// </summary>
        public ReturnObject<ActivityEmployeeEntity> ActivityEmployeeDelete(ActivityEmployeeEntity ettActivityEmployeeEntity)
        {
            RestRequest request = new RestRequest("api/activityemployee/Delete", Method.DELETE);
            request.AddParameter(GetParam(ettActivityEmployeeEntity));
            return TrataRetorno<ActivityEmployeeEntity>(restClient.ExecuteAsPost<ReturnObject<ActivityEmployeeEntity>>(request, "DELETE"));
        }

        public ReturnObject<ActivityEmployeeEntity> ActivityEmployeeUpdate(ActivityEmployeeEntity ettActivityEmployeeEntity)
        {
            // UpdateCrypt is called on the entity before each interface-based call in this region,
            // while the REST-based calls in the region send the entity without it.
            ettActivityEmployeeEntity.UpdateCrypt();
            //Executa o método passando a referência do método do serviço.
            return ExecuteAndReturn<IManagementService, ReturnObject<ActivityEmployeeEntity>>(x => x.ActivityEmployeeUpdate(ettActivityEmployeeEntity));
        }

        public ReturnObject<ActivityEmployeeEntity> ActivityEmployeeGetByClientProjectActivity(ActivityEmployeeEntity ettActivityEmployeeEntity)
        {
            ettActivityEmployeeEntity.UpdateCrypt();
            //Executa o método passando a referência do método do serviço.
            return ExecuteAndReturn<IManagementService, ReturnObject<ActivityEmployeeEntity>>(x => x.ActivityEmployeeGetByClientProjectActivity(ettActivityEmployeeEntity));
        }

        public ReturnObject<ActivityEmployeeEntity> ActivityEmployeeGetPending(ActivityEmployeeEntity ettActivityEmployeeEntity)
        {
            ettActivityEmployeeEntity.UpdateCrypt();
            //Executa o método passando a referência do método do serviço.
            return ExecuteAndReturn<IManagementService, ReturnObject<ActivityEmployeeEntity>>(x => x.ActivityEmployeeGetPending(ettActivityEmployeeEntity));
        }

        public ReturnObject<ActivityEmployeeEntity> ActivityEmployeeGetById(ActivityEmployeeEntity ettActivityEmployeeEntity)
        {
            ettActivityEmployeeEntity.UpdateCrypt();
            return ExecuteAndReturn<IManagementService, ReturnObject<ActivityEmployeeEntity>>(x => x.ActivityEmployeeGetById(ettActivityEmployeeEntity));
        }

        public ReturnObject<ActivityEmployeeEntity> ActivityEmployeeGetFilteredList(ActivityEmployeeEntity ettActivityEmployeeEntity)
        {
            ettActivityEmployeeEntity.UpdateCrypt();
            //Executa o método passando a referência do método do serviço.
            return ExecuteAndReturn<IManagementService, ReturnObject<ActivityEmployeeEntity>>(x => x.ActivityEmployeeGetFilteredList(ettActivityEmployeeEntity));
        }

        /// <summary>
        /// REST-only; the response is typed by ActivityEmployeeEntity, the same type as the input.
        /// </summary>
        public ReturnObject<ActivityEmployeeEntity> GetLicensesList(ActivityEmployeeEntity ettActivityEmployeeEntity)
        {
            RestRequest request = new RestRequest("api/activityemployee/GetLicensesList", Method.POST);
            request.AddParameter(GetParam(ettActivityEmployeeEntity));

            return TrataRetorno<ActivityEmployeeEntity>(restClient.ExecuteAsPost<ReturnObject<ActivityEmployeeEntity>>(request, "POST"));

        }

        public ReturnObject<ActivityEmployeeEntity> ActivityEmployeeGetByToken(ActivityEmployeeEntity ettActivityEmployeeEntity)
        {
            RestRequest request = new RestRequest("api/activityemployee/GetByToken", Method.POST);
            request.AddParameter(GetParam(ettActivityEmployeeEntity));

            return TrataRetorno<ActivityEmployeeEntity>(restClient.ExecuteAsPost<ReturnObject<ActivityEmployeeEntity>>(request, "POST"));
        }

        /// <summary>
        /// Sends the whole import list in one POST; the response is typed by the import entity
        /// rather than by ActivityEmployeeEntity.
        /// </summary>
        public ReturnObject<ActivityEmployeeImportEntity> ActivityEmployeeGetImport(List<ActivityEmployeeImportEntity> listActivityEmployeeEntity)
        {
            RestRequest request = new RestRequest("api/activityemployee/GetImport", Method.POST);
            request.AddParameter(GetParam(listActivityEmployeeEntity));
            return TrataRetorno<ActivityEmployeeImportEntity>(restClient.ExecuteAsPost<ReturnObject<ActivityEmployeeImportEntity>>(request, "POST"));
        }

        public ReturnObject<ActivityEmployeeImportEntity> ActivityEmployeeMassiveCreate(List<ActivityEmployeeImportEntity> listActivityEmployeeEntity)
        {
            RestRequest request = new RestRequest("api/activityemployee/MassiveCreate", Method.POST);
            request.AddParameter(GetParam(listActivityEmployeeEntity));
            return TrataRetorno<ActivityEmployeeImportEntity>(restClient.ExecuteAsPost<ReturnObject<ActivityEmployeeImportEntity>>(request, "POST"));
        }

        /// <summary>
        /// Takes a single ActivityEmployeeEntity but expects a response shaped as
        /// ActivityEmployeeImportEntity, so the result type differs from the input type.
        /// </summary>
        public ReturnObject<ActivityEmployeeImportEntity> ActivityEmployeeUpdateExcel(ActivityEmployeeEntity ettActivityEmployeeEntity)
        {

            RestRequest request = new RestRequest("api/activityemployee/UpdateExcel", Method.POST);
            request.AddParameter(GetParam(ettActivityEmployeeEntity));

            return TrataRetorno<ActivityEmployeeImportEntity>(restClient.ExecuteAsPost<ReturnObject<ActivityEmployeeImportEntity>>(request, "POST"));
        }

        #endregion

        #region ActivityEmployeeLanguage
        /// <summary>
        /// Lives under the activityemployee path although it handles the language entity, so the
        /// route and the entity type must be kept paired as written.
        /// </summary>
        public ReturnObject<ActivityEmployeeLanguageEntity> ActivityEmployeeLanguageGetByID(ActivityEmployeeLanguageEntity ettActivityEmployeeLanguageEntity)
        {
            RestRequest request = new RestRequest("api/activityemployee/LanguageGetByID", Method.POST);
            request.AddParameter(GetParam(ettActivityEmployeeLanguageEntity));
            return TrataRetorno<ActivityEmployeeLanguageEntity>(restClient.ExecuteAsPost<ReturnObject<ActivityEmployeeLanguageEntity>>(request, "POST"));
        }
        #endregion

        /// <summary>
        /// Recupera os tempos pendentes de uma máquina.
        /// </summary>
        /// <param name="ettActivityEmployeeEntity"></param>
        /// <returns></returns>
        public ReturnObject<ActivityEmployeeEntity> ActivityEmployeeGetByMachine(ActivityEmployeeEntity ettActivityEmployeeEntity)
        {
            // REST-only and, unlike the interface-based ActivityEmployee lookups, makes no
            // UpdateCrypt call before sending.
            RestRequest request = new RestRequest("api/activityemployee/GetByMachine", Method.POST);
            request.AddParameter(GetParam(ettActivityEmployeeEntity));
            return TrataRetorno<ActivityEmployeeEntity>(restClient.ExecuteAsPost<ReturnObject<ActivityEmployeeEntity>>(request, "POST"));
        }

        /// <summary>
        /// The only GET in this class: no body is attached, and the count comes back wrapped in
        /// ReturnObject&lt;int&gt; rather than as a bare number.
        /// </summary>
        public ReturnObject<int> ActivityEmployeeGetPendingCount()
        {
            RestRequest request = new RestRequest("api/activityemployee/GetPendingCount", Method.GET);
            return TrataRetorno<int>(restClient.ExecuteAsGet<ReturnObject<int>>(request, "GET"));
        }

        #region ClientActivityEmployee

        /// <summary>
        /// These three calls forward the entity through the service interface with no preparation,
        /// unlike the ActivityEmployee calls that run UpdateCrypt first.
        /// </summary>
        public ReturnObject<ClientActivityEmployeeEntity> ClientActivityEmployeeInsert(ClientActivityEmployeeEntity ettClientActivityEmployeeEntity)
        {
            //Executa o método passando a referência do método do serviço.
            return ExecuteAndReturn<IManagementService, ReturnObject<ClientActivityEmployeeEntity>>(x => x.ClientActivityEmployeeInsert(ettClientActivityEmployeeEntity));
        }

        public ReturnObject<ClientActivityEmployeeEntity> ClientActivityEmployeeUpdate(ClientActivityEmployeeEntity ettClientActivityEmployeeEntity)
        {
            //Executa o método passando a referência do método do serviço.
            return ExecuteAndReturn<IManagementService, ReturnObject<ClientActivityEmployeeEntity>>(x => x.ClientActivityEmployeeUpdate(ettClientActivityEmployeeEntity));
        }

        public ReturnObject<ClientActivityEmployeeEntity> ClientActivityEmployeeGetFilteredList(ClientActivityEmployeeEntity ettClientActivityEmployeeEntity)
        {
            //Executa o método passando a referência do método do serviço.
            return ExecuteAndReturn<IManagementService, ReturnObject<ClientActivityEmployeeEntity>>(x => x.ClientActivityEmployeeGetFilteredList(ettClientActivityEmployeeEntity));
        }

        #endregion

    }
}
