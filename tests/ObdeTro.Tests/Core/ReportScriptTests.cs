/*
 * Checks the SQL text that ReportEntity builds from its scripts and translate rules, down to the
 * exact layout and line breaks.
 */
using System;
using ObdeTro.Core.Entity;
using Xunit;
using Script = ObdeTro.Core.Entity.ReportEntity.ReportScript;
using Translate = ObdeTro.Core.Entity.ReportEntity.ReportTranslate;

namespace ObdeTro.Tests.Core
{
    // Job 2: the custom report's SQL script.
    public class ReportScriptTests
    {
        /// <summary>
        /// Wraps one named script of the given position in the form the report's Scripts list
        /// holds.
        /// </summary>
        static ReportEntity.ReportExecuteScript Run(Script.eType type, string name, string sql) =>
            new ReportEntity.ReportExecuteScript { Script = new Script { Type = type, Name = name, ScriptSQL = sql } };

        [Fact]
        public void GenerateScript_JoinsScriptsAndTranslatesWithQuotesDoubled()
        {
            var report = new ReportEntity();
            // The scripts are added as Start, End, Middle, yet the output orders them Start,
            // Middle, End, so placement follows Type and not insertion order.
            report.Scripts.Add(Run(Script.eType.Start, "ini", "select 1"));
            report.Scripts.Add(Run(Script.eType.End, "fim", "select 3"));
            report.Scripts.Add(Run(Script.eType.Middle, "meio", "select 2"));
            // The process rule's pattern goes into LIKE as given, while the client rule's values
            // are wrapped in % signs. A single quote in either is doubled.
            report.Translates.Add(new Translate { Type = Translate.eType.Process, Process = "o'k%", Module = "mod", Destiny = "Dest", ClientGroupID = 5, ActivityEmployeeID = 9 });
            // Percentage 30 becomes TOP(30) percent on the temp-table update.
            report.Translates.Add(new Translate { Type = Translate.eType.Balance, Process = "P1", Destiny = "D1", Percentage = 30 });
            // A client rule yields two updates on #TabelaTempAnalyzer and two on ReportSharing.
            // The second update of each pair drops the process condition and fills only empty
            // origins.
            report.Translates.Add(new Translate { Type = Translate.eType.Client, Process = "proc", Module = "Emp", Destiny = "D'Or" });

            string body = string.Join(Environment.NewLine,
                "/* Script Inicio: ini */",
                "select 1",
                "/* Translates ProcessIndicator */",
                "update #TabelaTempAnalyzer set Processo = 'Dest' where Process like 'o''k%' and modulo like 'mod' and ClientGroupID = 5 and ActivityEmployeeID = 9;",
                "/* Translates Balance */",
                "update TOP(30) percent #TabelaTempAnalyzer set Processo = 'D1' where Processo = 'P1';",
                "/* Script Meio: meio */",
                "select 2",
                "/* Translates Origem */",
                "update #TabelaTempAnalyzer set Origem = 'D''Or' where Process LIKE '%proc%' and Empresa like '%Emp%';",
                "update #TabelaTempAnalyzer set Origem = 'D''Or' where Empresa LIKE '%Emp%' AND (Origem IS NULL OR LEN(Origem) = 0);",
                "",
                "/* Translates Origem */",
                "update ReportSharing set CompanyOrigin = 'D''Or' where (CompanyOrigin IS NULL OR LEN(CompanyOrigin) = 0) AND ProcessIndicator LIKE '%proc%' and CompanyClient like '%Emp%';",
                "update ReportSharing set CompanyOrigin = 'D''Or' where (CompanyOrigin IS NULL OR LEN(CompanyOrigin) = 0) AND CompanyClient like '%Emp%';",
                "", "");
            string end = string.Join(Environment.NewLine, "/* Script Fim: fim */", "select 3", "");

            // GenerateScriptWithoutEndPart gives the same text minus the End block.
            Assert.Equal(body + end, report.GenerateScript());
            Assert.Equal(body, report.GenerateScriptWithoutEndPart());
        }
    }
}
