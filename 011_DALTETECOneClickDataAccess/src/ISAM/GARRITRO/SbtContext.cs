/*
 * Mutable holder that groups a table name with its metadata, table definition and one field
 * definition. Nothing checks that they describe the same table.
 */
namespace DALTETEC.OneClick.DataAccess.ISAM.GARRITRO
{
	public class SbtContext
	{
		#region Constructors

		public SbtContext() { }

		#endregion Constructors

		#region Properties

		public string TableName { get; set; }

		public SbtTableMetaData SbtTableMetaData { get; set; }

		public IsamTableDefinition TableDefinition { get; set; }

		public IsamFieldDefinition FieldDefinition { get; set; }

		#endregion Properties
	}
}
