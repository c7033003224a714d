/*
 * Generic batch wrapper whose item list is serialized under the JSON key data.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace DALTETEC.OneClick.Contracts.LMG.EAU.EAU2
{
	public class MarkedAsTransferredAsBatchV<T>
	{
		[JsonProperty("data")]
		public List<T> Data { get; set; }
	}
}
