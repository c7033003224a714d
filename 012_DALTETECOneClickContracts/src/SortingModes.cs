namespace DALTETEC.OneClick.Contracts
{
	/// <summary>
	/// Default is zero; the alternatives are 1 and 2.
	/// </summary>
	public enum SortingModes
	{
		Default = 0,
		Alternative1 = 1,
		Alternative2 = 2,
		// The names the repositories use for the primary order.
		None = Default, Primary = Default, Ascending = Default
	}
}
