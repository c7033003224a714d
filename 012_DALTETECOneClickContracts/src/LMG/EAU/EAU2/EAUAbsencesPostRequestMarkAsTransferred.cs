/*
 * JSON request body that lists absences by id and version, with the version kept as a string,
 * wrapped in a data array to mark them as transferred.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace DALTETEC.OneClick.Contracts.LMG.EAU.EAU2
{
	public class MarkedAsTransferred
	{
		[JsonProperty("id")]
		public string Id { get; set; }

		[JsonProperty("version")]
		public string Version { get; set; }
	}
	public class MarkedAsTransferredAsBatch
	{
		[JsonProperty("data")]
		public List<MarkedAsTransferred> Data { get; set; }
	}
}
