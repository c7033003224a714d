/*
 * JSON response shapes for marking absences as transferred. The batch result carries a list of
 * AbsenceDetail per employee, and the single result carries one AbsenceDetail plus a task id and a
 * deleted flag. Newtonsoft.Json maps each property by its JsonProperty name.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;
namespace DALTETEC.OneClick.Contracts.LMG.EAU.EAU2
{
	public class AbsenceDetail
	{
		[JsonProperty("id")]
		public string Id { get; set; }

		[JsonProperty("version")]
		public int Version { get; set; }

		[JsonProperty("employeeId")]
		public string EmployeeId { get; set; }

		[JsonProperty("from")]
		public string From { get; set; }

		[JsonProperty("to")]
		public string To { get; set; }

		[JsonProperty("comment")]
		public string Comment { get; set; }

		[JsonProperty("absenceStatus")]
		public string AbsenceStatus { get; set; }

		/// <summary>
		/// Filled from the JSON key transferStatusToPayrollAccounting, even though the C# name
		/// differs.
		/// </summary>
		[JsonProperty("transferStatusToPayrollAccounting")]
		public TransferStatusToPayrollAccounting TransferredToPayrollAccounting { get; set; }

		[JsonProperty("additionalData")]
		public AdditionalData AdditionalData { get; set; }

		[JsonProperty("createdBy")]
		public string CreatedBy { get; set; }

		[JsonProperty("createdByName")]
		public string CreatedByName { get; set; }

		/// <summary>
		/// A list of integers, so a date sent as a number array deserializes without a converter;
		/// createdOnDateTime arrives under its own key.
		/// </summary>
		[JsonProperty("createdOn")]
		public List<int> CreatedOn { get; set; }

		[JsonProperty("createdOnDateTime")]
		public DateTime CreatedOnDateTime { get; set; }

		[JsonProperty("deleted")]
		public bool Deleted { get; set; }

		[JsonProperty("type")]
		public string Type { get; set; }
	}

	public class MarkAsTransferedResult
	{
		[JsonProperty("id")]
		public string Id { get; set; }

		[JsonProperty("version")]
		public int Version { get; set; }

		[JsonProperty("employeeId")]
		public string EmployeeId { get; set; }

		[JsonProperty("absenceDetails")]
		public List<AbsenceDetail> AbsenceDetails { get; set; }
	}

	public class MarkAsTransferedResultSingle
	{
		[JsonProperty("id")]
		public string Id { get; set; }

		[JsonProperty("version")]
		public int Version { get; set; }

		[JsonProperty("employeeId")]
		public string EmployeeId { get; set; }

		/// <summary>
		/// Holds one object under the absenceDetails key, where MarkAsTransferedResult expects a
		/// list, so a JSON array here fails deserialization.
		/// </summary>
		[JsonProperty("absenceDetails")]
		public AbsenceDetail AbsenceDetails { get; set; }

		[JsonProperty("taskId")]
		public string TaskId { get; set; }

		[JsonProperty("deleted")]
		public bool Deleted { get; set; }
	}
}
