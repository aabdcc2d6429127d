/*
 * Holds the current employee record, its client activity configuration and two sync timestamps for
 * the data collector. GetInfo and UpdateInfo look up the employee by Windows login through the
 * monitoring service, add domain and machine data, save it locally and then load the matching
 * configuration. The configuration step reads the Employee set by the employee step, so the two
 * run in that order. SyncMonitor and SyncActivity record times that IsSyncActivity and
 * IsSyncMonitorAlive check. SyncMonitor also writes the later of the two times to a file in the
 * user directory on a background task.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Security.Principal;
using System.Threading.Tasks;
using ObdeTro.Core;
using ObdeTro.Core.Caller;
using ObdeTro.Core.Entity;
using ObdeTro.Core.Log;
using ObdeTro.Core.Utils;
using ObdeTro.Monitor;

namespace ObdeTro.Monitor.Utilities
{
    public class BaseDataControl
    {
        /// <summary>
        /// Set only when an employee that is not offline is saved locally. CarregaEmployee uses it
        /// to skip reloads within 15 seconds of that save.
        /// </summary>
        public DateTime LastEmployeeData { get; set; }
        /// <summary>
        /// Set only when a configuration that is not offline is saved locally.
        /// </summary>
        public DateTime LastConfigData { get; set; }
        /// <summary>
        /// Both sync times stay at DateTime.MinValue until their first call, and WriteSync writes
        /// nothing while both are still at that value.
        /// </summary>
        public DateTime LastSyncMonitor { get; set; }
        public DateTime LastSyncActivity { get; set; }

        public ActivityEmployeeEntity Employee { get; set; }

        public ClientActivityConfigEntity Config { get; set; }

        public JourneyController JourneyControl { get; set; }


        /// <summary>
        /// One caller instance handles every service request made by this object.
        /// </summary>
        private readonly MonitoringServiceCaller mCaller = new MonitoringServiceCaller();

        /// <summary>
        /// Caches filled on first read by the version properties below.
        /// </summary>
        private Version cCoreVersion;
        private Version cMonitorVersion;

        public Version CoreVersion
        {
            get
            {
                if (cCoreVersion == null)
                {
                    // The assembly is loaded once and its version is kept for later reads. If
                    // LoadFrom throws, the field stays null, so the next read tries again.
                    cCoreVersion = Assembly.LoadFrom(Path.Combine(DiretoryController.GetAssemblyDirectory(), "Evope.Core.dll")).GetName().Version;
                }
                return cCoreVersion;
            }
        }

        public Version MonitorVersion
        {
            get
            {
                if (cMonitorVersion == null)
                {
                    cMonitorVersion = Assembly.LoadFrom(Path.Combine(DiretoryController.GetAssemblyDirectory(), "Evope.Collector.exe")).GetName().Version;
                }
                return cMonitorVersion;
            }
        }


        /// <summary>
        /// CarregaConfig takes the Employee that CarregaEmployee has just set. If no employee was
        /// loaded, the configuration falls back to the local copy or to the offline default.
        /// </summary>
        public void GetInfo()
        {
            LogController.Debug("******* Delegate GetInfo");
            CarregaEmployee();
            CarregaConfig(Employee);
        }

        public void UpdateInfo(object sender)
        {
            // A null sender forces an employee reload, which is still subject to the 15-second
            // throttle. The configuration is reloaded only when the employee is already usable.
            if (Employee == null || Employee.ActivityEmployeeID == 0 || Employee.OffLine || sender == null)
            {
                CarregaEmployee();
            }
            else if (Config == null || Config.OffLine)
            {
                CarregaConfig(Employee);
            }

        }

        public void SyncMonitor()
        {
            LastSyncMonitor = DateTime.Now;
            // Only the monitor sync writes the file; SyncActivity just records its time.
            WriteSyncTask();
        }

        public void SyncActivity()
        {
           LastSyncActivity = DateTime.Now;
        }

        private void WriteSyncTask()
        {
            try
            {
                // The task is created unstarted so the fault-only continuation is attached before
                // it runs. That continuation logs the task's aggregate exception.
                var syncTask = new Task<int>(WriteSync);
                syncTask.ContinueWith(ExceptionHandler, TaskContinuationOptions.OnlyOnFaulted);
                syncTask.Start();
            }
            catch (Exception e)
            {
                LogController.Write(e);
            }
        }

        private static void ExceptionHandler(Task<int> task)
        {
            LogController.Write(task.Exception);
        }

        /// <summary>
        /// The lock is static, so every instance shares it and writes to the one sync file happen
        /// one at a time.
        /// </summary>
        private static readonly object lockObject = new object();

        public int WriteSync()
        {
            try
            {

                lock (lockObject)
                {

                    // Takes the later of the two times. Example: monitor 10:00 and activity 10:20
                    // gives 10:20.
                    var lastSync = LastSyncMonitor > LastSyncActivity ? LastSyncMonitor : LastSyncActivity;

                    var filePath = $"{DiretoryController.GetUserDirectory()}EvpLstSnc";
                    if (lastSync == DateTime.MinValue)
                        return 1;

                    var fls = new FileInfo(filePath + ".pt");
                    // Skips the write when the ".pt" file was changed after a point five minutes
                    // before lastSync. Example: lastSync 10:00 and a file write at 9:57, which is
                    // later than 9:55, skips.
                    if (fls.Exists && fls.LastWriteTime > lastSync.AddMinutes(-5))
                        return 1;


                    string serialize = SerializeController.SerializeObject(lastSync);

                    if (!string.IsNullOrEmpty(serialize))
                    {
                        FileController.Create(filePath, serialize);
                    }
                }
            }
            catch (IOException)
            {
                // IO errors end quietly without a log entry. Every path returns 1.
                return 1;
            }
            catch (Exception e)
            {
                LogController.Write(e);
            }
            return 1;
        }

        public bool IsSyncActivity()
        {
            // True when an activity sync happened within the last 30 minutes.
            return LastSyncActivity > DateTime.Now.AddMinutes(-30);
        }

        public bool IsSyncMonitorAlive()
        {
            // Example: activity three hours ago and monitor 2.5 hours ago fail both recency
            // checks, but the monitor time is later, so the result is true. The result is false
            // only when both times are older than two hours and the monitor time is not later.
            if (LastSyncActivity > DateTime.Now.AddHours(-2))
                return true;

            if (LastSyncMonitor > DateTime.Now.AddHours(-2))
                return true;

            if (LastSyncMonitor > LastSyncActivity)
                return true;

            return false;
        }

        #region Main Data

        /// <summary>
        /// Looks up the employee by the current identity, adds domain and machine data, saves the
        /// result and sets Employee. If the service marks the monitor inactive, it later restarts
        /// through the update path.
        /// </summary>
        private void CarregaEmployee()
        {
            if (LastEmployeeData != DateTime.MinValue)
            {
                // Throttle: a save at 10:00:00 makes any call before 10:00:15 return at once,
                // leaving Employee unchanged.
                if (LastEmployeeData > DateTime.Now.AddSeconds(-15))
                    return;
            }

            LogController.Write("CarregaEmployee");

            ActivityEmployeeEntity ettActivityEmployee = new ActivityEmployeeEntity();
            // The versions go into the lookup entity so the service receives them with the login.
            ettActivityEmployee.ExtendedColumn.CoreVersion = CoreVersion;
            ettActivityEmployee.ExtendedColumn.MonitorVersion = MonitorVersion;

            try
            {
                WindowsIdentity ident = WindowsIdentity.GetCurrent();

                if (ident != null)
                {
                    // GetUserName drops the domain prefix. When the account name equals "FRAME",
                    // name, email and login come from the FRAME_USER_EMAIL environment variable
                    // instead of the Windows login.
                    if (GetUserName(ident) != "FRAME")
                    {
                        if (ident.Name != null)
                        {
                            ettActivityEmployee.Login = ident.Name.ToUpper();    
                        }
                        else
                        {
                            LogController.Write("identCurrent.Name = NULL");
                        }


                        if (ident.User != null)
                        { 
                            if (ident.User.AccountDomainSid != null && ident.User.AccountDomainSid.Value != null)
                            {
                                ettActivityEmployee.DomainID = ident.User.AccountDomainSid.Value;
                            }
                            if (ident.User.Value != null)
                            {
                                ettActivityEmployee.DomainUserID = ident.User.Value;
                            }
                        }
                    }
                    else
                    {
                        ettActivityEmployee.Name = Environment.GetEnvironmentVariable("FRAME_USER_EMAIL");
                        ettActivityEmployee.Email = Environment.GetEnvironmentVariable("FRAME_USER_EMAIL");
                        ettActivityEmployee.Login = Environment.GetEnvironmentVariable("FRAME_USER_EMAIL");
                        if (ident.User != null && ident.User.AccountDomainSid != null && ident.User.AccountDomainSid.Value != null)
                        {
                            ettActivityEmployee.DomainID = ident.User.AccountDomainSid.Value;
                        }

                    }
                }

            }
            catch (Exception e)
            {
                // Any exception while reading the identity is logged, and the lookup still runs
                // with whatever fields were filled.
                LogController.Write("Error: " + e.Message + " Stack: " + e.StackTrace);
            }

            var retVal = mCaller.ActivityEmployeeGetByLogin(ettActivityEmployee).Value;

            // Passed by ref, so a refreshed lookup result replaces retVal before it is saved and
            // stored.
            UpdateDomainInfo(ref retVal, ettActivityEmployee);

            WriteEmployee(retVal);

            Employee = retVal;

	        if (retVal != null && !retVal.OffLine && retVal.IsMonitorInative)
	        {
		        // Blocks this thread for eight hours, then starts the update and ends the process
		        // with exit code 0.
		        Task.Delay(TimeSpan.FromHours(8)).Wait();
		        Program.StartUpdate();
		        Environment.Exit(0);
	        }

        }

        private void UpdateDomainInfo(ref ActivityEmployeeEntity retVal, ActivityEmployeeEntity ettActivityEmployee)
        {
            try
            {
                // Offline or null results skip all domain work.
                if (retVal != null && !retVal.OffLine)
                {
                    // A name equal to the user name, or an empty email, is taken as incomplete.
                    // Domain info is queried, and the lookup is repeated only if it yields a
                    // different name or any email. The refreshed result is kept only if it is
                    // online.
                    if (retVal.Name == retVal.UserName ||
                        string.IsNullOrEmpty(retVal.Email))
                    {
                        ettActivityEmployee =
                            NativeMethods.GetDomainInfo(ettActivityEmployee);
                        if (!string.IsNullOrEmpty(ettActivityEmployee.Name) &&
                            ettActivityEmployee.Name != retVal.UserName ||
                            !string.IsNullOrEmpty(ettActivityEmployee.Email))
                        {
                            ActivityEmployeeEntity ettRefreshed = mCaller.ActivityEmployeeGetByLogin(
                                ettActivityEmployee).Value;
                            if (ettRefreshed != null && !ettRefreshed.OffLine)
                                retVal = ettRefreshed;
                        }
                    }

                    GetActivityEmployeeData(retVal);

                    WriteEmployeeMachine(retVal);

                    // Checks the locally built entity. Inside the branch above, that is the one
                    // returned by GetDomainInfo.
                    if (ettActivityEmployee.DomainID == null)
                    {
                        NativeMethods.GetDomainInfoDataAll();
                    }
                }
            }
            catch (Exception e)
            {
                LogController.Write(e);
            }

        }

        /// <summary>
        /// For each client AD field whose identification type is not yet in the employee's data
        /// list, reads that value from the domain. Each value that is not empty is sent as a
        /// one-item update keyed by the employee ID.
        /// </summary>
        private void GetActivityEmployeeData(ActivityEmployeeEntity ettActivityEmployee)
        {
            LogController.Write("GetActivityEmployeeData 1");
            if (ettActivityEmployee == null ||
                ettActivityEmployee.ExtendedColumn == null ||
                ettActivityEmployee.ExtendedColumn.ClientADFields == null)
            {
                return;
            }
            LogController.Write("GetActivityEmployeeData 2");
            foreach (var item in ettActivityEmployee.ExtendedColumn.ClientADFields)
            {
                LogController.Write("GetActivityEmployeeData 3");
                // A field is queried when the list is null, is empty, or has no entry of the same
                // identification type.
                if (ettActivityEmployee.ExtendedColumn.ActivityEmployeeDataList == null ||
                    ettActivityEmployee.ExtendedColumn.ActivityEmployeeDataList.Count <= 0 ||
                    ettActivityEmployee.ExtendedColumn.ActivityEmployeeDataList.FindAll(
                        d => d.IdentificationTypeID == item.IdentificationTypeID)
                        .Count <= 0)
                {
                    LogController.Write("GetActivityEmployeeData 4");
                    var activityEmployeeData = NativeMethods.GetDomainInfoData(item.ADField, item.IdentificationTypeID);
                    LogController.Write("GetActivityEmployeeData 5");
                    if (activityEmployeeData != null && !string.IsNullOrEmpty(activityEmployeeData.IdentificationNumber))
                    {
                        LogController.Write("GetActivityEmployeeData 6");
                        var ActivityEmployee =
                            new ActivityEmployeeEntity
                            {
                                ActivityEmployeeID =
                                    ettActivityEmployee.ActivityEmployeeID
                            };
                        LogController.Write("GetActivityEmployeeData 7");
                        ActivityEmployee.ExtendedColumn.ActivityEmployeeDataList = new List<ActivityEmployeeDataEntity>();
                        LogController.Write("GetActivityEmployeeData 8");
                        ActivityEmployee.ExtendedColumn.ActivityEmployeeDataList.Add(activityEmployeeData);
                        LogController.Write("GetActivityEmployeeData 9");
                        mCaller.UpdateData(ActivityEmployee);
                        LogController.Write("GetActivityEmployeeData 10");

                    }
                }
            }
        }


        /// <summary>
        /// Adds the machine name with identification type 5 unless an entry already holds that
        /// name, whatever its type. It is sent as a one-item update.
        /// </summary>
        private void WriteEmployeeMachine(ActivityEmployeeEntity ettActivityEmployee)
        {
            if (ettActivityEmployee.ExtendedColumn.ActivityEmployeeDataList != null && ettActivityEmployee.ExtendedColumn.ActivityEmployeeDataList.Count > 0)
            {
                if (ettActivityEmployee.ExtendedColumn.ActivityEmployeeDataList.FindAll(
                   d => d.IdentificationNumber == Environment.MachineName)
                   .Count > 0)
                {
                    return;
                }
            }

            var activityEmployeeData = new ActivityEmployeeDataEntity();
            activityEmployeeData.IdentificationNumber = Environment.MachineName;
            activityEmployeeData.IdentificationTypeID = 5;
            var ActivityEmployee =
                    new ActivityEmployeeEntity();
            ActivityEmployee.ActivityEmployeeID =
                ettActivityEmployee.ActivityEmployeeID;
            ActivityEmployee.ExtendedColumn.ActivityEmployeeDataList = new List<ActivityEmployeeDataEntity>();
            ActivityEmployee.ExtendedColumn.ActivityEmployeeDataList.Add(activityEmployeeData);
            mCaller.UpdateData(ActivityEmployee);
        }

        private void WriteEmployee(ActivityEmployeeEntity ett)
        {
            try
            {
                // Offline results are neither saved nor timestamped, so they never start the
                // 15-second throttle.
                if (!ett.OffLine)
                {
                    LastEmployeeData = DateTime.Now;
                    ett.Save();
                }
            }
            catch (Exception ex)
            {
                LogController.Write(ex);
            }
        }

        private string GetUserName(WindowsIdentity wIdentity)
        {

            // Example: "corp\\jdoe" becomes "CORP\\JDOE", and the second segment, "JDOE", is
            // returned. A name without a backslash is returned whole in upper case.
            var identityName = wIdentity.Name.ToUpper();
            if (identityName.IndexOf('\\') >= 0)
                return identityName.Split('\\')[1];

            return identityName;
        }


        /// <summary>
        /// Builds the configuration for the employee's client, project and ID. The locally saved
        /// configuration is passed to the service call and is also the fallback when no employee
        /// exists.
        /// </summary>
        private void CarregaConfig(ActivityEmployeeEntity ettActivityEmployee)
        {

            LogController.Write("CarregaConfig");

            ClientActivityConfigEntity ettOffline = ClientActivityConfigEntity.Load();


            // With no employee, the local copy is used if present. Otherwise the service's offline
            // default is used.
            if (ettActivityEmployee == null)
            {
                if (ettOffline != null)
                {
                    Config = ettOffline;
                    return;
                }
                Config = mCaller.ClientActivityConfigOffLine(null,null).Value;
                return;
            }

            // Client and project IDs default to 0 when ExtendedColumn is null.
            var ClientActivityConfig = new ClientActivityConfigEntity { ClientID = ettActivityEmployee.ExtendedColumn != null ? ettActivityEmployee.ExtendedColumn.ClientID : 0, ProjectID = ettActivityEmployee.ExtendedColumn != null ? ettActivityEmployee.ExtendedColumn.ProjectID : 0, ActivityEmployeeID = ettActivityEmployee.ActivityEmployeeID };

            var retVal = mCaller.ClientActivityConfigGetByClientProjectEmployee(ClientActivityConfig, ettOffline);

            // Application and department control need a journey with both start and end times.
            // Without one, the mode is switched to DataNotsend before saving.
            if (retVal.List[0].MonitorControl == ClientActivityConfigEntity.MonitorType.ControlAplication || retVal.List[0].MonitorControl == ClientActivityConfigEntity.MonitorType.ControlDepartment)
            {
                if (ettActivityEmployee.ExtendedColumn.Journey == null || ettActivityEmployee.ExtendedColumn.Journey.StartTime == TimeSpan.MinValue || ettActivityEmployee.ExtendedColumn.Journey.EndTime == TimeSpan.MinValue)
                {
                    retVal.List[0].MonitorControl = ClientActivityConfigEntity.MonitorType.DataNotsend;
                }
            }

            try
            {
                // Only configurations that are not offline are saved and timestamped.
                if (!retVal.List[0].OffLine)
                {
                    LastConfigData = DateTime.Now;
                    retVal.List[0].Save();
                }
            }
            catch (Exception ex)
            {
                LogController.Write(ex);
            }
            Config = retVal.Value;
        }
        #endregion

    }
}
