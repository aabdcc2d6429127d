using System;
using System.Configuration;
using System.Linq;
using System.DirectoryServices;
using System.Security.Principal;
using ObdeTro.Core.Entity;
using ObdeTro.Core.Log;

namespace ObdeTro.Monitor
{
    /// <summary>
    /// Dados do usuário no diretório do domínio (LDAP, caminho na configuração LdapPath).
    /// </summary>
    public static class NativeMethods
    {
        private static readonly string ldapPath = ConfigurationManager.AppSettings["LdapPath"];

        /// <summary>
        /// Preenche nome e e-mail do funcionário com os da sua entrada no diretório;
        /// sem entrada, retorna o funcionário como veio.
        /// </summary>
        public static ActivityEmployeeEntity GetDomainInfo(ActivityEmployeeEntity ettActivityEmployee)
        {
            SearchResult result = FindUser(ettActivityEmployee.Login);

            if (result == null)
                return ettActivityEmployee;

            ettActivityEmployee.Name = GetProperty(result, "displayName");
            ettActivityEmployee.Email = GetProperty(result, "mail");
            return ettActivityEmployee;
        }

        /// <summary>
        /// O campo da entrada do usuário atual como dado de identificação do tipo informado;
        /// null quando a entrada ou o campo não existem.
        /// </summary>
        public static ActivityEmployeeDataEntity GetDomainInfoData(string adField, int identificationTypeID)
        {
            SearchResult result = FindUser(WindowsIdentity.GetCurrent().Name);

            if (result == null)
                return null;

            string value = GetProperty(result, adField);
            if (string.IsNullOrEmpty(value))
                return null;

            return new ActivityEmployeeDataEntity { IdentificationNumber = value, IdentificationTypeID = identificationTypeID };
        }

        /// <summary>
        /// Lê a entrada inteira do usuário atual e registra no log os atributos que ela tem.
        /// </summary>
        public static void GetDomainInfoDataAll()
        {
            SearchResult result = FindUser(WindowsIdentity.GetCurrent().Name);

            if (result == null)
                return;

            LogController.Debug("Domain entry: " + string.Join(", ", result.Properties.PropertyNames.Cast<string>()));
        }

        /// <summary>
        /// Entrada do usuário pelo nome do login (a parte após "\", ou o login inteiro).
        /// </summary>
        private static SearchResult FindUser(string login)
        {
            if (string.IsNullOrEmpty(login))
                return null;

            string userName = login.Substring(login.IndexOf('\\') + 1);

            using (DirectoryEntry entry = new DirectoryEntry(ldapPath))
            using (DirectorySearcher searcher = new DirectorySearcher(entry))
            {
                //No esquema padrão do slapd (inetOrgPerson) o nome de login é o atributo uid.
                searcher.Filter = "(uid=" + userName + ")";
                return searcher.FindOne();
            }
        }

        private static string GetProperty(SearchResult result, string name)
        {
            ResultPropertyValueCollection values = result.Properties[name];

            if (values == null || values.Count == 0)
                return null;

            return values[0].ToString();
        }
    }
}
