/*
 * Declares the WCF contract through which callers read and write clients, projects, users,
 * activity records, groups, permissions, site settings and report files, and fetch report and
 * chart data. No operation sets IsOneWay, so every call is request-reply and waits for its answer.
 * Every operation except GetCount wraps its answer in ReturnObject<T>: items come back in List and
 * errors as MessageList texts, so a caller checks Sucess before reading Value or List. Method and
 * parameter names become message element names on the wire, so renaming a method or its ett
 * parameter breaks clients built against the current contract.
 */
using ObdeTro.Core.Entity;
using System.ServiceModel;

namespace ObdeTro.Core.PerfInterface
{
    /// <summary>
    /// Contrato WCF do serviço de gerenciamento, chamado pelo ManagementServiceCaller.
    /// </summary>
    [ServiceContract]
    public interface IManagementService
    {
        #region ManagementServiceCaller.cs
        /// <summary>
        /// The only operation not wrapped in ReturnObject: the reply is a bare string with no
        /// MessageList, so a service-side failure cannot come back as a message text; the client
        /// sees it as a WCF fault exception instead.
        /// </summary>
        [OperationContract]
        string GetCount();
        /// <summary>
        /// Request and reply share the entity type. Value gives List[0], or default(T) when List is
        /// empty or absent. With EmitDefaultValue false, a null List is left out of the message,
        /// and DataContractSerializer runs no constructor. The empty lists that ReturnObject's
        /// constructor creates are therefore not guaranteed after deserialization, which is why
        /// Value and Sucess test for null.
        /// </summary>
        [OperationContract]
        ReturnObject<ClientEntity> ClientGetById(ClientEntity ett);
        [OperationContract]
        ReturnObject<ClientEntity> ClientGetFilteredList(ClientEntity ett);
        [OperationContract]
        ReturnObject<ClientEntity> ClientGetByUserID(ClientEntity ett);
        [OperationContract]
        ReturnObject<ClientEntity> ClientInsert(ClientEntity ett);
        [OperationContract]
        ReturnObject<ClientEntity> ClientUpdateExtendedData(ClientEntity ett);
        /// <summary>
        /// The only ReturnObject operation with no parameter, so its request message carries no
        /// entity at all.
        /// </summary>
        [OperationContract]
        ReturnObject<ClientEntity> ClientGetByExceededLicenses();
        [OperationContract]
        ReturnObject<ProjectEntity> ProjectGetFilteredList(ProjectEntity ett);
        [OperationContract]
        ReturnObject<ProjectEntity> ProjectInsert(ProjectEntity ett);
        [OperationContract]
        ReturnObject<ProjectEntity> ProjectUpdate(ProjectEntity ett);
        [OperationContract]
        ReturnObject<ProjectEntity> ProjectGetByID(ProjectEntity ett);
        [OperationContract]
        ReturnObject<ProjectEntity.ProjectActivityEntity> ProjectActivityGetFilteredList(ProjectEntity.ProjectActivityEntity ett);
        [OperationContract]
        ReturnObject<UserEntity> UserInsert(UserEntity ett);
        [OperationContract]
        ReturnObject<UserEntity> UserUpdate(UserEntity ett);
        [OperationContract]
        ReturnObject<UserEntity> UserGetFilteredList(UserEntity ett);
        [OperationContract]
        ReturnObject<UserEntity> UserGetById(UserEntity ett);
        [OperationContract]
        ReturnObject<ActivityEntryPrintEntity> ActivityEntryPrintGetFilteredList(ActivityEntryPrintEntity ett);
        [OperationContract]
        ReturnObject<ActivityEntryPrintEntity> ActivityEntryPrintGetRandom(ActivityEntryPrintEntity ett);
        [OperationContract]
        ReturnObject<ActivityEntryPrintEntity> ActivityEntryPrintGetById(ActivityEntryPrintEntity ett);
        [OperationContract]
        ReturnObject<ActivityEntryRobotizationEntity> ActivityEntryRobotizationGetFilteredList(ActivityEntryRobotizationEntity ett);
        [OperationContract]
        ReturnObject<ActivityEmployeeEntity> ActivityEmployeeUpdate(ActivityEmployeeEntity ett);
        [OperationContract]
        ReturnObject<ActivityEmployeeEntity> ActivityEmployeeGetByClientProjectActivity(ActivityEmployeeEntity ett);
        [OperationContract]
        ReturnObject<ActivityEmployeeEntity> ActivityEmployeeGetPending(ActivityEmployeeEntity ett);
        [OperationContract]
        ReturnObject<ActivityEmployeeEntity> ActivityEmployeeGetById(ActivityEmployeeEntity ett);
        [OperationContract]
        ReturnObject<ActivityEmployeeEntity> ActivityEmployeeGetFilteredList(ActivityEmployeeEntity ett);
        /// <summary>
        /// ClientActivityEmployeeEntity is both the request type and the item type of four
        /// operations: the three here and ClientActivityEmployeeGetByClient below. A change to that
        /// type affects all four.
        /// </summary>
        [OperationContract]
        ReturnObject<ClientActivityEmployeeEntity> ClientActivityEmployeeInsert(ClientActivityEmployeeEntity ett);
        [OperationContract]
        ReturnObject<ClientActivityEmployeeEntity> ClientActivityEmployeeUpdate(ClientActivityEmployeeEntity ett);
        [OperationContract]
        ReturnObject<ClientActivityEmployeeEntity> ClientActivityEmployeeGetFilteredList(ClientActivityEmployeeEntity ett);
        #endregion

        #region ManagementServiceCaller.GroupsAndCharts.cs
        [OperationContract]
        ReturnObject<ClientActivityEmployeeEntity> ClientActivityEmployeeGetByClient(ClientActivityEmployeeEntity ett);
        [OperationContract]
        ReturnObject<ActivityEntryEntity> ActivityEntryGetFilteredList(ActivityEntryEntity ett);
        [OperationContract]
        ReturnObject<ClientActivityConfigEntity> ClientActivityConfigExecute(ClientActivityConfigEntity ett);
        [OperationContract]
        ReturnObject<ClientActivityConfigEntity> ClientActivityConfigGetById(ClientActivityConfigEntity ett);
        [OperationContract]
        ReturnObject<ClientActivityConfigEntity> ClientActivityConfigGetFilteredList(ClientActivityConfigEntity ett);
        /// <summary>
        /// ClientGroupEntity is the request and item type of the six ClientGroup operations that
        /// follow.
        /// </summary>
        [OperationContract]
        ReturnObject<ClientGroupEntity> ClientGroupInsert(ClientGroupEntity ett);
        [OperationContract]
        ReturnObject<ClientGroupEntity> ClientGroupUpdate(ClientGroupEntity ett);
        [OperationContract]
        ReturnObject<ClientGroupEntity> ClientGroupGetById(ClientGroupEntity ett);
        [OperationContract]
        ReturnObject<ClientGroupEntity> ClientGroupGetMaster(ClientGroupEntity ett);
        [OperationContract]
        ReturnObject<ClientGroupEntity> ClientGroupGetFilteredList(ClientGroupEntity ett);
        [OperationContract]
        ReturnObject<ClientGroupEntity> ClientGroupGetByUserId(ClientGroupEntity ett);
        /// <summary>
        /// From here, each operation that takes a ReportFilterEntity returns a different item type.
        /// The filter therefore only shapes the request, and changing its members affects every
        /// operation that takes it.
        /// </summary>
        [OperationContract]
        ReturnObject<ReportSummaryCSVEntity> GetReportSummaryCSVList(ReportFilterEntity ett);
        /// <summary>
        /// ReportPieChartEntity is the item type of seven operations: this one and the
        /// CategorizedApp, UsersByApp, Site, UsersBySite, CategorizedSite and EntertainmentSite
        /// lists. Changing it alters all seven replies.
        /// </summary>
        [OperationContract]
        ReturnObject<ReportPieChartEntity> ReportAppChartGet(ReportFilterEntity ett);
        [OperationContract]
        ReturnObject<ReportPieChartEntity> ReportCategorizedAppChartList(ReportFilterEntity ett);
        [OperationContract]
        ReturnObject<ReportPieChartEntity> ReportUsersByAppList(ReportFilterEntity ett);
        /// <summary>
        /// ReportActiveChartEntity is shared by three operations: this one,
        /// ReportAverageTimeChartList and ReportQtdEmployeeAndAverageHourList.
        /// </summary>
        [OperationContract]
        ReturnObject<ReportActiveChartEntity> ReportActiveChartGet(ReportFilterEntity ett);
        [OperationContract]
        ReturnObject<ReportActiveChartEntity> ReportAverageTimeChartList(ReportFilterEntity ett);
        [OperationContract]
        ReturnObject<ReportCaptchaChartEntity> ReportCaptchaChartGet(ReportFilterEntity ett);
        [OperationContract]
        ReturnObject<ReportPieChartEntity> ReportSiteChartList(ReportFilterEntity ett);
        [OperationContract]
        ReturnObject<ReportPieChartEntity> ReportUsersBySiteList(ReportFilterEntity ett);
        /// <summary>
        /// ReportTraceEntity is the item type of both this operation and
        /// ReportAverageTraceChartList.
        /// </summary>
        [OperationContract]
        ReturnObject<ReportTraceEntity> ReportTraceChartList(ReportFilterEntity ett);
        [OperationContract]
        ReturnObject<ReportTraceEntity> ReportAverageTraceChartList(ReportFilterEntity ett);
        [OperationContract]
        ReturnObject<ReportSummaryEntity> ReportSummaryGet(ReportFilterEntity ett);
        [OperationContract]
        ReturnObject<ReportActiveChartEntity> ReportQtdEmployeeAndAverageHourList(ReportFilterEntity ett);
        [OperationContract]
        ReturnObject<ReportPieChartEntity> ReportCategorizedSiteChartList(ReportFilterEntity ett);
        [OperationContract]
        ReturnObject<ReportPieChartEntity> ReportEntertainmentSiteChartList(ReportFilterEntity ett);
        [OperationContract]
        ReturnObject<ReportHeatHourEntity> ReportHeatHoursChartList(ReportFilterEntity ett);
        /// <summary>
        /// ReportFeaturedEmployeesEntity is the item type of both this operation and
        /// ReportEmployeeMoreThanEightHoursPerDayGet.
        /// </summary>
        [OperationContract]
        ReturnObject<ReportFeaturedEmployeesEntity> ReportEmployeeHoursGet(ReportFilterEntity ett);
        [OperationContract]
        ReturnObject<ReportFeaturedEmployeesEntity> ReportEmployeeMoreThanEightHoursPerDayGet(ReportFilterEntity ett);
        [OperationContract]
        ReturnObject<ReportTopEntertainmentSitesEmployeesEntity> ReportTopEntertainmentSitesEmployeesGet(ReportFilterEntity ett);
        [OperationContract]
        ReturnObject<ReportHardwareChartEntity> ReportHardwareChartGet(ReportFilterEntity ett);
        [OperationContract]
        ReturnObject<MachineEntity> ReportHardwareMachineGet(ReportFilterEntity ett);
        /// <summary>
        /// The item type is the value type decimal, so Value gives 0 in two cases: when the service
        /// returns a zero, and when List is empty or absent. A reply with List [0] and a reply with
        /// no List both give Value 0, and both give Sucess true if MessageList is empty. Only List
        /// itself tells the two apart.
        /// </summary>
        [OperationContract]
        ReturnObject<decimal> ReportHardwareLastDiskFreeSpace(ReportFilterEntity ett);
        #endregion

        #region ManagementServiceCaller.Journeys.cs
        [OperationContract]
        ReturnObject<ReportSiteDetailedEntity> ReportSiteDetailedGet(ReportFilterEntity ett);
        [OperationContract]
        ReturnObject<ProcessMapEntity> ProcessMapsPreProcessedGet(ReportFilterEntity ett);
        #endregion

        #region ManagementServiceCaller.SurveysAndReports.cs
        [OperationContract]
        ReturnObject<GroupsReportSummaryEntity> GroupsReportsGet(ReportFilterEntity ett);
        [OperationContract]
        ReturnObject<ProgressReportEntity> ProgressReportGet(ReportFilterEntity ett);
        /// <summary>
        /// Request and reply are both ClientOverviewEntity. The next operation takes the same
        /// request type but replies with a different one.
        /// </summary>
        [OperationContract]
        ReturnObject<ClientOverviewEntity> GetClientOverview(ClientOverviewEntity ett);
        /// <summary>
        /// Takes a ClientOverviewEntity but returns items of its nested EmployeeActiveHour type,
        /// which, unlike the other item types declared in these entity files, does not derive from
        /// BaseEntity.
        /// </summary>
        [OperationContract]
        ReturnObject<ClientOverviewEntity.EmployeeActiveHour> GetClientOverviewEmployeeActiveHour(ClientOverviewEntity ett);
        #endregion

        #region ManagementServiceCaller.PermissionsAndSiteConfig.cs
        [OperationContract]
        ReturnObject<ReportFirstLastActiveHoursEntity> ReportFirstLastActiveHoursGet(ReportFilterEntity ett);
        [OperationContract]
        ReturnObject<ReportEmployeeOverratedEntity> ReportEmployeeOverratedGet(ReportFilterEntity ett);
        [OperationContract]
        ReturnObject<LogEntity> LogGetFilteredList(LogEntity ett);
        /// <summary>
        /// Same request and reply types as LogGetFilteredList. The contract tells the two apart
        /// only by operation name, so a client chooses the behaviour by which method it calls.
        /// </summary>
        [OperationContract]
        ReturnObject<LogEntity> LogGetFilteredListTop(LogEntity ett);
        /// <summary>
        /// ReportDocumentEntity is the item type of both this operation and
        /// ReportDocumentDetailedGet.
        /// </summary>
        [OperationContract]
        ReturnObject<ReportDocumentEntity> ReportDocumentProjectGet(ReportFilterEntity ett);
        [OperationContract]
        ReturnObject<ReportDocumentEntity> ReportDocumentDetailedGet(ReportFilterEntity ett);
        [OperationContract]
        ReturnObject<ReportAppDetailedEntity> ReportAppDetailedGet(ReportFilterEntity ett);
        /// <summary>
        /// FunctionalityPermissionEntity serves five operations.
        /// FunctionalityPermissionGetFilteredList and FunctionalityPermissionGetList share one
        /// signature and differ on the wire only by name.
        /// </summary>
        [OperationContract]
        ReturnObject<FunctionalityPermissionEntity> FunctionalityPermissionInsert(FunctionalityPermissionEntity ett);
        [OperationContract]
        ReturnObject<FunctionalityPermissionEntity> FunctionalityPermissionUpdate(FunctionalityPermissionEntity ett);
        [OperationContract]
        ReturnObject<FunctionalityPermissionEntity> FunctionalityPermissionGetById(FunctionalityPermissionEntity ett);
        [OperationContract]
        ReturnObject<FunctionalityPermissionEntity> FunctionalityPermissionGetFilteredList(FunctionalityPermissionEntity ett);
        [OperationContract]
        ReturnObject<FunctionalityPermissionEntity> FunctionalityPermissionGetList(FunctionalityPermissionEntity ett);
        [OperationContract]
        ReturnObject<FunctionalityEntity> FunctionalityUpdate(FunctionalityEntity ett);
        [OperationContract]
        ReturnObject<FunctionalityEntity> FunctionalityGetById(FunctionalityEntity ett);
        [OperationContract]
        ReturnObject<FunctionalityEntity> FunctionalityGetFilteredList(FunctionalityEntity ett);
        [OperationContract]
        ReturnObject<ClientSiteConfigEntity> ClientSiteConfigInsert(ClientSiteConfigEntity ett);
        [OperationContract]
        ReturnObject<ClientSiteConfigEntity> ClientSiteConfigUpdate(ClientSiteConfigEntity ett);
        [OperationContract]
        ReturnObject<ClientSiteConfigEntity> ClientSiteConfigGetById(ClientSiteConfigEntity ett);
        [OperationContract]
        ReturnObject<ClientSiteConfigEntity> ClientSiteConfigGetFilteredList(ClientSiteConfigEntity ett);
        /// <summary>
        /// Same request and reply type as the other ClientSiteConfig operations; like
        /// ActivityEmployeeGetPending, it is selected by name alone.
        /// </summary>
        [OperationContract]
        ReturnObject<ClientSiteConfigEntity> ClientSiteConfigGetPending(ClientSiteConfigEntity ett);
        [OperationContract]
        ReturnObject<CategoryEntryEntity> CategoryEntryGetFilteredList(CategoryEntryEntity ett);
        [OperationContract]
        ReturnObject<UploadFilesEntity> UploadFilesInsert(UploadFilesEntity ett);
        [OperationContract]
        ReturnObject<UploadFilesEntity> UploadFilesGetById(UploadFilesEntity ett);
        [OperationContract]
        ReturnObject<AdvancedReportsEntity> AdvancedReportsInsert(AdvancedReportsEntity ett);
        [OperationContract]
        ReturnObject<AdvancedReportsEntity> AdvancedReportsUpdate(AdvancedReportsEntity ett);
        [OperationContract]
        ReturnObject<AdvancedReportsEntity> AdvancedReportsGetById(AdvancedReportsEntity ett);
        [OperationContract]
        ReturnObject<AdvancedReportsEntity> AdvancedReportsGetFilteredList(AdvancedReportsEntity ett);
        [OperationContract]
        ReturnObject<AdvancedReportsFilesEntity> AdvancedReportsFilesInsert(AdvancedReportsFilesEntity ett);
        /// <summary>
        /// Even the delete operation replies with a ReturnObject. Its outcome is read from Sucess,
        /// which is true when MessageList is null or empty, not from the items in List.
        /// </summary>
        [OperationContract]
        ReturnObject<AdvancedReportsFilesEntity> AdvancedReportsFilesDelete(AdvancedReportsFilesEntity ett);
        [OperationContract]
        ReturnObject<AdvancedReportsFilesEntity> AdvancedReportsFilesGetFilteredList(AdvancedReportsFilesEntity ett);
        #endregion
    }
}
