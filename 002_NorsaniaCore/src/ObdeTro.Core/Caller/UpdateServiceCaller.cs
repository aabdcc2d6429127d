/*
 * Wraps the remote update service: each public method hands one IUpdateService call to the base
 * class's ExecuteAndReturn and returns its result as is, whether the string count, the list of
 * UpdateInfo records or the ReturnObject produced by UpdateList.
 */
using System.Collections.Generic;
using System.Configuration;
using ObdeTro.Core.Caller.Base;
using ObdeTro.Core.Entity.Utils;
using ObdeTro.Core.PerfInterface;
using ObdeTro.Core.Entity;
using ObdeTro.Monitor.Update.OneServices;
using Newtonsoft.Json;

namespace ObdeTro.Core.Caller
{
  public class UpdateServiceCaller : BaseServiceCaller
  {
    /// <summary>
    /// Read once from the UpdateService app setting when the class is first used; only the
    /// parameterless constructor uses it, and the other constructor takes an explicit endpoint
    /// instead.
    /// </summary>
    private static string uriEndpoint = ConfigurationManager.AppSettings["UpdateService"];

    public UpdateServiceCaller() : base(uriEndpoint) { }

    public UpdateServiceCaller(string urlEndpoint) : base(urlEndpoint) { }

    public string GetCount()
    {
      return ExecuteAndReturn<IUpdateService, string>(x => x.GetCount());
    }

    public List<UpdateInfo> GetAllUpdateInfo()
    {
      return ExecuteAndReturn<IUpdateService, List<UpdateInfo>>(x => x.GetAllUpdateInfo());
    }

    public ReturnObject<ClientVersionConfigEntity> ClientVersionConfigUpdateList()
    {
      return ExecuteAndReturn<IUpdateService, ReturnObject<ClientVersionConfigEntity>>(x => x.UpdateList());
    }
  }
}
