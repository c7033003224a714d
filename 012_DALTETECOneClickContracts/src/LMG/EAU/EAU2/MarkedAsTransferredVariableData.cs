/*
 * Builds a variable-data marker from a MarkedAsTransferred record, keeping Version and Id; Period,
 * serialized as period, starts empty rather than null.
 */
using Newtonsoft.Json;

namespace DALTETEC.OneClick.Contracts.LMG.EAU.EAU2
{
	public class MarkedAsTransferredVariableData : MarkedAsTransferred
	{
		public MarkedAsTransferredVariableData(MarkedAsTransferred data)
		{
			Version = data.Version;
			Id = data.Id;
			Period = string.Empty;
		}

		[JsonProperty("period")]
        public string Period { get; set; }
	}
}
