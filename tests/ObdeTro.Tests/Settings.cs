/*
 * Runs a delegate in a separate AppDomain whose copy of the config file has one key renamed, so
 * ConfigurationManager in that domain no longer finds the setting.
 */
using System;
using System.IO;

namespace ObdeTro.Tests
{
    /// <summary>
    /// Runs a call as a program whose config file lacks one setting: in an application domain of its own.
    /// </summary>
    public static class Settings
    {
        public static T Without<T>(string key, Func<T> call)
        {
            string config = Path.GetTempFileName();
            // Only the quoted key text is renamed; for example "LdapPath" becomes "LdapPath-off".
            File.WriteAllText(config, File.ReadAllText(AppDomain.CurrentDomain.SetupInformation.ConfigurationFile).Replace("\"" + key + "\"", "\"" + key + "-off\""));
            AppDomain domain = AppDomain.CreateDomain(key, null, new AppDomainSetup { ApplicationBase = AppDomain.CurrentDomain.BaseDirectory, ConfigurationFile = config });
            try
            {
                // The delegate and its result cross the domain boundary through SetData and
                // GetData, so both must be serializable.
                domain.SetData("call", call);
                domain.DoCallBack(Run<T>);
                return (T)domain.GetData("result");
            }
            finally
            {
                AppDomain.Unload(domain);
                File.Delete(config);
            }
        }

        private static void Run<T>()
        {
            AppDomain domain = AppDomain.CurrentDomain;
            domain.SetData("result", ((Func<T>)domain.GetData("call"))());
        }
    }
}
