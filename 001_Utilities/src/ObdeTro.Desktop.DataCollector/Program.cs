/*
 * Main creates one BaseDataControl, calls GetInfo once, logs the employee and configuration it
 * exposes, then starts a one-minute timer whose Tick calls UpdateInfo and then SyncMonitor on that
 * same instance. The dataControl and timer fields are static, so Main and the Elapsed handler
 * share one instance, which Main assigns before the timer starts. StartUpdate is separate from
 * this loop: it only queries the update service and logs what comes back.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using ObdeTro.Core.Caller;
using ObdeTro.Core.Entity;
using ObdeTro.Core.Entity.Utils;
using ObdeTro.Core.Log;
using ObdeTro.Monitor.Utilities;

namespace ObdeTro.Monitor
{
    /// <summary>
    /// Início do coletor: carrega funcionário e configuração e os mantém atualizados num timer,
    /// gravando o último sincronismo a cada ciclo.
    /// </summary>
    public class Program
    {
        /// <summary>
        /// Tick period, turned into 60000 ms for the timer below.
        /// </summary>
        private static readonly TimeSpan Interval = TimeSpan.FromMinutes(1);

        private static BaseDataControl dataControl;
        private static System.Timers.Timer timer;

        public static void Main(string[] args)
        {
            dataControl = new BaseDataControl();
            // Runs once, before the Employee and Config reads below and before any tick can fire.
            dataControl.GetInfo();

            ActivityEmployeeEntity employee = dataControl.Employee;
            ClientActivityConfigEntity config = dataControl.Config;
            // A null entity logs "none", and the "(offline)" suffix appears when OffLine is set,
            // as the monitoring caller does for values built from the saved copies.
            LogController.Write("Employee: " + (employee == null ? "none" : "ID " + employee.ActivityEmployeeID + " Login " + employee.Login + (employee.OffLine ? " (offline)" : "")));
            LogController.Write("Config: " + (config == null ? "none" : config.MonitorControl + " Client " + config.ClientID + " Project " + config.ProjectID + (config.OffLine ? " (offline)" : "")));

            timer = new System.Timers.Timer(Interval.TotalMilliseconds);
            timer.Elapsed += (sender, e) => Tick(sender);
            timer.Start();

            // Elapsed runs on thread-pool threads, which don't keep the process alive, so the main
            // thread blocks forever instead of returning from Main.
            Thread.Sleep(Timeout.Infinite);
        }

        private static void Tick(object sender)
        {
            try
            {
                // UpdateInfo runs before SyncMonitor on every tick; a failure in either is written
                // to the log, and the timer keeps firing the next ticks.
                dataControl.UpdateInfo(sender);
                dataControl.SyncMonitor();
            }
            catch (Exception e)
            {
                LogController.Write(e);
            }
        }

        /// <summary>
        /// Consulta o serviço de atualização e registra no log as atualizações disponíveis
        /// (o programa de atualização não faz parte deste projeto).
        /// </summary>
        public static void StartUpdate()
        {
            try
            {
                List<UpdateInfo> updates = new UpdateServiceCaller().GetAllUpdateInfo();

                // A null list is logged as 0 updates and ends the method before the loop.
                LogController.Write("StartUpdate: " + (updates == null ? 0 : updates.Count) + " atualizações");
                if (updates == null)
                    return;

                foreach (UpdateInfo update in updates)
                {
                    LogController.Write("Update: " + update.Resource + " " + update.lastVersion + " " + update.Url + " disponível: " + update.IsAvailable);
                }
            }
            catch (Exception e)
            {
                LogController.Write(e);
            }
        }
    }
}
