/*
 * Describes a report that travels as a data contract and turns its stored SQL scripts and
 * translation rules into one SQL batch. GenerateScript walks Scripts and Translates in a fixed
 * order: leading start scripts, process renames, balance renames, middle scripts, two
 * origin-company passes built by GuardianGetReportTranslate, and optionally the end scripts.
 * Translation values go through EscapeSql before they are placed into the format strings, while
 * script bodies are appended as stored. Nested types hold the scripts, the translation rules,
 * sharing rows with an encrypted employee name, and extra column data.
 */
using System;
using System.Collections.Generic;
using System.Text;
using ObdeTro.Core.Entity.Base;
using System.Runtime.Serialization;
using ObdeTro.Core.Security;

namespace ObdeTro.Core.Entity
{
    /// <summary>
    /// Members marked EmitDefaultValue = false are left out of the serialized output when they hold
    /// their default (0, null, DateTime.MinValue), so a receiver sees them as absent.
    /// </summary>
    [Serializable]
    [DataContract]
    public class ReportEntity : BaseEntity
    {
        [DataMember(EmitDefaultValue = false)]
        public int ReportID { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public eType Type { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public String Name { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public int ClientID { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public DateTime UpdatedDate { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public int StatusID { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public int ActivityEmployeeID { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public List<ReportExecuteScript> Scripts { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public List<ReportTranslate> Translates { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public Filters ExtendedFilter { get; set; }
        [DataMember(EmitDefaultValue = false)]
        public Columns ExtendedColumn { get; set; }

        /// <summary>
        /// A display label with no DataMember, so it is never serialized. Mapa and Rateio come from
        /// CoreResource, and any other value, Default included, yields a placeholder built from the
        /// enum name, e.g. "DefinirNovoResource-Default".
        /// </summary>
        public string TypeName
        {
            get
            {
                switch (this.Type)
                {
                    case eType.Mapa: return CoreResource.lblMapas;
                    case eType.Rateio: return CoreResource.lblRateio;
                    default: return "DefinirNovoResource-" + this.Type.ToString();
                }
            }
        }

        /// <summary>
        /// Starts with empty lists and column objects so GenerateScript can enumerate Scripts and
        /// Translates on a freshly built instance.
        /// </summary>
        public ReportEntity()
        {
            this.ExtendedFilter = new Filters();
            this.ExtendedColumn = new Columns();
            this.Scripts = new List<ReportExecuteScript>();
            this.Translates = new List<ReportTranslate>();
        }

        /// <summary>
        /// Returns the full batch, end scripts included. GenerateScriptWithoutEndPart below stops
        /// after the origin-company passes.
        /// </summary>
        public string GenerateScript()
        {
            return GenerateScript(true);
        }
        public string GenerateScriptWithoutEndPart()
        {
            return GenerateScript(false);
        }

        /// <summary>
        /// Doubles each single quote so the value stays inside its quoted SQL literal, e.g. a'b
        /// becomes a''b. Null passes through, and String.Format then writes it as empty text.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// The order of the sections matters: balance updates match Processo values already
        /// rewritten by the process updates, and the origin passes run after the middle scripts.
        /// </summary>
        private string GenerateScript(bool showScriptEnd)
        {
            StringBuilder sb = new StringBuilder();
            // In balanceFormat, {0} is an optional TOP clause, {1} the source process and {2} the
            // destination. The process and by-process formats take Process, Module and Destiny as
            // {0}, {1} and {2}. The by-company formats take Module and Destiny as {0} and {1}, and
            // only fill rows whose origin is still empty.
            string balanceFormat = "update {0} #TabelaTempAnalyzer set Processo = '{2}' where Processo = '{1}'";
            string processFormat = "update #TabelaTempAnalyzer set Processo = '{2}' where Process like '{0}' and modulo like '{1}'";
            string originByProcessFormat = "update #TabelaTempAnalyzer set Origem = '{2}' where Process LIKE '%{0}%' and Empresa like '%{1}%'";
            string originByCompanyFormat = "update #TabelaTempAnalyzer set Origem = '{1}' where Empresa LIKE '%{0}%' AND (Origem IS NULL OR LEN(Origem) = 0)";
            string sharingOriginByProcessFormat = "update ReportSharing set CompanyOrigin = '{2}' where (CompanyOrigin IS NULL OR LEN(CompanyOrigin) = 0) AND ProcessIndicator LIKE '%{0}%' and CompanyClient like '%{1}%'";
            string sharingOriginByCompanyFormat = "update ReportSharing set CompanyOrigin = '{1}' where (CompanyOrigin IS NULL OR LEN(CompanyOrigin) = 0) AND CompanyClient like '%{0}%'";

            try
            {
                // Scripts de inicio
                foreach (ReportExecuteScript rep in this.Scripts)
                {
                    // The loop stops at the first script whose type is not Start, so only Start
                    // scripts listed before any other type are emitted. Scripts must keep its
                    // Start entries first.
                    if (rep.Script.Type != ReportScript.eType.Start)
                        break;

                    // Detalhamento
                    sb.AppendLine(String.Format("/* Script Inicio: {0} */", rep.Script.Name));
                    sb.AppendLine(rep.Script.ScriptSQL);
                }

                // Processo => Processo
                sb.AppendLine("/* Translates ProcessIndicator */");
                foreach (ReportTranslate rep in this.Translates)
                {
                    /// Repara nos artificios utilizados
                    if (rep.Type == ReportTranslate.eType.Process)
                    {
                        // The filters are appended to the format string itself before
                        // String.Format runs. They hold only integers, so they add no
                        // placeholders.
                        string strFormat = (rep.Type == ReportTranslate.eType.Process) ? processFormat : originByProcessFormat;
                        // A ClientGroupID of 0 means no group filter. The ActivityEmployeeID
                        // filter is added only when a group filter is present, e.g. group 7 with
                        // employee 0 adds just " and ClientGroupID = 7".
                        if (rep.ClientGroupID != 0)
                        {
                            strFormat += " and ClientGroupID = " + rep.ClientGroupID.ToString();
                            if (rep.ActivityEmployeeID != 0)
                                strFormat += " and ActivityEmployeeID = " + rep.ActivityEmployeeID.ToString();
                        }

                        sb.AppendLine(String.Format(strFormat, EscapeSql(rep.Process), EscapeSql(rep.Module), EscapeSql(rep.Destiny)) + ";");
                    }
                }

                // Processo => Tabela Interna
                sb.AppendLine("/* Translates Balance */");
                foreach (ReportTranslate rep in this.Translates)
                {
                    if (rep.Type == ReportTranslate.eType.Balance)
                    {
                        string strTop = string.Empty;
                        // Both 0 and 100 mean no TOP clause. Percentage 30 with Process A and
                        // Destiny B gives "update TOP(30) percent #TabelaTempAnalyzer set Processo
                        // = 'B' where Processo = 'A';", while 0 or 100 rewrites every matching
                        // row.
                        if (rep.Percentage != 0 && rep.Percentage != 100)
                        {
                            strTop = string.Format("TOP({0}) percent", rep.Percentage);
                        }

                        sb.AppendLine(String.Format(balanceFormat, strTop, EscapeSql(rep.Process), EscapeSql(rep.Destiny)) + ";");
                    }
                }

                // Scripts do meio
                foreach (ReportExecuteScript rep in this.Scripts)
                {
                    // Middle scripts are emitted in list order wherever they sit in the list,
                    // unlike the start scripts.
                    if (rep.Script.Type == ReportScript.eType.Middle)
                    {
                        sb.AppendLine(String.Format("/* Script Meio: {0} */", rep.Script.Name));
                        sb.AppendLine(rep.Script.ScriptSQL);
                    }
                }

                // Empresa relatório(Tec) => Empresa desejado
                sb.AppendLine(GuardianGetReportTranslate(originByProcessFormat, originByCompanyFormat));
                // The same Client translates are applied twice: first to Origem in the temp table,
                // then to CompanyOrigin in ReportSharing, each pass with its own header.
                sb.AppendLine(GuardianGetReportTranslate(sharingOriginByProcessFormat, sharingOriginByCompanyFormat));

                // Scripts de fim
                if (showScriptEnd == true)
                {
                    // GenerateScriptWithoutEndPart skips this block.
                    foreach (ReportExecuteScript rep in this.Scripts)
                    {
                        if (rep.Script.Type == ReportScript.eType.End)
                        {
                            // Detalhamento
                            sb.AppendLine(String.Format("/* Script Fim: {0} */", rep.Script.Name));
                            sb.AppendLine(rep.Script.ScriptSQL);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure, such as a null Script, is rethrown with ReportID, ClientID, two
                // line breaks and the partial batch appended to the message. The original
                // exception is kept as the inner one.
                throw new InvalidOperationException(ex.Message + String.Format("ReportID = {0}, ClientID = {1}{2}{2}", this.ReportID, this.ClientID, Environment.NewLine) + sb.ToString(), ex);
            }

            return sb.ToString();
        }

        /// <summary>
        /// Builds one "Translates Origem" block from the Client translates: a by-process statement
        /// for each, then a by-company statement for each that has a Module. The by-company formats
        /// touch only rows whose origin is empty, so values set by a by-process statement are kept.
        /// </summary>
        private string GuardianGetReportTranslate(string byProcessFormat, string byCompanyFormat)
        {
            StringBuilder sb = new StringBuilder("/* Translates Origem */");
            // Ends the header line so the first statement starts on its own line.
            sb.AppendLine(string.Empty);

            foreach (ReportTranslate rep in this.Translates)
            {
                if (rep.Type == ReportTranslate.eType.Client)
                {
                    // Detalhamento
                    sb.AppendLine(String.Format(byProcessFormat, EscapeSql(rep.Process), EscapeSql(rep.Module), EscapeSql(rep.Destiny)) + ";");
                }
            }
            foreach (ReportTranslate rep in this.Translates)
            {
                // A Client translate with a null or empty Module gets only its by-process
                // statement.
                if (rep.Type == ReportTranslate.eType.Client && !String.IsNullOrEmpty(rep.Module))
                {
                    sb.AppendLine(String.Format(byCompanyFormat, EscapeSql(rep.Module), EscapeSql(rep.Destiny)) + ";");
                }
            }

            return sb.ToString();
        }

        /// <summary>
        /// MemberwiseClone makes a shallow copy. The clone shares the Scripts and Translates lists
        /// and the filter and column objects with the original, so a change made through one is
        /// seen through the other.
        /// </summary>
        public ReportEntity Copy()
        {
            return (ReportEntity)this.MemberwiseClone();
        }

        /// <summary>
        /// A stored SQL fragment whose Type decides where GenerateScript places ScriptSQL in the
        /// batch.
        /// </summary>
        [Serializable]
        [DataContract]
        public class ReportScript
        {
            [DataMember(EmitDefaultValue = false)]
            public int ReportScriptID { get; set; }
            [DataMember(EmitDefaultValue = false)]
            public string Name { get; set; }
            [DataMember(EmitDefaultValue = false)]
            public eType Type { get; set; }
            [DataMember(EmitDefaultValue = false)]
            public string LevelDetail { get; set; }
            [DataMember(EmitDefaultValue = false)]
            public string ScriptSQL { get; set; }
            [DataMember(EmitDefaultValue = false)]
            public DateTime UpdatedDate { get; set; }
            [DataMember(EmitDefaultValue = false)]
            public int StatusID { get; set; }

            /// <summary>
            /// The numeric values do not follow the emission order, which is Start, Middle, End.
            /// Default scripts are never emitted.
            /// </summary>
            public enum eType
            {
                Default = 0,
                Start = 1,
                End = 2,
                Middle = 3,
            }
        }

        /// <summary>
        /// A single translation rule whose Type picks the section of the generated batch that uses
        /// its Process, Module, Destiny and numeric filters.
        /// </summary>
        [Serializable]
        [DataContract]
        public class ReportTranslate : BaseEntity
        {
            [DataMember(EmitDefaultValue = false)]
            public int ReportTranslateID { get; set; }
            [DataMember(EmitDefaultValue = false)]
            public eType Type { get; set; }

            /// <summary>
            /// A label derived from Type. The setter discards any value, so assigning this member,
            /// for example while deserializing, leaves Type unchanged.
            /// </summary>
            [DataMember(EmitDefaultValue = false)]
            public string TypeExport
            {
                get
                {
                    switch (this.Type)
                    {
                        case eType.Client: return "Empresa Origem";
                        case eType.Balance: return "Indicador Balanceamento";
                        case eType.Process: return "Processo/Indicador";
                        case eType.Default: 
                        default: return "Não definido";
                    }
                }
                set { }
            } 

            [DataMember(EmitDefaultValue = false)]
            public string Process { get; set; } 
            [DataMember(EmitDefaultValue = false)]
            public string Module { get; set; } 
            [DataMember(EmitDefaultValue = false)]
            public int ClientGroupID { get; set; } 
            [DataMember(EmitDefaultValue = false)]
            public int ActivityEmployeeID { get; set; } 
            [DataMember(EmitDefaultValue = false)]
            public string Destiny { get; set; } 
            /// <summary>
            /// Read only for Balance rules, where 0 and 100 both mean no TOP limit.
            /// </summary>
            [DataMember(EmitDefaultValue = false)]
            public int Percentage { get; set; }
            [DataMember(EmitDefaultValue = false)]
            public int StatusID { get; set; } 
            [DataMember(EmitDefaultValue = false)]
            public int ReportID { get; set; } 
            [DataMember(EmitDefaultValue = false)]
            public int OrderExec { get; set; } 
            [DataMember(EmitDefaultValue = false)]
            public DateTime DateStart { get; set; }
            [DataMember(EmitDefaultValue = false)]
            public DateTime DateEnd { get; set; }

            [DataMember(EmitDefaultValue = false)]
            public ColumnsTranslate ExtendedColumn { get; set; }

            public ReportTranslate()
            {
                this.ExtendedColumn = new ColumnsTranslate();
            }

            /// <summary>
            /// A shallow copy: the clone shares ExtendedColumn with the original.
            /// </summary>
            public ReportTranslate Copy()
            {
                return (ReportTranslate)this.MemberwiseClone();
            }

            [Serializable]
            [DataContract]
            public class ColumnsTranslate
            {
                [DataMember(EmitDefaultValue = false)]
                public int ClientID { get; set; }
                [DataMember(EmitDefaultValue = false)]
                public string ReportName { get; set; }
                [DataMember(EmitDefaultValue = false)]
                public string ClientGroupName { get; set; }
            }

            public enum eType
            {
                Default = 0,
                Process = 1,
                Client = 2,
                Balance = 3,
            }
        }

        /// <summary>
        /// Links a report to a script with an execution order. The constructor keeps Script
        /// non-null, since GenerateScript reads Script.Type.
        /// </summary>
        [Serializable]
        [DataContract]
        public class ReportExecuteScript
        {
            public ReportExecuteScript()
            {
                this.Script = new ReportScript();
            }

            [DataMember(EmitDefaultValue = false)]
            public int ReportID { get; set; }
            [DataMember(EmitDefaultValue = false)]
            public int ReportScriptID { get; set; }
            [DataMember(EmitDefaultValue = false)]
            public int OrderExec { get; set; }
            [DataMember(EmitDefaultValue = false)]
            public ReportScript Script { get; set; }
        }

        /// <summary>
        /// CompanyOrigin, ProcessIndicator and CompanyClient carry the same names as the
        /// ReportSharing columns that the second origin pass filters on and updates.
        /// </summary>
        [Serializable]
        [DataContract]
        public class ReportSharing
        {
            [DataMember(EmitDefaultValue = false)]
            public int ReportID { get; set; }
            [DataMember(EmitDefaultValue = false)]
            public int ClientID { get; set; }
            [DataMember(EmitDefaultValue = false)]
            public DateTime? Date { get; set; }
            [DataMember(EmitDefaultValue = false)]
            public string CompanyOrigin { get; set; }
            [DataMember(EmitDefaultValue = false)]
            public int ClientGroupID { get; set; }
            [DataMember(EmitDefaultValue = false)]
            public string CompanyClient { get; set; }
            [DataMember(EmitDefaultValue = false)]
            public int ActivityEmployeeID { get; set; }
            [DataMember(EmitDefaultValue = false)]
            public string System { get; set; }
            [DataMember(EmitDefaultValue = false)]
            public string Module { get; set; }
            [DataMember(EmitDefaultValue = false)]
            public string ProcessIndicator { get; set; }
            [DataMember(EmitDefaultValue = false)]
            public int TimeMinutes { get; set; }
            [DataMember(EmitDefaultValue = false)]
            public decimal FTE { get; set; }
            [DataMember(EmitDefaultValue = false)]
            public int Keybord { get; set; }
            [DataMember(EmitDefaultValue = false)]
            public int Mouse { get; set; }
            [DataMember(EmitDefaultValue = false)]
            public int StatusID { get; set; }
            [DataMember(EmitDefaultValue = false)]
            public string Regional { get; set; }
            [DataMember(EmitDefaultValue = false)]
            public string ClientGroupIdList { get; set; }
            [DataMember(EmitDefaultValue = false)]
            public bool SearchSubgroups { get; set; }
            [DataMember(EmitDefaultValue = false)]
            public DateTime? StartDate { get; set; }
            [DataMember(EmitDefaultValue = false)]
            public DateTime? EndDate { get; set; }
            [DataMember(EmitDefaultValue = false)]
            public int UserID { get; set; }

            private string encryptName = string.Empty;

            [DataMember(EmitDefaultValue = false)]
            public string ActivityEmployeeName { get; set; }

            [DataMember(EmitDefaultValue = false)]
            public string ClientGroupName { get; set; }

            [DataMember(EmitDefaultValue = false)]
            public int CompanyClientBalance { get; set; }

            /// <summary>
            /// The getter encrypts ActivityEmployeeName on first read and caches the result, so a
            /// later change to ActivityEmployeeName is not reflected until the setter replaces the
            /// cache. The setter decrypts the incoming value into ActivityEmployeeName and caches
            /// the value as given.
            /// </summary>
            [DataMember(EmitDefaultValue = false)]
            public string EncryptName
            {
                get
                {
                    if (String.IsNullOrEmpty(encryptName) && !String.IsNullOrEmpty(this.ActivityEmployeeName))
                    {
                        encryptName = this.Crypt.ContentEncrypt(this.ActivityEmployeeName);
                    }

                    return encryptName;
                }
                set
                {
                    this.ActivityEmployeeName = this.Crypt.ContentDecrypt(value);
                    encryptName = value;
                }
            }

            private Cryptography crypt;

            /// <summary>
            /// Created on first use and reused for the life of this instance.
            /// </summary>
            protected Cryptography Crypt
            {
                get
                {
                    if (crypt == null)
                    {
                        crypt = new Cryptography();
                    }

                    return crypt;
                }
            }
        }

        [Serializable]
        [DataContract]
        public class Filters
        {
            public Filters()
            {
            }
        }

        /// <summary>
        /// ClientName is the only data member. The two update dates lie outside the data contract
        /// and are not carried by it.
        /// </summary>
        [Serializable]
        [DataContract]
        public class Columns
        {
            public Columns()
            {
            }

            [DataMember(EmitDefaultValue = false)]
            public string ClientName { get; set; }

            public DateTime LastTransUpdatedDate { get; set; }

            public DateTime LastScrUpdatedDate { get; set; }
            
        }

        public enum eType
        {
            Default = 0,
            Mapa = 1,
            Rateio = 2,
        }
    }
}
