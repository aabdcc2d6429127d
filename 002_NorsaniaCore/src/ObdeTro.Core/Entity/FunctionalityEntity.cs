/*
 * Describes one application functionality by Code, Description and an Active flag, and enumerates
 * pages and sections in the nested List enum. The constructor sets Code and Description to empty
 * strings and creates the Filters and Columns holders, so a new instance starts with no null
 * members. Filters can narrow a query by UserID or by a UserEntity.
 */
using ObdeTro.Core.Entity.Base;
using System;
using System.Runtime.Serialization;

namespace ObdeTro.Core.Entity {

    [Serializable()]
    [DataContract()]
    public class FunctionalityEntity : BaseEntity {

        [DataMember(EmitDefaultValue = false)]
        public int FunctionalityID { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public String Code { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public String Description { get; set; }

        /// <summary>
        /// Because of EmitDefaultValue false, an inactive entry serializes with no Active member at
        /// all. Readers get false from the default.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public bool Active { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public Filters ExtendedFilter { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public Columns ExtendedColumn { get; set; }

        #region Functionality

        public FunctionalityEntity() {
            Code = String.Empty;
            Description = String.Empty;
            ExtendedFilter = new Filters();
            ExtendedColumn = new Columns();
        }

        #endregion Functionality

        #region Filters

        public class Filters {

            [DataMember(EmitDefaultValue = false)]
            public int UserID { get; set; }

            [DataMember(EmitDefaultValue = false)]
            public UserEntity User { get; set; }
        }

        #endregion Filters

        #region Columns

        public class Columns {

        }

        #endregion Columns

        #region Enum

        /// <summary>
        /// Members carry no explicit values, so each takes its position counting from 0.
        /// DefaultPage is 0, and JourneyLockAccess, the 59th member, is 58. Inserting or reordering
        /// members renumbers every later one, which changes the meaning of any integer form already
        /// stored or sent. Add new members at the end. This List is separate from
        /// FunctionalityPermissionEntity.List.
        /// </summary>
        public enum List {
            DefaultPage,
            PermissionPage,
            HardwareReportPage,
            BasicReportPage,
            ManagementReportPage,
            DocumentsReportPage,
            PrintScreenPage,
            EmployeesPage,
            MonitorConfigPage,
            GroupCrudPage,
            UsersCrudPage,
            SiteCrudPage,
            TopAppsReportPage,
            MailConfigPage,
            EmployeePending,
            WaypointMaps,
            AdvancedReports,
            ReportsAppSites,
            LogPage,
            JourneyPage,
            GroupsReport,
            ProgressReport,
            SurveyPage,
            ClientMaintenance,
            ProcessMap,
            ReportMaintenanceClientPage,
            ReportClientPage,
            ReportWaitingPage,
            ProcessMapsWorkStepsPage,
            ProcessMapsReferencePage,
            HolidayPage,
            ProjectPage,
            ReportJourneyEntries,
            JourneyBasicPage,
            JourneyReportPage,
            DelegatePage,
            AppCrudPage,
            JourneyVacationOnlySection,
            EmployeeTransferPage,
            VDInstallPage,
            VDBlockPage,
            VirtualDomainMenu,
            ReportComparative,
            JourneyMassivePage,
            ReportWorkflow,
            ReportEmployeeLicenses,
            ProcessMapLinkPage,
            OrganizationalStructureImport,
            ReportJourneyExceptionPage,
            JourneyExceptionRequestPage,
            ReportRemoteWork,
            ClientVersionConfigPage,
            ManualPage,
            MLExtraHourPage,
            MLMenu,
            DownloadPage,
            MLDynamicJourneyPage,
            ManualReportPage,
            JourneyLockAccess
        }

        #endregion Enum
    }
}
