/*
 * Holds one row of a half-hour report for a WorkDay: 48 integer slots, a pair per hour from Hora00
 * and Hora00_30 through Hora23 and Hora23_30, plus EmployeeRole and a GenericProperties string. It
 * extends BaseEncryptReportEntity and adds no logic, so every value comes from whatever fills the
 * report. Every member uses EmitDefaultValue false, so a data-contract serializer omits zero
 * slots, and a missing slot reads back as 0.
 */
using System;
using System.Runtime.Serialization;
using ObdeTro.Core.Entity.Base;

namespace ObdeTro.Core.Entity
{
    [Serializable]
    [DataContract()]
    public class ReportHeatHourEntity : BaseEncryptReportEntity
    {
        /// <summary>
        /// Day the slots belong to; left at the DateTime default, it is omitted from contract
        /// output like a zero slot.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public DateTime WorkDay { get; set; }

        /// <summary>
        /// First slot of the day. Each HoraNN is followed by HoraNN_30, so slot index n maps to
        /// Hora(n/2), with _30 when n is odd; for example, index 25 is Hora12_30.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public int Hora00 { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public int Hora00_30 { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public int Hora01 { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public int Hora01_30 { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public int Hora02 { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public int Hora02_30 { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public int Hora03 { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public int Hora03_30 { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public int Hora04 { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public int Hora04_30 { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public int Hora05 { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public int Hora05_30 { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public int Hora06 { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public int Hora06_30 { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public int Hora07 { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public int Hora07_30 { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public int Hora08 { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public int Hora08_30 { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public int Hora09 { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public int Hora09_30 { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public int Hora10 { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public int Hora10_30 { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public int Hora11 { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public int Hora11_30 { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public int Hora12 { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public int Hora12_30 { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public int Hora13 { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public int Hora13_30 { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public int Hora14 { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public int Hora14_30 { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public int Hora15 { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public int Hora15_30 { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public int Hora16 { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public int Hora16_30 { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public int Hora17 { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public int Hora17_30 { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public int Hora18 { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public int Hora18_30 { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public int Hora19 { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public int Hora19_30 { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public int Hora20 { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public int Hora20_30 { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public int Hora21 { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public int Hora21_30 { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public int Hora22 { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public int Hora22_30 { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public int Hora23 { get; set; }

        /// <summary>
        /// Last of the 48 slots, index 47. The member names form the serialized contract, so
        /// renaming or adding a slot changes what readers of this row see.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public int Hora23_30 { get; set; }

        /// <summary>
        /// Plain text carried next to the slots; this class neither derives nor checks it.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public string EmployeeRole { get; set; }

        /// <summary>
        /// Free-form string that this class does not parse or validate.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public string GenericProperties { get; set; }
        
    }
}
