/*
 * Defines a survey record and the nested types that hang off it: periodicity, questions with their
 * options, waves, answers and a flattened answer-report row. A SurveyEntity holds the survey
 * header fields, with extra display data in ExtendedColumn and search parameters in
 * ExtendedFilter, both created by its constructor. SurveyPeriodicityName turns the numeric
 * periodicity into a resource label. SurveyAnswerReport also exposes the employee name in
 * encrypted form through a Cryptography instance it creates on first use.
 */
namespace ObdeTro.Core.Entity
{
	using ObdeTro.Core.Entity.Base;
	using System;
	using System.Collections.Generic;
	using System.Diagnostics.CodeAnalysis;
	using System.Runtime.Serialization;
	using System.Xml.Serialization;

	[Serializable]
	[DataContract]
	public class SurveyEntity : ObdeTro.Core.Entity.Base.BaseEntity
	{
		#region Open Properties

		/// <summary>
		/// With EmitDefaultValue set to false, a member holding its type's default (0, false, null,
		/// DateTime.MinValue) is left out of the data contract output, so an unsaved survey with
		/// SurveyID 0 serializes without an ID element; the same applies to every member marked
		/// this way.
		/// </summary>
		[DataMember(EmitDefaultValue = false)]
		public int SurveyID { get; set; }

		[DataMember(EmitDefaultValue = false)]
		public int ClientID { get; set; }

		[DataMember(EmitDefaultValue = false)]
		public int ClientGroupID { get; set; }

		[DataMember(EmitDefaultValue = false)]
		public string Description { get; set; }

		[DataMember(EmitDefaultValue = false)]
		public int SurveyPeriodicityID { get; set; }

		[DataMember(EmitDefaultValue = false)]
		public DateTime StartDate { get; set; }

		[DataMember(EmitDefaultValue = false)]
		public int StatusID { get; set; }

		[DataMember(EmitDefaultValue = false)]
		public bool Mandatory { get; set; }

		[DataMember(EmitDefaultValue = false)]
		public DateTime LastUpdate { get; set; }

		[DataMember(EmitDefaultValue = false)]
		public Columns ExtendedColumn { get; set; }

		[DataMember(EmitDefaultValue = false)]
		public Filter ExtendedFilter { get; set; }

		#endregion Open Properties

		/// <summary>
		/// Read-only and not a DataMember, so it is recomputed from SurveyPeriodicityID on each
		/// read and not carried in the contract; IDs 1 to 4 map to the daily, weekly, monthly and
		/// yearly resource labels.
		/// </summary>
		public string SurveyPeriodicityName
		{
			get
			{
				switch (this.SurveyPeriodicityID)
				{
					case 1:
						return CoreResource.lblDiario;
					case 2:
						return CoreResource.lblSemanal;
					case 3:
						return CoreResource.lblMensal2;
					case 4:
						return CoreResource.lblAnual;
					default:
						// Any other ID, including the default 0, yields the fixed prefix plus the
						// number, e.g. an ID of 7 gives "DefinirNovoResource-7".
						return "DefinirNovoResource-" + this.SurveyPeriodicityID.ToString();
				}
			}
		}

		/// <summary>
		/// Objects built through this constructor never start with a null ExtendedColumn or
		/// ExtendedFilter; DataContractSerializer does not run constructors, so after
		/// deserialization either one may be null if it was missing from the data.
		/// </summary>
		public SurveyEntity()
			: base()
		{
			this.ExtendedColumn = new Columns();
			this.ExtendedFilter = new Filter();
		}

		/// <summary>
		/// MemberwiseClone is shallow: the copy shares the same Columns and Filter instances, and
		/// through them the same lists, so changing a question list on the copy also changes it on
		/// the original.
		/// </summary>
		public SurveyEntity Copy()
		{
			return (SurveyEntity)this.MemberwiseClone();
		}

		/// <summary>
		/// XmlType gives this class the XML type name "SurveyColumns" for XmlSerializer, in place
		/// of the bare nested name Columns.
		/// </summary>
		[Serializable]
		[DataContract]
		[XmlType("SurveyColumns")]
		public class Columns
		{
			[DataMember(EmitDefaultValue = false)]
			public string ClientGroupName { get; set; }

			[DataMember(EmitDefaultValue = false)]
			public int SurveyWaveID { get; set; }

			[DataMember(EmitDefaultValue = false)]
			public string ClientFantasyName { get; set; }

			[DataMember(EmitDefaultValue = false)]
			public List<SurveyQuestion> Questions { get; set; }

			[DataMember(EmitDefaultValue = false)]
			public List<SurveyWave> Waves { get; set; }

			[DataMember(EmitDefaultValue = false)]
			public List<SurveyAnswer> Answers { get; set; }

			/// <summary>
			/// Starts all three lists empty so callers can add items without null checks.
			/// </summary>
			public Columns()
			{
				this.Questions = new List<SurveyQuestion>();
				this.Waves = new List<SurveyWave>();
				this.Answers = new List<SurveyAnswer>();
			}
		}

		[Serializable]
		[DataContract]
		[XmlType("SurveyFilter")]
		public class Filter
		{
			[DataMember(EmitDefaultValue = false)]
			public int UserID { get; set; }

			[DataMember(EmitDefaultValue = false)]
			public bool SearchInSubGroup { get; set; }

			/// <summary>
			/// Has no DataMember, so it is left out of data contract serialization even though the
			/// other filter fields are included.
			/// </summary>
			public int ActivityEmployeeID { get; set; }
		}

		[Serializable]
		[DataContract]
		public class SurveyPeriodicity
		{
			#region Open Properties

			[DataMember(EmitDefaultValue = false)]
			public int SurveyPeriodicityID { get; set; }

			[DataMember(EmitDefaultValue = false)]
			public string Description { get; set; }

			[DataMember(EmitDefaultValue = false)]
			public short Quantity { get; set; }

			[DataMember(EmitDefaultValue = false)]
			public string QuantityType { get; set; }

			[DataMember(EmitDefaultValue = false)]
			public int StatusID { get; set; }

			#endregion Open Properties
		}

		[Serializable]
		[DataContract]
		public class SurveyQuestion
		{
			#region Open Properties

			/// <summary>
			/// Not a DataMember, so the parent survey ID is not sent with each serialized question.
			/// </summary>
			public int SurveyID { get; set; }

			[DataMember(EmitDefaultValue = false)]
			public int SurveyQuestionID { get; set; }

			[DataMember(EmitDefaultValue = false)]
			public string Description { get; set; }

			[DataMember(EmitDefaultValue = false)]
			public bool IsMultipleChoice { get; set; }

			[DataMember(EmitDefaultValue = false)]
			public short OrderPosition { get; set; }

			[DataMember(EmitDefaultValue = false)]
			public short AnswerSizeLimit { get; set; }

			[DataMember(EmitDefaultValue = false)]
			public bool Mandatory { get; set; }

			[DataMember(EmitDefaultValue = false)]
			public int StatusID { get; set; }

			[DataMember(EmitDefaultValue = false)]
			public List<SurveyQuestionOption> Options { get; set; }

			#endregion Open Properties

			/// <summary>
			/// Starts the Options list empty, so a new question has zero options.
			/// </summary>
			public SurveyQuestion()
				: base()
			{
				this.Options = new List<SurveyQuestionOption>();
			}
		}

		[Serializable]
		[DataContract]
		public class SurveyQuestionOption
		{
			#region Open Properties

			[DataMember(EmitDefaultValue = false)]
			public int SurveyQuestionOptionID { get; set; }

			/// <summary>
			/// Not a DataMember; the owning question ID is left out of the serialized option.
			/// </summary>
			public int SurveyQuestionID { get; set; }

			[DataMember(EmitDefaultValue = false)]
			public string Description { get; set; }

			[DataMember(EmitDefaultValue = false)]
			public short OrderPosition { get; set; }

			[DataMember(EmitDefaultValue = false)]
			public int StatusID { get; set; }

			#endregion Open Properties
		}

		[Serializable]
		[DataContract]
		public class SurveyWave
		{
			#region Open Properties

			[DataMember(EmitDefaultValue = false)]
			public int SurveyWaveID { get; set; }

			[DataMember(EmitDefaultValue = false)]
			public int SurveyID { get; set; }

			[DataMember(EmitDefaultValue = false)]
			public DateTime CreatedDate { get; set; }

			#endregion Open Properties
		}

		[Serializable]
		[DataContract]
		public class SurveyAnswer
		{
			#region Open Properties

			[DataMember(EmitDefaultValue = false)]
			public int SurveyWaveID { get; set; }

			[DataMember(EmitDefaultValue = false)]
			public int SurveyQuestionID { get; set; }

			[DataMember(EmitDefaultValue = false)]
			public int ActivityEmployeeID { get; set; }

			[DataMember(EmitDefaultValue = false)]
			public string Answer { get; set; }

			#endregion Open Properties
		}

		/// <summary>
		/// A flat row that joins survey, wave, question and employee answer, one row per answer,
		/// and inherits BaseEntity as the survey does.
		/// </summary>
		[Serializable]
		[DataContract]
		public class SurveyAnswerReport : BaseEntity
		{
			#region Open Properties

			[DataMember(EmitDefaultValue = false)]
			public int SurveyID { get; set; }

			[DataMember(EmitDefaultValue = false)]
			public string SurveyDescription { get; set; }

			[DataMember(EmitDefaultValue = false)]
			public bool Mandatory { get; set; }

			[DataMember(EmitDefaultValue = false)]
			public DateTime SurveyStartDate { get; set; }

			[DataMember(EmitDefaultValue = false)]
			public string Periodicity { get; set; }

			[DataMember(EmitDefaultValue = false)]
			public int SurveyWaveID { get; set; }

			[DataMember(EmitDefaultValue = false)]
			public DateTime SurveyWaveDate { get; set; }

			[DataMember(EmitDefaultValue = false)]
			public int SurveyQuestionID { get; set; }

			[DataMember(EmitDefaultValue = false)]
			public string Question { get; set; }

			[DataMember(EmitDefaultValue = false)]
			public bool IsMultipleChoice { get; set; }

			[DataMember(EmitDefaultValue = false)]
			public bool QuestionMandatory { get; set; }

			[DataMember(EmitDefaultValue = false)]
			public int QuestionOrderPosition { get; set; }

			[DataMember(EmitDefaultValue = false)]
			public int ActivityEmployeeID { get; set; }

			[DataMember(EmitDefaultValue = false)]
			public string EmployeeName { get; set; }

			/// <summary>
			/// Cache for the encrypted employee name; an empty value means it has not been computed
			/// yet.
			/// </summary>
			private string encryptName = string.Empty;

			/// <summary>
			/// Creates the Cryptography instance on first access and keeps it for later calls.
			/// </summary>
			protected Security.Cryptography Crypt
			{
				get
				{
					if (this.crypt == null)
					{
						this.crypt = new ObdeTro.Core.Security.Cryptography();
					}

					return this.crypt;
				}
			}

			/// <summary>
			/// Not a DataMember, so the encrypted name is left out of data contract output and only
			/// EmployeeName is serialized.
			/// </summary>
			public string EncryptName
			{
				get
				{
					// Encrypts only while the cache is empty; once filled, the cached value is
					// returned even if EmployeeName is later changed.
					if (string.IsNullOrEmpty(encryptName))
						encryptName = Crypt.ContentEncrypt(EmployeeName);

					return encryptName;
				}
				set
				{
					// Decrypts before storing, so if ContentDecrypt throws, neither EmployeeName
					// nor the cache is changed.
					this.EmployeeName = Crypt.ContentDecrypt(value);
					this.encryptName = value;
				}
			}

			[DataMember(EmitDefaultValue = false)]
			public string Answer { get; set; }

			private ObdeTro.Core.Security.Cryptography crypt;
			#endregion Open Properties
		}
	}
}
