using DALTETEC.OneClick.Contracts;
using DALTETEC.OneClick.Contracts.HybridLohn.EDokuments;
using Newtonsoft.Json;
using System.Collections.Generic;

namespace DALTETEC.OneClick.Contracts.LMG.EAU.EAU2 {
	/// <summary>
	/// E document meta data list. POCO-Class.
	/// </summary>
	public class EDocumentsMetaDataList
	{
		/// <summary>
		/// Gets or sets the data.
		/// </summary>
		/// <value>The data.</value>
		[JsonProperty("data")]
		public List<EDocumentsMetaData> Data { get; set; }
	}
}
